/*
 * Converts between a device integer and a display percentage of the motor rated current, which is
 * read from the parameter set on each call. The scale constant is 362.0387. The display result is
 * rounded to the TorqueRegulation unit's edit precision, while the device result is truncated, so
 * repeated round trips can drift downward.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueFeedAcceleration
{
    abstract class MapTorqueFeedAcceleration : EnhancedFunctionCalc
    {
        protected MapTorqueFeedAcceleration(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double ratedCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;
            var unitType = serviceProvider.UnitTable["TorqueRegulation"];

            //Torque display value = device value / 362.0387 / MotorRatedCurrent.Value * 100
            double displayValue = deviceValue / 362.0387 / ratedCurrent * 100;
            
            // Example: rated current 2.0 and device value 362 give 49.99466, shown as 49.99 at
            // edit precision 2. Converting 49.99 back gives 361.966, truncated to 361, one count
            // below the start.
            return Math.Round(displayValue, unitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double ratedCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;

            //Torque device value = Torque display value / 100 * MotorRatedCurrent.Value * 362.0387
            double deviceValue = displayValue / 100 * ratedCurrent * 362.0387;

            return (long)deviceValue;
        }
    }
}
