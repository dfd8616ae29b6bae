/*
 * Shared base for the motor torque function pair. Each helper fetches two values named
 * UserDefinedMotorTorque on every call: a drive factor from FactorGroup and a unit factor from
 * UnitFactorGroup. The display value is device × unit factor / drive factor, rounded to the unit's
 * edit precision. The device value is display × drive factor / unit factor, truncated toward zero.
 * Apart from that rounding and truncation, the two helpers are inverses.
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

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorTorque
{
    public abstract class MapUserDefinedMotorTorque : EnhancedFunctionCalc
    {
        #region Constructor
        protected MapUserDefinedMotorTorque(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        #endregion
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorTorque.Value;
            UnitType displayUnit = serviceProvider.UnitTable["UserDefinedMotorTorque"];      // convention: Drive parameter -> UserDefinedMotorTorque

            double torqueUnitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorTorque.Value; // convention: unit parameter -> tornetor file

            // With a drive factor of 1000 and a unit factor of 2, 2500 gives 5; multiplying before
            // dividing keeps the whole product in double.
            double result = deviceValue * torqueUnitFactor / factor;
            return Math.Round(result, displayUnit.EditPrecision);
        }
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorTorque.Value;

            double torqueUnitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorTorque.Value; // convention: unit parameter -> tornetor file
            // Inverse of the display formula: 5 × 1000 / 2 = 2500. The cast truncates, so 2500.9
            // would become 2500.
            double deviceInt64 = displayValue * factor / torqueUnitFactor;
            return (long)deviceInt64;
        }


    }
}
