/*
 * Converts homing torque between a device integer and a display percentage of the motor rated
 * current, using the same 92682 scale and Torque unit as MapTorque. Each call reads the rated
 * current afresh. Display results are rounded to the unit's edit precision, and device results are
 * truncated.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueHoming
{
    abstract class TorqueHoming : EnhancedFunctionCalc
    {
        protected TorqueHoming(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double ratedCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;
            var unitType = serviceProvider.UnitTable["Torque"];

            //Torque display value = device value / 92682 / Motor rated current * 100
            double displayValue = deviceValue / 92682.0 / ratedCurrent * 100;
    
            // Example: rated current 4.0 and device value 46341 give 46341 / 92682 / 4 * 100 =
            // 12.5, and 12.5 converts back to exactly 46341.
            return Math.Round(displayValue, unitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double ratedCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;

            //Torque device value = Torque display value / 100 * Motor rated current * 92682
            double deviceValue = displayValue / 100 * ratedCurrent * 92682.0;

            return (long)deviceValue;
        }
    }
}
