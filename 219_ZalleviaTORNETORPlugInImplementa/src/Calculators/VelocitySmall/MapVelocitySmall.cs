/*
 * Converts velocity like MapVelocity but with an extra factor of 10 between device and display
 * values. Both velocity factors are read from the parameter set on each call. Display results are
 * rounded to the Velocity unit's edit precision, and device results are truncated.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.VelocitySmall
{
    abstract class MapVelocitySmall : EnhancedFunctionCalc
    {
        protected MapVelocitySmall(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double velocityFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Velocity.Value;
            var unitType = serviceProvider.UnitTable["Velocity"];

            double velocityUnitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Velocity.Value;

            //Velocity display value = device value * 10 / VelocityFactor / VelocityUnitFactor
            double displayValue = deviceValue * 10.0 / velocityFactor / velocityUnitFactor;

            return Math.Round(displayValue, unitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double velocityFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Velocity.Value;
            double velocityUnitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Velocity.Value;

            //Velocity device value = Velocity display value * VelocityFactor * VelocityUnitFactor / 10
            double deviceValue = displayValue * velocityFactor * velocityUnitFactor / 10;

            return (long)deviceValue;
        }
    }
}
