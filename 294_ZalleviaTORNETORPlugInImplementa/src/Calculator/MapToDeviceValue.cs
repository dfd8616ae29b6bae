/*
 * Scales a display value by an integer device factor and returns it as a 64-bit device value, so
 * 1.25 with factor 1000 gives 1250.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class MapToDeviceValue : FunctionCalc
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
            get { return "MapToDeviceValue"; }
        }

        /// <see cref="M:FunctionCalc.Calculate()" />
        protected override Variant Calculate()
        {
            var displayValue = Operands[0].Var.Value.DoubleValue;
            var deviceFactor= Operands[1].Var.Value.IntValue;
            return CalculateDeviceValue(displayValue, deviceFactor);
        }

        public static Int64 CalculateDeviceValue(double displayValue, double deviceFactor)
        {
            // Convert.ToInt64 rounds instead of truncating, so a product like 1249.9999999 still
            // becomes 1250. Out-of-range products throw OverflowException.
            Int64 devValue = Convert.ToInt64(displayValue * deviceFactor);
            return devValue;
        }

        #endregion
    }
}
