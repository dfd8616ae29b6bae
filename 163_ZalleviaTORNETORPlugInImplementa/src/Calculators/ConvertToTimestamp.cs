using System;
using System.Globalization;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// <para>Calculator that converts an uint value to a timestamp string (hh:mm:ss:mmm)</para>
    /// <para>Operand: Time uint value</para>
    /// </summary>
    internal class ConvertToTimestamp : FunctionCalc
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
            get { return "ConvertToTimestamp"; }
        }

        protected override Variant Calculate()
        {
            uint time = Operands[0].Var.Value.UIntValue;

            //uint.MaxValue is used as ERROR Indicator
            if (time == uint.MaxValue)
            {
                return (Variant)string.Empty; // EMPTY
            }

            // TimeSpan.Hours wraps at 24, so days are dropped from the text; uint.MaxValue - 1 ms
            // (about 49.7 days) shows only the hours past whole days. Example: 3723004 ms gives
            // "01:02:03:004".
            TimeSpan timeSpan = TimeSpan.FromMilliseconds(time);
            return (Variant)string.Format(CultureInfo.InvariantCulture, "{0:D2}:{1:D2}:{2:D2}:{3:D3}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds);
        }
    }
}
