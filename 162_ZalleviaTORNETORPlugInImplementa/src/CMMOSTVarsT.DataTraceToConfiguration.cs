/*
 * Builds nested containers of named child variables for trace settings, trace triggers and part of
 * the data configuration, each derived from GenBaseComplexVar. A name constructor creates each
 * child, stores it in a private field and registers it with Add under a fixed name. Copy
 * constructors skip that step and instead call SetFields, which finds the children by those same
 * names in Members, so the constructor names and the SetFields keys must stay identical. Callers
 * reach the children only through explicitly implemented interfaces, whose GetVar returns the
 * concrete object. TriggerT's DoInit attaches validation expressions that tie the trigger
 * threshold and data selections to runtime limits and other configuration values.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Utilities;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DataPipeline;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
	{
		#region CmmoBaseT

		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
		{
			#region CmmoBaseT.DataT

			public partial class DataT : GenBaseComplexVar, IDataT
			{
				#region CmmoBaseT.DataT.TraceT

				public partial class TraceT : GenBaseComplexVar, ITraceT
				{
					#region CmmoBaseT.DataT.TraceT.ConfigurationT

					/// <summary>
					/// Read-only view of a trace configuration: channels, timing settings, trigger,
					/// display mode and an active flag, with GetVar returning the concrete
					/// ConfigurationT behind the view.
					/// </summary>
					public interface IConfigurationT
					{
						ConfigurationT.IChannelT Channel { get; }

						ConfigurationT.ITraceSettingsT TraceSettings { get; }

						ConfigurationT.ITriggerT Trigger { get; }

						TraceDisplayModeT DisplayMode { get; }

						BoolVar TraceActive { get; }

						ConfigurationT GetVar();
					}

					public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
					{
						#region CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT

						/// <summary>
						/// The indexer and GetCount give positional access to the channels, and
						/// IEnumerable lets callers iterate them without the concrete ChannelT.
						/// </summary>
						public interface IChannelT : IEnumerable
						{
							ITraceChannelT this[int index] { get; }
							int GetCount();
							ChannelT GetVar();
						}

						#endregion CmmoBaseT.DataT.TraceT.ConfigurationT.ChannelT

						#region CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT

						public interface ITraceSettingsT
						{
							TypeTimeTraceResolutionLimitedT Resolution { get; }

							TypeTimeTraceDurationLimitedT Duration { get; }

							TypeTimeTraceDelayLimitedT Delay { get; }

							UIntVar ValueCount { get; }

							UIntVar ValueCountDelay { get; }

							TraceSettingsT GetVar();
						}

						/// <summary>
						/// Holds a trace's three limited time values and two counters. Its fields
						/// are set either directly by the name constructor or, for copies, by
						/// SetFields.
						/// </summary>
						public class TraceSettingsT : GenBaseComplexVar, ITraceSettingsT
						{
							private TypeTimeTraceResolutionLimitedT resolution;
							private TypeTimeTraceDurationLimitedT duration;
							private TypeTimeTraceDelayLimitedT delay;
							private UIntVar valueCount;
							private UIntVar valueCountDelay;

							#region Constructor(s)

							/// <summary>
							/// Each child is created, stored in its field and added under the same
							/// name that SetFields later uses as its key. Fixed is set only after
							/// all five children are added. DefaultSaveData is set on the container
							/// and again on the two counters, but not on the three limited time
							/// members.
							/// </summary>
							public TraceSettingsT(string name, VariantFactory varFactory)
								: base(name)
							{
								DefaultSaveData = true;

								Add(resolution = new TypeTimeTraceResolutionLimitedT("Resolution", varFactory));
								Add(duration = new TypeTimeTraceDurationLimitedT("Duration", varFactory));
								Add(delay = new TypeTimeTraceDelayLimitedT("Delay", varFactory));
								Add(valueCount = new UIntVar("ValueCount"));
								Add(valueCountDelay = new UIntVar("ValueCountDelay"));

								valueCount.DefaultSaveData = true;
								valueCountDelay.DefaultSaveData = true;

								Fixed = true;
							}

							#region Copy constructor(s)

							/// <summary>
							/// The base copy constructor runs first, then SetFields reads this
							/// instance's Members so the fields refer to its own children. Without
							/// this call every field would stay null, because the name constructor
							/// never runs for a copy, and every interface getter would return null.
							/// </summary>
							public TraceSettingsT(TraceSettingsT source)
								: base(source)
							{
								SetFields();
							}

							/// <summary>
							/// Rebinds the fields the same way as the public copy constructor and
							/// passes beginInit and excludeExpressions to the base copy unchanged.
							/// </summary>
							protected TraceSettingsT(TraceSettingsT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions)
							{
								SetFields();
							}

							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);
							}

							#endregion Copy constructor(s)

							#endregion Constructor(s)

							#region Method(s)

							/// <summary>
							/// Each key and cast must match the name and type used in the name
							/// constructor. A child renamed in one place but not the other breaks
							/// only copies, because the name constructor assigns the fields
							/// directly.
							/// </summary>
							private void SetFields()
							{
								resolution = (TypeTimeTraceResolutionLimitedT)Members["Resolution"];
								duration = (TypeTimeTraceDurationLimitedT)Members["Duration"];
								delay = (TypeTimeTraceDelayLimitedT)Members["Delay"];
								valueCount = (UIntVar)Members["ValueCount"];
								valueCountDelay = (UIntVar)Members["ValueCountDelay"];
							}

							#endregion Method(s)

							#region ITraceSettingsT Members

							/// <summary>
							/// These getters are explicit interface implementations, so they are
							/// reachable only through an ITraceSettingsT reference, not through a
							/// TraceSettingsT one.
							/// </summary>
							TypeTimeTraceResolutionLimitedT ITraceSettingsT.Resolution
							{
								get { return resolution; }
							}

							TypeTimeTraceDurationLimitedT ITraceSettingsT.Duration
							{
								get { return duration; }
							}

							TypeTimeTraceDelayLimitedT ITraceSettingsT.Delay
							{
								get { return delay; }
							}

							UIntVar ITraceSettingsT.ValueCount
							{
								get { return valueCount; }
							}

							UIntVar ITraceSettingsT.ValueCountDelay
							{
								get { return valueCountDelay; }
							}

							/// <summary>
							/// Returns the same instance, so a holder of the interface can reach
							/// the concrete type, for example to pass it to the public copy
							/// constructor.
							/// </summary>
							TraceSettingsT ITraceSettingsT.GetVar()
							{
								return this;
							}
							#endregion ITraceSettingsT Members
						}

						#endregion CmmoBaseT.DataT.TraceT.ConfigurationT.TraceSettingsT

						#region CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT

						public interface ITriggerT
						{
							TraceDataTypesT DataType { get; }

							TraceDigitalDataT DigitalData { get; }

							TraceNumericDataT NumericData { get; }

							DoubleVar Threshold { get; }

							TraceTriggerEdgesT Edge { get; }

							TraceTriggerModesT Mode { get; }

							TriggerT GetVar();
						}

						public partial class TriggerT : GenBaseComplexVar, ITriggerT
						{
							#region init

							/// <summary>
							/// base.DoInit runs first. The code then registers validators on
							/// threshold, numericData and digitalData, so those fields must already
							/// be assigned when DoInit is called. Every validator is built with the
							/// calcFactory passed in here.
							/// </summary>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);

								// Each threshold rule below compares {this} with a
								// Minimum..Maximum pair under CmmoBase.Runtime.Limits. Its third
								// expression is true only when DeactivateValidator is false,
								// Configuration.Present is true and Trigger.NumericData equals one
								// specific code. All of these codes are distinct, so for a given
								// NumericData at most one rule's third expression holds. For
								// example, with NumericData 0x1003900 only the rule naming
								// Velocity.Trace has a true condition.
								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003800)",
										true,
										calcFactory)
									);

								// Three codes (0x1003800, 0x1003C00, 0x1006000) share the
								// Position.Trace range. The velocity and current groups below
								// follow the same pattern of one range listed for three codes.
								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003C00)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006000)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Velocity.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003900)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Velocity.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003D00)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Velocity.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006100)",
										true,
										calcFactory)
									);

								// This rule bounds its code by Velocity.UserNegative rather than
								// Velocity.Trace, and the next rule uses Acceleration.UserNegative
								// for its code.
								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1016E00)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Acceleration.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.UserNegative.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1004800)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003A00)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003E00)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006200)",
										true,
										calcFactory)
									);

								// The force group uses Force.Trace for 0x1003B00 and 0x1006300.
								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Force.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003B00)",
										true,
										calcFactory)
									);

								// Unlike its neighbours, this force code is bounded by
								// Force.ForceRecord instead of Force.Trace.
								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Force.ForceRecord.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.ForceRecord.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1003F00)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Force.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Trace.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1006300)",
										true,
										calcFactory)
									);

								// The voltage, temperature and I2TLevel codes each have a single
								// rule with their own range. The RecordNumber and WarningError
								// ranges below are each shared by two codes.
								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1004100)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.Temperature.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Temperature.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1004200)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.RecordNumber.Minimum} & {this} <= {CmmoBase.Runtime.Limits.RecordNumber.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1008D00)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.RecordNumber.Minimum} & {this} <= {CmmoBase.Runtime.Limits.RecordNumber.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1001F00)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.WarningError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.WarningError.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x100BF00)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.WarningError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.WarningError.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x100D500)",
										true,
										calcFactory)
									);

								threshold.AddValidator(
									new Validator(
										"{this} >= {CmmoBase.Runtime.Limits.I2TLevel.Minimum} & {this} <= {CmmoBase.Runtime.Limits.I2TLevel.Maximum}",
										"",
										"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1011F00)",
										true,
										calcFactory)
									);

								// For this code the threshold is not checked against a Limits
								// range. Instead it must satisfy the IsValidOperationMode(this)
								// call in the expression, under the same enabling conditions as
								// the range rules.
								threshold.AddValidator(new Validator("IsValidOperationMode(this)", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Trace.Configuration.Trigger.NumericData} == 0x1007900)", true, calcFactory));

								// This rule applies when DataType is 0 and OperationMode is 1.
								// NumericData may then be none of seven listed codes, all of which
								// have threshold rules above. Codes such as 0x1003C00 and
								// 0x1003D00 are not excluded, so with OperationMode 1, choosing
								// 0x1003900 fails this rule while choosing 0x1003D00 passes.
								// Unlike the threshold rules, it does not test
								// Configuration.Present and it carries an error provider key.
								numericData.AddValidator(new Validator("{this} != 0x1003800 & {this} != 0x1006000 & {this} != 0x1003900 & {this} != 0x1006100 & {this} != 0x1003B00 & {this} != 0x1003F00 & {this} != 0x1006300", "ErrorProvider_ValidTraceConfiguration", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 0 & {CmmoBase.Data.Motor.Operation.OperationMode} == 1", true, calcFactory));

								// The digital rules apply only when DataType is 1. This first one
								// rejects 0x2000001 whenever that holds, with no further
								// condition.
								digitalData.AddValidator(new Validator("{this} != 0x2000001", "ErrorProvider_ValidTraceConfiguration", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 1", true, calcFactory));

								// 0x3000004 is rejected only while MotorHasEncoder is false.
								digitalData.AddValidator(new Validator("{this} != 0x3000004", "ErrorProvider_ValidTraceConfiguration", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 1 & !{CmmoBase.Runtime.Configuration.MotorHasEncoder}", true, calcFactory));

								// Each of 0x3000000, 0x3000001 and 0x3000002 is allowed only if
								// Input1 or Input2 has Type 1, 2 or 3 respectively. For example,
								// Input1.Type 2 with Input2.Type 0 permits 0x3000001 but rejects
								// 0x3000000 and 0x3000002.
								digitalData.AddValidator(new Validator("{this} != 0x3000000", "ErrorProvider_ValidTraceConfiguration", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 1 & {CmmoBase.Data.Axis.Options.Input2.Type} != 1)", true, calcFactory));

								digitalData.AddValidator(new Validator("{this} != 0x3000001", "ErrorProvider_ValidTraceConfiguration", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 2 & {CmmoBase.Data.Axis.Options.Input2.Type} != 2)", true, calcFactory));

								digitalData.AddValidator(new Validator("{this} != 0x3000002", "ErrorProvider_ValidTraceConfiguration", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 3 & {CmmoBase.Data.Axis.Options.Input2.Type} != 3)", true, calcFactory));
							}
							#endregion init

							#region Method(s)

							/// <summary>
							/// Uses the same name-keyed rebinding as TraceSettingsT. Threshold,
							/// numericData and digitalData assigned here are the fields DoInit
							/// attaches validators to, so this must run before DoInit on a copy.
							/// </summary>
							private void SetFields()
							{
								dataType = (TraceDataTypesT)Members["DataType"];
								digitalData = (TraceDigitalDataT)Members["DigitalData"];
								numericData = (TraceNumericDataT)Members["NumericData"];
								threshold = (DoubleVar)Members["Threshold"];
								edge = (TraceTriggerEdgesT)Members["Edge"];
								mode = (TraceTriggerModesT)Members["Mode"];
							}

							#endregion Method(s)

							#region ITriggerT Members

							/// <summary>
							/// These explicit getters return the bound fields and are reachable
							/// only through ITriggerT.
							/// </summary>
							TraceDataTypesT ITriggerT.DataType
							{
								get { return dataType; }
							}

							TraceDigitalDataT ITriggerT.DigitalData
							{
								get { return digitalData; }
							}

							TraceNumericDataT ITriggerT.NumericData
							{
								get { return numericData; }
							}

							DoubleVar ITriggerT.Threshold
							{
								get { return threshold; }
							}

							TraceTriggerEdgesT ITriggerT.Edge
							{
								get { return edge; }
							}

							TraceTriggerModesT ITriggerT.Mode
							{
								get { return mode; }
							}

							/// <summary>
							/// Returns this instance, giving interface holders the concrete
							/// TriggerT.
							/// </summary>
							TriggerT ITriggerT.GetVar()
							{
								return this;
							}

							#endregion ITriggerT Members
						}

						#endregion CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT
					}
					#endregion CmmoBaseT.DataT.TraceT.ConfigurationT
				}
				#endregion CmmoBaseT.DataT.TraceT

				#region CmmoBaseT.DataT.ConfigurationT

				public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
				{
					/// <summary>
					/// Typed handles to the four child containers. They are valid only after the
					/// name constructor or SetFields has run.
					/// </summary>
					private ControllerT controller;
					private MotorT motor;
					private AxisT axis;
					private MountingKitT mountingKit;

					/// <summary>
					/// Follows the same build order as TraceSettingsT: create, store, Add under a
					/// name matching the SetFields key, then set Fixed.
					/// </summary>
					public ConfigurationT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;

						Add(controller = new ControllerT("Controller", varFactory));
						Add(motor = new MotorT("Motor", varFactory));
						Add(axis = new AxisT("Axis", varFactory));
						Add(mountingKit = new MountingKitT("MountingKit", varFactory));

						Fixed = true;
					}

					#region Copy constructor(s)

					/// <summary>
					/// SetFields binds the fields to this copy's own children; without it they
					/// would remain null.
					/// </summary>
					public ConfigurationT(ConfigurationT source)
						: base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Forwards beginInit and excludeExpressions to the base copy, then rebinds the
					/// fields like the public copy constructor.
					/// </summary>
					protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					#endregion Copy constructor(s)

					#region Method(s)

					/// <summary>
					/// The keys and casts must mirror the names and types added in the name
					/// constructor.
					/// </summary>
					private void SetFields()
					{
						controller = (ControllerT)Members["Controller"];
						motor = (MotorT)Members["Motor"];
						axis = (AxisT)Members["Axis"];
						mountingKit = (MountingKitT)Members["MountingKit"];
					}

					#endregion Method(s)

					#region IConfigurationT Members

					/// <summary>
					/// The getters return the concrete children typed as their interfaces, so
					/// callers do not depend on the nested classes.
					/// </summary>
					IControllerT IConfigurationT.Controller
					{
						get { return controller; }
					}

					IMotorT IConfigurationT.Motor
					{
						get { return motor; }
					}

					IAxisT IConfigurationT.Axis
					{
						get { return axis; }
					}

					IMountingKitT IConfigurationT.MountingKit
					{
						get { return mountingKit; }
					}

					/// <summary>
					/// Returns this instance, so an IConfigurationT holder can reach the concrete
					/// ConfigurationT.
					/// </summary>
					ConfigurationT IConfigurationT.GetVar()
					{
						return this;
					}
					#endregion IConfigurationT Members

					#region MotorT

					public partial class MotorT : GenBaseComplexVar, IMotorT
					{
						/// <summary>
						/// Private handles to the motor's child variables: identity and electrical
						/// values, commutation, gear data, a brake flag and nominal torque.
						/// </summary>
						private IntVar typeID;
						private MotorTypesT type;
						private UIntVar polePairs;
						private TypeTimeT i2TUp;
						private TypeTimeT i2TDown;
						private TypeCurrentT ratedCurrent;
						private TypeInductanceT inductance;
						private TypeResistanceT resistance;

						private CommutationT commutation;

						private IntVar gearID;
						private GearRatioT gearRatio;

						private BoolVar isBrakeInstalled;

						private TypeTorqueT nominalTorque;
					}

					#endregion MotorT
				}
				#endregion CmmoBaseT.DataT.ConfigurationT
			}
			#endregion CmmoBaseT.DataT
		}
		#endregion CmmoBaseT
	}
}
