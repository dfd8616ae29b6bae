/*
 * Shared base for the motor resistance function pair. Both static helpers read the factor from
 * ParamsAccessor.GetParams(serviceProvider).FactorGroup on every call, so they follow the
 * parameter's current value. The display side divides by the factor and rounds to the unit's edit
 * precision. The device side multiplies by the factor and rounds to the nearest count.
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

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorResistance
{
    public abstract class MapUserDefinedMotorResistance : EnhancedFunctionCalc
    {
        #region Constructor
        protected MapUserDefinedMotorResistance(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        #endregion
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            // The factor is read at call time; a zero factor makes the division give infinity or
            // NaN instead of throwing.
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorMotorResistance.Value;
            UnitType displayUnit = serviceProvider.UnitTable["UserDefinedMotorResistance"];    // convention: motor parameter -> UserDefinedMotorResistance

            double result = deviceValue / factor;
            return Math.Round(result, displayUnit.EditPrecision);
        }
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorMotorResistance.Value;

            // For example, with a factor of 10, 1.25 gives 12.5, which rounds away from zero to
            // 13, and -1.25 gives -13.
            double deviceInt64 = displayValue * factor;
            // Rounds to the nearest count, so display to device and back round-trips.
            return (long)Math.Round(deviceInt64, MidpointRounding.AwayFromZero);
        }


    }
}
