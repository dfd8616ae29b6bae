using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Temperature
{
    /// <summary>
    /// Converts temperature registers scaled by 16, which gives 4 fractional bits. It needs no
    /// service provider, so it derives from FunctionCalc.
    /// </summary>
    public abstract class MapTemperature : FunctionCalc
    {
        /// <summary>
        /// This is 2^4, so one device count equals 0.0625 display units.
        /// </summary>
        private const double TemperatureMapFactor = 16.0;

        /// <summary>
        /// The long is promoted to double before dividing, so no integer division happens. For
        /// example, 400 gives 25.0 and -8 gives -0.5.
        /// </summary>
        public static double CalculateDisplayValue(long deviceValue)
        {
            double temperature = deviceValue / TemperatureMapFactor;
            return temperature;
        }

        /// <summary>
        /// The cast truncates toward zero. For example, 25.03 gives 400 and -0.05 gives 0. No
        /// rounding to edit precision is applied in either direction.
        /// </summary>
        public static long CalculateDeviceValue(double displayValue)
        {
            double deviceValue = displayValue * TemperatureMapFactor;
            // NaN or a value outside the long range cannot be represented, and the cast does not
            // throw here.
            return (long)deviceValue;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValueTemperature : MapTemperature
    {
        /// <summary>
        /// Gets the required number of operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the maximum number of operands.
        /// </summary>
        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        protected override string Operation
        {
            get { return "MapToDeviceValueTemperature"; }
        }

        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            double displayValue = this.Operands[0].Var.Value.DoubleValue;
            return (Variant)CalculateDeviceValue(displayValue);
        }
    }

    /// <summary>
    /// Map device value to display value.
    /// </summary>
    public class MapToDisplayValueTemperature : MapTemperature
    {
        /// <summary>
        /// Gets the required number of operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the maximum number of operands.
        /// </summary>
        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        protected override string Operation
        {
            get { return "MapToDisplayValueTemperature"; }
        }

        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            long deviceValue = this.Operands[0].Var.Value.LongValue;
            return (Variant)CalculateDisplayValue(deviceValue);
        }
    }
}
