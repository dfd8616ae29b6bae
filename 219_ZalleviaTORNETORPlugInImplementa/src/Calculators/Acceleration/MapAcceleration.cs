using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Acceleration
{
    /// <summary>
    /// Serves as common base class for mapping from display to device format resp. in the opposite direction.
    /// </summary>
    internal abstract class MapAcceleration : EnhancedFunctionCalc
    {
        protected MapAcceleration(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        /// <summary>
        /// Calculates the display value of the acceleration from the given device value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="deviceValue">Device value in Latin units</param>
        /// <returns>Display value of the acceleration</returns>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double participationFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Acceleration.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Acceleration.Value;

            UnitType unitType = serviceProvider.UnitTable["Acceleration"];

            // Both factors come from the global parameter set; if either is zero the result is
            // infinity or NaN before rounding.
            double temp = deviceValue / participationFactor / unitFactor;

            // Rounded to the edit precision of the "Acceleration" unit, so converting to device
            // and back can differ from the original value.
            return Math.Round(temp, unitType.EditPrecision);
        }

        /// <summary>
        /// Calculates the device value of the acceleration from the given display value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="displayValue">Display value</param>
        /// <returns>Device value in Latin units</returns>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double participationFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Acceleration.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Acceleration.Value;

            // Example: display 2.5 with both factors 1000 gives 2,500,000 device units.
            double temp = (displayValue * participationFactor * unitFactor);

            // Rounded to the nearest integer, so 2.9999 becomes 3.
            return (long)Math.Round(temp);
        }
    }

    /// <summary>
    /// Implementation of the conversion from display to device value.
    /// </summary>
    internal class MapToDeviceValueAcceleration : MapAcceleration
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDeviceValueAcceleration(IEditorServiceProvider serviceProvider)
            : base(serviceProvider){}

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDeviceValueAcceleration"; } }

        /// <summary>
        /// Calculates the device value of the acceleration from the given display value.
        /// </summary>
        /// <returns>Device value in Latin unit</returns>
        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            // The long result is converted implicitly to a Variant.
            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }

    /// <summary>
    /// Implementation of the conversion from device to display value.
    /// </summary>
    internal class MapToDisplayValueAcceleration : MapAcceleration
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDisplayValueAcceleration(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDisplayValueAcceleration"; } }

        /// <summary>
        /// Calculates the display value of the acceleration from the given device value.
        /// </summary>
        /// <returns>Display value</returns>
        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
