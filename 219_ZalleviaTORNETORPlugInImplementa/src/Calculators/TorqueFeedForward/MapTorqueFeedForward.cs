/*
 * Converts torque feed forward between a device integer and a display percentage. It scales by the
 * FactorGroup.TorqueFeedForeward parameter, read on each call, where the other torque mappers use
 * the motor rated current. The display direction rounds to the TorqueFeedForward unit's edit
 * precision, and the device direction truncates.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueFeedForward
{
    abstract class MapTorqueFeedForward : EnhancedFunctionCalc
    {
        protected MapTorqueFeedForward(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double torqueFeedForwardFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.TorqueFeedForeward.Value;
            var unitType = serviceProvider.UnitTable["TorqueFeedForward"];

            //Torque display value = device value * 100 / TorqueFeedForwardFactor / 16777216
            double displayValue = deviceValue * 100.0 / torqueFeedForwardFactor / 16777216;

            return Math.Round(displayValue, unitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double torqueFeedForwardFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.TorqueFeedForeward.Value;

            //Torque device value = Torque display value / 100 * TorqueFeedForwardFactor * 16777216
            double deviceValue = displayValue / 100 * torqueFeedForwardFactor * 16777216;

            return (long)deviceValue;
        }
    }
}
