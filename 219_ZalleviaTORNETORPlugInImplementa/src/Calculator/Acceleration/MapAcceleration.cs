/*
 * Converts acceleration values between integer device counts and display doubles, using the
 * acceleration factor and unit factor read from the plug-in parameter set. CalculateDisplayValue
 * divides by both factors and rounds to the edit precision of the unit table's Acceleration entry.
 * CalculateDeviceValue multiplies by them and rounds to a whole count. The derived calculators
 * call these static methods from Calculate.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Acceleration {
    /// <summary>
    /// This class is a base class for the MapToDisplayValueAcceleration and 
    /// MapToDeviceValueAcceleration classes.
    /// </summary>
    public abstract class MapAcceleration : EnhancedFunctionCalc {
        protected MapAcceleration(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) {}

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue) {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Acceleration.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Acceleration.Value;
            UnitType unitType = serviceProvider.UnitTable["Acceleration"];
            // Example: with factor 10 and unit factor 2, device value 500 becomes 25.
            double displayValue = deviceValue/factor/unitFactor;

            return Math.Round(displayValue, unitType.EditPrecision);
        }

        /// <summary>
        /// Inverse of CalculateDisplayValue; the result is rounded to the nearest integer,
        /// so 2.9999 becomes 3.
        /// </summary>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue) {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Acceleration.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Acceleration.Value;
            double deviceValue = displayValue*factor*unitFactor;

            // Math.Round defaults to round-half-to-even, so 2.5 gives 2 and 3.5 gives 4.
            return (long) Math.Round(deviceValue);
        }
    }
}
