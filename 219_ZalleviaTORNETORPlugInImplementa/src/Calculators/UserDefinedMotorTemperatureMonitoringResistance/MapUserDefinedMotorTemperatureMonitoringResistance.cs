/*
 * Converts temperature monitoring resistance between display and device values with the fixed
 * factor 256. Device to display divides by 256 and rounds to the Resistance unit's EditPrecision.
 * Display to device multiplies by 256 and truncates.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorTemperatureMonitoringResistance
{
    internal abstract class MapUserDefinedMotorTemperatureMonitoringResistance : EnhancedFunctionCalc
    {
        #region Constructors
        protected MapUserDefinedMotorTemperatureMonitoringResistance(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region Methods
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            UnitType resistanceUnitType = serviceProvider.UnitTable["Resistance"];
            double tmpValue = ((double)deviceValue) / 256;
            return Math.Round(tmpValue, resistanceUnitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double tmpValue = displayValue * 256;

            // The cast truncates toward zero, so 1.999 × 256 = 511.744 gives 511, not 512.
            return (long) tmpValue;
        }
        #endregion
    }
}
