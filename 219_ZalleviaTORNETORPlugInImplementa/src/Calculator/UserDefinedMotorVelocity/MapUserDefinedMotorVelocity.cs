/*
 * Shared base for the motor velocity function pair. Each helper fetches two values named
 * UserDefinedMotorSpeedLimit on every call: a drive factor from FactorGroup and a unit factor from
 * UnitFactorGroup. The display value is device × unit factor / factor, rounded to the
 * "UserDefinedMotorSpeed" edit precision. The device value is display × factor / unit factor,
 * truncated toward zero. Apart from that rounding and truncation, the two helpers are inverses.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Params;
using System.Windows.Forms;
using Zallevia.EditorSDK.VerificationRules;
using Zallevia.EditorSDK.Error;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorVelocity
{
    public abstract class MapUserDefinedMotorVelocity : EnhancedFunctionCalc
    {
        #region Constructor
        protected MapUserDefinedMotorVelocity(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        #endregion
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorSpeedLimit.Value;
            UnitType displayUnit = serviceProvider.UnitTable["UserDefinedMotorSpeed"];      // convention: Drive parameter -> UserDefinedMotorSpeed

            double rotationalSpeedUnitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorSpeedLimit.Value; // convention: unit parameter -> tornetor file

            // With a factor of 4 and a unit factor of 60, 100 gives 100 × 60 / 4 = 1500; a zero
            // factor gives infinity or NaN here.
            double result = deviceValue * rotationalSpeedUnitFactor / factor;
            return Math.Round(result, displayUnit.EditPrecision);
        }
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorSpeedLimit.Value;

            double rotationalSpeedUnitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorSpeedLimit.Value; // convention: unit parameter -> tornetor file
            // Inverse: 1500 × 4 / 60 = 100. Truncation drops the fraction, so 1500.5 gives about
            // 100.03, which becomes 100.
            double deviceInt64 = displayValue * factor / rotationalSpeedUnitFactor;
            return (long)deviceInt64;
        }


    }
}
