/*
 * Divides a device value by an integer device factor to get a display value, the inverse of
 * MapToDeviceValue. The device operand is read as a long and widened to double before dividing.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class MapToDisplayValue : FunctionCalc
    {
        #region FunctionCalc overrides

        /// <summary>
        /// Gets the count of required operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 2; }
        }

        /// <see cref="P:Zallevia.EditorSDK.Data.FunctionCalc.MaxOperands" />
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        ///<see cref="P:Zallevia.EditorSDK.Data.FunctionCalc.Operation" />
        protected override string Operation
        {
            get { return "MapToDisplayValue"; }
        }

        /// <see cref="M:FunctionCalc.Calculate()" />
        protected override Variant Calculate()
        {
            double deviceValue = Operands[0].Var.Value.LongValue;
            var deviceFactor= Operands[1].Var.Value.IntValue;
            return CalculateDisplayValue(deviceValue, deviceFactor);
        }

        public static double CalculateDisplayValue(double deviceValue, double deviceFactor)
        {
            double dspFctr = deviceValue / deviceFactor;
            // The decimal count is the integer part of log10 of the factor, so factor 1000 rounds
            // 1250 / 1000 to three places, giving 1.25.
            return Math.Round(dspFctr, (int)Math.Log10(deviceFactor));
        }

        #endregion
    }
}
