/*
 * Converts time values between display and device form with a fixed factor of 10000. The one
 * calculator class, MapToDeviceValueTimeSeconds, takes a double operand toward the device, and the
 * static CalculateDisplayValue converts a device value back.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TimeSeconds
{
    abstract class MapTimeSeconds : FunctionCalc
    {
        private const double TIME_MAP_FACTOR = 10000;

        #region Static Methods
        public static double CalculateDisplayValue(long deviceValue)
        {
            // In an unchecked context the cast to uint keeps the low 32 bits as unsigned, so -1
            // reads as 4294967295 and gives 429496.7295.
            double result = (uint)(deviceValue) / TIME_MAP_FACTOR;
            return result;
        }

        public static long CalculateDeviceValue(double displayValue)
        {
            double result = displayValue * TIME_MAP_FACTOR;

            // Example: 1.5 gives 15000, and fractions below one step are truncated.
            return (long)result;
        }
        #endregion
    }

    class MapToDeviceValueTimeSeconds : MapTimeSeconds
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
            get
            {
                return "MapToDeviceValueTimeSeconds";
            }
        }

        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(value);
        }
    }
}
