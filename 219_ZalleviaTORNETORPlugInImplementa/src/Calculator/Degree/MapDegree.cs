using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Degree {
    /// <summary>
    /// This class is a base class for the MapToDisplayValueDegree and 
    /// MapToDeviceValueDegree classes.
    /// </summary>
    public abstract class MapDegree : EnhancedFunctionCalc {
        protected MapDegree(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) {}


        /// <summary>
        /// 1193046 device counts make one tenth of a turn before the correction term; the
        /// subtraction removes 847/1800 counts per such step.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue) {
            UnitType unitType = serviceProvider.UnitTable["Degree"];

            // Calculate display value in 1/10 turn
            double displayValue = (deviceValue - (deviceValue/1193046L)*847L/1800L)/1193046.0/10.0;

            return Math.Round(displayValue, unitType.EditPrecision);
        }

        /// <summary>
        /// Approximate inverse of CalculateDisplayValue; the double correction term and integer
        /// step mean a value does not always round-trip exactly.
        /// </summary>
        public static long CalculateDeviceValue(double displayValue) {
            // Calculate device value in 360 deg
            double deviceValue = (displayValue*10.0*1193046.0) + (displayValue*847.0/180.0);

            // Truncates toward zero.
            return (long) deviceValue;
        }
    }
}
