/*
 * Converts torque like MapTorque but on a 9268.2 scale, a tenth of 92682, so the same device count
 * shows ten times the display value. The rated current is read on each call. Display results are
 * rounded to the Torque unit's edit precision, and device results are truncated.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueSmall
{
    abstract class MapTorqueSmall : EnhancedFunctionCalc
    {
        protected MapTorqueSmall(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double ratedCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;
            UnitType unitType = serviceProvider.UnitTable["Torque"];

            //Torque display value = device value / 9268.2 / Motor rated current * 100
            double displayValue = deviceValue / 9268.2 / ratedCurrent * 100;
            
            // Example: rated current 1.0 and device value 9268 give 99.9978, shown as 100.0 at
            // edit precision 1. Converting 100.0 back gives 9268.2, truncated to 9268.
            return Math.Round(displayValue, unitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double ratedCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;

            //Torque device value = Torque display value / 100 * Motor rated current * 9268.2
            double deviceValue = displayValue / 100 * ratedCurrent * 9268.2;

            return (long)deviceValue;
        }
    }
}
