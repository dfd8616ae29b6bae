/*
 * Defines a nested tree of editor variables for a drive's base data: motor operation and brake
 * settings, application settings, and the interfaces through which firmware-version, error-group,
 * error-management, fieldbus, jog, message and record-table nodes are read. Each complex node
 * built from a name and a VariantFactory sets DefaultSaveData on itself, adds its child variables
 * with Add under fixed string names, and sets Fixed only after the last Add. Copy constructors
 * hand the source to the base constructor and then call SetFields, which re-binds the private
 * fields by looking up those same names in Members. Callers reach children through explicitly
 * implemented interfaces, whose GetVar methods return the concrete node itself.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
	using System.Collections;

	using Zallevia.Common;
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Drives;
	using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;

	public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT, IDrivesVarsT, IPlugInVars
	{
		/// <summary>
		/// One definitional file for data of drive base data.
		/// Usable for all drives with CMMO drive base
		/// </summary>
		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
		{
			/// <summary>
			/// Definition of drive base data
			/// </summary>
			public partial class DataT : GenBaseComplexVar, IDataT
			{
				public partial class ControllerT : GenBaseComplexVar, IControllerT
				{
					public partial class ErrorManagementT : GenBaseComplexVar, IErrorManagementT
					{
						public partial class ErrorGroupsT : GenBaseArrayVar, IErrorGroupsT, IEnumerable
						{
							public partial class ItemT : GenBaseComplexVar, IItemT
							{
								public partial class MinFirmwareVersionT : GenBaseComplexVar, IMinFirmwareVersionT
								{
									/// <summary>
									/// Copy constructor: once the base constructor has run with
									/// source, SetFields binds major and minor to this instance's
									/// Members entries, so the interface getters return this node's
									/// members and not the source's.
									/// </summary>
									public MinFirmwareVersionT(MinFirmwareVersionT source)
										: base(source)
									{
										SetFields();
									}

									/// <summary>
									/// Same as the public copy constructor, but forwards beginInit
									/// and excludeExpressions unchanged to the base before
									/// re-binding the fields.
									/// </summary>
									protected MinFirmwareVersionT(MinFirmwareVersionT source, bool beginInit, bool excludeExpressions)
										: base(source, beginInit, excludeExpressions)
									{
										SetFields();
									}

									/// <summary>
									/// Only forwards calcFactory to the base initialization;
									/// nothing is added at this level.
									/// </summary>
									protected override void DoInit(CalculatorFactory calcFactory)
									{
										base.DoInit(calcFactory);
									}

									/// <summary>
									/// The keys must match the names Major and Minor were added
									/// under; an entry of another type under either key makes the
									/// explicit cast throw InvalidCastException.
									/// </summary>
									private void SetFields()
									{
										major = (IntVar)Members["Major"];
										minor = (IntVar)Members["Minor"];
									}

									/// <summary>
									/// Explicit implementation, so these getters are reachable only
									/// through an IMinFirmwareVersionT reference, not through the
									/// class type.
									/// </summary>
									IntVar IMinFirmwareVersionT.Major
									{
										get { return major; }
									}

									IntVar IMinFirmwareVersionT.Minor
									{
										get { return minor; }
									}

									/// <summary>
									/// Returns this, letting a caller that holds only the interface
									/// get back to the concrete node.
									/// </summary>
									MinFirmwareVersionT IMinFirmwareVersionT.GetVar()
									{
										return this;
									}
								}

								public interface IMinFirmwareVersionT
								{
									IntVar Major { get; }

									IntVar Minor { get; }

									MinFirmwareVersionT GetVar();
								}
							}

							/// <summary>
							/// Read-only view of one error-group entry; MinFirmwareVersion is typed
							/// as the nested interface, so callers read Major and Minor without
							/// needing the concrete class.
							/// </summary>
							public interface IItemT
							{
								IntVar FaultNumber { get; }

								StringVar FaultNumberHex { get; }

								StringVar FaultMessage { get; }

								ItemT.IMinFirmwareVersionT MinFirmwareVersion { get; }

								IntVar ErrorReactionSum { get; }

								IntVar DefaultMotionEnd { get; }

								MotionEndOptionsT MotionEnd { get; }

								BoolVar OutputStage { get; }

								BoolVar OutputStageAllowed { get; }

								ErrorTypesT ErrorType { get; }

								BoolVar DiagnosisSave { get; }

								BoolVar DiagnosisSaveAllowed { get; }

								BoolVar ErrorAllowed { get; }

								BoolVar WarningAllowed { get; }

								BoolVar IgnoreAllowed { get; }

								ItemT GetVar();
							}
						}

						/// <summary>
						/// Entries are reached by int index or by foreach through IEnumerable;
						/// GetCount returns a plain int rather than a variable.
						/// </summary>
						public interface IErrorGroupsT : IEnumerable
						{
							ErrorGroupsT.IItemT this[int index] { get; }

							int GetCount();

							ErrorGroupsT GetVar();
						}
					}

					public interface IErrorManagementT
					{
						ErrorManagementSortingOptionsT Sorting { get; }

						ErrorManagementT.IErrorGroupsT ErrorGroups { get; }

						IntVar Count { get; }

						ErrorManagementT GetVar();
					}

					/// <summary>
					/// The fieldbus, jog-mode, messages and record-table views follow the same
					/// shape: read-only child properties plus a GetVar back to the concrete node.
					/// </summary>
					public interface IFieldbusT
					{
						FhppProfilesT Profile { get; }

						LongVar ProfileTemp { get; }

						FieldbusT.ICanOpenT CanOpen { get; }

						FieldbusT.IModbusTCPT ModbusTCP { get; }

						FieldbusT GetVar();
					}

					public interface IJogModeT
					{
						TypeVelocityUserLimitedT CrawlingVelocity { get; }

						TypeTimeLimitedT CrawlingTime { get; }

						TypeVelocityUserLimitedT MaximumVelocity { get; }

						TypeAccelerationUserLimitedT Acceleration { get; }

						JogModeT GetVar();
					}

					public interface IMessagesT
					{
						MessagesT.IFollowingErrorT FollowingError { get; }

						MessagesT.IStandstillwarningT Standstillwarning { get; }

						MessagesT.IMotionCompleteT MotionComplete { get; }

						MessagesT GetVar();
					}

					/// <summary>
					/// Defaults and Temp share the IRecordT shape, so the same record code can read
					/// either one.
					/// </summary>
					public interface IRecordTableT
					{
						RecordTableT.IListT List { get; }

						IRecordT Defaults { get; }

						IRecordT Temp { get; }

						RecordTableT GetVar();
					}
				}

				/// <summary>
				/// Drive base motor data
				/// </summary>
				public class MotorT : GenBaseComplexVar, IMotorT
				{
					/// <summary>
					/// Cached references to the three children, assigned by the building
					/// constructor as each is added and by SetFields in the copy paths, so the
					/// getters skip a Members lookup.
					/// </summary>
					private OperationT operation;
					private BrakeControlT brakeControl;
					private BoolVar motorValuesEditable;

					/// <summary>
					/// Complex children receive varFactory; the BoolVar child is constructed from
					/// its name alone.
					/// </summary>
					public MotorT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						Add(operation = new OperationT("Operation", varFactory));
						Add(brakeControl = new BrakeControlT("BrakeControl", varFactory));
						// The BoolVar is given its own DefaultSaveData and SaveMode here; the
						// DefaultSaveData set above is on MotorT itself, not on this child.
						Add(motorValuesEditable = new BoolVar("MotorValuesEditable"));
						motorValuesEditable.DefaultSaveData = true;
						// default(Variable.SaveModes) is the enum's zero value, set explicitly
						// rather than left to whatever the BoolVar starts with.
						motorValuesEditable.SaveMode = default(Variable.SaveModes);
						Fixed = true;
					}

					/// <summary>
					/// Fields are not assigned by the base constructor call, so SetFields must run
					/// here or the interface getters would return unset fields.
					/// </summary>
					public MotorT(MotorT source)
						: base(source)
					{
						SetFields();
					}

					protected MotorT(MotorT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					/// <summary>
					/// Keys must stay identical to the names passed to the child constructors;
					/// renaming one side alone breaks this lookup.
					/// </summary>
					private void SetFields()
					{
						operation = (OperationT)Members["Operation"];
						brakeControl = (BrakeControlT)Members["BrakeControl"];
						motorValuesEditable = (BoolVar)Members["MotorValuesEditable"];
					}

					/// <summary>
					/// Operation and BrakeControl are exposed as their interfaces, while
					/// MotorValuesEditable is exposed as the BoolVar itself.
					/// </summary>
					IOperationT IMotorT.Operation
					{
						get { return operation; }
					}

					IBrakeControlT IMotorT.BrakeControl
					{
						get { return brakeControl; }
					}

					BoolVar IMotorT.MotorValuesEditable
					{
						get { return motorValuesEditable; }
					}

					MotorT IMotorT.GetVar()
					{
						return this;
					}

					/// <summary>
					/// Operation data
					/// </summary>
					public class OperationT : GenBaseComplexVar, IOperationT
					{
						/// <summary>
						/// Cached children, bound by the name-based constructor or by SetFields
						/// after a copy.
						/// </summary>
						private MotorOperationModesT operationMode;
						private MotorCurrentT motorCurrent;
						private MessagesT messages;

						/// <summary>
						/// Adds OperationMode, MotorCurrent and Messages in that order, then sets
						/// Fixed once all three are present.
						/// </summary>
						public OperationT(string name, VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							Add(operationMode = new MotorOperationModesT("OperationMode", varFactory));
							Add(motorCurrent = new MotorCurrentT("MotorCurrent", varFactory));
							Add(messages = new MessagesT("Messages", varFactory));
							Fixed = true;
						}

						public OperationT(OperationT source)
							: base(source)
						{
							SetFields();
						}

						protected OperationT(OperationT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						/// <summary>
						/// Lookup keys mirror the names used in the name-based constructor.
						/// </summary>
						private void SetFields()
						{
							operationMode = (MotorOperationModesT)Members["OperationMode"];
							motorCurrent = (MotorCurrentT)Members["MotorCurrent"];
							messages = (MessagesT)Members["Messages"];
						}

						MotorOperationModesT IOperationT.OperationMode
						{
							get { return operationMode; }
						}

						IMotorCurrentT IOperationT.MotorCurrent
						{
							get { return motorCurrent; }
						}

						IMessagesT IOperationT.Messages
						{
							get { return messages; }
						}

						OperationT IOperationT.GetVar()
						{
							return this;
						}

						/// <summary>
						/// This MessagesT, nested in OperationT, is a different type from the
						/// controller-level messages node; within OperationT the simple name
						/// IMessagesT resolves to OperationT.IMessagesT.
						/// </summary>
						public class MessagesT : GenBaseComplexVar, IMessagesT
						{
							private TypeVoltageLimitedT voltageLimit24VLow;
							private TypeVoltageLimitedT voltageLimit24VHigh;
							private TypeVoltageLimitedT voltageLimit48VLow;
							private TypeVoltageLimitedT voltageLimit48VHigh;

							/// <summary>
							/// Holds four voltage limits, a low and a high for each of the 24 V and
							/// 48 V cases, each built from varFactory.
							/// </summary>
							public MessagesT(string name, VariantFactory varFactory)
								: base(name)
							{
								DefaultSaveData = true;
								Add(voltageLimit24VLow = new TypeVoltageLimitedT("VoltageLimit24VLow", varFactory));
								Add(voltageLimit24VHigh = new TypeVoltageLimitedT("VoltageLimit24VHigh", varFactory));
								Add(voltageLimit48VLow = new TypeVoltageLimitedT("VoltageLimit48VLow", varFactory));
								Add(voltageLimit48VHigh = new TypeVoltageLimitedT("VoltageLimit48VHigh", varFactory));
								Fixed = true;
							}

							public MessagesT(MessagesT source)
								: base(source)
							{
								SetFields();
							}

							protected MessagesT(MessagesT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions)
							{
								SetFields();
							}

							/// <summary>
							/// All four keys must match the names added in the name-based
							/// constructor.
							/// </summary>
							private void SetFields()
							{
								voltageLimit24VLow = (TypeVoltageLimitedT)Members["VoltageLimit24VLow"];
								voltageLimit24VHigh = (TypeVoltageLimitedT)Members["VoltageLimit24VHigh"];
								voltageLimit48VLow = (TypeVoltageLimitedT)Members["VoltageLimit48VLow"];
								voltageLimit48VHigh = (TypeVoltageLimitedT)Members["VoltageLimit48VHigh"];
							}

							TypeVoltageLimitedT IMessagesT.VoltageLimit24VLow
							{
								get { return voltageLimit24VLow; }
							}

							TypeVoltageLimitedT IMessagesT.VoltageLimit24VHigh
							{
								get { return voltageLimit24VHigh; }
							}

							TypeVoltageLimitedT IMessagesT.VoltageLimit48VLow
							{
								get { return voltageLimit48VLow; }
							}

							TypeVoltageLimitedT IMessagesT.VoltageLimit48VHigh
							{
								get { return voltageLimit48VHigh; }
							}

							MessagesT IMessagesT.GetVar()
							{
								return this;
							}
						}

						/// <summary>
						/// Motor current setup
						/// </summary>
						public class MotorCurrentT : GenBaseComplexVar, IMotorCurrentT
						{
							/// <summary>
							/// Cached references to the two current-setup children.
							/// </summary>
							private TypeCurrentLimitedT maximumCurrent;
							private TypeHoldForceUserLimitedT holdForce;

							/// <summary>
							/// Adds MaximumCurrent and HoldForce, then sets Fixed.
							/// </summary>
							public MotorCurrentT(string name, VariantFactory varFactory)
								: base(name)
							{
								DefaultSaveData = true;
								Add(maximumCurrent = new TypeCurrentLimitedT("MaximumCurrent", varFactory));
								Add(holdForce = new TypeHoldForceUserLimitedT("HoldForce", varFactory));
								Fixed = true;
							}

							public MotorCurrentT(MotorCurrentT source)
								: base(source)
							{
								SetFields();
							}

							protected MotorCurrentT(MotorCurrentT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions)
							{
								SetFields();
							}

							/// <summary>
							/// Re-binds both fields after a copy using the same names as the
							/// name-based constructor.
							/// </summary>
							private void SetFields()
							{
								maximumCurrent = (TypeCurrentLimitedT)Members["MaximumCurrent"];
								holdForce = (TypeHoldForceUserLimitedT)Members["HoldForce"];
							}

							TypeCurrentLimitedT IMotorCurrentT.MaximumCurrent
							{
								get { return maximumCurrent; }
							}

							TypeHoldForceUserLimitedT IMotorCurrentT.HoldForce
							{
								get { return holdForce; }
							}

							MotorCurrentT IMotorCurrentT.GetVar()
							{
								return this;
							}
						}

						/// <summary>
						/// Read-only view of the four voltage limits; GetVar returns the concrete
						/// OperationT.MessagesT.
						/// </summary>
						public interface IMessagesT
						{
							TypeVoltageLimitedT VoltageLimit24VLow { get; }

							TypeVoltageLimitedT VoltageLimit24VHigh { get; }

							TypeVoltageLimitedT VoltageLimit48VLow { get; }

							TypeVoltageLimitedT VoltageLimit48VHigh { get; }

							MessagesT GetVar();
						}

						/// <summary>
						/// Motor current setup
						/// </summary>
						public interface IMotorCurrentT
						{
							TypeCurrentLimitedT MaximumCurrent { get; }

							TypeHoldForceUserLimitedT HoldForce { get; }

							MotorCurrentT GetVar();
						}
					}

					/// <summary>
					/// Holds the brake's lock and unlock delays, both time-limited variables built
					/// from varFactory.
					/// </summary>
					public class BrakeControlT : GenBaseComplexVar, IBrakeControlT
					{
						private TypeTimeLimitedT lockDelay;
						private TypeTimeLimitedT unlockDelay;

						public BrakeControlT(string name, VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							Add(lockDelay = new TypeTimeLimitedT("LockDelay", varFactory));
							Add(unlockDelay = new TypeTimeLimitedT("UnlockDelay", varFactory));
							Fixed = true;
						}

						public BrakeControlT(BrakeControlT source)
							: base(source)
						{
							SetFields();
						}

						protected BrakeControlT(BrakeControlT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						/// <summary>
						/// Keys LockDelay and UnlockDelay must match the names given in the
						/// name-based constructor.
						/// </summary>
						private void SetFields()
						{
							lockDelay = (TypeTimeLimitedT)Members["LockDelay"];
							unlockDelay = (TypeTimeLimitedT)Members["UnlockDelay"];
						}

						TypeTimeLimitedT IBrakeControlT.LockDelay
						{
							get { return lockDelay; }
						}

						TypeTimeLimitedT IBrakeControlT.UnlockDelay
						{
							get { return unlockDelay; }
						}

						BrakeControlT IBrakeControlT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// Read-only view of the two brake delays.
					/// </summary>
					public interface IBrakeControlT
					{
						TypeTimeLimitedT LockDelay { get; }

						TypeTimeLimitedT UnlockDelay { get; }

						BrakeControlT GetVar();
					}

					/// <summary>
					/// Operation data
					/// </summary>
					public interface IOperationT
					{
						/// <summary>
						/// OperationMode is exposed as the concrete variable type, while
						/// MotorCurrent and Messages are exposed through their nested interfaces.
						/// </summary>
						MotorOperationModesT OperationMode { get; }

						OperationT.IMotorCurrentT MotorCurrent { get; }

						OperationT.IMessagesT Messages { get; }

						OperationT GetVar();
					}
				}

				/// <summary>
				/// Application data
				/// </summary>
				public partial class ApplicationDataT : GenBaseComplexVar, IApplicationDataT
				{
					/// <summary>
					/// Cached references to the four application-data children.
					/// </summary>
					private ControlProfilesT controlProfile;
					private SettingsT settings;
					private UsedFunctionsT usedFunctions;
					private DigitalIOT digitalIO;

					/// <summary>
					/// Adds ControlProfile, Settings, UsedFunctions and DigitalIO, each built from
					/// varFactory, and sets Fixed after the last one.
					/// </summary>
					public ApplicationDataT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						Add(controlProfile = new ControlProfilesT("ControlProfile", varFactory));
						Add(settings = new SettingsT("Settings", varFactory));
						Add(usedFunctions = new UsedFunctionsT("UsedFunctions", varFactory));
						Add(digitalIO = new DigitalIOT("DigitalIO", varFactory));
						Fixed = true;
					}

					public ApplicationDataT(ApplicationDataT source)
						: base(source)
					{
						SetFields();
					}

					protected ApplicationDataT(ApplicationDataT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Keys must stay in step with the four names passed in the name-based
					/// constructor.
					/// </summary>
					private void SetFields()
					{
						controlProfile = (ControlProfilesT)Members["ControlProfile"];
						settings = (SettingsT)Members["Settings"];
						usedFunctions = (UsedFunctionsT)Members["UsedFunctions"];
						digitalIO = (DigitalIOT)Members["DigitalIO"];
					}

					/// <summary>
					/// ControlProfile is returned as its concrete type; the other three children
					/// are returned through their interfaces.
					/// </summary>
					ControlProfilesT IApplicationDataT.ControlProfile
					{
						get { return controlProfile; }
					}

					ISettingsT IApplicationDataT.Settings
					{
						get { return settings; }
					}

					IUsedFunctionsT IApplicationDataT.UsedFunctions
					{
						get { return usedFunctions; }
					}

					IDigitalIOT IApplicationDataT.DigitalIO
					{
						get { return digitalIO; }
					}

					ApplicationDataT IApplicationDataT.GetVar()
					{
						return this;
					}

					/// <summary>
					/// Common settings like load and inverted polarity
					/// </summary>
					public class SettingsT : GenBaseComplexVar, ISettingsT
					{
						private TypeMassLimitedT load;
						private BoolVar polarityInverse;

						/// <summary>
						/// PolarityInverse gets its own DefaultSaveData, but unlike
						/// MotorValuesEditable no SaveMode is set on it here.
						/// </summary>
						public SettingsT(string name, VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							Add(load = new TypeMassLimitedT("Load", varFactory));
							Add(polarityInverse = new BoolVar("PolarityInverse"));
							polarityInverse.DefaultSaveData = true;
							Fixed = true;
						}

						public SettingsT(SettingsT source)
							: base(source)
						{
							SetFields();
						}

						protected SettingsT(SettingsT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						/// <summary>
						/// Forwards calcFactory to the base initialization only.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Re-binds Load and PolarityInverse after a copy; a key mismatch with the
						/// name-based constructor breaks the lookup.
						/// </summary>
						private void SetFields()
						{
							load = (TypeMassLimitedT)Members["Load"];
							polarityInverse = (BoolVar)Members["PolarityInverse"];
						}

						TypeMassLimitedT ISettingsT.Load
						{
							get { return load; }
						}

						BoolVar ISettingsT.PolarityInverse
						{
							get { return polarityInverse; }
						}

						SettingsT ISettingsT.GetVar()
						{
							return this;
						}
					}
				}
			}
		}
	}
}
