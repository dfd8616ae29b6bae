/*
 * Converts user-defined motor velocity values between display and device form with the same
 * formulas as the torque mapping. It uses the UserDefinedMotorSpeedLimit standard and unit factors
 * from the parameter set and the precision of the UserDefinedMotorSpeed unit. Both factors are
 * read on every call. MapToDeviceValueUserDefinedMotorVelocity multiplies one double operand by
 * the standard factor, divides by the unit factor and truncates to long.
 * MapToDisplayValueUserDefinedMotorVelocity reverses this for one long operand and rounds.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorVelocity
{
    abstract class MapUserDefinedMotorVelocity : EnhancedFunctionCalc
    {
        protected MapUserDefinedMotorVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        #region Static Methods

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            // The factor lookups use the SpeedLimit members while the unit table key is
            // UserDefinedMotorSpeed; these are separate names and each lookup depends on its own
            // one.
            double standardFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorSpeedLimit.Value;
            Zallevia.EditorSDK.Unit.UnitType unit = serviceProvider.UnitTable["UserDefinedMotorSpeed"];
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorSpeedLimit.Value;

            // A long times a double yields a double before dividing; with standard factor 10 and
            // unit factor 0.5, 3000 * 0.5 / 10 gives 150.
            double result = (deviceValue * unitFactor) / standardFactor;
            return Math.Round(result, unit.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double standardFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorSpeedLimit.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorSpeedLimit.Value;

            // With the same factors, 150 * 10 / 0.5 gives 3000; fractional results are truncated
            // toward zero.
            double result = (displayValue * standardFactor) / unitFactor;

            return (long)result;
        }
        #endregion
    }

    class MapToDeviceValueUserDefinedMotorVelocity : MapUserDefinedMotorVelocity
    {
        public MapToDeviceValueUserDefinedMotorVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get
            {
                return "MapToDeviceValueUserDefinedMotorVelocity";
            }
        }

        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, value);
        }
    }

    class MapToDisplayValueUserDefinedMotorVelocity : MapUserDefinedMotorVelocity
    {
        public MapToDisplayValueUserDefinedMotorVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get
            {
                return "MapToDisplayValueUserDefinedMotorVelocity";
            }
        }

        protected override Variant Calculate()
        {
            long value = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, value);
        }
    }
}
