/*
 * Holds the two static motor-current conversions used by its derived calculators. Both use the
 * factor 0xFFFF × √2, about 92680.49. Display to device multiplies by this factor and truncates.
 * Device to display divides by it and rounds to the EditPrecision of the Current unit.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorCurrent
{
    internal abstract class MapUserDefinedMotorCurrent : EnhancedFunctionCalc
    {
        #region Constructors
        protected MapUserDefinedMotorCurrent(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region Methods
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double tornetorValue = 0xffff * Math.Sqrt(2);
            UnitType motorCurrentUnitType = serviceProvider.UnitTable["Current"];
            double tmpValue = (double) deviceValue / tornetorValue;
            return Math.Round(tmpValue, motorCurrentUnitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double tornetorValue = 0xffff * Math.Sqrt(2);
            double tmpValue = displayValue * tornetorValue;

            // Because the cast truncates toward zero, 1.0 gives 92680.49 and becomes 92680. A
            // value converted to the device and back can therefore land one count low before
            // display rounding.
            return (long) tmpValue;
        }
        #endregion
    }
}
