using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	/// <summary>
	/// This class contains all project data for the plug-in
	/// </summary>
	public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
	{
		#region TypeForce

		/// <summary>
		/// Force value checked against the record-message force limits of the connected drive. It
		/// is checked whenever validation is active and a configuration is present.
		/// </summary>
		public class TypeForceDirectRecordMessageLimitedT : TypeForceT
		{
			public TypeForceDirectRecordMessageLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeForceDirectRecordMessageLimitedT(TypeForceDirectRecordMessageLimitedT source)
				: base(source)
			{
			}

			protected TypeForceDirectRecordMessageLimitedT(TypeForceDirectRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// The base initialisation runs before the validator is added, so the validator is
				// attached to a fully initialised variable.
				base.DoInit(calcFactory);

				// Passes only while the value lies inside the drive's record-message force range,
				// with both ends inclusive: with a minimum of 0 and a maximum of 100, both 0 and
				// 100 pass and 100.1 fails. The check is skipped while the plug-in's
				// DeactivateValidator flag is set or while no runtime configuration is present.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.RecordMessage.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.RecordMessage.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}

		/// <summary>
		/// Hold-force value checked against the general force limits, but only in operation mode 1.
		/// </summary>
		public class TypeHoldForceUserLimitedT : TypeForceT
		{
			public TypeHoldForceUserLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeHoldForceUserLimitedT(TypeHoldForceUserLimitedT source)
				: base(source)
			{
			}

			protected TypeHoldForceUserLimitedT(TypeHoldForceUserLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// this data is limited by the maximum and minimum limits of force defined by the current drive
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 1", true, calcFactory));
			}
		}

		/// <summary>
		/// Force value checked against the general force limits only in operation mode 0 and when
		/// the control profile is not 1.
		/// </summary>
		public class TypeForceMessagesLimitedT : TypeForceT
		{
			public TypeForceMessagesLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeForceMessagesLimitedT(TypeForceMessagesLimitedT source)
				: base(source)
			{
			}

			protected TypeForceMessagesLimitedT(TypeForceMessagesLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// this data is limited by the maximum and minimum limits of force defined by the current drive
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0 & ({CmmoBase.Data.ApplicationData.ControlProfile} != 1)", true, calcFactory));
			}
		}
		#endregion

		#region TypeCurrent

		/// <summary>
		/// Unlimited base type for current values. It carries no validator, and the limited current
		/// types derive from it and add one.
		/// </summary>
		public class TypeCurrentT : DoubleVar
		{
			/// <summary>
			/// The variant factory is accepted for a uniform constructor signature, but only the
			/// name is passed to DoubleVar.
			/// </summary>
			public TypeCurrentT(string name, VariantFactory varFactory)
				: base(name)
			{
				// Current values are saved with the project by default.
				DefaultSaveData = true;
			}

			public TypeCurrentT(TypeCurrentT source)
				: base(source)
			{
			}

			protected TypeCurrentT(TypeCurrentT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TypeCurrentLimitedT : TypeCurrentT
		{
			public TypeCurrentLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeCurrentLimitedT(TypeCurrentLimitedT source)
				: base(source)
			{
			}

			protected TypeCurrentLimitedT(TypeCurrentLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Inclusive range check against the runtime current limits. It is skipped while
				// DeactivateValidator is set or no configuration is present.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}
		/// <summary>
		/// Current value that is range-checked only for motor type 2.
		/// </summary>
		public class TypeCurrentServoLimitedT : TypeCurrentT
		{
			public TypeCurrentServoLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeCurrentServoLimitedT(TypeCurrentServoLimitedT source)
				: base(source)
			{
			}

			protected TypeCurrentServoLimitedT(TypeCurrentServoLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// The check runs only when the configured motor type is 2. For any other motor
				// type the current is not range-checked.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Configuration.Motor.Type} == 2", true, calcFactory));
			}
		}

		/// <summary>
		/// Current value whose upper bound follows the motor's configured maximum current.
		/// </summary>
		public class TypeCurrentUserLimitedT : TypeCurrentT
		{
			public TypeCurrentUserLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeCurrentUserLimitedT(TypeCurrentUserLimitedT source)
				: base(source)
			{
			}

			protected TypeCurrentUserLimitedT(TypeCurrentUserLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// The upper bound is the motor's configured MaximumCurrent from project data, not
				// the runtime current maximum, so editing that motor value can make an unchanged
				// current valid or invalid. The lower bound still comes from the runtime current
				// limits.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}

		public class TypeCurrentTraceLimitedT : TypeCurrentT
		{
			public TypeCurrentTraceLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeCurrentTraceLimitedT(TypeCurrentTraceLimitedT source)
				: base(source)
			{
			}

			protected TypeCurrentTraceLimitedT(TypeCurrentTraceLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// The range comes from the trace-specific current limits, not the general current
				// limits used by TypeCurrentLimitedT.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}
		#endregion

		#region TypeTorque

		/// <summary>
		/// Unlimited base type for torque values, with no validator of its own.
		/// </summary>
		public class TypeTorqueT : DoubleVar
		{
			public TypeTorqueT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
			}

			public TypeTorqueT(TypeTorqueT source)
				: base(source)
			{
			}

			protected TypeTorqueT(TypeTorqueT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TypeTorqueLimitedT : TypeTorqueT
		{
			public TypeTorqueLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeTorqueLimitedT(TypeTorqueLimitedT source)
				: base(source)
			{
			}

			protected TypeTorqueLimitedT(TypeTorqueLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Inclusive range check against the runtime torque limits, under the same
				// activation condition as the other limited types.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Torque.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Torque.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}
		#endregion

		#region TypeVoltage

		/// <summary>
		/// Unlimited base type for voltage values. The general and intermediate-circuit limited
		/// types derive from it.
		/// </summary>
		public class TypeVoltageT : DoubleVar
		{
			public TypeVoltageT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
			}

			public TypeVoltageT(TypeVoltageT source)
				: base(source)
			{
			}

			protected TypeVoltageT(TypeVoltageT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TypeVoltageLimitedT : TypeVoltageT
		{
			public TypeVoltageLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeVoltageLimitedT(TypeVoltageLimitedT source)
				: base(source)
			{
			}

			protected TypeVoltageLimitedT(TypeVoltageLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Inclusive range check against the runtime voltage limits.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Voltage.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Voltage.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}

		public class TypeVoltageIntermediateCircuitLimitedT : TypeVoltageT
		{
			public TypeVoltageIntermediateCircuitLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeVoltageIntermediateCircuitLimitedT(TypeVoltageIntermediateCircuitLimitedT source)
				: base(source)
			{
			}

			protected TypeVoltageIntermediateCircuitLimitedT(TypeVoltageIntermediateCircuitLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Bounded by the intermediate-circuit voltage limits, not the general voltage
				// limits used by TypeVoltageLimitedT.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}
		#endregion

		#region TypeTemperature

		/// <summary>
		/// Unlimited base type for temperature values, with no validator of its own.
		/// </summary>
		public class TypeTemperatureT : DoubleVar
		{
			public TypeTemperatureT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
			}

			public TypeTemperatureT(TypeTemperatureT source)
				: base(source)
			{
			}

			protected TypeTemperatureT(TypeTemperatureT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TypeTemperatureLimitedT : TypeTemperatureT
		{
			public TypeTemperatureLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeTemperatureLimitedT(TypeTemperatureLimitedT source)
				: base(source)
			{
			}

			protected TypeTemperatureLimitedT(TypeTemperatureLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Inclusive range check against the runtime temperature limits.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Temperature.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Temperature.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}
		#endregion

		#region TypeMass

		/// <summary>
		/// Unlimited base type for mass values. Both mass-limited types derive from it.
		/// </summary>
		public class TypeMassT : DoubleVar
		{
			public TypeMassT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
			}

			public TypeMassT(TypeMassT source)
				: base(source)
			{
			}

			protected TypeMassT(TypeMassT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TypeMassLimitedT : TypeMassT
		{
			public TypeMassLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeMassLimitedT(TypeMassLimitedT source)
				: base(source)
			{
			}

			protected TypeMassLimitedT(TypeMassLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Inclusive range check against the runtime mass limits. Unlike
				// TypeMassRecordLimitedT, it does not depend on any node's visibility.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Mass.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Mass.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}

		/// <summary>
		/// Mass value that is validated only while its container two levels up is visible.
		/// </summary>
		public class TypeMassRecordLimitedT : TypeMassT
		{
			public TypeMassRecordLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeMassRecordLimitedT(TypeMassRecordLimitedT source)
				: base(source)
			{
			}

			protected TypeMassRecordLimitedT(TypeMassRecordLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// The check runs only while the node two levels up is visible. Moving this
				// variable to a different depth in the data tree makes the condition read another
				// node's visibility.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Mass.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Mass.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}", true, calcFactory));
			}
		}
		#endregion

		#region TypeTime

		/// <summary>
		/// Unlimited base type for time values. Every time-limited type, including homing, record,
		/// trace and timeout, derives from it and adds its own range and condition.
		/// </summary>
		public class TypeTimeT : DoubleVar
		{
			public TypeTimeT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
			}

			public TypeTimeT(TypeTimeT source)
				: base(source)
			{
			}

			protected TypeTimeT(TypeTimeT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}
		}

		public class TypeTimeLimitedT : TypeTimeT
		{
			public TypeTimeLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeTimeLimitedT(TypeTimeLimitedT source)
				: base(source)
			{
			}

			protected TypeTimeLimitedT(TypeTimeLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Inclusive range check against the runtime time limits, with no dependence on
				// operating mode or visibility.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}

		public class TypeTimeHomingLimitedT : TypeTimeT
		{
			public TypeTimeHomingLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeTimeHomingLimitedT(TypeTimeHomingLimitedT source)
				: base(source)
			{
			}

			protected TypeTimeHomingLimitedT(TypeTimeHomingLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// The check applies only when OperationMode is 0. It uses the general time limits,
				// not homing-specific ones.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
			}
		}

		/// <summary>
		/// Time value that is validated only while its container two levels up is visible.
		/// </summary>
		public class TypeTimeRecordLimitedT : TypeTimeT
		{
			public TypeTimeRecordLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeTimeRecordLimitedT(TypeTimeRecordLimitedT source)
				: base(source)
			{
			}

			protected TypeTimeRecordLimitedT(TypeTimeRecordLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// The check runs only while the node two levels up is visible. Values in a hidden
				// container keep their content but are not range-checked.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}", true, calcFactory));
			}
		}

		/// <summary>
		/// Time value that is validated only while its container three levels up is visible.
		/// </summary>
		public class TypeTimeRecordMessageLimitedT : TypeTimeT
		{
			public TypeTimeRecordMessageLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeTimeRecordMessageLimitedT(TypeTimeRecordMessageLimitedT source)
				: base(source)
			{
			}

			protected TypeTimeRecordMessageLimitedT(TypeTimeRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Unlike the record types, this one looks three levels up for the Visible flag, so
				// it expects to sit one level deeper than TypeTimeRecordLimitedT. A change in
				// nesting must be matched here.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.parent.Visible}", true, calcFactory));
			}
		}

		public class TypeTimeTraceResolutionLimitedT : TypeTimeT
		{
			public TypeTimeTraceResolutionLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeTimeTraceResolutionLimitedT(TypeTimeTraceResolutionLimitedT source)
				: base(source)
			{
			}

			protected TypeTimeTraceResolutionLimitedT(TypeTimeTraceResolutionLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Bounded by the trace resolution limits. The check is skipped while validation is
				// deactivated or no configuration is present.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Resolution.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Resolution.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}

		public class TypeTimeTraceDurationLimitedT : TypeTimeT
		{
			public TypeTimeTraceDurationLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeTimeTraceDurationLimitedT(TypeTimeTraceDurationLimitedT source)
				: base(source)
			{
			}

			protected TypeTimeTraceDurationLimitedT(TypeTimeTraceDurationLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Bounded by the trace duration limits, with both ends inclusive.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Duration.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Duration.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}

		public class TypeTimeTraceDelayLimitedT : TypeTimeT
		{
			public TypeTimeTraceDelayLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeTimeTraceDelayLimitedT(TypeTimeTraceDelayLimitedT source)
				: base(source)
			{
			}

			protected TypeTimeTraceDelayLimitedT(TypeTimeTraceDelayLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Bounded by the trace delay limits, with both ends inclusive.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Delay.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Delay.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
			}
		}

		/// <summary>
		/// Timeout value that is validated only for operation mode 1 with homing method target 5.
		/// </summary>
		public class TypeTimeTimeoutLimitedT : TypeTimeT
		{
			public TypeTimeTimeoutLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			public TypeTimeTimeoutLimitedT(TypeTimeTimeoutLimitedT source)
				: base(source)
			{
			}

			protected TypeTimeTimeoutLimitedT(TypeTimeTimeoutLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Initializes the internals if needed.  If the DataInit event is going to be called,
			/// Do your clean up but don't do any calculations.
			/// </summary>
			/// <param name="calcFactory">The calc factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// All four conditions must hold: validation is active, a configuration is present,
				// OperationMode is 1 and the homing method target is 5. In every other combination
				// any value is accepted.
				AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Timeout.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Timeout.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 1 & {CmmoBase.Data.Axis.Homing.Method.Target} == 5", true, calcFactory));
			}
		}
		#endregion
	}
}
