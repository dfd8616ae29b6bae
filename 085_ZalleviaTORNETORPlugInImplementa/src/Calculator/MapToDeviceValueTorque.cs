/*
 * Exposes the two-operand function "MapToDeviceValueTorque", which converts a display torque into
 * a device integer. It scales the value by a fixed factor and by the motor's rated current, read
 * from the parameters of the service provider. Calculate passes operand 0 as the value and operand
 * 1 as the axis index.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
	using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

	public class MapToDeviceValueTorque : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		public MapToDeviceValueTorque(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
			get { return "MapToDeviceValueTorque"; }
		}
        
		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, int axisIndex, double displayValue)
		{
		    const double conversionFactor = 92681.863168;
            // The rated current is read on every call, so a changed parameter affects the next
            // conversion.
            var ratedCurrent = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Motor.Current.RatedCurrent.Value;
            // The expression is evaluated left to right. With 100 and a rated current of 2: 100 *
            // 92681.863168 * 2 / 100 = 185363.73, which truncates to 185363.
            var deviceValue = displayValue * conversionFactor * ratedCurrent / 100 ;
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
