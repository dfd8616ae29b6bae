/*
 * Converts temperature values between display and device form by a fixed factor of 16, with no
 * service provider or parameters. The abstract base extends FunctionCalc and holds both static
 * conversions, so its subclasses need only parameterless constructors. MapToDeviceValueTemperature
 * takes one double operand and MapToDisplayValueTemperature takes one long operand.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Temperature
{
    abstract class MapTemperature : FunctionCalc
    {
        private const double TEMPERATURE_MAP_FACTOR = 16;

        #region Static Methods
        public static double CalculateDisplayValue(long deviceValue)
        {
            // No rounding is applied, so the result is exact in sixteenths; for example 404 / 16
            // gives 25.25.
            double result = (deviceValue) / TEMPERATURE_MAP_FACTOR;
            return result;
        }

        public static long CalculateDeviceValue(double displayValue)
        {
            double result = displayValue * TEMPERATURE_MAP_FACTOR;

            // Truncation toward zero: 25.3 gives 404.8 and stores 404, and -1.03 gives -16.48 and
            // stores -16.
            return (long)result;
        }
        #endregion
    }

    class MapToDeviceValueTemperature : MapTemperature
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
                return "MapToDeviceValueTemperature";
            }
        }

        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(value); 
        }
    }


    class MapToDisplayValueTemperature : MapTemperature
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
                return "MapToDisplayValueTemperature";
            }
        }

        protected override Variant Calculate()
        {
            long value = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(value);
        }
    }
}
