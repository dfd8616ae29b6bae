/*
 * Provides the static conversions between a torque constant display value and its device count.
 * Both use the fixed factor 4096 and the unit factor read from
 * UnitFactorGroup.UserDefinedMotorTorqueConstant on each call. Device to display divides by 4096,
 * multiplies by the unit factor and rounds to the EditPrecision of the
 * UserDefinedMotorTorqueConstant unit. Display to device reverses these steps, applies a lower
 * limit and truncates.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorTorqueConstant
{
    internal abstract class MapUserDefinedMotorTorqueConstant : EnhancedFunctionCalc
    {
        #region Constructors
        protected MapUserDefinedMotorTorqueConstant(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region Methods
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            UnitType torqueConstantUnitType = serviceProvider.UnitTable["UserDefinedMotorTorqueConstant"];
            double unitValue = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorTorqueConstant.Value;
            double tmpValue = ((double) deviceValue / 4096) * unitValue;
            return Math.Round(tmpValue, torqueConstantUnitType.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double unitValue = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorTorqueConstant.Value;
            double tmpValue = displayValue * 4096 / unitValue;

            // Any result below 41 is raised to 41 before truncation, so small, zero and negative
            // display values all map to 41. Example with a unit factor of 1: 0.005 × 4096 = 20.48,
            // which becomes 41.
            if (tmpValue < 41)
            {
                tmpValue = 41;
            }

            return (long) tmpValue;
        }
        #endregion
    }
}
