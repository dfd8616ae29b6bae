using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Current
{
    /// <summary>
    /// Serves as common base class for mapping from display to device format resp. in the opposite direction.
    /// </summary>
    internal abstract class MapCurrent : EnhancedFunctionCalc
    {
        /// <summary>
        /// Fixed scale with no per-project factor: one display unit equals 92682 device units.
        /// </summary>
        private const double CURRENT_MAP_FACTOR = 92682.0;

        protected MapCurrent(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        /// <summary>
        /// Calculates the display value of the current from the given device value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="deviceValue">Device value</param>
        /// <returns>Display value of the current</returns>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int deviceValue)
        {
            UnitType unitType = serviceProvider.UnitTable["Current"];
            // Example: a device value of 46341 gives about 0.5 before rounding.
            double temp = deviceValue / CURRENT_MAP_FACTOR;

            // Rounded to the edit precision of the "Current" unit.
            return Math.Round(temp, unitType.EditPrecision);
        }

        /// <summary>
        /// Calculates the device value of the current from the given display value.
        /// </summary>
        /// <param name="displayValue">Display value</param>
        /// <returns>Device value</returns>
        public static int CalculateDeviceValue(double displayValue)
        {
            // Example: a display value of 1.5 gives 139,023.
            double temp = (displayValue * CURRENT_MAP_FACTOR);

            // Truncates toward zero. Beyond the int range the unchecked cast gives an unspecified
            // value rather than throwing.
            return (int)temp;
        }
    }

    /// <summary>
    /// Implementation of the conversion from display to device value.
    /// </summary>
    internal class MapToDeviceValueCurrent : MapCurrent
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDeviceValueCurrent(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDeviceValueCurrent"; } }

        /// <summary>
        /// Calculates the device value of the current from the given display value.
        /// </summary>
        /// <returns>Device value</returns>
        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(displayValue);
        }
    }

    /// <summary>
    /// Implementation of the conversion from device to display value.
    /// </summary>
    internal class MapToDisplayValueCurrent : MapCurrent
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDisplayValueCurrent(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDisplayValueCurrent"; } }

        /// <summary>
        /// Calculates the display value of the current from the given device value.
        /// </summary>
        /// <returns>Display value</returns>
        protected override Variant Calculate()
        {
            // Read as int, so device values outside the int range cannot reach this path.
            int deviceValue = Operands[0].Var.Value.IntValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
