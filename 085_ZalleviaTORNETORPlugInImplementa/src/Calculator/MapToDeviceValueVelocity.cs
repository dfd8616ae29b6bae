/*
 * Exposes the two-operand function "MapToDeviceValueVelocity", which converts a display velocity
 * into a device integer. The axis index picks a velocity unit type through UnitTypeManager. The
 * value is multiplied by that unit's Factor from the service provider's UnitTable and by the
 * FactorGroup velocity ratio from the parameters.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
	using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

	public class MapToDeviceValueVelocity : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		public MapToDeviceValueVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
			get { return "MapToDeviceValueVelocity"; }
		}
        
		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, int axisIndex, double displayValue)
		{
            var scalingRatio = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Velocity.Value;
		    var velocityUnitType = serviceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)];

		    // E.g. value 10, ratio 2 and unit factor 0.5 give 10. Any fractional part of the
		    // product is dropped by the cast.
		    var deviceValue = displayValue * scalingRatio  * velocityUnitType.Factor;
            return (long)deviceValue;
        }

		protected override Variant Calculate()
		{
            var velocity = Operands[0].Var.Value.DoubleValue;
            var axis = Operands[1].Var.Value.IntValue;
            return CalculateDeviceValue(ServiceProvider, axis, velocity);
		}
	}
}
