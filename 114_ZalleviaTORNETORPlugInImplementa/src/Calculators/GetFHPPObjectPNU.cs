/*
 * Implements a one-operand calculator function named GetFHPPObjectPNU that returns the low 16 bits
 * of an integer object definition. It uses the same operand layout that GetFHPPObjectIndex reads
 * bits 16 to 23 from.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class GetFHPPObjectPNU : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        public GetFHPPObjectPNU(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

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
            get { return "GetFHPPObjectPNU"; }
        }

        protected override Variant Calculate()
        {
            var objDef = Operands[0].Var.Value.IntValue;
            // The upper bits are cleared without any shift, so 0x12345678 gives 0x5678. A negative
            // input also yields a result from 0 to 65535.
            return new VariantInt(objDef & 0x0000FFFF);
        }
    }
}
