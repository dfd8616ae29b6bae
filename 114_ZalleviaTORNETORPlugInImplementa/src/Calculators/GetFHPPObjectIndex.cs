/*
 * Implements a one-operand calculator function named GetFHPPObjectIndex that reads an integer
 * object definition and returns only bits 16 to 23 as a new integer. Because MaxOperands equals
 * RequiredOperands, it takes exactly one operand.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class GetFHPPObjectIndex : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        public GetFHPPObjectIndex(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "GetFHPPObjectIndex"; }
        }

        protected override Variant Calculate()
        {
            var objDef = (int)Operands[0].Var.Value.IntValue;
            // Masking before shifting keeps a single byte: 0x12345678 & 0x00FF0000 is 0x00340000,
            // and shifting right by 16 gives 0x34. Bits 24 to 31 are discarded.
            return new VariantInt((objDef & 0x00FF0000) >> 16);
        }
    }
}
