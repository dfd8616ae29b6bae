/*
 * Maps an analog output function to the kind of physical quantity it carries (velocity, position,
 * current, degree or voltage), through one static lookup on a class that cannot be instantiated.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface
{
	#region Using Directives


	#endregion

	public class AnalogOutput
	{
		#region Constructors

		/// <summary>
		/// The private constructor stops instances from being created, so callers can only use the
		/// static method.
		/// </summary>
		private AnalogOutput()
		{ }

		#endregion

		#region Functions

		#region GetAnalogeOutputType

		public static AnalogOutputType GetAnalogeOutputType(CMMXBaseVarsT.AnalogOutFunctionEnum function)
		{
			// Several functions share one category: for example, SpeedSetpoint and both speed
			// actual values all return Velocity, and FollowingError is grouped with the position
			// values.
			switch (function)
			{
				case CMMXBaseVarsT.AnalogOutFunctionEnum.SpeedSetpoint:
				case CMMXBaseVarsT.AnalogOutFunctionEnum.SpeedActualValueRaw:
				case CMMXBaseVarsT.AnalogOutFunctionEnum.SpeedActualValueFiltered:
					return AnalogOutputType.Velocity;
				case CMMXBaseVarsT.AnalogOutFunctionEnum.PositionActualValue:
				case CMMXBaseVarsT.AnalogOutFunctionEnum.PositionSetpoint:
				case CMMXBaseVarsT.AnalogOutFunctionEnum.FollowingError:
					return AnalogOutputType.Position;
				case CMMXBaseVarsT.AnalogOutFunctionEnum.PhaseCurrentU:
				case CMMXBaseVarsT.AnalogOutFunctionEnum.PhaseCurrentV:
				case CMMXBaseVarsT.AnalogOutFunctionEnum.ActiveCurrentActualValue:
				case CMMXBaseVarsT.AnalogOutFunctionEnum.ReactiveCurrentActualValue:
				case CMMXBaseVarsT.AnalogOutFunctionEnum.ActiveCurrentSetpoint:
				case CMMXBaseVarsT.AnalogOutFunctionEnum.ReactiveCurrentSetpoint:
					return AnalogOutputType.Current;
				case CMMXBaseVarsT.AnalogOutFunctionEnum.RotorPosition:
					return AnalogOutputType.Degree;
				case CMMXBaseVarsT.AnalogOutFunctionEnum.DCBusVoltage:
					return AnalogOutputType.Voltage;
			}

			// Any enum value not listed in the switch lands here and yields Undefined instead of
			// throwing.
			return AnalogOutputType.Undefined;
		}
		#endregion

		#endregion
	}
}
