/*
 * Exposes the two-operand function "MapToDeviceValueTorquePerVelocity", which scales a
 * torque-per-velocity display value by a fixed integer factor and by the motor rated current from
 * the service provider's parameters. Operand 0 is the value and operand 1 is the axis index passed
 * to CalculateDeviceValue.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
	using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

    /// <remarks>foc.Iq_ref = foc.Id_int * n_mot / tq.kv / 1.414 * 1.414 == foc.Id_int * n_mot / tq.kv</remarks>
	public class MapToDeviceValueTorquePerVelocity : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		public MapToDeviceValueTorquePerVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
			get { return "MapToDeviceValueTorquePerVelocity"; }
		}
        
		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, int axisIndex, double displayValue)
		{
            var ratedCurrent = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Motor.Current.RatedCurrent.Value;

		    const int conversionFactor = 9270;  // 92681.863168 * 1.414 * n_mot
            // Evaluated left to right: value 1 with a rated current of 2 gives 1 * 9270 * 2 / 100
            // = 185.4, which truncates to 185.
            var deviceValue = displayValue * conversionFactor * ratedCurrent / 100; // float gain_to_sim in mA
            return (long)deviceValue;
        }

		protected override Variant Calculate()
		{
            var torquePerVelocity = Operands[0].Var.Value.DoubleValue;
            var axis = Operands[1].Var.Value.IntValue;
            return CalculateDeviceValue(ServiceProvider, axis, torquePerVelocity);
		}
	}
}
