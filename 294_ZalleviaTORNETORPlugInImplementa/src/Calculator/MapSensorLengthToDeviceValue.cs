/*
 * Converts a displayed sensor length into an integer device value by multiplying it by a device
 * factor. External digital sensors get an offset of 28 added before scaling. The second operand
 * must be a sensor type variable, or a VarException is thrown.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class MapSensorLengthToDeviceValue : FunctionCalc
    {
        #region FunctionCalc overrides

        /// <summary>
        /// Gets the count of required operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 3; }
        }

        /// <see cref="P:Zallevia.EditorSDK.Data.FunctionCalc.MaxOperands" />
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        ///<see cref="P:Zallevia.EditorSDK.Data.FunctionCalc.Operation" />
        protected override string Operation
        {
            get { return "MapSensorLengthToDeviceValue"; }
        }

        /// <see cref="M:FunctionCalc.Calculate()" />
        protected override Variant Calculate()
        {
            var sensorType = Operands[1].Var as CMAXVarsT.TypeSensorTypeT;

            if(sensorType != null)
            {

                var displayValue = Operands[0].Var.Value.DoubleValue;
                var deviceFactor= Operands[2].Var.Value.IntValue;

                if (sensorType.Value == CMAXVarsT.SensorTypeEnum.DigitalSensorExternal)
                {
                     // For example, 12.3 with factor 100 becomes 40.3 and then device value 4030.
                     // MapSensorLengthToDisplayValue subtracts the same 28.
                     displayValue += 28;
                }

                return CalculateDeviceValue(displayValue, deviceFactor);
            }
            throw new VarException("Second operand is not of TypeSensorTypeT");
        }

        public static Int64 CalculateDeviceValue(double displayValue, double deviceFactor)
        {
            // Convert.ToInt64 rounds to the nearest integer with halves to even, and throws
            // OverflowException outside the long range.
            Int64 devValue = Convert.ToInt64(displayValue * deviceFactor);
            return devValue;
        }

        #endregion
    }
}
