/*
 * Scales current between an int device value and a display double by the fixed constant 92682, and
 * rounds the display side to the unit table's edit precision.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Current {
    public abstract class MapCurrent : EnhancedFunctionCalc {
        private const double CurrentMapFactor = 92682.0;

        protected MapCurrent(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) {}

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int deviceValue) {
            UnitType unitType = serviceProvider.UnitTable["Current"];
            double current = deviceValue/CurrentMapFactor;
            return Math.Round(current, unitType.EditPrecision);
        }

        public static int CalculateDeviceValue(double displayValue) {
            double deviceValue = displayValue*CurrentMapFactor;
            // The int cast truncates toward zero: display 0.5 gives 46341, while 0.00001 gives 0.
            return (int) deviceValue;
        }
    }
}
