/*
 * Reads one option flag out of a bit mask and chooses the bit by the name of the first operand
 * variable. Unknown names give false.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetDgciOption
        : FunctionCalc
    {
        protected override string Operation
        {
            get { return "GetDgciOption"; }
        }

        protected override int RequiredOperands
        {
            get { return 2; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            string variableName = Operands[0].Var.Name;
            // Only the low byte counts: 0x105 becomes 0x05, which sets the right slide bit and the
            // clamping unit bit.
            int options = (Operands[1].Var.Value.IntValue) & 0xFF;
            // A byte of 0 or 0xFF is treated as carrying no option information, so every name then
            // yields false, even though 0xFF has all bits set.
            bool optionValid = options != 0 && options != 0xFF;

            switch (variableName)
            {
                // In order, the names map to bits 0 to 4: right slide, left slide, clamping unit,
                // guide and lubrication adapter. Matching is exact and case-sensitive.
                case "AdditionalSlideOnRight":
                    return optionValid ? (options & 0x01) > 0 : false;
                case "AdditionalSlideOnLeft":
                    return optionValid ? (options & 0x02) > 0 : false;
                case "IntegratedClampingUnit":
                    return optionValid ? (options & 0x04) > 0 : false;
                case "ProtectedRecirculatingBallBearingGuide":
                    return optionValid ? (options & 0x08) > 0 : false;
                case "LubricationAdapter":
                    return optionValid ? (options & 0x10) > 0 : false;
                default:
                    return false;
            }
        }
    }
}
