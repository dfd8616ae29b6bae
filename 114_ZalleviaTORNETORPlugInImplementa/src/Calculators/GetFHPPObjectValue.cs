/*
 * Implements a two-operand calculator function named GetFHPPObjectValue that packs two integers
 * into one. The first operand, the PNU, fills the low bits, and the second operand, the value, is
 * shifted up by 16 bits. Both operands are required.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class GetFHPPObjectValue : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        public GetFHPPObjectValue(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        protected override int RequiredOperands
        {
            get { return 2; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "GetFHPPObjectValue"; }
        }

        protected override Variant Calculate()
        {
            var objPNU = (int)Operands[0].Var.Value.IntValue;
            var objValue = (int)Operands[1].Var.Value.IntValue;
            // Addition is used rather than OR, so a PNU above 0xFFFF carries into the value bits.
            // For example, PNU 0x0102 with value 3 gives 0x00030102.
            return (Variant)((objValue << 16) + objPNU);
        }
    }
}
