/*
 * Converts velocity between a device integer and a display value using FactorGroup.Velocity and
 * UnitFactorGroup.Velocity. Each method fetches the parameter set once per factor on every call.
 * The display direction divides by both factors and rounds to the Velocity unit's edit precision,
 * while the device direction multiplies by both and truncates.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Velocity
{
    abstract class MapVelocity : EnhancedFunctionCalc
    {
        protected MapVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider) 
        {
        }

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double velocityFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Velocity.Value;
            var unitType = serviceProvider.UnitTable["Velocity"];

            double velocityUnitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Velocity.Value;

            //Velocity display value = device value / VelocityFactor / VelocityUnitFactor
            double displayValue = deviceValue / velocityFactor / velocityUnitFactor;

            return Math.Round(displayValue, unitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double velocityFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Velocity.Value;
            double velocityUnitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Velocity.Value;

            //Velocity device value = Velocity display value * VelocityFactor * VelocityUnitFactor
            double deviceValue = displayValue * velocityFactor * velocityUnitFactor;

            // Truncation drops fractions: display 2.49 with the same factors gives 49.8, returned
            // as 49.
            return (long)deviceValue;
        }
    }
}
