/*
 * Provides the static conversions between a motor inductance display value and its device count.
 * Both read the factor from FactorGroup.UserDefinedMotorMotorInductance through ParamsAccessor on
 * each call. Device to display divides by the factor and rounds to the EditPrecision of the
 * UserDefinedMotorInductance unit. Display to device multiplies by the factor.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorInductance
{
    internal abstract class MapUserDefinedMotorInductance : EnhancedFunctionCalc
    {
        #region Constructors
        protected MapUserDefinedMotorInductance(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region Methods
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            // A factor of zero makes this division return infinity, or NaN for a zero count, and
            // Math.Round passes these through unchanged.
            double tornetorValue = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorMotorInductance.Value;
            UnitType motorInductanceUnitType = serviceProvider.UnitTable["UserDefinedMotorInductance"];
            double tmpValue = (double) deviceValue / tornetorValue;
            return Math.Round(tmpValue, motorInductanceUnitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double tornetorValue = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorMotorInductance.Value;
            // The result is rounded to the nearest count, so converting to display and back keeps
            // the count.
            double tmpValue = displayValue * tornetorValue;

            // Math.Round without a mode rounds halves to even, so 1234.5 gives 1234 and 1235.5
            // gives 1236.
            return (long) Math.Round(tmpValue);
        }
        #endregion
    }
}
