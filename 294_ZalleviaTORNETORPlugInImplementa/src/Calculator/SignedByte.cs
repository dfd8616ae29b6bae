/*
 * Reinterprets the low byte of an integer operand as a signed two's-complement value in the range
 * -128 to 127.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class SignedByte : FunctionCalc
    {
        protected override string Operation
        {
            get { return "SignedByte"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            var signedByte = Operands[0].Var.Value.IntValue & 0xff;
            var result = signedByte;
            if ((signedByte & 0x80) > 0)
            {
                // Subtracting 1 and inverting gives the magnitude, so 0xFE yields 2 and a result
                // of -2, and 0x80 yields -128.
                result = (~(signedByte - 1) & 0xff) * -1;
            }
            return result;
        }
    }
}
