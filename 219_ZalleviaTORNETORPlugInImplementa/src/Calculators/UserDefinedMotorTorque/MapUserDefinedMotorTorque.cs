/*
 * Converts user-defined motor torque values between display and device form, using a standard
 * factor and a unit factor read from the parameter set on every call. Toward the display, the
 * device value is multiplied by the unit factor, divided by the standard factor, and rounded to
 * the precision of the UserDefinedMotorTorque unit. Toward the device, the inverse is applied and
 * the result is truncated to long. MapToDeviceValueUserDefinedMotorTorque takes one double operand
 * and MapToDisplayValueUserDefinedMotorTorque takes one long operand, each passing its service
 * provider.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorTorque
{
    abstract class MapUserDefinedMotorTorque : EnhancedFunctionCalc
    {
        protected MapUserDefinedMotorTorque(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        #region Static Methods

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            // On the display path the unit factor multiplies here, whereas the position mappings
            // divide by their unit factor.
            double standardFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorTorque.Value;
            Zallevia.EditorSDK.Unit.UnitType unit = serviceProvider.UnitTable["UserDefinedMotorTorque"];
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorTorque.Value;

            // With standard factor 1000 and unit factor 1, 2500 * 1 / 1000 gives 2.5, which
            // rounding leaves unchanged.
            double result = (deviceValue * unitFactor) / standardFactor;
            return Math.Round(result, unit.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double standardFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorTorque.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorTorque.Value;

            // With the same factors, 2.5 * 1000 / 1 gives 2500; a product of 2500.9 would store
            // 2500.
            double result = (displayValue * standardFactor) / unitFactor;

            return (long)result;
        }
        #endregion
    }

    class MapToDeviceValueUserDefinedMotorTorque : MapUserDefinedMotorTorque
    {
        public MapToDeviceValueUserDefinedMotorTorque(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
                return "MapToDeviceValueUserDefinedMotorTorque";
            }
        }

        protected override Variant Calculate()
        {
            // The operand is read as double and passed on unrounded; only the final cast in
            // CalculateDeviceValue drops fractions.
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, value);
        }
    }

    class MapToDisplayValueUserDefinedMotorTorque : MapUserDefinedMotorTorque
    {
        public MapToDisplayValueUserDefinedMotorTorque(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
                return "MapToDisplayValueUserDefinedMotorTorque";
            }
        }

        protected override Variant Calculate()
        {
            long value = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, value);
        }
    }
}
