/*
 * Formats the single fault number operand as hexadecimal text prefixed with 0x.
 */
using System.Globalization;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// <para>Calculator that formats a fault number as hexadecimal string (0xNN).</para>
    /// <para>Operand 0: Fault number</para>
    /// </summary>
    public class GetFaultNumberHex : FunctionCalc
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
            get { return "GetFaultNumberHex"; }
        }

        protected override Variant Calculate()
        {
            Variant faultNumber = Operands[0].Var.Value;
            // X2 requests uppercase hex padded to at least two digits, so 5 gives 0x05 and 300
            // gives 0x12C. Two digits is a minimum, not a limit.
            return (Variant)("0x" + faultNumber.ToString("X2", CultureInfo.CurrentCulture));
        }
    }
}
