/*
 * Exposes the two-operand function "MapToDeviceValueVoltagePerVelocity". It scales a display value
 * as MapToDeviceValueVelocity does, by the FactorGroup velocity ratio and the Factor of the axis's
 * velocity unit type. It then divides by 10 and truncates the result to a device integer.
 */
using System;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
	using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

	public class MapToDeviceValueVoltagePerVelocity : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		public MapToDeviceValueVoltagePerVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		protected override int RequiredOperands
		{
			get { return 2; }
		}
        
		protected override int MaxOperands
		{
			get { return RequiredOperands; }
		}

		protected override string Operation
		{
			get { return "MapToDeviceValueVoltagePerVelocity"; }
		}
        
		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, int axisIndex, double displayValue)
		{
            var scalingRatio = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Velocity.Value;
            var velocityUnitType = serviceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)];

            // Convert V/(m/s) to Vs/rad
            var deviceValue = displayValue * scalingRatio * velocityUnitType.Factor / 10;
            return (long)deviceValue;
        }

		protected override Variant Calculate()
		{
            // Operand 0 is the value and operand 1 is the axis index that picks the unit type.
            var voltagePerVelocity = Operands[0].Var.Value.DoubleValue;
            var axis = Operands[1].Var.Value.IntValue;
            return CalculateDeviceValue(ServiceProvider, axis, voltagePerVelocity);
		}
	}
}
