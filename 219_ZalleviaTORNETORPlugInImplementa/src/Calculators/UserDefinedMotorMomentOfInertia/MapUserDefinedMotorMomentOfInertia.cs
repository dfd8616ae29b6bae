/*
 * Provides the static conversions between a rotor moment-of-inertia display value and its device
 * count. Both methods read two parameters on each call: the inertia factor from FactorGroup and
 * the unit factor from UnitFactorGroup. Device to display multiplies by the unit factor, divides
 * by the inertia factor and rounds to the EditPrecision of the
 * UserDefinedMotorRotorMomentOfInertia unit. Display to device reverses these steps and rounds to
 * a whole count.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorMomentOfInertia
{
    internal abstract class MapUserDefinedMotorMomentOfInertia : EnhancedFunctionCalc
    {
        #region Constructors
        protected MapUserDefinedMotorMomentOfInertia(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region Methods
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double tornetorValue = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorRotorMomentOfInertia.Value;
            UnitType motorMomentOfInertiaUnitType = serviceProvider.UnitTable["UserDefinedMotorRotorMomentOfInertia"];
            // The unit factor multiplies here and divides in CalculateDeviceValue. This keeps the
            // two methods inverse to each other apart from rounding.
            double unitValue = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorRotorMomentOfInertia.Value;
            // An inertia factor of zero makes this result infinite or NaN, and Math.Round returns
            // that unchanged.
            double tmpValue = ((double)deviceValue * unitValue) / tornetorValue;
            return Math.Round(tmpValue, motorMomentOfInertiaUnitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double tornetorValue = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorRotorMomentOfInertia.Value;
            double unitValue = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorRotorMomentOfInertia.Value;
            // This is the inverse of the display formula. The result is rounded to the nearest
            // count, and a unit factor of zero makes the result meaningless.
            double tmpValue = (displayValue / unitValue) * tornetorValue;

            // Halves round to even. For example, 2.5 gives 2 and 3.5 gives 4.
            return (long) Math.Round(tmpValue);
        }
        #endregion
    }
}
