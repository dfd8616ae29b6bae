using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.TimeSeconds
{
    /// <summary>
    /// Converts time registers counted in 1/10000 units to seconds. The device value is read as
    /// unsigned 32-bit.
    /// </summary>
    public abstract class MapTimeSeconds : FunctionCalc
    {
        /// <summary>
        /// One device count equals 0.0001 display units. For example, 10000 counts is 1.0.
        /// </summary>
        private const double TimeMapFactor = 10000.0;

        /// <summary>
        /// Only the low 32 bits are used, as an unsigned number. For example, -1 gives 429496.7295
        /// rather than a negative time.
        /// </summary>
        public static double CalculateDisplayValue(long deviceValue)
        {
            // The cast to uint happens before the division and discards the upper 32 bits of the
            // long.
            double time = (uint)deviceValue / TimeMapFactor;
            return time;
        }

        /// <summary>
        /// The cast truncates toward zero. For example, 0.00015 gives 1. This direction does not
        /// wrap to 32 bits, so values above 429496.7295 produce device values that the display
        /// direction cannot return.
        /// </summary>
        public static long CalculateDeviceValue(double displayValue)
        {
            double deviceValue = displayValue * TimeMapFactor;
            return (long)deviceValue;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValueTimeSeconds : MapTimeSeconds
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
            get { return "MapToDeviceValueTimeSeconds"; }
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
    public class MapToDisplayValueTimeSeconds : MapTimeSeconds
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
            get { return "MapToDisplayValueTimeSeconds"; }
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
