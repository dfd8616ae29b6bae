/*
 * Converts cam master positions between a long device value scaled by 2^16 and a display double,
 * sharing the CamMasterPosition factors and unit entry with MapCamPosition. Display values are
 * divided and rounded to edit precision, and device values are multiplied and then truncated.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.CamPositionSmall {
    /// <summary>
    /// This class is a base class for the MapToDisplayValueCamPositionSmall and
    /// MapToDeviceValueCamPositionSmall classes.
    /// </summary>
    public abstract class MapCamPositionSmall : EnhancedFunctionCalc {
        /// <summary>
        /// With both factors 1, device value 65536 shows as 1.0.
        /// </summary>
        private const double PositionMapFactor = 65536.0;

        protected MapCamPositionSmall(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) {}

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue) {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.CamMasterPosition.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.CamMasterPosition.Value;
            UnitType unitType = serviceProvider.UnitTable["CamMasterPosition"];

            double displayValue = deviceValue/PositionMapFactor/factor/unitFactor;

            return Math.Round(displayValue, unitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue) {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.CamMasterPosition.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.CamMasterPosition.Value;
            double deviceValue = displayValue*factor*unitFactor*PositionMapFactor;

            // The long cast truncates toward zero, unlike the rounding in MapAcceleration: with
            // both factors 1, display 0.99999 gives 65535.34 and is stored as 65535.
            return (long) deviceValue;
        }
    }
}
