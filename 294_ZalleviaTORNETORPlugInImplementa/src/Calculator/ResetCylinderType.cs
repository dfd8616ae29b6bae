/*
 * Clears the upper bits of a hexadecimal cylinder type string, keeping only the low 16 bits. An
 * empty string is returned unchanged.
 */
using System.Globalization;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class ResetCylinderType : FunctionCalc
    {
        protected override string Operation
        {
            get { return "ResetCylinderType"; }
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
            var cylinderType = Operands[0].Var.Value.StringValue;
            if (cylinderType.Length > 0)
            {
                // Input must be hex digits without a prefix, and parsing throws on other
                // characters or on values above 32 bits.
                var type = uint.Parse(cylinderType, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                type &= 0xffff; // erase error flag and user data
                // Output is six lowercase digits with leading zeros, so "12abcd" becomes "00abcd".
                cylinderType = type.ToString("x6", CultureInfo.InvariantCulture);
            }
            return cylinderType;
        }
    }
}
