/*
 * Converts velocities between a long device value and a rounded double display value. It uses the
 * same velocity factor and velocity unit factor as the plain velocity mapping, plus an extra
 * factor of ten. For the same device value and factors, the display value here is ten times
 * larger, and a display value maps to one tenth of the device value the plain mapping would give.
 * Both concrete calculators take a single operand and forward it to the static helper for their
 * direction.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ParamTree;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.VelocitySmall
{
	public abstract class MapVelocitySmall : EnhancedFunctionCalc 
	{
		protected MapVelocitySmall(IEditorServiceProvider serviceProvider) : base(serviceProvider)
		{
			
		}

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Velocity.Value;

            UnitType displayUnit = serviceProvider.UnitTable["Velocity"];

            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Velocity.Value;

            // Multiplying by 10d first turns the long into a double, so none of the divisions are
            // integer divisions. For example, device 125 with factor 100 and unit factor 1 gives
            // 1250 / 100 = 12.5, which rounds to 12 at precision 0 because halves round to even. A
            // zero factor gives infinity or NaN rather than an exception.
            double displayValue = deviceValue * 10d / factor / unitFactor;

            return Math.Round(displayValue, displayUnit.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Velocity.Value;

            UnitType displayUnit = serviceProvider.UnitTable["Velocity"];

            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Velocity.Value;

            // The division by ten comes after both factors are applied. Continuing the example,
            // 12.5 * 100 * 1 / 10 gives 125.0, and the long cast then truncates any fraction
            // toward zero, so 125.9 would also become 125.
            double deviceValue = displayValue * factor * unitFactor / 10d;

            return (long)deviceValue;
        }
	}
    /// <summary>
    /// Converts a display value to a device value. Uses the velocity factor
    /// and the velocity unit factor for the calculation.
    /// </summary>
    public class MapToDeviceValueVelocitySmall : MapVelocitySmall
    {
        public MapToDeviceValueVelocitySmall(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            // Equal to RequiredOperands, so each call takes exactly one operand.
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "MapToDeviceValueVelocitySmall"; }
        }

        protected override Variant Calculate()
        {
            // The operand holds the display value, so it is read as a double; the
            // display-direction class reads its operand as long.
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return (Variant)CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }

    /// <summary>
    /// Converts a device value to a display value. Uses the velocity factor
    /// and the velocity unit factor for the calculation.
    /// </summary>
    public class MapToDisplayValueVelocitySmall : MapVelocitySmall
    {
        public MapToDisplayValueVelocitySmall(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDisplayValueVelocitySmall"; }
        }

        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;

            return (Variant)CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
