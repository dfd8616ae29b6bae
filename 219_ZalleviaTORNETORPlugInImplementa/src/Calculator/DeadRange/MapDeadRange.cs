/*
 * Converts dead-range values between a long device value and a display double, scaling by
 * uint.MaxValue and by the Position factor and unit factor from the parameter set. The display
 * side divides and rounds to the Position unit's edit precision. The device side multiplies and
 * truncates.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.DeadRange {
    /// <summary>
    /// This class is a base class for the MapToDisplayValueDeadRange and
    /// MapToDeviceValueDeadRange classes.
    /// </summary>
    public abstract class MapDeadRange : EnhancedFunctionCalc {
        /// <summary>
        /// This is 2^32 - 1, one less than the factor MapCamPosition uses, so with both factors 1,
        /// display value 1 maps to 4294967295.
        /// </summary>
        private const double PositionMapFactor = 4294967295.0;

        protected MapDeadRange(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) {}

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue) {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;
            UnitType unitType = serviceProvider.UnitTable["Position"];

            double displayValue = deviceValue/PositionMapFactor/factor/unitFactor;

            return Math.Round(displayValue, unitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue) {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;
            double deviceValue = displayValue*factor*unitFactor*PositionMapFactor;

            // Because of truncation toward zero, 0.5 with both factors 1 gives 2147483647, not
            // 2147483648.
            return (long) deviceValue;
        }
    }
}
