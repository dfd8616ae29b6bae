/*
 * Builds part of the EXCM variable tree out of nested classes based on GenBaseComplexVar or
 * GenBaseArrayVar. Each class registers named child variables in its constructor and exposes them
 * through a matching interface. The error-management branch is built in full here:
 * ErrorManagementT holds an ErrorGroupsT array whose template element is ItemT, and ItemT holds
 * fault data plus a MinFirmwareVersionT record. Copy constructors let the base copy the members,
 * then SetFields re-binds the private fields by name. DoInit runs later with a CalculatorFactory,
 * and ItemT uses it to attach an expression.
 */
using System.Collections;
using Zallevia.EditorSDK.Data;
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT
	{
		#region inner classes
		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
		{
			public partial class DataT : GenBaseComplexVar, IDataT
			{
				#region inner classes
				public partial class ControllerT : GenBaseComplexVar, IControllerT
				{
					#region inner classes
					public partial class RecordTableT : GenBaseComplexVar, IRecordTableT
					{
						public partial class ListT : GenBaseArrayVar, IListT
						{
							/// <summary>
							/// Returns the concrete list, so code that holds only the IListT view
							/// can reach the full array variable.
							/// </summary>
							ListT IListT.GetVar() { return this; }
						}

						/// <summary>
						/// Read-only view of the record list: the indexer yields elements as
						/// EXCMVarsT.IRecordT, GetCount gives the length, and enumeration comes
						/// through IEnumerable.
						/// </summary>
						public interface IListT : IEnumerable
						{
							EXCMVarsT.IRecordT this[int index] { get; }
							int GetCount();
							EXCMVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.ListT GetVar();
						}
					}

					/// <summary>
					/// Its two members are registered by name in the constructor, and SetFields
					/// looks them up again by the same names, so a rename must be made in both
					/// places.
					/// </summary>
					public class ErrorManagementT : GenBaseComplexVar, IErrorManagementT
					{
						/// <summary>
						/// Typed references to the registered members, so the interface getters
						/// need no name lookup; in copies SetFields sets them.
						/// </summary>
						EXCMVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT errorGroups;
						IntVar count;

						public ErrorManagementT(string name, VariantFactory varFactory)
							: base(name)
						{
							// The container and its Count member are flagged with DefaultSaveData
							// here, while ErrorGroupsT sets its own flag in its constructor.
							DefaultSaveData = true;

							// The assignment inside Add keeps a typed reference in the field, so
							// the field and the registered member are the same object.
							Add(errorGroups = new ErrorGroupsT("ErrorGroups", varFactory));
							Add(count = new IntVar("Count"));
							count.DefaultSaveData = true;
							// Fixed is set only after every member has been added.
							Fixed = true;
						}

						/// <summary>
						/// Builds no members itself: it relies on the base copy and then calls
						/// SetFields, where a member of another type under that name makes the cast
						/// throw InvalidCastException.
						/// </summary>
						public ErrorManagementT(ErrorManagementT source) : base(source) { SetFields(); }
						/// <summary>
						/// The beginInit and excludeExpressions arguments pass to the base
						/// unchanged.
						/// </summary>
						protected ErrorManagementT(ErrorManagementT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { SetFields(); }

						/// <summary>
						/// Adds nothing to the base step; ItemT uses the same override to attach an
						/// expression.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						void SetFields()
						{
							// Keys must match the names passed to the member constructors above.
							errorGroups = (ErrorGroupsT)Members["ErrorGroups"];
							count = (IntVar)Members["Count"];
						}
						#region IErrorManagementT implementation
						/// <summary>
						/// Explicit implementations, so these members are reachable only through
						/// IErrorManagementT and not as public members of the class.
						/// </summary>
						IErrorGroupsT IErrorManagementT.ErrorGroups { get { return errorGroups; } }
						IntVar IErrorManagementT.Count { get { return count; } }
						ErrorManagementT IErrorManagementT.GetVar() { return this; }
						#endregion

						#region inner classes
						/// <summary>
						/// Array variable whose element layout comes from a single ItemT template
						/// passed to the base constructor.
						/// </summary>
						public class ErrorGroupsT : GenBaseArrayVar, IErrorGroupsT
						{
							public ErrorGroupsT(string name, VariantFactory varFactory)
								: base(name, new ErrorManagementT.ErrorGroupsT.ItemT("Item", varFactory))
							{
								DefaultSaveData = true;
								// BeginInit is called on the template once the base holds it; the
								// ItemT constructor itself does not call it.
								TemplateMember.BeginInit();
							}

							/// <summary>
							/// These copy constructors only forward to the base, because elements
							/// are reached through Members by index and no fields need re-binding.
							/// </summary>
							public ErrorGroupsT(ErrorGroupsT source) : base(source) { }
							protected ErrorGroupsT(ErrorGroupsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

							#region IErrorGroupsT implementation
							/// <summary>
							/// Casts the element at index i to IItemT; an element of another type
							/// makes the cast throw InvalidCastException, and an index out of range
							/// is handled by Members.
							/// </summary>
							IItemT IErrorGroupsT.this[int i] { get { return (IItemT)Members[i]; } }
							/// <summary>
							/// Returns the base array's Count property, not the separate Count
							/// IntVar held by ErrorManagementT.
							/// </summary>
							int IErrorGroupsT.GetCount() { return Count; }
							ErrorGroupsT IErrorGroupsT.GetVar() { return this; }
							#endregion

							#region inner classes
							/// <summary>
							/// One error-group entry: fault number and message, a minimum firmware
							/// version, reaction and motion-end settings, an error type and a set
							/// of Bool flags.
							/// </summary>
							public class ItemT : GenBaseComplexVar, IItemT
							{
								MinFirmwareVersionT minFirmwareVersion;
								IntVar faultNumber;
								StringVar faultMessage;
								IntVar errorReactionSum;
								IntVar defaultMotionEnd;
								EXCMVarsT.MotionEndOptionsT motionEnd;
								BoolVar outputStage;
								BoolVar outputStageAllowed;
								EXCMVarsT.ErrorTypesT errorType;
								BoolVar diagnosisSave;
								BoolVar diagnosisSaveAllowed;
								BoolVar errorAllowed;
								BoolVar warningAllowed;
								BoolVar ignoreAllowed;

								public ItemT(string name, VariantFactory varFactory)
									: base(name)
								{
									DefaultSaveData = true;

									// The locals intVar and boolVar are reused: each Add gets a
									// fresh instance, which is copied into its field before the
									// local is reassigned, so every field ends up with its own
									// variable.
									IntVar intVar;
									Add(intVar = new IntVar("FaultNumber"));
									faultNumber = intVar;
									Add(faultMessage = new StringVar("FaultMessage"));
									Add(minFirmwareVersion = new MinFirmwareVersionT("MinFirmwareVersion", varFactory));
									Add(intVar = new IntVar("ErrorReactionSum"));
									errorReactionSum = intVar;
									Add(defaultMotionEnd = new IntVar("DefaultMotionEnd"));
									Add(motionEnd = new MotionEndOptionsT("MotionEnd", varFactory));
									BoolVar boolVar;
									Add(boolVar = new BoolVar("OutputStage"));
									outputStage = boolVar;
									Add(boolVar = new BoolVar("OutputStageAllowed"));
									outputStageAllowed = boolVar;
									Add(errorType = new ErrorTypesT("ErrorType", varFactory));
									Add(boolVar = new BoolVar("DiagnosisSave"));
									diagnosisSave = boolVar;
									Add(boolVar = new BoolVar("DiagnosisSaveAllowed"));
									diagnosisSaveAllowed = boolVar;
									Add(boolVar = new BoolVar("ErrorAllowed"));
									errorAllowed = boolVar;
									Add(boolVar = new BoolVar("WarningAllowed"));
									warningAllowed = boolVar;
									Add(boolVar = new BoolVar("IgnoreAllowed"));
									ignoreAllowed = boolVar;
									// DefaultSaveData is set on all eleven plain Int, String and
									// Bool members; MinFirmwareVersion sets its own flag in its
									// constructor, while MotionEnd and ErrorType are not flagged
									// here.
									ignoreAllowed.DefaultSaveData = true;
									warningAllowed.DefaultSaveData = true;
									errorAllowed.DefaultSaveData = true;
									diagnosisSaveAllowed.DefaultSaveData = true;
									diagnosisSave.DefaultSaveData = true;
									outputStageAllowed.DefaultSaveData = true;
									outputStage.DefaultSaveData = true;
									defaultMotionEnd.DefaultSaveData = true;
									errorReactionSum.DefaultSaveData = true;
									faultMessage.DefaultSaveData = true;
									faultNumber.DefaultSaveData = true;
									Fixed = true;
								}

								public ItemT(ItemT source) : base(source) { SetFields(); }
								protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { SetFields(); }

								protected override void DoInit(CalculatorFactory calcFactory)
								{
									base.DoInit(calcFactory);
									// The expression refers to the sibling MotionEnd by its member
									// name in braces, so renaming MotionEnd means changing this
									// string too. It is attached here because DoInit is where a
									// CalculatorFactory is at hand.
									outputStageAllowed.AddExpression("OutputStageActive({MotionEnd})", calcFactory);
								}

								/// <summary>
								/// The fourteen lookups must use the names registered in the
								/// building constructor, or a copy fails when the fields are bound.
								/// </summary>
								void SetFields()
								{
									faultNumber = (IntVar)Members["FaultNumber"];
									faultMessage = (StringVar)Members["FaultMessage"];
									minFirmwareVersion = (MinFirmwareVersionT)Members["MinFirmwareVersion"];
									errorReactionSum = (IntVar)Members["ErrorReactionSum"];
									defaultMotionEnd = (IntVar)Members["DefaultMotionEnd"];
									motionEnd = (MotionEndOptionsT)Members["MotionEnd"];
									outputStage = (BoolVar)Members["OutputStage"];
									outputStageAllowed = (BoolVar)Members["OutputStageAllowed"];
									errorType = (ErrorTypesT)Members["ErrorType"];
									diagnosisSave = (BoolVar)Members["DiagnosisSave"];
									diagnosisSaveAllowed = (BoolVar)Members["DiagnosisSaveAllowed"];
									errorAllowed = (BoolVar)Members["ErrorAllowed"];
									warningAllowed = (BoolVar)Members["WarningAllowed"];
									ignoreAllowed = (BoolVar)Members["IgnoreAllowed"];
								}
								#region IItemT implementation
								IMinFirmwareVersionT IItemT.MinFirmwareVersion { get { return minFirmwareVersion; } }
								IntVar IItemT.FaultNumber { get { return faultNumber; } }
								StringVar IItemT.FaultMessage { get { return faultMessage; } }
								IntVar IItemT.ErrorReactionSum { get { return errorReactionSum; } }
								IntVar IItemT.DefaultMotionEnd { get { return defaultMotionEnd; } }
								EXCMVarsT.MotionEndOptionsT IItemT.MotionEnd { get { return motionEnd; } }
								BoolVar IItemT.OutputStage { get { return outputStage; } }
								BoolVar IItemT.OutputStageAllowed { get { return outputStageAllowed; } }
								EXCMVarsT.ErrorTypesT IItemT.ErrorType { get { return errorType; } }
								BoolVar IItemT.DiagnosisSave { get { return diagnosisSave; } }
								BoolVar IItemT.DiagnosisSaveAllowed { get { return diagnosisSaveAllowed; } }
								BoolVar IItemT.ErrorAllowed { get { return errorAllowed; } }
								BoolVar IItemT.WarningAllowed { get { return warningAllowed; } }
								BoolVar IItemT.IgnoreAllowed { get { return ignoreAllowed; } }
								ItemT IItemT.GetVar() { return this; }
								#endregion

								#region inner classes
								/// <summary>
								/// Minimum firmware version held as two integer members, Major and
								/// Minor; the record and both members are flagged with
								/// DefaultSaveData.
								/// </summary>
								public class MinFirmwareVersionT : GenBaseComplexVar, IMinFirmwareVersionT
								{
									IntVar major;
									IntVar minor;

									public MinFirmwareVersionT(string name, VariantFactory varFactory)
										: base(name)
									{
										DefaultSaveData = true;

										Add(major = new IntVar("Major"));
										Add(minor = new IntVar("Minor"));
										minor.DefaultSaveData = true;
										major.DefaultSaveData = true;
										Fixed = true;
									}

									public MinFirmwareVersionT(MinFirmwareVersionT source) : base(source) { SetFields(); }
									protected MinFirmwareVersionT(MinFirmwareVersionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { SetFields(); }

									protected override void DoInit(CalculatorFactory calcFactory)
									{
										base.DoInit(calcFactory);
									}

									void SetFields()
									{
										// Same keys as in the constructor; a mismatch breaks
										// copying.
										major = (IntVar)Members["Major"];
										minor = (IntVar)Members["Minor"];
									}
									#region IMinFirmwareVersionT implementation
									IntVar IMinFirmwareVersionT.Major { get { return major; } }
									IntVar IMinFirmwareVersionT.Minor { get { return minor; } }
									MinFirmwareVersionT IMinFirmwareVersionT.GetVar() { return this; }
									#endregion
								}

								/// <summary>
								/// GetVar gives the concrete record back from the interface view.
								/// </summary>
								public interface IMinFirmwareVersionT
								{
									IntVar Major { get; }
									IntVar Minor { get; }
									EXCMVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.MinFirmwareVersionT GetVar();
								}
								#endregion
							}

							/// <summary>
							/// Each property hands out the cached member variable; the nested types
							/// come from EXCMVarsT or from ItemT itself.
							/// </summary>
							public interface IItemT
							{
								EXCMVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.IMinFirmwareVersionT MinFirmwareVersion { get; }
								IntVar FaultNumber { get; }
								StringVar FaultMessage { get; }
								IntVar ErrorReactionSum { get; }
								IntVar DefaultMotionEnd { get; }
								EXCMVarsT.MotionEndOptionsT MotionEnd { get; }
								BoolVar OutputStage { get; }
								BoolVar OutputStageAllowed { get; }
								EXCMVarsT.ErrorTypesT ErrorType { get; }
								BoolVar DiagnosisSave { get; }
								BoolVar DiagnosisSaveAllowed { get; }
								BoolVar ErrorAllowed { get; }
								BoolVar WarningAllowed { get; }
								BoolVar IgnoreAllowed { get; }
								EXCMVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT GetVar();
							}
							#endregion
						}

						/// <summary>
						/// The indexer hands out elements as IItemT, and GetCount reports the array
						/// length.
						/// </summary>
						public interface IErrorGroupsT : IEnumerable
						{
							EXCMVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT this[int index] { get; }
							int GetCount();
							EXCMVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT GetVar();
						}
						#endregion
					}

					/// <summary>
					/// ErrorGroups is exposed as its interface view, while Count is the raw IntVar.
					/// </summary>
					public interface IErrorManagementT
					{
						EXCMVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.IErrorGroupsT ErrorGroups { get; }
						IntVar Count { get; }
						EXCMVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT GetVar();
					}

					/// <summary>
					/// CrawlingTime and MessageDelay share TypeTimeLimitedT, and the two velocities
					/// share TypeVelocityUserLimitedT.
					/// </summary>
					public interface IJogModeT
					{
						EXCMVarsT.TypeVelocityUserLimitedT CrawlingVelocity { get; }
						EXCMVarsT.TypeTimeLimitedT CrawlingTime { get; }
						EXCMVarsT.TypeVelocityUserLimitedT MaximumVelocity { get; }
						EXCMVarsT.TypeAccelerationUserLimitedT Acceleration { get; }
						EXCMVarsT.TypePositionFollowingErrorLimitedT MaxFollowingError { get; }
						EXCMVarsT.TypeTimeLimitedT MessageDelay { get; }
						EXCMVarsT.CmmoBaseT.DataT.ControllerT.JogModeT GetVar();
					}

					public interface IMessagesT
					{
						EXCMVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IFollowingErrorT FollowingError { get; }
						EXCMVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IStandstillwarningT Standstillwarning { get; }
						EXCMVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IMotionCompleteT MotionComplete { get; }
						EXCMVarsT.CmmoBaseT.DataT.ControllerT.MessagesT GetVar();
					}

					public interface IRecordTableT
					{
						EXCMVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.IListT List { get; }
						/// <summary>
						/// Defaults and Temp use the same IRecordT type as the list elements.
						/// </summary>
						EXCMVarsT.IRecordT Defaults { get; }
						EXCMVarsT.IRecordT Temp { get; }
						EXCMVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT GetVar();
					}
					#endregion
				}

				public interface IApplicationDataT
				{
					EXCMVarsT.CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT UsedFunctions { get; }
					EXCMVarsT.CmmoBaseT.DataT.ApplicationDataT.IDigitalIOT DigitalIO { get; }
					EXCMVarsT.CmmoBaseT.DataT.ApplicationDataT.ISettingsT Settings { get; }
					EXCMVarsT.CmmoBaseT.DataT.ApplicationDataT GetVar();
				}

				public interface IAxisT
				{
					EXCMVarsT.CmmoBaseT.DataT.AxisT.IHomingT Homing { get; }
					EXCMVarsT.CmmoBaseT.DataT.AxisT.ISetpointsT Setpoints { get; }
					EXCMVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT Measurements { get; }
					EXCMVarsT.CmmoBaseT.DataT.AxisT.IOptionsT Options { get; }
					EXCMVarsT.CmmoBaseT.DataT.AxisT GetVar();
				}

				public interface IConfigurationT
				{
					EXCMVarsT.CmmoBaseT.DataT.ConfigurationT.IControllerT Controller { get; }
					EXCMVarsT.CmmoBaseT.DataT.ConfigurationT.IMotorT Motor { get; }
					EXCMVarsT.CmmoBaseT.DataT.ConfigurationT.IAxisT Axis { get; }
					EXCMVarsT.CmmoBaseT.DataT.ConfigurationT.IExcmT Excm { get; }
					EXCMVarsT.CmmoBaseT.DataT.ConfigurationT GetVar();
				}

				public interface IControlInterfaceT
				{
					/// <summary>
					/// ControlInterface uses the shared EXCMVarsT.ControlInterfacesT type, beside
					/// the CanOpen and ControlViaEthernet sub-records.
					/// </summary>
					EXCMVarsT.ControlInterfacesT ControlInterface { get; }
					EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT.ICanOpenT CanOpen { get; }
					EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT.IControlViaEthernetT ControlViaEthernet { get; }
					EXCMVarsT.CmmoBaseT.DataT.ControlInterfaceT GetVar();
				}

				public interface IControllerT
				{
					EXCMVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT RecordTable { get; }
					EXCMVarsT.CmmoBaseT.DataT.ControllerT.IJogModeT JogMode { get; }
					EXCMVarsT.CmmoBaseT.DataT.ControllerT.IMessagesT Messages { get; }
					/// <summary>
					/// ClosedLoop is typed with a top-level EXCMVarsT interface, while the other
					/// members use interfaces nested under ControllerT.
					/// </summary>
					EXCMVarsT.IClosedLoopT ClosedLoop { get; }
					EXCMVarsT.CmmoBaseT.DataT.ControllerT.IErrorManagementT ErrorManagement { get; }
					EXCMVarsT.CmmoBaseT.DataT.ControllerT GetVar();
				}

				public interface IIdentificationT
				{
					/// <summary>
					/// ProductType is the only LongVar; BusProtocol uses BusProtocolsT, and every
					/// other identification value is an IntVar.
					/// </summary>
					LongVar ProductType { get; }
					IntVar MotorTechnology { get; }
					IntVar NominalCurrent { get; }
					IntVar InputVoltage { get; }
					EXCMVarsT.BusProtocolsT BusProtocol { get; }
					IntVar SwitchInputOutput { get; }
					IntVar CountPhases { get; }
					IntVar Panel { get; }
					IntVar MeasuringUnit { get; }
					IntVar Design { get; }
					IntVar FlangeSize { get; }
					IntVar ConstructionSize { get; }
					IntVar ElectricConnection { get; }
					IntVar Brake { get; }
					EXCMVarsT.CmmoBaseT.DataT.IdentificationT GetVar();
				}

				public interface IMotorT
				{
					EXCMVarsT.CmmoBaseT.DataT.MotorT.IBrakeControlT BrakeControl { get; }
					EXCMVarsT.CmmoBaseT.DataT.MotorT.IOperationT Operation { get; }
					/// <summary>
					/// MotorValuesEditable sits beside the BrakeControl and Operation sub-records
					/// as a plain BoolVar.
					/// </summary>
					BoolVar MotorValuesEditable { get; }
					EXCMVarsT.CmmoBaseT.DataT.MotorT GetVar();
				}

				public interface ITraceT
				{
					EXCMVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT Configuration { get; }
					EXCMVarsT.CmmoBaseT.DataT.TraceT GetVar();
				}
				#endregion
			}
		}
		#endregion
	}
}
