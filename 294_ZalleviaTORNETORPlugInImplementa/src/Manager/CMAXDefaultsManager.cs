/*
 * Restores factory-style defaults for the parameters of a two-axis CMAX drive whenever one of the
 * reset commands registered in Init arrives. Init registers 52 triggers, an X and a Y variant for
 * each of 26 reset areas. Each trigger pairs a SourceCommand with a DelegateAction that calls one
 * handler here, and the X handler works on Axis[0] while the Y handler works on Axis[1]. Most
 * handlers read the axis's SystemOfUnitsTable and pick one of four fixed value sets: linear
 * metric, linear imperial, rotation metric or rotation imperial. The values written therefore
 * depend on that table value being set before the reset runs. All state lives in the shared
 * variable tree reached through Params; apart from the triggers it adds to the base Triggers
 * collection, the class holds no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults.Sources;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication.CPXPARProtocol;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
	/// <summary>
	/// Every X/Y handler below accepts the SuspendedVariableTable handed over by its trigger but
	/// never reads it. Each one writes straight into Params, so the contents of that table have no
	/// effect on what gets reset or on which value set is chosen.
	/// </summary>
	public class CMAXDefaultsManager : DefaultsManager
	{
		#region Private Member

		/// <summary>
		/// Hides the base Params member and returns the provider's GlobalVariables cast to
		/// ICMAXVarsT. The cast runs again on every access, so it always reflects the object
		/// base.ServiceProvider returns at that moment. It throws InvalidCastException if the
		/// globals implement another type. A null result only fails later, at the first .CMAX
		/// access.
		/// </summary>
		private new ICMAXVarsT Params
		{
			get { return (ICMAXVarsT)base.ServiceProvider.GlobalVariables; }
		}

		/// <summary>
		/// Hides the base Translations member in the same way, returning the provider's TransTable
		/// cast to CMAXTranslationTable. An object of another type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		private new CMAXTranslationTable Translations
		{
			get { return (CMAXTranslationTable)base.ServiceProvider.TransTable; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Registers the reset commands after the base initialisation. Each command string is
		/// passed unchanged as both the trigger name and the SourceCommand argument. The X command
		/// of every pair ends up calling a helper with axis index 0 or a path under Axis[0], and
		/// the Y command does the same with index 1 or Axis[1].
		/// </summary>
		public override void Init(string file, IEditorServiceProvider provider)
		{
			// Runs before any AddTrigger call, so the base class has received the file and
			// provider before this class appends anything to Triggers. Params and Translations
			// both read base.ServiceProvider when a handler runs.
			base.Init(file, provider);

			// Resets only the SystemOfUnits value to Metric. It does not touch SystemOfUnitsTable,
			// which decides the value set chosen by most of the other resets registered below.
			AddTrigger("ResetSystemOfUnitsXCommand", new ActionHandler(ResetSystemOfUnitsX));
			AddTrigger("ResetSystemOfUnitsYCommand", new ActionHandler(ResetSystemOfUnitsY));

			// Targets the axis-level SystemOfMeasurement group. The Device pair that follows
			// targets the group under Device instead. All four commands go through the same
			// ResetSystemOfMeasurement, so both groups get identical defaults for equal table
			// values.
			AddTrigger("ResetSystemOfMeasurementXCommand", new ActionHandler(ResetSystemOfMeasurementX));
			AddTrigger("ResetSystemOfMeasurementYCommand", new ActionHandler(ResetSystemOfMeasurementY));

			AddTrigger("ResetDeviceSystemOfMeasurementXCommand", new ActionHandler(ResetDeviceSystemOfMeasurementX));
			AddTrigger("ResetDeviceSystemOfMeasurementYCommand", new ActionHandler(ResetDeviceSystemOfMeasurementY));

			// Rewrites the Minimum/Maximum bounds of every application quantity. The four bound
			// tables are chosen by the axis's current SystemOfUnitsTable.
			AddTrigger("ResetLimitsXCommand", new ActionHandler(ResetLimitsX));
			AddTrigger("ResetLimitsYCommand", new ActionHandler(ResetLimitsY));

			AddTrigger("ResetPageAxisLineXCommand", new ActionHandler(ResetPageAxisLineX));
			AddTrigger("ResetPageAxisLineYCommand", new ActionHandler(ResetPageAxisLineY));

			// The page reset forces the cylinder type to DGCI before applying actuator defaults.
			// The ActuatorConfiguration pair below keeps the stored type and only rewrites the
			// values that depend on it.
			AddTrigger("ResetPageConfigurationXCommand", new ActionHandler(ResetPageConfigurationX));
			AddTrigger("ResetPageConfigurationYCommand", new ActionHandler(ResetPageConfigurationY));

			AddTrigger("ResetActuatorConfigurationXCommand", new ActionHandler(ResetActuatorConfigurationX));
			AddTrigger("ResetActuatorConfigurationYCommand", new ActionHandler(ResetActuatorConfigurationY));

			AddTrigger("ResetPageApplicationDataXCommand", new ActionHandler(ResetPageApplicationDataX));
			AddTrigger("ResetPageApplicationDataYCommand", new ActionHandler(ResetPageApplicationDataY));

			AddTrigger("ResetPageHomingXCommand", new ActionHandler(ResetPageHomingX));
			AddTrigger("ResetPageHomingYCommand", new ActionHandler(ResetPageHomingY));

			AddTrigger("ResetPageMeasurePositionXCommand", new ActionHandler(ResetPageMeasurePositionX));
			AddTrigger("ResetPageMeasurePositionYCommand", new ActionHandler(ResetPageMeasurePositionY));

			AddTrigger("ResetPageMeasureForceXCommand", new ActionHandler(ResetPageMeasureForceX));
			AddTrigger("ResetPageMeasureForceYCommand", new ActionHandler(ResetPageMeasureForceY));

			AddTrigger("ResetPageJogModeXCommand", new ActionHandler(ResetPageJogModeX));
			AddTrigger("ResetPageJogModeYCommand", new ActionHandler(ResetPageJogModeY));

			AddTrigger("ResetPageDirectModePositionXCommand", new ActionHandler(ResetPageDirectModePositionX));
			AddTrigger("ResetPageDirectModePositionYCommand", new ActionHandler(ResetPageDirectModePositionY));

			AddTrigger("ResetPageDirectModeForceXCommand", new ActionHandler(ResetPageDirectModeForceX));
			AddTrigger("ResetPageDirectModeForceYCommand", new ActionHandler(ResetPageDirectModeForceY));

			AddTrigger("ResetPageControllerDataPositionXCommand", new ActionHandler(ResetPageControllerDataPositionX));
			AddTrigger("ResetPageControllerDataPositionYCommand", new ActionHandler(ResetPageControllerDataPositionY));

			AddTrigger("ResetPageControllerDataForceXCommand", new ActionHandler(ResetPageControllerDataForceX));
			AddTrigger("ResetPageControllerDataForceYCommand", new ActionHandler(ResetPageControllerDataForceY));

			// Changes nothing but the position-control GainFactor, and only on rotation unit
			// tables. On a linear table this command leaves every value as it was.
			AddTrigger("ResetControllerDataPositionGainFactorXCommand", new ActionHandler(ResetControllerDataPositionGainFactorX));
			AddTrigger("ResetControllerDataPositionGainFactorYCommand", new ActionHandler(ResetControllerDataPositionGainFactorY));

			// Clears every entry of the axis position table through a
			// PositionTableParameterManager created for that axis.
			AddTrigger("ResetPageDriveRecordsXCommand", new ActionHandler(ResetPageDriveRecordsX));
			AddTrigger("ResetPageDriveRecordsYCommand", new ActionHandler(ResetPageDriveRecordsY));

			AddTrigger("ResetPageOptionsDiagnosisConfigurationXCommand", new ActionHandler(ResetPageOptionsDiagnosisConfigurationX));
			AddTrigger("ResetPageOptionsDiagnosisConfigurationYCommand", new ActionHandler(ResetPageOptionsDiagnosisConfigurationY));

			AddTrigger("ResetPageOptionsDiagnosisXCommand", new ActionHandler(ResetPageOptionsDiagnosisX));
			AddTrigger("ResetPageOptionsDiagnosisYCommand", new ActionHandler(ResetPageOptionsDiagnosisY));

			AddTrigger("ResetPageOptionsDiagnosisConfigureMessagesXCommand", new ActionHandler(ResetPageOptionsDiagnosisConfigureMessagesX));
			AddTrigger("ResetPageOptionsDiagnosisConfigureMessagesYCommand", new ActionHandler(ResetPageOptionsDiagnosisConfigureMessagesY));

			AddTrigger("ResetPageOptionsIODataXCommand", new ActionHandler(ResetPageOptionsIODataX));
			AddTrigger("ResetPageOptionsIODataYCommand", new ActionHandler(ResetPageOptionsIODataY));

			AddTrigger("ResetPageTraceConfigurationXCommand", new ActionHandler(ResetPageTraceConfigurationX));
			AddTrigger("ResetPageTraceConfigurationYCommand", new ActionHandler(ResetPageTraceConfigurationY));

			// Rewrites only part of what the TraceConfiguration reset writes: the lead, follow-up
			// and trigger values of trace types 0, 2 and 3.
			AddTrigger("ResetTraceConfigurationMethodsXCommand", new ActionHandler(ResetTraceConfigurationMethodsX));
			AddTrigger("ResetTraceConfigurationMethodsYCommand", new ActionHandler(ResetTraceConfigurationMethodsY));

			// These two pairs clear the data held under Device rather than the editable
			// Configuration. The actuator and page resets above do not reach this data.
			AddTrigger("ResetDeviceHardwareConfigurationXCommand", new ActionHandler(ResetDeviceHardwareConfigurationX));
			AddTrigger("ResetDeviceHardwareConfigurationYCommand", new ActionHandler(ResetDeviceHardwareConfigurationY));

			AddTrigger("ResetAutoHardwareIdentificationXCommand", new ActionHandler(ResetAutoHardwareIdentificationX));
			AddTrigger("ResetAutoHardwareIdentificationYCommand", new ActionHandler(ResetAutoHardwareIdentificationY));
		}

		/// <summary>
		/// Builds a Trigger named after the command, with exactly one SourceCommand source and
		/// exactly one DelegateAction action, and appends it to the base Triggers collection. No
		/// duplicate check is made here, so registering the same command twice adds a second
		/// trigger with the same name.
		/// </summary>
		internal void AddTrigger(string command, ActionHandler target)
		{
			// target.Invoke is turned into a new ActionHandler for the DelegateAction constructor.
			// When the action executes, it therefore calls the handler with whatever
			// suspended-variable table it receives at that time.
			Triggers.Add(new Trigger(command, new Zallevia.TORNETOR.PlugInBase.Drives.Defaults.Sources.ISource[] { new SourceCommand(command) }, new IAction[] { new DelegateAction(target.Invoke) }));
		}

		/// <summary>
		/// Adapts an ActionHandler to the IAction interface that Trigger expects. It holds only the
		/// handler and forwards each Execute call to it, keeping no other state between calls.
		/// </summary>
		private class DelegateAction : IAction
		{
			/// <summary>
			/// Assigned once in the constructor and never changed. Nothing checks it for null, so
			/// constructing the action with a null handler makes Execute throw
			/// NullReferenceException when the delegate is invoked.
			/// </summary>
			private ActionHandler actionHandler;

			public DelegateAction(ActionHandler actionHandler)
			{
				this.actionHandler = actionHandler;
			}

			/// <summary>
			/// Passes the suspended-variable table through unchanged and returns once the handler
			/// returns. Any exception thrown by the handler propagates to the caller of Execute.
			/// </summary>
			public void Execute(SuspendedVariableTable suspendedVariables)
			{
				actionHandler(suspendedVariables);
			}
		}
		/// <summary>
		/// Signature shared by all the X/Y reset handlers, which lets each one be passed to
		/// AddTrigger. The parameter exists to match IAction.Execute.
		/// </summary>
		public delegate void ActionHandler(SuspendedVariableTable suspendedVariables);

		#endregion

		#region System Of Units

		/// <summary>
		/// Axis 0 wrapper. The Y wrapper below differs only in passing index 1.
		/// </summary>
		private void ResetSystemOfUnitsX(SuspendedVariableTable suspendedVariables)
		{
			ResetSystemOfUnits(0);
		}

		private void ResetSystemOfUnitsY(SuspendedVariableTable suspendedVariables)
		{
			ResetSystemOfUnits(1);
		}

		/// <summary>
		/// Writes Metric to SystemOfUnits for the given axis. It runs no dispatch and does not
		/// write SystemOfUnitsTable, so later resets keep choosing their value set from the table
		/// value already stored. An index outside the Axis collection fails at the Axis indexer.
		/// </summary>
		private void ResetSystemOfUnits(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnits.Value = CMAXVarsT.SystemOfUnitsEnum.Metric;
		}

		#endregion

		#region System Of Measurement

		private void ResetSystemOfMeasurementX(SuspendedVariableTable suspendedVariables)
		{
			// Passes the axis-level group directly, so the helper dispatches on this group's own
			// SystemOfUnitsTable.
			ResetSystemOfMeasurement(Params.CMAX.Axis[0].SystemOfMeasurement);
		}

		private void ResetSystemOfMeasurementY(SuspendedVariableTable suspendedVariables)
		{
			ResetSystemOfMeasurement(Params.CMAX.Axis[1].SystemOfMeasurement);
		}

		private void ResetDeviceSystemOfMeasurementX(SuspendedVariableTable suspendedVariables)
		{
			// Passes Axis[0].Device.SystemOfMeasurement. Because it has the same interface type as
			// the axis-level group, it receives the same defaults. Its own SystemOfUnitsTable
			// decides which set applies, not the axis-level table.
			ResetSystemOfMeasurement(Params.CMAX.Axis[0].Device.SystemOfMeasurement);
		}

		private void ResetDeviceSystemOfMeasurementY(SuspendedVariableTable suspendedVariables)
		{
			ResetSystemOfMeasurement(Params.CMAX.Axis[1].Device.SystemOfMeasurement);
		}

		/// <summary>
		/// Writes unit and decimal-place defaults chosen by the group's own SystemOfUnitsTable,
		/// hands the Length group to AxisDataManager, and then writes fixed device/SI factor pairs
		/// for Diameter, Time, FittingPosition and Amplification. All of this happens between the
		/// suspend and resume calls on the group's variable. If the table holds a value none of the
		/// four cases names, the units stay unchanged, but Length is still passed on and all factor
		/// pairs are still written.
		/// </summary>
		private void ResetSystemOfMeasurement(CMAXVarsT.ITypeSystemOfMeasurementT systemOfMeasurement)
		{
			// suppress count of data changed events
			((Zallevia.EditorSDK.Data.Variable)(systemOfMeasurement.GetVar())).SuspendValueChangedEvents();

			// There is no default branch. An unlisted table value skips straight to the Length
			// update and the factor assignments below.
			switch (systemOfMeasurement.SystemOfUnitsTable.Value)
			{
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
					{
						SetDefaultLinearImperialSystemOfMeasurementConfiguration(systemOfMeasurement);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
					{
						SetDefaultLinearMetricSystemOfMeasurementConfiguration(systemOfMeasurement);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
					{
						SetDefaultRotationImperialSystemOfMeasurementConfiguration(systemOfMeasurement);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
					{
						SetDefaultRotationMetricSystemOfMeasurementConfiguration(systemOfMeasurement);
					}
					break;
			}

			// Called after the switch, so AxisDataManager.UpdateSystemOfMeasurementLength receives
			// the Length group with the unit and decimal places just chosen. This includes the
			// linear imperial case, which still sets Length to millimeters.
			AxisDataManager.UpdateSystemOfMeasurementLength(systemOfMeasurement.Length);

			// These factor pairs do not depend on the unit table. Switching between linear and
			// rotation, or between metric and imperial, and then resetting never changes them.
			// Only the unit and decimal-place selections differ between the four sets.
			systemOfMeasurement.Diameter.Factor.DeviceFactor.Value = 100;
			systemOfMeasurement.Diameter.Factor.SIFactor.Value = 1000;

			systemOfMeasurement.Time.Factor.DeviceFactor.Value = 1;
			systemOfMeasurement.Time.Factor.SIFactor.Value = 1;

			systemOfMeasurement.FittingPosition.Factor.DeviceFactor.Value = 10;
			systemOfMeasurement.FittingPosition.Factor.SIFactor.Value = 1;

			systemOfMeasurement.Amplification.Factor.DeviceFactor.Value = 100;
			systemOfMeasurement.Amplification.Factor.SIFactor.Value = 1;

			// resume count of data changed events
			((Zallevia.EditorSDK.Data.Variable)((systemOfMeasurement).GetVar())).ResumeValueChangedEvents();
		}

		/// <summary>
		/// Sets unit and decimal places for eight quantities: Position, Length, Pressure, Mass,
		/// Velocity, Acceleration, Force and ForceRamp. Diameter's configuration is left as it was.
		/// Among the four sets, only the linear imperial one writes Diameter decimal places.
		/// </summary>
		private void SetDefaultLinearMetricSystemOfMeasurementConfiguration(CMAXVarsT.ITypeSystemOfMeasurementT systemOfMeasurement)
		{
			systemOfMeasurement.Position.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitPositionEnum.Millimeter;
			systemOfMeasurement.Position.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry2DecimalPlaces;

			systemOfMeasurement.Length.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitLengthEnum.Millimeter;
			systemOfMeasurement.Length.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry2DecimalPlaces;

			systemOfMeasurement.Pressure.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitPressureEnum.Bar;
			systemOfMeasurement.Pressure.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces;

			systemOfMeasurement.Mass.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitMassEnum.Kilogram;
			systemOfMeasurement.Mass.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces;

			systemOfMeasurement.Velocity.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitVelocityEnum.MeterPerSecond;
			systemOfMeasurement.Velocity.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry3DecimalPlaces;

			systemOfMeasurement.Acceleration.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitAccelerationEnum.MeterPerSecondSquared;
			systemOfMeasurement.Acceleration.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry3DecimalPlaces;

			systemOfMeasurement.Force.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitForceEnum.Newton;
			systemOfMeasurement.Force.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.ForceRamp.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitForceRampEnum.NewtonPerSecond;
			systemOfMeasurement.ForceRamp.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;
		}

		/// <summary>
		/// Moves Position, Pressure, Mass, Velocity, Acceleration, Force and ForceRamp to imperial
		/// units. Length keeps millimeters with two decimals, exactly as in the metric set. This is
		/// consistent with SetLinearImperialLimits, whose Length bounds repeat the metric 50 to
		/// 2020. Position gets three decimals here against two in the metric set.
		/// </summary>
		private void SetDefaultLinearImperialSystemOfMeasurementConfiguration(CMAXVarsT.ITypeSystemOfMeasurementT systemOfMeasurement)
		{
			systemOfMeasurement.Position.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitPositionEnum.Inch;
			systemOfMeasurement.Position.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry3DecimalPlaces;

			systemOfMeasurement.Length.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitLengthEnum.Millimeter;
			systemOfMeasurement.Length.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry2DecimalPlaces;

			// Only the decimal places of Diameter are written. Its unit keeps whatever value was
			// stored, and the three other sets leave Diameter's configuration untouched.
			systemOfMeasurement.Diameter.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry2DecimalPlaces;

			systemOfMeasurement.Pressure.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitPressureEnum.PoundPerInchSquared;
			systemOfMeasurement.Pressure.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.Mass.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitMassEnum.Pound;
			systemOfMeasurement.Mass.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.Velocity.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitVelocityEnum.FeetPerSecond;
			systemOfMeasurement.Velocity.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry2DecimalPlaces;

			systemOfMeasurement.Acceleration.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitAccelerationEnum.FeetPerSecondSquared;
			systemOfMeasurement.Acceleration.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry2DecimalPlaces;

			systemOfMeasurement.Force.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitForceEnum.PoundForce;
			systemOfMeasurement.Force.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.ForceRamp.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitForceRampEnum.PoundForcePerSecond;
			systemOfMeasurement.ForceRamp.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;
		}

		/// <summary>
		/// Position and Length are both measured in degrees with one decimal place. Mass, Force and
		/// ForceRamp take the rotational enum entries KilogramCentimeterSquared, Newtonmeter and
		/// NewtonmeterPerSecond. Velocity and acceleration use degrees per second and per second
		/// squared with no decimals.
		/// </summary>
		private void SetDefaultRotationMetricSystemOfMeasurementConfiguration(CMAXVarsT.ITypeSystemOfMeasurementT systemOfMeasurement)
		{
			systemOfMeasurement.Position.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitPositionEnum.Degree;
			systemOfMeasurement.Position.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces;

			systemOfMeasurement.Length.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitLengthEnum.Degree;
			systemOfMeasurement.Length.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces;

			systemOfMeasurement.Pressure.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitPressureEnum.Bar;
			systemOfMeasurement.Pressure.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces;

			systemOfMeasurement.Mass.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitMassEnum.KilogramCentimeterSquared;
			systemOfMeasurement.Mass.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.Velocity.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitVelocityEnum.DegreePerSecond;
			systemOfMeasurement.Velocity.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.Acceleration.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitAccelerationEnum.DegreePerSecondSquared;
			systemOfMeasurement.Acceleration.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.Force.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitForceEnum.Newtonmeter;
			systemOfMeasurement.Force.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.ForceRamp.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitForceRampEnum.NewtonmeterPerSecond;
			systemOfMeasurement.ForceRamp.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;
		}

		/// <summary>
		/// Shares Position, Length, Velocity and Acceleration units and decimals with the rotation
		/// metric set. It differs only in Pressure, Mass, Force and ForceRamp. Mass here keeps one
		/// decimal place where the rotation metric set uses none.
		/// </summary>
		private void SetDefaultRotationImperialSystemOfMeasurementConfiguration(CMAXVarsT.ITypeSystemOfMeasurementT systemOfMeasurement)
		{
			systemOfMeasurement.Position.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitPositionEnum.Degree;
			systemOfMeasurement.Position.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces;

			systemOfMeasurement.Length.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitLengthEnum.Degree;
			systemOfMeasurement.Length.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces;

			systemOfMeasurement.Pressure.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitPressureEnum.PoundPerInchSquared;
			systemOfMeasurement.Pressure.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.Mass.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitMassEnum.PoundInchSquared;
			systemOfMeasurement.Mass.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces;

			systemOfMeasurement.Velocity.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitVelocityEnum.DegreePerSecond;
			systemOfMeasurement.Velocity.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.Acceleration.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitAccelerationEnum.DegreePerSecondSquared;
			systemOfMeasurement.Acceleration.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.Force.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitForceEnum.PoundForceFoot;
			systemOfMeasurement.Force.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;

			systemOfMeasurement.ForceRamp.Configuration.Unit.Value = CMAXVarsT.SystemOfMeasurementUnitForceRampEnum.PoundForceFootPerSecond;
			systemOfMeasurement.ForceRamp.Configuration.DecimalPlaces.Value = CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces;
		}

		#endregion

		#region Limits

		/// <summary>
		/// Axis 0 wrapper for the bound tables; the Y variant passes index 1.
		/// </summary>
		private void ResetLimitsX(SuspendedVariableTable suspendedVariables)
		{
			ResetLimits(0);
		}

		private void ResetLimitsY(SuspendedVariableTable suspendedVariables)
		{
			ResetLimits(1);
		}

		/// <summary>
		/// Chooses one of four bound tables from the axis's SystemOfUnitsTable. There is no default
		/// branch, so an unlisted table value leaves all existing bounds unchanged.
		/// ResetSystemOfMeasurement on the axis-level group reads the same table, so running both
		/// after a table change gives units and bounds from the same set. Example: for axis 1 with
		/// RotationImperial, Axis[1] receives Pressure bounds 44 to 145 and Force bounds -73756 to
		/// 73756.
		/// </summary>
		private void ResetLimits(int axisIndex)
		{
			switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value)
			{
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
					{
						SetLinearImperialLimits(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
					{
						SetLinearMetricLimits(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
					{
						SetRotationImperialLimits(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
					{
						SetRotationMetricLimits(axisIndex);
					}
					break;
			}
		}

		/// <summary>
		/// Each quantity gets a Minimum and a Maximum. The linear metric defaults written elsewhere
		/// in this class fall inside them. For example, SupplyPressure 6 lies in Pressure 3 to 10,
		/// jog MaxVelocity 0.2 in VelocityJogMax 0.01 to 10, and homing Velocity 0.05 in
		/// VelocityHoming 0.01 to 0.2.
		/// </summary>
		private void SetLinearMetricLimits(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].Limits.Application.Position.Minimum.Value = -10000;
			Params.CMAX.Axis[axisIndex].Limits.Application.Position.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.OffsetAxisZeroPoint.Minimum.Value = -10000;
			Params.CMAX.Axis[axisIndex].Limits.Application.OffsetAxisZeroPoint.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.StrokeLimit.Minimum.Value = 1;
			Params.CMAX.Axis[axisIndex].Limits.Application.StrokeLimit.Maximum.Value = 10000;

			// Every velocity-type bound here, and the Acceleration bound, is one thousandth of the
			// rotation metric value. For example, Velocity maximum is 10 here against 10000, and
			// VelocityHoming maximum is 0.2 against 200.
			Params.CMAX.Axis[axisIndex].Limits.Application.Velocity.Minimum.Value = 0.01;
			Params.CMAX.Axis[axisIndex].Limits.Application.Velocity.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogCrawling.Minimum.Value = 0.01;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogCrawling.Maximum.Value = 0.5;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogMax.Minimum.Value = 0.01;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogMax.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityHoming.Minimum.Value = 0.01;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityHoming.Maximum.Value = 0.2;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityMaxPermitted.Minimum.Value = 0.01;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityMaxPermitted.Maximum.Value = 0.5;

			Params.CMAX.Axis[axisIndex].Limits.Application.Acceleration.Minimum.Value = 0.01;
			Params.CMAX.Axis[axisIndex].Limits.Application.Acceleration.Maximum.Value = 100;

			// TolerancePosition 0.1 to 10 is the same in both metric tables.
			// PositionControl.Tolerance 1 from the linear and rotation metric application data
			// lies inside it.
			Params.CMAX.Axis[axisIndex].Limits.Application.TolerancePosition.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.TolerancePosition.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityForce.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityForce.Maximum.Value = 0.5;

			// Length 50 to 2020 and Diameter 16 to 320 are identical in all four tables.
			// PistonRodDiameter differs only in its minimum, which is 0.01 in both linear tables
			// and 0 in both rotation tables.
			Params.CMAX.Axis[axisIndex].Limits.Application.Length.Minimum.Value = 50;
			Params.CMAX.Axis[axisIndex].Limits.Application.Length.Maximum.Value = 2020;

			Params.CMAX.Axis[axisIndex].Limits.Application.Diameter.Minimum.Value = 16;
			Params.CMAX.Axis[axisIndex].Limits.Application.Diameter.Maximum.Value = 320;

			Params.CMAX.Axis[axisIndex].Limits.Application.PistonRodDiameter.Minimum.Value = 0.01;
			Params.CMAX.Axis[axisIndex].Limits.Application.PistonRodDiameter.Maximum.Value = 320;

			Params.CMAX.Axis[axisIndex].Limits.Application.Mass.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.Mass.Maximum.Value = 20000;

			// MassWithoutWorkPiece starts at 0.5 here, while the other three tables use 1 or 0.2.
			// The application default of 5 lies well inside the 0.5 to 20000 range.
			Params.CMAX.Axis[axisIndex].Limits.Application.MassWithoutWorkPiece.Minimum.Value = 0.5;
			Params.CMAX.Axis[axisIndex].Limits.Application.MassWithoutWorkPiece.Maximum.Value = 20000;

			Params.CMAX.Axis[axisIndex].Limits.Application.Pressure.Minimum.Value = 3;
			Params.CMAX.Axis[axisIndex].Limits.Application.Pressure.Maximum.Value = 10;

			// The FittingPosition, AmplificationPosition, AmplificationForce, Time,
			// SlowMovingTime, AttentionTime and TimeOut bounds from here on carry the same numbers
			// in all four tables.
			Params.CMAX.Axis[axisIndex].Limits.Application.FittingPosition.Minimum.Value = -90;
			Params.CMAX.Axis[axisIndex].Limits.Application.FittingPosition.Maximum.Value = 90;

			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationPosition.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationPosition.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationForce.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationForce.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.Time.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.Time.Maximum.Value = 1000000;

			Params.CMAX.Axis[axisIndex].Limits.Application.SlowMovingTime.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.SlowMovingTime.Maximum.Value = 1000000;

			// AttentionTime 10 to 1000 contains both controller attention defaults written later:
			// 30 for position control and 100 for force control.
			Params.CMAX.Axis[axisIndex].Limits.Application.AttentionTime.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.AttentionTime.Maximum.Value = 1000;

			Params.CMAX.Axis[axisIndex].Limits.Application.TimeOut.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.TimeOut.Maximum.Value = 100000;

			// Force, ForceTolerance and ForceRamp repeat exactly in SetRotationMetricLimits. The
			// force application defaults, tolerance 10 and ramp 1000, lie inside 1 to 1000 and 10
			// to 100000.
			Params.CMAX.Axis[axisIndex].Limits.Application.Force.Minimum.Value = -100000;
			Params.CMAX.Axis[axisIndex].Limits.Application.Force.Maximum.Value = 100000;

			Params.CMAX.Axis[axisIndex].Limits.Application.ForceTolerance.Minimum.Value = 1;
			Params.CMAX.Axis[axisIndex].Limits.Application.ForceTolerance.Maximum.Value = 1000;

			Params.CMAX.Axis[axisIndex].Limits.Application.ForceRamp.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.ForceRamp.Maximum.Value = 100000;
		}

		/// <summary>
		/// Position, stroke, velocity, acceleration, mass, pressure and force bounds take imperial
		/// numbers. Length, Diameter, PistonRodDiameter, FittingPosition, amplification and time
		/// bounds repeat the metric figures. This matches the linear imperial measurement set,
		/// which keeps Length in millimeters.
		/// </summary>
		private void SetLinearImperialLimits(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].Limits.Application.Position.Minimum.Value = -393.701;
			Params.CMAX.Axis[axisIndex].Limits.Application.Position.Maximum.Value = 393.701;

			Params.CMAX.Axis[axisIndex].Limits.Application.OffsetAxisZeroPoint.Minimum.Value = -393.701;
			Params.CMAX.Axis[axisIndex].Limits.Application.OffsetAxisZeroPoint.Maximum.Value = 393.701;

			// The StrokeLimit range 0.039 to 393.701 contains the linear imperial force-control
			// StrokeLimit default of 2.
			Params.CMAX.Axis[axisIndex].Limits.Application.StrokeLimit.Minimum.Value = 0.039;
			Params.CMAX.Axis[axisIndex].Limits.Application.StrokeLimit.Maximum.Value = 393.701;

			Params.CMAX.Axis[axisIndex].Limits.Application.Velocity.Minimum.Value = 0.03;
			Params.CMAX.Axis[axisIndex].Limits.Application.Velocity.Maximum.Value = 32.81;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogCrawling.Minimum.Value = 0.03;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogCrawling.Maximum.Value = 1.64;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogMax.Minimum.Value = 0.03;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogMax.Maximum.Value = 32.81;

			// VelocityHoming 0.03 to 0.66 contains the imperial homing velocity of 0.15.
			// VelocityMaxPermitted 0.03 to 1.64 contains the force-control MaxPermittedVelocity of
			// 0.65.
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityHoming.Minimum.Value = 0.03;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityHoming.Maximum.Value = 0.66;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityMaxPermitted.Minimum.Value = 0.03;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityMaxPermitted.Maximum.Value = 1.64;

			Params.CMAX.Axis[axisIndex].Limits.Application.Acceleration.Minimum.Value = 0.03;
			Params.CMAX.Axis[axisIndex].Limits.Application.Acceleration.Maximum.Value = 328.08;

			Params.CMAX.Axis[axisIndex].Limits.Application.TolerancePosition.Minimum.Value = 0.004;
			Params.CMAX.Axis[axisIndex].Limits.Application.TolerancePosition.Maximum.Value = 0.394;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityForce.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityForce.Maximum.Value = 1.64;

			Params.CMAX.Axis[axisIndex].Limits.Application.Length.Minimum.Value = 50;
			Params.CMAX.Axis[axisIndex].Limits.Application.Length.Maximum.Value = 2020;

			Params.CMAX.Axis[axisIndex].Limits.Application.Diameter.Minimum.Value = 16;
			Params.CMAX.Axis[axisIndex].Limits.Application.Diameter.Maximum.Value = 320;

			Params.CMAX.Axis[axisIndex].Limits.Application.PistonRodDiameter.Minimum.Value = 0.01;
			Params.CMAX.Axis[axisIndex].Limits.Application.PistonRodDiameter.Maximum.Value = 320;

			Params.CMAX.Axis[axisIndex].Limits.Application.Mass.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.Mass.Maximum.Value = 44093;

			// MassWithoutWorkPiece starts at 1 here. The imperial application default of 10 lies
			// inside 1 to 44093.
			Params.CMAX.Axis[axisIndex].Limits.Application.MassWithoutWorkPiece.Minimum.Value = 1;
			Params.CMAX.Axis[axisIndex].Limits.Application.MassWithoutWorkPiece.Maximum.Value = 44093;

			// Pressure 44 to 145 is shared with the rotation imperial table. Both imperial
			// application-data sets write SupplyPressure 85, which falls inside it.
			Params.CMAX.Axis[axisIndex].Limits.Application.Pressure.Minimum.Value = 44;
			Params.CMAX.Axis[axisIndex].Limits.Application.Pressure.Maximum.Value = 145;

			Params.CMAX.Axis[axisIndex].Limits.Application.FittingPosition.Minimum.Value = -90;
			Params.CMAX.Axis[axisIndex].Limits.Application.FittingPosition.Maximum.Value = 90;

			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationPosition.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationPosition.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationForce.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationForce.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.Time.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.Time.Maximum.Value = 1000000;

			Params.CMAX.Axis[axisIndex].Limits.Application.SlowMovingTime.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.SlowMovingTime.Maximum.Value = 1000000;

			Params.CMAX.Axis[axisIndex].Limits.Application.AttentionTime.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.AttentionTime.Maximum.Value = 1000;

			Params.CMAX.Axis[axisIndex].Limits.Application.TimeOut.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.TimeOut.Maximum.Value = 100000;

			Params.CMAX.Axis[axisIndex].Limits.Application.Force.Minimum.Value = -22481;
			Params.CMAX.Axis[axisIndex].Limits.Application.Force.Maximum.Value = 22481;

			// ForceTolerance starts at 0 in this table, while the other three use 1. The imperial
			// force tolerance default of 3 lies inside 0 to 225.
			Params.CMAX.Axis[axisIndex].Limits.Application.ForceTolerance.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.ForceTolerance.Maximum.Value = 225;

			Params.CMAX.Axis[axisIndex].Limits.Application.ForceRamp.Minimum.Value = 2;
			Params.CMAX.Axis[axisIndex].Limits.Application.ForceRamp.Maximum.Value = 22481;

		}

		/// <summary>
		/// Position, OffsetAxisZeroPoint, StrokeLimit, TolerancePosition, mass, pressure and force
		/// bounds repeat the linear metric numbers. Every velocity bound and the acceleration bound
		/// is 1000 times the linear metric one. For example, VelocityJogCrawling is 10 to 500 here
		/// against 0.01 to 0.5.
		/// </summary>
		private void SetRotationMetricLimits(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].Limits.Application.Position.Minimum.Value = -10000;
			Params.CMAX.Axis[axisIndex].Limits.Application.Position.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.OffsetAxisZeroPoint.Minimum.Value = -10000;
			Params.CMAX.Axis[axisIndex].Limits.Application.OffsetAxisZeroPoint.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.StrokeLimit.Minimum.Value = 1;
			Params.CMAX.Axis[axisIndex].Limits.Application.StrokeLimit.Maximum.Value = 10000;

			// The rotation position-control velocity default of 1000 lies inside 10 to 10000. The
			// homing velocity of 50 lies inside VelocityHoming 10 to 200 below.
			Params.CMAX.Axis[axisIndex].Limits.Application.Velocity.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.Velocity.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogCrawling.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogCrawling.Maximum.Value = 500;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogMax.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogMax.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityHoming.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityHoming.Maximum.Value = 200;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityMaxPermitted.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityMaxPermitted.Maximum.Value = 500;

			Params.CMAX.Axis[axisIndex].Limits.Application.Acceleration.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.Acceleration.Maximum.Value = 100000;

			Params.CMAX.Axis[axisIndex].Limits.Application.TolerancePosition.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.TolerancePosition.Maximum.Value = 10;

			// VelocityForce 0 to 500 contains the rotation ForceControl.Velocity default of 50.
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityForce.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityForce.Maximum.Value = 500;

			Params.CMAX.Axis[axisIndex].Limits.Application.Length.Minimum.Value = 50;
			Params.CMAX.Axis[axisIndex].Limits.Application.Length.Maximum.Value = 2020;

			Params.CMAX.Axis[axisIndex].Limits.Application.Diameter.Minimum.Value = 16;
			Params.CMAX.Axis[axisIndex].Limits.Application.Diameter.Maximum.Value = 320;

			Params.CMAX.Axis[axisIndex].Limits.Application.PistonRodDiameter.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.PistonRodDiameter.Maximum.Value = 320;

			Params.CMAX.Axis[axisIndex].Limits.Application.Mass.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.Mass.Maximum.Value = 20000;

			// MassWithoutWorkPiece starts at 1 here, and the rotation metric application default
			// of 50 lies inside 1 to 20000.
			Params.CMAX.Axis[axisIndex].Limits.Application.MassWithoutWorkPiece.Minimum.Value = 1;
			Params.CMAX.Axis[axisIndex].Limits.Application.MassWithoutWorkPiece.Maximum.Value = 20000;

			Params.CMAX.Axis[axisIndex].Limits.Application.Pressure.Minimum.Value = 3;
			Params.CMAX.Axis[axisIndex].Limits.Application.Pressure.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.FittingPosition.Minimum.Value = -90;
			Params.CMAX.Axis[axisIndex].Limits.Application.FittingPosition.Maximum.Value = 90;

			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationPosition.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationPosition.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationForce.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationForce.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.Time.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.Time.Maximum.Value = 1000000;

			Params.CMAX.Axis[axisIndex].Limits.Application.SlowMovingTime.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.SlowMovingTime.Maximum.Value = 1000000;

			Params.CMAX.Axis[axisIndex].Limits.Application.AttentionTime.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.AttentionTime.Maximum.Value = 1000;

			Params.CMAX.Axis[axisIndex].Limits.Application.TimeOut.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.TimeOut.Maximum.Value = 100000;

			Params.CMAX.Axis[axisIndex].Limits.Application.Force.Minimum.Value = -100000;
			Params.CMAX.Axis[axisIndex].Limits.Application.Force.Maximum.Value = 100000;

			Params.CMAX.Axis[axisIndex].Limits.Application.ForceTolerance.Minimum.Value = 1;
			Params.CMAX.Axis[axisIndex].Limits.Application.ForceTolerance.Maximum.Value = 1000;

			Params.CMAX.Axis[axisIndex].Limits.Application.ForceRamp.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.ForceRamp.Maximum.Value = 100000;
		}

		/// <summary>
		/// Identical to SetRotationMetricLimits except for Mass, MassWithoutWorkPiece, Pressure,
		/// Force, ForceTolerance and ForceRamp. Position, velocity and acceleration bounds keep the
		/// same numbers because both rotation measurement sets use degrees and degrees per second
		/// for these quantities.
		/// </summary>
		private void SetRotationImperialLimits(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].Limits.Application.Position.Minimum.Value = -10000;
			Params.CMAX.Axis[axisIndex].Limits.Application.Position.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.OffsetAxisZeroPoint.Minimum.Value = -10000;
			Params.CMAX.Axis[axisIndex].Limits.Application.OffsetAxisZeroPoint.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.StrokeLimit.Minimum.Value = 1;
			Params.CMAX.Axis[axisIndex].Limits.Application.StrokeLimit.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.Velocity.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.Velocity.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogCrawling.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogCrawling.Maximum.Value = 500;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogMax.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityJogMax.Maximum.Value = 10000;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityHoming.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityHoming.Maximum.Value = 200;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityMaxPermitted.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityMaxPermitted.Maximum.Value = 500;

			Params.CMAX.Axis[axisIndex].Limits.Application.Acceleration.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.Acceleration.Maximum.Value = 100000;

			Params.CMAX.Axis[axisIndex].Limits.Application.TolerancePosition.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.TolerancePosition.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityForce.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.VelocityForce.Maximum.Value = 500;

			Params.CMAX.Axis[axisIndex].Limits.Application.Length.Minimum.Value = 50;
			Params.CMAX.Axis[axisIndex].Limits.Application.Length.Maximum.Value = 2020;

			Params.CMAX.Axis[axisIndex].Limits.Application.Diameter.Minimum.Value = 16;
			Params.CMAX.Axis[axisIndex].Limits.Application.Diameter.Maximum.Value = 320;

			Params.CMAX.Axis[axisIndex].Limits.Application.PistonRodDiameter.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.PistonRodDiameter.Maximum.Value = 320;

			// Mass bounds end at 6834.3. The rotation imperial MassWithoutWorkPiece default of 20
			// lies inside 0.2 to 6834.3.
			Params.CMAX.Axis[axisIndex].Limits.Application.Mass.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.Mass.Maximum.Value = 6834.3;

			Params.CMAX.Axis[axisIndex].Limits.Application.MassWithoutWorkPiece.Minimum.Value = 0.2;
			Params.CMAX.Axis[axisIndex].Limits.Application.MassWithoutWorkPiece.Maximum.Value = 6834.3;

			Params.CMAX.Axis[axisIndex].Limits.Application.Pressure.Minimum.Value = 44;
			Params.CMAX.Axis[axisIndex].Limits.Application.Pressure.Maximum.Value = 145;

			Params.CMAX.Axis[axisIndex].Limits.Application.FittingPosition.Minimum.Value = -90;
			Params.CMAX.Axis[axisIndex].Limits.Application.FittingPosition.Maximum.Value = 90;

			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationPosition.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationPosition.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationForce.Minimum.Value = 0.1;
			Params.CMAX.Axis[axisIndex].Limits.Application.AmplificationForce.Maximum.Value = 10;

			Params.CMAX.Axis[axisIndex].Limits.Application.Time.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.Time.Maximum.Value = 1000000;

			Params.CMAX.Axis[axisIndex].Limits.Application.SlowMovingTime.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.SlowMovingTime.Maximum.Value = 1000000;

			Params.CMAX.Axis[axisIndex].Limits.Application.AttentionTime.Minimum.Value = 10;
			Params.CMAX.Axis[axisIndex].Limits.Application.AttentionTime.Maximum.Value = 1000;

			Params.CMAX.Axis[axisIndex].Limits.Application.TimeOut.Minimum.Value = 0;
			Params.CMAX.Axis[axisIndex].Limits.Application.TimeOut.Maximum.Value = 100000;

			// The force-type bounds are the only rotation imperial values besides mass and
			// pressure that differ from the metric table.
			Params.CMAX.Axis[axisIndex].Limits.Application.Force.Minimum.Value = -73756;
			Params.CMAX.Axis[axisIndex].Limits.Application.Force.Maximum.Value = 73756;

			Params.CMAX.Axis[axisIndex].Limits.Application.ForceTolerance.Minimum.Value = 1;
			Params.CMAX.Axis[axisIndex].Limits.Application.ForceTolerance.Maximum.Value = 738;

			Params.CMAX.Axis[axisIndex].Limits.Application.ForceRamp.Minimum.Value = 7;
			Params.CMAX.Axis[axisIndex].Limits.Application.ForceRamp.Maximum.Value = 73756;
		}

		#endregion

		#region Page Axis Line

		/// <summary>
		/// The axis name is written in the wrapper rather than in the shared helper because it
		/// differs per axis: "1" for index 0 and "2" for index 1.
		/// </summary>
		private void ResetPageAxisLineX(SuspendedVariableTable suspendedVariables)
		{
			Params.CMAX.Axis[0].Name.Value = "1";
			ResetPageAxisLine(0);
		}

		private void ResetPageAxisLineY(SuspendedVariableTable suspendedVariables)
		{
			Params.CMAX.Axis[1].Name.Value = "2";
			ResetPageAxisLine(1);
		}

		/// <summary>
		/// Marks the axis as used. Both wrappers call it after setting the name, so a reset always
		/// leaves the axis active.
		/// </summary>
		private void ResetPageAxisLine(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].IsUsed.Value = true;
		}

		#endregion

		#region Page Configuration

		/// <summary>
		/// Axis 0 wrapper for the full configuration page reset.
		/// </summary>
		private void ResetPageConfigurationX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageConfiguration(0);
		}

		private void ResetPageConfigurationY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageConfiguration(1);
		}

		/// <summary>
		/// Forces the cylinder type to DGCI and then applies actuator defaults. Because the type is
		/// written first, ResetActuatorConfiguration always takes its DGCI branch: length 100,
		/// diameter 25 with DiameterFixed Entry25, sensor DigitalSensorDGCI with length 100, valve
		/// VPWPSP18HF, and cleared option flags. Calling the actuator reset first would apply the
		/// defaults of whatever type was stored before.
		/// </summary>
		private void ResetPageConfiguration(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.DGCI;
			ResetActuatorConfiguration(axisIndex);
		}

		/// <summary>
		/// Unlike the page reset, this command keeps the cylinder type the user chose and rewrites
		/// only the values that depend on it.
		/// </summary>
		private void ResetActuatorConfigurationX(SuspendedVariableTable suspendedVariables)
		{
			ResetActuatorConfiguration(0);
		}

		private void ResetActuatorConfigurationY(SuspendedVariableTable suspendedVariables)
		{
			ResetActuatorConfiguration(1);
		}

		/// <summary>
		/// Selects cylinder, sensor and valve defaults by the current cylinder type, then clears
		/// the seven option flags. The default branch returns early, so a type with no case, such
		/// as NotConfigured, gets nothing written, flags included. Every listed case sets the valve
		/// to VPWPSP18HF and ThroughPistonRod to false.
		/// </summary>
		private void ResetActuatorConfiguration(int axisIndex)
		{
			switch (Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value)
			{
				// The KS and KSL cases write Sensor.LengthFixed but not Cylinder.DiameterFixed,
				// while every later case writes DiameterFixed but not Sensor.LengthFixed. The
				// value a case does not write keeps what was stored before.
				case CMAXVarsT.CylinderTypeEnum.KS:
					{
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value = 100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.Value = CMAXVarsT.CylinderLengthFixedEnum.Entry100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value = 32;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value = 12;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value = false;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.DigitalSensorExternal;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value = 225;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.LengthFixed.Value = CMAXVarsT.SensorLengthFixedEnum.Entry225;
						Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.VPWPSP18HF;
					}
					break;

				case CMAXVarsT.CylinderTypeEnum.KSL:
					{
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value = 100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.Value = CMAXVarsT.CylinderLengthFixedEnum.Entry100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value = 25;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value = 0;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value = false;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.DigitalSensorExternal;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value = 225;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.LengthFixed.Value = CMAXVarsT.SensorLengthFixedEnum.Entry225;
						Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.VPWPSP18HF;
					}
					break;

				// These are the values ResetPageConfiguration always ends with, since it selects
				// this type first. No case in this switch writes DiameterFixed Entry63, the value
				// the rotation gain-factor defaults test for.
				case CMAXVarsT.CylinderTypeEnum.DGCI:
					{
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value = 100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.Value = CMAXVarsT.CylinderLengthFixedEnum.Entry100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value = 25;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value = CMAXVarsT.CylinderDiameterFixedEnum.Entry25;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value = 0;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value = false;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.DigitalSensorDGCI;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value = 100;
						Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.VPWPSP18HF;
					}
					break;

				case CMAXVarsT.CylinderTypeEnum.DNCI:
					{
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value = 100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.Value = CMAXVarsT.CylinderLengthFixedEnum.Entry100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value = 32;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value = CMAXVarsT.CylinderDiameterFixedEnum.Entry32;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value = 12;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value = false;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.Encoder;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value = 100;
						Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.VPWPSP18HF;
					}
					break;

				// DSMI is the only case with a cylinder length other than 100, and its sensor type
				// is Potentiometer with length 290.
				case CMAXVarsT.CylinderTypeEnum.DSMI:
					{
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value = 270;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.Value = CMAXVarsT.CylinderLengthFixedEnum.Entry225;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value = 25;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value = CMAXVarsT.CylinderDiameterFixedEnum.Entry25;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value = 0;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value = false;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.Potentiometer;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value = 290;
						Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.VPWPSP18HF;
					}
					break;

				case CMAXVarsT.CylinderTypeEnum.DDPC:
					{
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value = 100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.Value = CMAXVarsT.CylinderLengthFixedEnum.Entry100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value = 80;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value = CMAXVarsT.CylinderDiameterFixedEnum.Entry80;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value = 22.6;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value = false;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.Encoder;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value = 100;
						Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.VPWPSP18HF;
					}
					break;

				case CMAXVarsT.CylinderTypeEnum.DDLI:
					{
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value = 100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.Value = CMAXVarsT.CylinderLengthFixedEnum.Entry100;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value = 25;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value = CMAXVarsT.CylinderDiameterFixedEnum.Entry25;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value = 0;
						Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value = false;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.DigitalSensorDGCI;
						Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value = 100;
						Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.VPWPSP18HF;
					}
					break;

				default:
					return;
			}

			// Reached only through one of the listed cases. The option flags are cleared to false
			// whichever of those types was matched.
			Params.CMAX.Axis[axisIndex].Configuration.DoubleAxis.Value = false;

			Params.CMAX.Axis[axisIndex].Configuration.InstalledClampingUnit.Value = false;

			Params.CMAX.Axis[axisIndex].Configuration.IntegratedClampingUnit.Value = false;

			Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value = false;

			Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value = false;

			Params.CMAX.Axis[axisIndex].Configuration.LubricationAdapter.Value = false;

			Params.CMAX.Axis[axisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.Value = false;
		}

		#endregion

		#region Page Application Data

		/// <summary>
		/// Axis 0 wrapper; the application defaults depend on the axis's unit table.
		/// </summary>
		private void ResetPageApplicationDataX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageApplicationData(0);
		}

		private void ResetPageApplicationDataY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageApplicationData(1);
		}

		/// <summary>
		/// Dispatches on SystemOfUnitsTable with no default branch, so an unlisted value leaves all
		/// application data as it was. Example: a LinearImperial axis receives SupplyPressure 85
		/// and StopRamp 30, while a LinearMetric axis receives 6 and 10.
		/// </summary>
		private void ResetPageApplicationData(int axisIndex)
		{
			switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value)
			{
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
					{
						SetDefaultLinearImperialApplicationData(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
					{
						SetDefaultLinearMetricApplicationData(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
					{
						SetDefaultRotationImperialApplicationData(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
					{
						SetDefaultRotationMetricApplicationData(axisIndex);
					}
					break;
			}
		}

		/// <summary>
		/// Every value lies inside the bounds SetLinearMetricLimits writes. For example,
		/// MassWithoutWorkPiece 5 lies in 0.5 to 20000, PositionControl.Velocity 2 in Velocity 0.01
		/// to 10, ForceControl.Velocity 0.05 in VelocityForce 0 to 0.5, and ForceRamp 1000 in 10 to
		/// 100000.
		/// </summary>
		private void SetDefaultLinearMetricApplicationData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].ApplicationData.MassWithoutWorkPiece.Value = 5;
			Params.CMAX.Axis[axisIndex].ApplicationData.SupplyPressure.Value = 6;
			Params.CMAX.Axis[axisIndex].ApplicationData.FittingPosition.Value = 0;
			Params.CMAX.Axis[axisIndex].ApplicationData.WorkPieceLoadedAtPowerOn.Value = false;
			Params.CMAX.Axis[axisIndex].ApplicationData.StopRamp.Value = 10;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Velocity.Value = 2;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Acceleration.Value = 2;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Deceleration.Value = 2;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.WorkPieceMass.Value = 0;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Tolerance.Value = 1;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.Velocity.Value = 0.05;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.Tolerance.Value = 10;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.ForceRamp.Value = 1000;
		}

		/// <summary>
		/// Values lie inside the SetLinearImperialLimits bounds. For example, SupplyPressure 85
		/// lies in 44 to 145, PositionControl.Tolerance 0.04 in 0.004 to 0.394, velocity 6.5 in
		/// 0.03 to 32.81, and ForceControl.ForceRamp 200 in 2 to 22481.
		/// </summary>
		private void SetDefaultLinearImperialApplicationData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].ApplicationData.MassWithoutWorkPiece.Value = 10;
			Params.CMAX.Axis[axisIndex].ApplicationData.SupplyPressure.Value = 85;
			Params.CMAX.Axis[axisIndex].ApplicationData.FittingPosition.Value = 0;
			Params.CMAX.Axis[axisIndex].ApplicationData.WorkPieceLoadedAtPowerOn.Value = false;
			Params.CMAX.Axis[axisIndex].ApplicationData.StopRamp.Value = 30;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Velocity.Value = 6.5;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Acceleration.Value = 6.5;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Deceleration.Value = 6.5;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.WorkPieceMass.Value = 0;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Tolerance.Value = 0.04;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.Velocity.Value = 0.15;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.Tolerance.Value = 3;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.ForceRamp.Value = 200;
		}

		/// <summary>
		/// Velocity, acceleration and deceleration are 1000 and ForceControl.Velocity is 50,
		/// matching the thousand-fold velocity bounds of the rotation tables. Tolerance and force
		/// ramp repeat the linear metric numbers.
		/// </summary>
		private void SetDefaultRotationMetricApplicationData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].ApplicationData.MassWithoutWorkPiece.Value = 50;
			Params.CMAX.Axis[axisIndex].ApplicationData.SupplyPressure.Value = 6;
			Params.CMAX.Axis[axisIndex].ApplicationData.FittingPosition.Value = 0;
			Params.CMAX.Axis[axisIndex].ApplicationData.WorkPieceLoadedAtPowerOn.Value = false;
			Params.CMAX.Axis[axisIndex].ApplicationData.StopRamp.Value = 10000;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Velocity.Value = 1000;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Acceleration.Value = 1000;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Deceleration.Value = 1000;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.WorkPieceMass.Value = 0;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Tolerance.Value = 1;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.Velocity.Value = 50;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.Tolerance.Value = 10;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.ForceRamp.Value = 1000;
		}

		/// <summary>
		/// Differs from the rotation metric set only in MassWithoutWorkPiece, 20 against 50, and
		/// SupplyPressure, 85 against 6. All velocity, ramp and tolerance numbers are shared.
		/// </summary>
		private void SetDefaultRotationImperialApplicationData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].ApplicationData.MassWithoutWorkPiece.Value = 20;
			Params.CMAX.Axis[axisIndex].ApplicationData.SupplyPressure.Value = 85;
			Params.CMAX.Axis[axisIndex].ApplicationData.FittingPosition.Value = 0;
			Params.CMAX.Axis[axisIndex].ApplicationData.WorkPieceLoadedAtPowerOn.Value = false;
			Params.CMAX.Axis[axisIndex].ApplicationData.StopRamp.Value = 10000;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Velocity.Value = 1000;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Acceleration.Value = 1000;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Deceleration.Value = 1000;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.WorkPieceMass.Value = 0;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Tolerance.Value = 1;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.Velocity.Value = 50;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.Tolerance.Value = 10;
			Params.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.ForceRamp.Value = 1000;
		}

		#endregion

		#region Page Homing

		private void ResetPageHomingX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageHoming(0);
		}

		private void ResetPageHomingY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageHoming(1);
		}

		/// <summary>
		/// Dispatches on SystemOfUnitsTable with no default branch. An unlisted value leaves the
		/// homing method, velocity and offsets unchanged.
		/// </summary>
		private void ResetPageHoming(int axisIndex)
		{
			switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value)
			{
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
					{
						SetDefaultLinearImperialHomingData(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
					{
						SetDefaultLinearMetricHomingData(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
					{
						SetDefaultRotationImperialHomingData(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
					{
						SetDefaultRotationMetricHomingData(axisIndex);
					}
					break;
			}
		}

		/// <summary>
		/// Method and velocity are always written, but the two zero-point offsets are written only
		/// when homing is enabled. With Enable false, both OffsetAxisZeroPoint values keep what was
		/// stored. The MeasureData offset is also written unconditionally by
		/// ResetPageMeasurePosition.
		/// </summary>
		private void SetDefaultLinearMetricHomingData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].HomingData.Method.Value = CMAXVarsT.HomingMethodEnum.BlockNegative;
			Params.CMAX.Axis[axisIndex].HomingData.Velocity.Value = 0.05;
			Params.CMAX.Axis[axisIndex].HomingData.AuxiliaryMass.Value = 0;

			// Enable is only read here, never set, so whether the offsets are touched depends on
			// its current value.
			if (Params.CMAX.Axis[axisIndex].HomingData.Enable.Value)
			{
				Params.CMAX.Axis[axisIndex].HomingData.OffsetAxisZeroPoint.Value = 0;
				Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint.Value = 0;
			}
		}

		private void SetDefaultLinearImperialHomingData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].HomingData.Method.Value = CMAXVarsT.HomingMethodEnum.BlockNegative;
			// Homing velocity 0.15 lies inside the linear imperial VelocityHoming bounds 0.03 to
			// 0.66.
			Params.CMAX.Axis[axisIndex].HomingData.Velocity.Value = 0.15;
			Params.CMAX.Axis[axisIndex].HomingData.AuxiliaryMass.Value = 0;

			if (Params.CMAX.Axis[axisIndex].HomingData.Enable.Value)
			{
				Params.CMAX.Axis[axisIndex].HomingData.OffsetAxisZeroPoint.Value = 0;
				Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint.Value = 0;
			}
		}

		/// <summary>
		/// The rotation sets use offset 10 instead of 0, the same value SetRotationMeasurePosition
		/// writes. As a result, the homing and measure-position resets agree on the shared
		/// MeasureData offset for a given unit table.
		/// </summary>
		private void SetDefaultRotationMetricHomingData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].HomingData.Method.Value = CMAXVarsT.HomingMethodEnum.BlockNegative;
			// Homing velocity 50 lies inside the rotation VelocityHoming bounds 10 to 200.
			Params.CMAX.Axis[axisIndex].HomingData.Velocity.Value = 50;
			Params.CMAX.Axis[axisIndex].HomingData.AuxiliaryMass.Value = 0;

			if (Params.CMAX.Axis[axisIndex].HomingData.Enable.Value)
			{
				Params.CMAX.Axis[axisIndex].HomingData.OffsetAxisZeroPoint.Value = 10;
				Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint.Value = 10;
			}
		}

		private void SetDefaultRotationImperialHomingData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].HomingData.Method.Value = CMAXVarsT.HomingMethodEnum.BlockNegative;
			// Identical to the rotation metric homing set, since both rotation tables measure
			// velocity in degrees per second.
			Params.CMAX.Axis[axisIndex].HomingData.Velocity.Value = 50;
			Params.CMAX.Axis[axisIndex].HomingData.AuxiliaryMass.Value = 0;

			if (Params.CMAX.Axis[axisIndex].HomingData.Enable.Value)
			{
				Params.CMAX.Axis[axisIndex].HomingData.OffsetAxisZeroPoint.Value = 10;
				Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint.Value = 10;
			}
		}

		#endregion

		#region PageMeasurePosition

		/// <summary>
		/// Axis 0 wrapper for the measure-position reset; the force wrappers that follow belong to
		/// the separate measure-force reset.
		/// </summary>
		private void ResetPageMeasurePositionX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageMeasurePosition(0);
		}

		private void ResetPageMeasurePositionY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageMeasurePosition(1);
		}

		private void ResetPageMeasureForceX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageMeasureForce(0);
		}

		private void ResetPageMeasureForceY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageMeasureForce(1);
		}

		/// <summary>
		/// Linear tables share one helper and rotation tables share another, because the values
		/// written do not depend on metric versus imperial. The default branch writes nothing, but
		/// DistanceKR and DistanceKL are zeroed after the switch for any table value.
		/// </summary>
		private void ResetPageMeasurePosition(int axisIndex)
		{
			switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value)
			{
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
					SetLinearMeasurePosition(axisIndex);
					break;
				case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
				case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
					SetRotationMeasurePosition(axisIndex);
					break;
				default:
					break;
			}
			// Outside the switch, so these two distances are cleared even when the table value
			// matches no case.
			Params.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKR.Value = 0;
			Params.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKL.Value = 0;
		}

		/// <summary>
		/// Writes 0 to the zero-point offset, the project zero point and both software limits. The
		/// offset is written unconditionally, unlike the homing reset, which writes it only when
		/// homing is enabled.
		/// </summary>
		private void SetLinearMeasurePosition(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint.Value = 0;
			Params.CMAX.Axis[axisIndex].MeasureData.Position.ProjectZeroPoint.Value = 0;
			Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.Value = 0;
			Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.Value = 0;
		}

		private void SetRotationMeasurePosition(int axisIndex)
		{
			// Rotation axes get offset 10, the same value the rotation homing defaults write when
			// homing is enabled. The other three values are zeroed as in the linear case.
			Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint.Value = 10;
			Params.CMAX.Axis[axisIndex].MeasureData.Position.ProjectZeroPoint.Value = 0;
			Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.Value = 0;
			Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.Value = 0;
		}

		#endregion

		#region Page Measure Force

		/// <summary>
		/// Both helpers write zero to the permissible force in each direction, so the result is the
		/// same for every listed table. Only an unlisted table value leaves the forces unchanged.
		/// </summary>
		private void ResetPageMeasureForce(int axisIndex)
		{
			switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value)
			{
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
					SetLinearMeasureForce(axisIndex);
					break;
				case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
				case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
					SetRotationMeasureForce(axisIndex);
					break;
				default:
					break;
			}
		}


		/// <summary>
		/// Clears the permissible force for both directions. SetRotationMeasureForce writes the
		/// same values.
		/// </summary>
		private void SetLinearMeasureForce(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].MeasureData.Force.NegativeDirection.PermissibleForce.Value = 0;
			Params.CMAX.Axis[axisIndex].MeasureData.Force.PositiveDirection.PermissibleForce.Value = 0;
		}

		private void SetRotationMeasureForce(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].MeasureData.Force.NegativeDirection.PermissibleForce.Value = 0;
			Params.CMAX.Axis[axisIndex].MeasureData.Force.PositiveDirection.PermissibleForce.Value = 0;
		}

		#endregion

		#region Page JogMode

		private void ResetPageJogModeX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageJogMode(0);
		}

		private void ResetPageJogModeY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageJogMode(1);
		}

		/// <summary>
		/// Dispatches on SystemOfUnitsTable with no default branch. An unlisted value leaves all
		/// jog data as it was.
		/// </summary>
		private void ResetPageJogMode(int axisIndex)
		{
			switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value)
			{
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
					{
						SetDefaultLinearImperialJogData(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
					{
						SetDefaultLinearMetricJogData(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
					{
						SetDefaultRotationImperialJogData(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
					{
						SetDefaultRotationMetricJogData(axisIndex);
					}
					break;
			}
		}

		/// <summary>
		/// CrawlingVelocity 0.05 and MaxVelocity 0.2 lie inside VelocityJogCrawling 0.01 to 0.5 and
		/// VelocityJogMax 0.01 to 10 from SetLinearMetricLimits. DirectModeParameterControl gets
		/// the same constant in all four jog sets, and SlowMovingTime 3000 is also common to all
		/// four.
		/// </summary>
		private void SetDefaultLinearMetricJogData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].JogData.DirectModeParameterControl.Value = 0xD;
			Params.CMAX.Axis[axisIndex].JogData.CrawlingVelocity.Value = 0.05;
			Params.CMAX.Axis[axisIndex].JogData.MaxVelocity.Value = 0.2;
			Params.CMAX.Axis[axisIndex].JogData.Acceleration.Value = 0.1;
			Params.CMAX.Axis[axisIndex].JogData.Deceleration.Value = 0.5;
			Params.CMAX.Axis[axisIndex].JogData.SlowMovingTime.Value = 3000;
		}

		/// <summary>
		/// Crawling 0.15 and maximum 0.65 lie inside the linear imperial bounds 0.03 to 1.64 and
		/// 0.03 to 32.81. Acceleration and deceleration take 0.3 and 1.5.
		/// </summary>
		private void SetDefaultLinearImperialJogData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].JogData.DirectModeParameterControl.Value = 0xD;
			Params.CMAX.Axis[axisIndex].JogData.CrawlingVelocity.Value = 0.15;
			Params.CMAX.Axis[axisIndex].JogData.MaxVelocity.Value = 0.65;
			Params.CMAX.Axis[axisIndex].JogData.Acceleration.Value = 0.3;
			Params.CMAX.Axis[axisIndex].JogData.Deceleration.Value = 1.5;
			Params.CMAX.Axis[axisIndex].JogData.SlowMovingTime.Value = 3000;
		}

		/// <summary>
		/// Each rotation value is 1000 times its linear metric counterpart, for example 50 against
		/// 0.05 and 500 against 0.5. The rotation imperial set below repeats these numbers because
		/// both rotation measurement sets use degrees per second.
		/// </summary>
		private void SetDefaultRotationMetricJogData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].JogData.DirectModeParameterControl.Value = 0xD;
			Params.CMAX.Axis[axisIndex].JogData.CrawlingVelocity.Value = 50;
			Params.CMAX.Axis[axisIndex].JogData.MaxVelocity.Value = 200;
			Params.CMAX.Axis[axisIndex].JogData.Acceleration.Value = 100;
			Params.CMAX.Axis[axisIndex].JogData.Deceleration.Value = 500;
			Params.CMAX.Axis[axisIndex].JogData.SlowMovingTime.Value = 3000;
		}

		private void SetDefaultRotationImperialJogData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].JogData.DirectModeParameterControl.Value = 0xD;
			Params.CMAX.Axis[axisIndex].JogData.CrawlingVelocity.Value = 50;
			Params.CMAX.Axis[axisIndex].JogData.MaxVelocity.Value = 200;
			Params.CMAX.Axis[axisIndex].JogData.Acceleration.Value = 100;
			Params.CMAX.Axis[axisIndex].JogData.Deceleration.Value = 500;
			Params.CMAX.Axis[axisIndex].JogData.SlowMovingTime.Value = 3000;
		}

		#endregion

		#region Page DirectMode

		/// <summary>
		/// Axis 0 wrapper for the position-mode reset; the force-mode wrappers follow.
		/// </summary>
		private void ResetPageDirectModePositionX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageDirectModePosition(0);
		}

		private void ResetPageDirectModePositionY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageDirectModePosition(1);
		}

		private void ResetPageDirectModeForceX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageDirectModeForce(0);
		}

		private void ResetPageDirectModeForceY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageDirectModeForce(1);
		}

		/// <summary>
		/// Clears only the position-mode DirectModeParameterControl to 0, whatever the unit table.
		/// The force-mode value is left to its own command.
		/// </summary>
		private void ResetPageDirectModePosition(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].DirectData.PositionMode.DirectModeParameterControl.Value = 0;
		}

		/// <summary>
		/// Clears only the force-mode DirectModeParameterControl to 0, independent of the unit
		/// table and of the position-mode value.
		/// </summary>
		private void ResetPageDirectModeForce(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].DirectData.ForceMode.DirectModeParameterControl.Value = 0;
		}

		#endregion

		#region Page Controller Data

		private void ResetPageControllerDataPositionX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageControllerDataPosition(0);
		}

		private void ResetPageControllerDataPositionY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageControllerDataPosition(1);
		}

		/// <summary>
		/// Dispatches on SystemOfUnitsTable with no default branch. The two linear sets write
		/// identical values, and the two rotation sets differ from them only in how GainFactor is
		/// chosen.
		/// </summary>
		private void ResetPageControllerDataPosition(int axisIndex)
		{
			switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value)
			{
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
					{
						SetDefaultLinearImperialControllerDataPosition(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
					{
						SetDefaultLinearMetricControllerDataPosition(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
					{
						SetDefaultRotationMetricControllerDataPosition(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
					{
						SetDefaultRotationImperialControllerDataPosition(axisIndex);
					}
					break;
			}
		}

		/// <summary>
		/// Axis 0 wrapper. It changes GainFactor only when the axis uses a rotation table.
		/// </summary>
		private void ResetControllerDataPositionGainFactorX(SuspendedVariableTable suspendedVariables)
		{
			ResetControllerDataPositionGainFactor(0);
		}

		private void ResetControllerDataPositionGainFactorY(SuspendedVariableTable suspendedVariables)
		{
			ResetControllerDataPositionGainFactor(1);
		}

		/// <summary>
		/// Only the two rotation tables have a case. For a linear or unlisted table value, the
		/// command writes nothing and returns.
		/// </summary>
		private void ResetControllerDataPositionGainFactor(int axisIndex)
		{
			switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value)
			{
				case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
					{
						SetDefaultRotationMetricControllerDataPositionGainFactor(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
					{
						SetDefaultRotationImperialControllerDataPositionGainFactor(axisIndex);
					}
					break;
			}
		}

		/// <summary>
		/// GainFactor is a fixed 1 here, while the rotation sets take it from the cylinder diameter
		/// check. AttentionTime 30 lies inside the AttentionTime bounds 10 to 1000 of every table.
		/// </summary>
		private void SetDefaultLinearMetricControllerDataPosition(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.GainFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.DampingFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.FilterFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.AttentionTime.Value = 30;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.PositioningTimeOut.Value = 2000;
			Params.CMAX.Axis[axisIndex].ControllerData.IdentificationSettings.Value = 0;
			Params.CMAX.Axis[axisIndex].ControllerData.AdaptionSettings.Value = 0;
			Params.CMAX.Axis[axisIndex].ControllerData.DeactivateStandstillControlSettings.Value = 0;
		}

		private void SetDefaultLinearImperialControllerDataPosition(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.GainFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.DampingFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.FilterFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.AttentionTime.Value = 30;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.PositioningTimeOut.Value = 2000;
			Params.CMAX.Axis[axisIndex].ControllerData.IdentificationSettings.Value = 0;
			Params.CMAX.Axis[axisIndex].ControllerData.AdaptionSettings.Value = 0;
			Params.CMAX.Axis[axisIndex].ControllerData.DeactivateStandstillControlSettings.Value = 0;
		}

		/// <summary>
		/// Delegates GainFactor to the same helper the gain-factor command uses, so both paths give
		/// the same gain for a given DiameterFixed value. The remaining factors and settings match
		/// the linear sets.
		/// </summary>
		private void SetDefaultRotationMetricControllerDataPosition(int axisIndex)
		{
			SetDefaultRotationMetricControllerDataPositionGainFactor(axisIndex);
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.DampingFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.FilterFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.AttentionTime.Value = 30;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.PositioningTimeOut.Value = 2000;
			Params.CMAX.Axis[axisIndex].ControllerData.IdentificationSettings.Value = 0;
			Params.CMAX.Axis[axisIndex].ControllerData.AdaptionSettings.Value = 0;
			Params.CMAX.Axis[axisIndex].ControllerData.DeactivateStandstillControlSettings.Value = 0;
		}

		private void SetDefaultRotationImperialControllerDataPosition(int axisIndex)
		{
			SetDefaultRotationImperialControllerDataPositionGainFactor(axisIndex);
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.DampingFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.FilterFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.AttentionTime.Value = 30;
			Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.PositioningTimeOut.Value = 2000;
			Params.CMAX.Axis[axisIndex].ControllerData.IdentificationSettings.Value = 0;
			Params.CMAX.Axis[axisIndex].ControllerData.AdaptionSettings.Value = 0;
			Params.CMAX.Axis[axisIndex].ControllerData.DeactivateStandstillControlSettings.Value = 0;
		}

		/// <summary>
		/// Writes 0.5 only when DiameterFixed is Entry63 and 1 for every other value, including
		/// Custom. ResetActuatorConfiguration never writes Entry63, and after
		/// ResetPageConfiguration DiameterFixed is Entry25. Running that reset first therefore
		/// yields a gain of 1.
		/// </summary>
		private void SetDefaultRotationMetricControllerDataPositionGainFactor(int axisIndex)
		{
			if (Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value == CMAXVarsT.CylinderDiameterFixedEnum.Entry63)
			{
				Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.GainFactor.Value = 0.5;
			}
			else
			{
				Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.GainFactor.Value = 1;
			}
		}

		/// <summary>
		/// Same test and values as the rotation metric helper, so the metric versus imperial choice
		/// does not affect the gain.
		/// </summary>
		private void SetDefaultRotationImperialControllerDataPositionGainFactor(int axisIndex)
		{
			if (Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value == CMAXVarsT.CylinderDiameterFixedEnum.Entry63)
			{
				Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.GainFactor.Value = 0.5;
			}
			else
			{
				Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.GainFactor.Value = 1;
			}
		}

		private void ResetPageControllerDataForceX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageControllerDataForce(0);
		}

		private void ResetPageControllerDataForceY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageControllerDataForce(1);
		}

		/// <summary>
		/// Dispatches on SystemOfUnitsTable with no default branch; an unlisted value leaves
		/// force-control data unchanged.
		/// </summary>
		private void ResetPageControllerDataForce(int axisIndex)
		{
			switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value)
			{
				case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
					{
						SetDefaultLinearImperialControllerDataForce(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
					{
						SetDefaultLinearMetricControllerDataForce(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
					{
						SetDefaultRotationMetricControllerDataForce(axisIndex);
					}
					break;

				case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
					{
						SetDefaultRotationImperialControllerDataForce(axisIndex);
					}
					break;
			}
		}

		/// <summary>
		/// Only StrokeLimit and MaxPermittedVelocity differ between the four force sets. Gain,
		/// dynamic amplification and filter stay 1, AttentionTime stays 100 and TimeOut 2000
		/// throughout. StrokeLimit 50 lies inside 1 to 10000, and velocity 0.2 lies inside
		/// VelocityMaxPermitted 0.01 to 0.5.
		/// </summary>
		private void SetDefaultLinearMetricControllerDataForce(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.GainFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.DynamicAmplification.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.FilterFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.AttentionTime.Value = 100;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.TimeOut.Value = 2000;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.StrokeLimit.Value = 50;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.MaxPermittedVelocity.Value = 0.2;
		}

		/// <summary>
		/// StrokeLimit 2 lies inside the linear imperial StrokeLimit bounds 0.039 to 393.701, and
		/// MaxPermittedVelocity 0.65 lies inside 0.03 to 1.64.
		/// </summary>
		private void SetDefaultLinearImperialControllerDataForce(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.GainFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.DynamicAmplification.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.FilterFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.AttentionTime.Value = 100;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.TimeOut.Value = 2000;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.StrokeLimit.Value = 2;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.MaxPermittedVelocity.Value = 0.65;
		}

		/// <summary>
		/// StrokeLimit 10 lies inside 1 to 10000, and MaxPermittedVelocity 200 lies inside the
		/// rotation VelocityMaxPermitted bounds 10 to 500. The rotation imperial set writes the
		/// same numbers.
		/// </summary>
		private void SetDefaultRotationMetricControllerDataForce(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.GainFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.DynamicAmplification.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.FilterFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.AttentionTime.Value = 100;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.TimeOut.Value = 2000;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.StrokeLimit.Value = 10;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.MaxPermittedVelocity.Value = 200;
		}

		private void SetDefaultRotationImperialControllerDataForce(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.GainFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.DynamicAmplification.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.FilterFactor.Value = 1;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.AttentionTime.Value = 100;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.TimeOut.Value = 2000;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.StrokeLimit.Value = 10;
			Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.MaxPermittedVelocity.Value = 200;
		}

		#endregion

		#region Page DriveRecords

		private void ResetPageDriveRecordsX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageDriveRecords(0);
		}

		private void ResetPageDriveRecordsY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageDriveRecords(1);
		}

		/// <summary>
		/// Creates a fresh PositionTableParameterManager for this axis on every call and clears
		/// entries by index, from 0 upward. With an empty position table the loop body never runs.
		/// Example: a table of three entries leads to ClearPositionTableItem(0), (1) and (2).
		/// </summary>
		private void ResetPageDriveRecords(int axisIndex)
		{
			PositionTableParameterManager tableManager = new PositionTableParameterManager(ServiceProvider, axisIndex);
			// GetCount is evaluated again before each pass rather than cached, so the loop bound
			// is whatever count the table reports at that moment.
			for (int i = 0; i < Params.CMAX.Axis[axisIndex].PositionTable.GetCount(); i++)
			{
				tableManager.ClearPositionTableItem(i);
			}
		}
		#endregion

		#region Page Options Diagnosis Configuration

		private void ResetPageOptionsDiagnosisConfigurationX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageOptionsDiagnosisConfiguration(0);
		}

		private void ResetPageOptionsDiagnosisConfigurationY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageOptionsDiagnosisConfiguration(1);
		}

		/// <summary>
		/// Writes one fixed constant, whatever the unit table. The whole
		/// DiagnosisFaultConfiguration value is replaced at once, not individual parts of it, and
		/// the event and fault filters are left to the separate diagnosis command.
		/// </summary>
		private void ResetPageOptionsDiagnosisConfiguration(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.DiagnosisFaultConfiguration.Value = 0x1C0;
		}

		#endregion

		#region Page OptiosDiagnosis

		private void ResetPageOptionsDiagnosisX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageOptionsDiagnosis(0);
		}

		private void ResetPageOptionsDiagnosisY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageOptionsDiagnosis(1);
		}

		/// <summary>
		/// Event and fault filters are reset together, each to a fixed value independent of the
		/// unit table. DiagnosisFaultConfiguration is not touched here.
		/// </summary>
		private void ResetPageOptionsDiagnosis(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.DiagnosisEventFilter.Value = 15;
			Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.DiagnosisFaultFilter.Value = 127;
		}

		#endregion

		#region PageOptionsDiagnosis (-ConfigureMessages)

		/// <summary>
		/// Only the E50 message delay is reset. Each wrapper writes its axis directly instead of
		/// going through a shared helper.
		/// </summary>
		private void ResetPageOptionsDiagnosisConfigureMessagesX(SuspendedVariableTable suspendedVariables)
		{
			Params.CMAX.Axis[0].OptionsData.Diagnosis.Messages.E50.Delay.Value = 0;
		}

		private void ResetPageOptionsDiagnosisConfigureMessagesY(SuspendedVariableTable suspendedVariables)
		{
			Params.CMAX.Axis[1].OptionsData.Diagnosis.Messages.E50.Delay.Value = 0;
		}

		#endregion

		#region Page OptionsIOData

		private void ResetPageOptionsIODataX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageOptionsIOData(0);
		}

		private void ResetPageOptionsIODataY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageOptionsIOData(1);
		}

		/// <summary>
		/// Restores the primary and secondary nominal and actual value selections, the halt status,
		/// the brake activation and the live-bit interval to fixed entries, independent of the unit
		/// table. It then asks the four resolution variables to recalculate. Each of those is cast
		/// to Zallevia.EditorSDK.Data.Variable, which throws InvalidCastException if the object is
		/// another type.
		/// </summary>
		private void ResetPageOptionsIOData(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.SecondaryNominalValuePosition.Value = CMAXVarsT.SecondaryNominalValuePositionEnum.Velocity;
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.SecondaryNominalValueForce.Value = CMAXVarsT.SecondaryNominalValueForceEnum.ForceRamp;
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryNominalValuePosition.Value = CMAXVarsT.PrimaryNominalValuePositionEnum.Position;
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryNominalValueForce.Value = CMAXVarsT.PrimaryNominalValueForceEnum.Force;
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.SecondaryActualValuePosition.Value = CMAXVarsT.SecondaryActualValueEnum.OperatingMode;
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.SecondaryActualValueForce.Value = CMAXVarsT.SecondaryActualValueEnum.OperatingMode;
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryActualValuePosition.Value = CMAXVarsT.PrimaryActualValueEnum.Position;
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryActualValueForce.Value = CMAXVarsT.PrimaryActualValueEnum.Position;
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.StatusHalt.Value = CMAXVarsT.StatusHaltEnum.NotSupported;
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.BrakeActivation.Value = CMAXVarsT.BrakeActivationEnum.Reset;
			// Recalc is invoked only after every selection above has been written. A recalculation
			// that reads these selections therefore sees the reset values rather than the previous
			// ones.
			Params.CMAX.Axis[axisIndex].OptionsData.IOData.IntervalTimeOfLiveBit.Value = 0;

			((Zallevia.EditorSDK.Data.Variable)(Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryNominalValueResolutionPosition)).Recalc();
			((Zallevia.EditorSDK.Data.Variable)(Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryNominalValueResolutionForce)).Recalc();
			((Zallevia.EditorSDK.Data.Variable)(Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryActualValueResolutionPosition)).Recalc();
			((Zallevia.EditorSDK.Data.Variable)(Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryActualValueResolutionForce)).Recalc();
		}

		#endregion

		#region Page Trace Configuration

		/// <summary>
		/// Axis 0 wrapper for the full trace page reset.
		/// </summary>
		private void ResetPageTraceConfigurationX(SuspendedVariableTable suspendedVariables)
		{
			ResetPageTraceConfiguration(0);
		}

		private void ResetPageTraceConfigurationY(SuspendedVariableTable suspendedVariables)
		{
			ResetPageTraceConfiguration(1);
		}

		/// <summary>
		/// Rebuilds the trace selection. Analog parameters are checked only if their LongName
		/// appears in analogDefaultChecked, and every digital parameter is unchecked. Sampling,
		/// measurement type, trace types 0, 2, 3 and 4, and the view options then get fixed values.
		/// TraceTypeList[1] is not written at all.
		/// </summary>
		private void ResetPageTraceConfiguration(int axisIndex)
		{
			// Reset all Analog parameters
			string[] analogDefaultChecked = { 
			                             	"Trace.Parameter.NominalPosition",
			                             	"Trace.Parameter.ActualPosition",
			                             	"Trace.Parameter.ActualVelocity"
			                             };

			// Contains on the string array uses string equality, so the match is exact and
			// case-sensitive. For example, LongName "Trace.Parameter.ActualPosition" becomes
			// checked, while any other name, including one that differs only in case, becomes
			// unchecked.
			foreach (CMAXVarsT.IAnalogMeasurementParameterT analogParameters in Params.CMAX.Axis[axisIndex].TraceConfiguration.AnalogMeasurementList)
			{
				analogParameters.IsChecked.Value = (analogDefaultChecked as System.Collections.IList).Contains(analogParameters.LongName.Value);
			}

			// Reset all Digital parameters
			foreach (CMAXVarsT.IDigitalMeasurementParameterT digitalParameters in Params.CMAX.Axis[axisIndex].TraceConfiguration.DigitalMeasurementList)
			{
				// Every digital entry is cleared, since no digital parameter is selected by
				// default.
				digitalParameters.IsChecked.Value = false;
			}

			// The sampling resolution and measurement type are written after both lists, and no
			// value here depends on which parameters were checked.
			Params.CMAX.Axis[axisIndex].TraceConfiguration.SampleResolution.Value = CMAXVarsT.SampleResolutionEnum.Medium;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.MeasurementType.Value = CMAXVarsT.MeasurementTypeEnum.CICommandoTT1;

			// Position-Trace Setting 
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[0].FollowUpTime.Value = 1000;

			// Force-Trace Setting 
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[2].TriggerConditionValue.Value = 1;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[2].LeadTime.Value = 100;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[2].FollowUpTime.Value = 100;

			// Emergency-Switch-Trace Setting
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[3].LeadTime.Value = 100;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[3].FollowUpTime.Value = 100;

			// Endposition Setting
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[4].TriggerConditionValue.Value = 0;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[4].LeadTime.Value = 1000;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[4].FollowUpTime.Value = 1000;

			// View settings are fixed: new data opens a new view, old data is replaced, and upload
			// is automatic.
			Params.CMAX.Axis[axisIndex].TraceConfiguration.View.NewData.Value = CMAXVarsT.NewDataTypeEnum.NewView;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.View.OldData.Value = CMAXVarsT.OldDataTypeEnum.Replace;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.View.Upload.Value = CMAXVarsT.TraceUploadTypeEnum.Automatic;
		}

		#endregion

		#region Page TraceConfiguration - Reset Trace Configuration Methods

		/// <summary>
		/// Axis 0 wrapper for the partial trace reset.
		/// </summary>
		private void ResetTraceConfigurationMethodsX(SuspendedVariableTable suspendedVariables)
		{
			ResetTraceConfigurationMethods(0);
		}

		private void ResetTraceConfigurationMethodsY(SuspendedVariableTable suspendedVariables)
		{
			ResetTraceConfigurationMethods(1);
		}

		/// <summary>
		/// Writes the same values as the matching steps of ResetPageTraceConfiguration, but for
		/// trace types 0, 2 and 3 only. Trace type 4, the analog and digital selections, the
		/// sampling settings and the view settings all keep their current values.
		/// </summary>
		private void ResetTraceConfigurationMethods(int axisIndex)
		{
			// Position-Trace Setting 
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[0].FollowUpTime.Value = 1000;

			// Force-Trace Setting 
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[2].TriggerConditionValue.Value = 1;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[2].LeadTime.Value = 100;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[2].FollowUpTime.Value = 100;

			// Emergency-Switch-Trace Setting
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[3].LeadTime.Value = 100;
			Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[3].FollowUpTime.Value = 100;
		}

		#endregion

		#region Page DeviceHardwareConfiguration

		private void ResetDeviceHardwareConfigurationX(SuspendedVariableTable suspendedVariables)
		{
			ResetDeviceHardwareConfiguration(0);
		}

		private void ResetDeviceHardwareConfigurationY(SuspendedVariableTable suspendedVariables)
		{
			ResetDeviceHardwareConfiguration(1);
		}

		/// <summary>
		/// Clears the hardware description under Device.DeviceHardwareConfiguration: types become
		/// NotConfigured, fixed-size selections become Custom, numbers become 0 and flags false.
		/// This data is separate from the Configuration branch that ResetActuatorConfiguration
		/// fills, so neither reset changes the other's values.
		/// </summary>
		private void ResetDeviceHardwareConfiguration(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.NotConfigured;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value = CMAXVarsT.CylinderDiameterFixedEnum.Custom;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.ThroughPistonRod.Value = false;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.NotConfigured;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.Value = CMAXVarsT.SensorLengthFixedEnum.Custom;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.SerialNumber.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.NotConfigured;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.SerialNumber.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.DoubleAxis.Value = false;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.InstalledClampingUnit.Value = false;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.IntegratedClampingUnit.Value = false;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnLeft.Value = false;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnRight.Value = false;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.LubricationAdapter.Value = false;
			Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value = false;
		}

		#endregion

		#region Page AutoHardwareIdentification

		private void ResetAutoHardwareIdentificationX(SuspendedVariableTable suspendedVariables)
		{
			ResetAutoHardwareIdentification(0);
		}

		private void ResetAutoHardwareIdentificationY(SuspendedVariableTable suspendedVariables)
		{
			ResetAutoHardwareIdentification(1);
		}

		/// <summary>
		/// Clears the identification data under Device.AutoHardwareIdentification in the same way,
		/// but writes no fixed-size selections. Cylinder nominal and usable length are zeroed
		/// separately, the sensor resolution is reset through its DeviceValue member, and the
		/// sensor and valve firmware versions and the valve hardware version are zeroed as well.
		/// </summary>
		private void ResetAutoHardwareIdentification(int axisIndex)
		{
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.NotConfigured;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.Diameter.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.NominalLength.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.UsableLength.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.NotConfigured;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Length.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Resolution.DeviceValue.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.SamplingTime.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.SerialNumber.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Info.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.FirmwareVersion.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.NotConfigured;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Valve.SerialNumber.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Valve.FirmwareVersion.Value = 0;
			Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Valve.HardwareVersion.Value = 0;
		}

		#endregion
	}
}
