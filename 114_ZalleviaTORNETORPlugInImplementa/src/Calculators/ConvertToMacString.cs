/*
 * Formats the low 48 bits of one unsigned integer operand as six two-digit uppercase hexadecimal
 * bytes joined by hyphens, most significant byte first.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class ConvertToMacString : FunctionCalc
    {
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
            get { return "ConvertToMacString"; }
        }

        protected override Variant Calculate()
        {
            ulong originalValue = Operands[0].Var.Value.ULongValue;
            // Each shift and mask picks out one byte, and bits above 47 are dropped, so
            // 0x1000000000001 still yields 00-00-00-00-00-01.
            ulong origValByte6 = (originalValue >> 40) & 0xFF;
            ulong origValByte5 = (originalValue >> 32) & 0xFF;
            ulong origValByte4 = (originalValue >> 24) & 0xFF;
            ulong origValByte3 = (originalValue >> 16) & 0xFF;
            ulong origValByte2 = (originalValue >> 8) & 0xFF;
            ulong origValByte1 = (originalValue >> 0) & 0xFF;
            // X2 pads each byte to two digits, so 0x0A0B0C0D0E0F becomes 0A-0B-0C-0D-0E-0F.
            string macString = $"{origValByte6:X2}-{origValByte5:X2}-{origValByte4:X2}-{origValByte3:X2}-{origValByte2:X2}-{origValByte1:X2}";
            return macString;
        }
    }
}
