/*
 * Converts a device value back to a display length by dividing by the device factor and rounding,
 * the inverse of MapSensorLengthToDeviceValue. For external digital sensors the offset of 28 is
 * then subtracted, but only when the fourth operand is true or the scaled value is positive. A
 * second operand that is not a sensor type raises VarException.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class MapSensorLengthToDisplayValue : FunctionCalc
    {
        #region FunctionCalc overrides

        /// <summary>
        /// Gets the count of required operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 4; }
        }

        /// <see cref="P:Zallevia.EditorSDK.Data.FunctionCalc.MaxOperands" />
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        ///<see cref="P:Zallevia.EditorSDK.Data.FunctionCalc.Operation" />
        protected override string Operation
        {
            get { return "MapSensorLengthToDisplayValue"; }
        }

        /// <see cref="M:FunctionCalc.Calculate()" />
        protected override Variant Calculate()
        {
            var sensorType = Operands[1].Var as CMAXVarsT.TypeSensorTypeT;

            if(sensorType != null)
            {

                var deviceValue = Operands[0].Var.Value.DoubleValue;
                var deviceFactor= Operands[2].Var.Value.IntValue;
                var consider = Operands[3].Var.Value.BoolValue;

                var displayValue = CalculateDisplayValue(deviceValue, deviceFactor);
                if (sensorType.Value == CMAXVarsT.SensorTypeEnum.DigitalSensorExternal)
                {
                    // Without the flag, a zero or negative value gets no offset, so device 0 stays
                    // 0 rather than becoming -28.
                    if (consider || displayValue > 0)
                    {
                        displayValue -= 28;
                    }
                }

                return displayValue;
            }
            throw new VarException("Second operand is not of TypeSensorTypeT");
        }

        public static double CalculateDisplayValue(double deviceValue, double deviceFactor)
        {
            double dspFctr = deviceValue / deviceFactor;
            // The number of decimals follows the factor's power of ten, so factor 100 keeps two
            // and 4030 / 100 gives 40.3. Math.Round breaks ties to even.
            return Math.Round(dspFctr, (int)Math.Log10(deviceFactor));
        }

        #endregion
    }
}
