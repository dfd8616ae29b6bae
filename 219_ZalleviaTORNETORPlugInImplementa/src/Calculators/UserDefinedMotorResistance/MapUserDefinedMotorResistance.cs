/*
 * Provides the static conversions between a motor resistance display value and its device count.
 * Both read the factor from FactorGroup.UserDefinedMotorMotorResistance on each call. Device to
 * display divides by the factor and rounds to the EditPrecision of the UserDefinedMotorResistance
 * unit. Display to device multiplies by the factor.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorResistance
{
    internal abstract class MapUserDefinedMotorResistance : EnhancedFunctionCalc
    {
        #region Constructors
        protected MapUserDefinedMotorResistance(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region Methods
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double tornetorValue = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorMotorResistance.Value;
            UnitType motorResistanceUnitType = serviceProvider.UnitTable["UserDefinedMotorResistance"];
            // A factor of zero makes this division infinite or NaN, and Math.Round returns that
            // unchanged.
            double tmpValue = (double) deviceValue / tornetorValue;
            return Math.Round(tmpValue, motorResistanceUnitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double tornetorValue = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorMotorResistance.Value;
            // The result is rounded to the nearest count. A factor of zero maps every display value to
            // zero.
            double tmpValue = displayValue * tornetorValue;

            // AwayFromZero rounds halves outward, so 12.5 gives 13 and −12.5 gives −13. The
            // inductance and inertia conversions, which use plain Math.Round, would give 12.
            return (long) Math.Round(tmpValue, MidpointRounding.AwayFromZero);
        }
        #endregion
    }
}
