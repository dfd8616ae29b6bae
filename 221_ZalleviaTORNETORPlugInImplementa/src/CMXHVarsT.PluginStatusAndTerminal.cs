/*
 * Declares a nested tree of named plugin variables: PluginT groups nine sections, StatusT holds
 * online, firmware and developer-mode flags with Docking and Motion subgroups, and TerminalT holds
 * index, subindex and two string values over a list of communication objects. Each class builds
 * its members once in its name-and-factory constructor, registering each with Add under a name and
 * then setting Fixed. The copy constructors let the base copy the members, then call SetFields,
 * which looks each one up by that same name to restore the typed field. Callers reach members
 * through explicit interface properties, and GetVar hands back the concrete object behind each
 * interface.
 */
using System;
using System.Collections;

using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
	public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT, IDrivesVarsT, IPlugInVars
	{
		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
		{
			public partial class RuntimeT : GenBaseComplexVar, CmmoBaseT.IRuntimeT
			{
				/// <summary>
				/// Read-only view of the test-mode group: the shared TestModeData, an integer
				/// CurrentPositionIndex and flags for started state, add and sequence button
				/// enabling and PositionSetFinished; GetVar returns the concrete TestModeT.
				/// </summary>
				public interface ITestModeT
				{
					ITestModeUserControlDataT TestModeData
					{
						get;
					}
					IntVar CurrentPositionIndex
					{
						get;
					}
					BoolVar TestModeStarted
					{
						get;
					}
					BoolVar ButtonAddEnabled
					{
						get;
					}
					BoolVar ButtonSequenceEnabled
					{
						get;
					}
					BoolVar PositionSetFinished
					{
						get;
					}
					TestModeT GetVar();
				}
			}
			public partial class PluginT : GenBaseComplexVar, CmmoBaseT.IPluginT
			{
				/// <summary>
				/// Typed handles to the nine child sections; the same objects are also held in
				/// Members under the names passed to Add, and SetFields depends on those names and
				/// these types agreeing.
				/// </summary>
				private ConfigurationT mConfiguration;
				private SystemOfMeasurementsT mSystemOfMeasurements;
				private ValueMappingT mValueMapping;
				private TraceT mTrace;
				private StatusT mStatus;
				private ManualMoveT mManualMove;
				private DynamicDataT mDynamicData;
				private TerminalT mTerminal;
				private ConfigurationWizardT mConfigurationWizard;

				/// <summary>
				/// Builds a fresh plugin tree. Each child receives the shared varFactory so it can
				/// build its own members, and Add registers it under the given name, which is the
				/// key SetFields reads back after a copy. Fixed is set last, once all nine children
				/// are in place.
				/// </summary>
				public PluginT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;
					Add(mConfiguration = new ConfigurationT("Configuration", varFactory));
					Add(mSystemOfMeasurements = new SystemOfMeasurementsT("SystemOfMeasurements", varFactory));
					Add(mValueMapping = new ValueMappingT("ValueMapping", varFactory));
					Add(mTrace = new TraceT("Trace", varFactory));
					Add(mStatus = new StatusT("Status", varFactory));
					Add(mManualMove = new ManualMoveT("ManualMove", varFactory));
					Add(mDynamicData = new DynamicDataT("DynamicData", varFactory));
					Add(mTerminal = new TerminalT("Terminal", varFactory));
					Add(mConfigurationWizard = new ConfigurationWizardT("ConfigurationWizard", varFactory));
					Fixed = true;
				}
				/// <summary>
				/// Copy constructor: the base copies the member set, but the typed fields of a new
				/// object start as null in C#, so SetFields rebinds them from this object's own
				/// Members.
				/// </summary>
				public PluginT(PluginT source)
					: base(source)
				{
					SetFields();
				}
				/// <summary>
				/// Same rebinding as the public copy constructor; beginInit and excludeExpressions
				/// are only passed through to the base copy.
				/// </summary>
				protected PluginT(PluginT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}
				/// <summary>
				/// Looks each child up by the name it was added under and casts it back to its
				/// concrete type; a member of another type makes the cast throw
				/// InvalidCastException. Renaming a child in the constructor needs the same change
				/// here.
				/// </summary>
				private void SetFields()
				{
					mConfiguration = (ConfigurationT)Members["Configuration"];
					mSystemOfMeasurements = (SystemOfMeasurementsT)Members["SystemOfMeasurements"];
					mValueMapping = (ValueMappingT)Members["ValueMapping"];
					mTrace = (TraceT)Members["Trace"];
					mStatus = (StatusT)Members["Status"];
					mManualMove = (ManualMoveT)Members["ManualMove"];
					mDynamicData = (DynamicDataT)Members["DynamicData"];
					mTerminal = (TerminalT)Members["Terminal"];
					mConfigurationWizard = (ConfigurationWizardT)Members["ConfigurationWizard"];
				}
				/// <summary>
				/// The section properties below are explicit interface members, so they are visible
				/// only through an IPluginT reference, not on a PluginT variable.
				/// </summary>
				IConfigurationT CmmoBaseT.IPluginT.Configuration
				{
					get
					{
						return (mConfiguration);
					}
				}
				ISystemOfMeasurementsT CmmoBaseT.IPluginT.SystemOfMeasurements
				{
					get
					{
						return (mSystemOfMeasurements);
					}
				}
				IValueMappingT CmmoBaseT.IPluginT.ValueMapping
				{
					get
					{
						return (mValueMapping);
					}
				}
				ITraceT CmmoBaseT.IPluginT.Trace
				{
					get
					{
						return (mTrace);
					}
				}
				IStatusT CmmoBaseT.IPluginT.Status
				{
					get
					{
						return (mStatus);
					}
				}
				IManualMoveT CmmoBaseT.IPluginT.ManualMove
				{
					get
					{
						return (mManualMove);
					}
				}
				IDynamicDataT CmmoBaseT.IPluginT.DynamicData
				{
					get
					{
						return (mDynamicData);
					}
				}
				ITerminalT CmmoBaseT.IPluginT.Terminal
				{
					get
					{
						return (mTerminal);
					}
				}
				IConfigurationWizardT CmmoBaseT.IPluginT.ConfigurationWizard
				{
					get
					{
						return (mConfigurationWizard);
					}
				}
				/// <summary>
				/// Returns this object itself, so code holding only the interface can reach the
				/// concrete PluginT and its base-class members.
				/// </summary>
				CmmoBaseT.PluginT CmmoBaseT.IPluginT.GetVar()
				{
					return this;
				}

				/// <summary>
				/// Status group, built the same way as PluginT: three flags plus Docking and Motion
				/// subgroups.
				/// </summary>
				public class StatusT : GenBaseComplexVar, CmmoBaseT.PluginT.IStatusT
				{
					private BoolVar mOnline;
					private BoolVar mFirmwareOutdated;
					private BoolVar developersModeActive;
					private DockingT mDocking;
					private MotionT mMotion;

					public StatusT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						// Unlike PluginT, this group also sets SaveMode to Internal alongside
						// DefaultSaveData.
						SaveMode = SaveModes.Internal;
						Add(mOnline = new BoolVar("Online"));
						Add(mFirmwareOutdated = new BoolVar("FirmwareOutdated"));
						Add(developersModeActive = new BoolVar("DevelopersModeActive"));
						Add(mDocking = new DockingT("Docking", varFactory));
						Add(mMotion = new MotionT("Motion", varFactory));
						// Each leaf flag gets its own DefaultSaveData set after being added, in
						// addition to the group's setting.
						developersModeActive.DefaultSaveData = true;
						mFirmwareOutdated.DefaultSaveData = true;
						mOnline.DefaultSaveData = true;
						Fixed = true;
					}
					public StatusT(StatusT source)
						: base(source)
					{
						SetFields();
					}
					protected StatusT(StatusT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					/// <summary>
					/// Only defers to the base DoInit with the same calculator factory.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					/// <summary>
					/// Rebinds the five status members by name after a copy; the keys match the
					/// constructor's, including DevelopersModeActive, whose field is named
					/// developersModeActive without the m prefix.
					/// </summary>
					private void SetFields()
					{
						mOnline = (BoolVar)Members["Online"];
						mFirmwareOutdated = (BoolVar)Members["FirmwareOutdated"];
						developersModeActive = (BoolVar)Members["DevelopersModeActive"];
						mDocking = (DockingT)Members["Docking"];
						mMotion = (MotionT)Members["Motion"];
					}
					BoolVar CmmoBaseT.PluginT.IStatusT.Online
					{
						get
						{
							return (mOnline);
						}
					}
					BoolVar CmmoBaseT.PluginT.IStatusT.FirmwareOutdated
					{
						get
						{
							return (mFirmwareOutdated);
						}
					}
					BoolVar CmmoBaseT.PluginT.IStatusT.DevelopersModeActive
					{
						get
						{
							return (developersModeActive);
						}
					}
					CmmoBaseT.PluginT.StatusT.IDockingT CmmoBaseT.PluginT.IStatusT.Docking
					{
						get
						{
							return (mDocking);
						}
					}
					CmmoBaseT.PluginT.StatusT.IMotionT CmmoBaseT.PluginT.IStatusT.Motion
					{
						get
						{
							return (mMotion);
						}
					}
					/// <summary>
					/// Returns this object, giving interface holders the concrete StatusT.
					/// </summary>
					CmmoBaseT.PluginT.StatusT CmmoBaseT.PluginT.IStatusT.GetVar()
					{
						return this;
					}

					/// <summary>
					/// Docking group: seven flags, each marked DefaultSaveData in the constructor.
					/// </summary>
					public class DockingT : GenBaseComplexVar, CmmoBaseT.PluginT.StatusT.IDockingT
					{
						private BoolVar mDynamicData;
						private BoolVar mIoInputsOutputsGeneral;
						private BoolVar mDigitalInputsOutputs;
						private BoolVar mDigitalInputs;
						private BoolVar mDigitalOutputs;
						private BoolVar testMode;
						private BoolVar mDiagnosticMemory;

						/// <summary>
						/// All seven flags are added first and only then marked DefaultSaveData, in
						/// a different order from the Adds; all seven are set before Fixed.
						/// </summary>
						public DockingT(string name, VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							Add(mDynamicData = new BoolVar("DynamicData"));
							Add(mIoInputsOutputsGeneral = new BoolVar("IoInputsOutputsGeneral"));
							Add(mDigitalInputsOutputs = new BoolVar("DigitalInputsOutputs"));
							Add(mDigitalInputs = new BoolVar("DigitalInputs"));
							Add(mDigitalOutputs = new BoolVar("DigitalOutputs"));
							Add(testMode = new BoolVar("TestMode"));
							Add(mDiagnosticMemory = new BoolVar("DiagnosticMemory"));
							mDigitalInputsOutputs.DefaultSaveData = true;
							mDigitalOutputs.DefaultSaveData = true;
							mDiagnosticMemory.DefaultSaveData = true;
							mIoInputsOutputsGeneral.DefaultSaveData = true;
							testMode.DefaultSaveData = true;
							mDigitalInputs.DefaultSaveData = true;
							mDynamicData.DefaultSaveData = true;
							Fixed = true;
						}
						public DockingT(DockingT source)
							: base(source)
						{
							SetFields();
						}
						protected DockingT(DockingT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}
						/// <summary>
						/// Keys match the names used in the constructor; the TestMode member maps
						/// to the field testMode.
						/// </summary>
						private void SetFields()
						{
							mDynamicData = (BoolVar)Members["DynamicData"];
							mIoInputsOutputsGeneral = (BoolVar)Members["IoInputsOutputsGeneral"];
							mDigitalInputsOutputs = (BoolVar)Members["DigitalInputsOutputs"];
							mDigitalInputs = (BoolVar)Members["DigitalInputs"];
							mDigitalOutputs = (BoolVar)Members["DigitalOutputs"];
							testMode = (BoolVar)Members["TestMode"];
							mDiagnosticMemory = (BoolVar)Members["DiagnosticMemory"];
						}
						BoolVar CmmoBaseT.PluginT.StatusT.IDockingT.DynamicData
						{
							get
							{
								return (mDynamicData);
							}
						}
						BoolVar CmmoBaseT.PluginT.StatusT.IDockingT.IoInputsOutputsGeneral
						{
							get
							{
								return (mIoInputsOutputsGeneral);
							}
						}
						BoolVar CmmoBaseT.PluginT.StatusT.IDockingT.DigitalInputsOutputs
						{
							get
							{
								return (mDigitalInputsOutputs);
							}
						}
						BoolVar CmmoBaseT.PluginT.StatusT.IDockingT.DigitalInputs
						{
							get
							{
								return (mDigitalInputs);
							}
						}
						BoolVar CmmoBaseT.PluginT.StatusT.IDockingT.DigitalOutputs
						{
							get
							{
								return (mDigitalOutputs);
							}
						}
						BoolVar CmmoBaseT.PluginT.StatusT.IDockingT.TestMode
						{
							get
							{
								return (testMode);
							}
						}
						BoolVar CmmoBaseT.PluginT.StatusT.IDockingT.DiagnosticMemory
						{
							get
							{
								return (mDiagnosticMemory);
							}
						}
						CmmoBaseT.PluginT.StatusT.DockingT CmmoBaseT.PluginT.StatusT.IDockingT.GetVar()
						{
							return this;
						}
					}
					/// <summary>
					/// Motion group: a MotionModeT member named Mode and a Moving flag.
					/// </summary>
					public class MotionT : GenBaseComplexVar, CmmoBaseT.PluginT.StatusT.IMotionT
					{
						private MotionModeT mMode;
						private BoolVar mMoving;
						public MotionT(string name, VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							// Mode is built from varFactory like the other nested groups, while
							// Moving is a plain BoolVar.
							Add(mMode = new MotionModeT("Mode", varFactory));
							Add(mMoving = new BoolVar("Moving"));
							mMoving.DefaultSaveData = true;
							Fixed = true;
						}
						public MotionT(MotionT source)
							: base(source)
						{
							SetFields();
						}
						protected MotionT(MotionT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}
						/// <summary>
						/// Rebinds Mode and Moving by name after a copy; Mode must still be a
						/// MotionModeT or the cast throws.
						/// </summary>
						private void SetFields()
						{
							mMode = (MotionModeT)Members["Mode"];
							mMoving = (BoolVar)Members["Moving"];
						}
						MotionModeT CmmoBaseT.PluginT.StatusT.IMotionT.Mode
						{
							get
							{
								return (mMode);
							}
						}
						BoolVar CmmoBaseT.PluginT.StatusT.IMotionT.Moving
						{
							get
							{
								return (mMoving);
							}
						}
						CmmoBaseT.PluginT.StatusT.MotionT CmmoBaseT.PluginT.StatusT.IMotionT.GetVar()
						{
							return this;
						}
					}
					/// <summary>
					/// Read-only view of the docking flags; GetVar returns the concrete DockingT.
					/// </summary>
					public interface IDockingT
					{
						BoolVar DynamicData
						{
							get;
						}
						BoolVar IoInputsOutputsGeneral
						{
							get;
						}
						BoolVar DigitalInputsOutputs
						{
							get;
						}
						BoolVar DigitalInputs
						{
							get;
						}
						BoolVar DigitalOutputs
						{
							get;
						}
						BoolVar TestMode
						{
							get;
						}
						BoolVar DiagnosticMemory
						{
							get;
						}
						DockingT GetVar();
					}
					/// <summary>
					/// Read-only view of the motion group; Mode exposes the concrete MotionModeT
					/// rather than an interface.
					/// </summary>
					public interface IMotionT
					{
						MotionModeT Mode
						{
							get;
						}
						BoolVar Moving
						{
							get;
						}
						MotionT GetVar();
					}
				}
				/// <summary>
				/// Terminal group: a list of communication objects plus Index and SubIndex integers
				/// and two string values, ValueWriteObject and ValueAnswer.
				/// </summary>
				public class TerminalT : GenBaseComplexVar, CmmoBaseT.PluginT.ITerminalT
				{
					private CommunicationObjectsT mCommunicationObjects;
					private IntVar mIndex;
					private IntVar mSubIndex;
					private StringVar mValueWriteObject;
					private StringVar mValueAnswer;

					public TerminalT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						Add(mCommunicationObjects = new CommunicationObjectsT("CommunicationObjects", varFactory));
						Add(mIndex = new IntVar("Index"));
						Add(mSubIndex = new IntVar("SubIndex"));
						Add(mValueWriteObject = new StringVar("ValueWriteObject"));
						Add(mValueAnswer = new StringVar("ValueAnswer"));
						mIndex.DefaultSaveData = true;
						// Index starts at 1, given as text; the (string) cast gives the null
						// second argument a type so that the overload taking a string is chosen.
						// SubIndex gets no starting value here.
						mIndex.SetValue("1", (string)null);
						mValueWriteObject.DefaultSaveData = true;
						mSubIndex.DefaultSaveData = true;
						mValueAnswer.DefaultSaveData = true;
						Fixed = true;
					}
					public TerminalT(TerminalT source)
						: base(source)
					{
						SetFields();
					}
					protected TerminalT(TerminalT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					/// <summary>
					/// Rebinds the five terminal members by name after a copy, matching the
					/// constructor's keys.
					/// </summary>
					private void SetFields()
					{
						mCommunicationObjects = (CommunicationObjectsT)Members["CommunicationObjects"];
						mIndex = (IntVar)Members["Index"];
						mSubIndex = (IntVar)Members["SubIndex"];
						mValueWriteObject = (StringVar)Members["ValueWriteObject"];
						mValueAnswer = (StringVar)Members["ValueAnswer"];
					}
					CmmoBaseT.PluginT.TerminalT.ICommunicationObjectsT CmmoBaseT.PluginT.ITerminalT.CommunicationObjects
					{
						get
						{
							return (mCommunicationObjects);
						}
					}
					IntVar CmmoBaseT.PluginT.ITerminalT.Index
					{
						get
						{
							return (mIndex);
						}
					}
					IntVar CmmoBaseT.PluginT.ITerminalT.SubIndex
					{
						get
						{
							return (mSubIndex);
						}
					}
					StringVar CmmoBaseT.PluginT.ITerminalT.ValueWriteObject
					{
						get
						{
							return (mValueWriteObject);
						}
					}
					StringVar CmmoBaseT.PluginT.ITerminalT.ValueAnswer
					{
						get
						{
							return (mValueAnswer);
						}
					}
					CmmoBaseT.PluginT.TerminalT CmmoBaseT.PluginT.ITerminalT.GetVar()
					{
						return this;
					}

					/// <summary>
					/// Array of communication-object items; the base receives a
					/// CommunicationObjectItemT named Item as its template member.
					/// </summary>
					public class CommunicationObjectsT : GenBaseArrayVar, CmmoBaseT.PluginT.TerminalT.ICommunicationObjectsT, IEnumerable
					{
						public CommunicationObjectsT(string name, VariantFactory varFactory)
							: base(name, new CommunicationObjectItemT("Item", varFactory))
						{
							DefaultSaveData = true;
							// The template is put into BeginInit state right after the base has
							// stored it.
							TemplateMember.BeginInit();
						}
						/// <summary>
						/// The copy constructors need no SetFields, since this class keeps no typed
						/// fields and reads items from Members on each access.
						/// </summary>
						public CommunicationObjectsT(CommunicationObjectsT source)
							: base(source)
						{
						}
						protected CommunicationObjectsT(CommunicationObjectsT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
						}
						/// <summary>
						/// Casts item i of Members to ICommunicationObjectItemT on every read; pair
						/// it with GetCount to walk the items by index.
						/// </summary>
						ICommunicationObjectItemT CmmoBaseT.PluginT.TerminalT.ICommunicationObjectsT.this[int i]
						{
							get
							{
								return ((ICommunicationObjectItemT)Members[i]);
							}
						}
						/// <summary>
						/// GetCount reports the base Count under the name the interface expects.
						/// </summary>
						int CmmoBaseT.PluginT.TerminalT.ICommunicationObjectsT.GetCount()
						{
							return Count;
						}
						CmmoBaseT.PluginT.TerminalT.CommunicationObjectsT CmmoBaseT.PluginT.TerminalT.ICommunicationObjectsT.GetVar()
						{
							return (this);
						}
					}
					/// <summary>
					/// Indexed and enumerable view of the items; extending IEnumerable lets callers
					/// walk it with foreach as well as by index.
					/// </summary>
					public interface ICommunicationObjectsT : IEnumerable
					{
						ICommunicationObjectItemT this[int index]
						{
							get;
						}
						int GetCount();
						CommunicationObjectsT GetVar();
					}
				}
				public partial class DynamicDataT : GenBaseComplexVar, CmmoBaseT.PluginT.IDynamicDataT
				{
					/// <summary>
					/// Typed handles to this group's enable flags: one BoolVar each for the M1 and
					/// M2 values, the X and Y values, and several single values.
					/// </summary>
					private BoolVar mEnableRecordNumber;
					private BoolVar mEnableTargetPositionM1;
					private BoolVar mEnableTargetPositionM2;
					private BoolVar mEnableTargetPositionX;
					private BoolVar mEnableTargetPositionY;
					private BoolVar mEnableActualPositionM1;
					private BoolVar mEnableActualPositionM2;
					private BoolVar mEnableActualPositionX;
					private BoolVar mEnableActualPositionY;
					private BoolVar mEnableTargetVelocityM1;
					private BoolVar mEnableTargetVelocityM2;
					private BoolVar mEnableActualVelocityM1;
					private BoolVar mEnableActualVelocityM2;
					private BoolVar mEnableTargetAccelerationM1;
					private BoolVar mEnableTargetAccelerationM2;
					private BoolVar mEnableActualAccelerationM1;
					private BoolVar mEnableActualAccelerationM2;
					private BoolVar mEnableMotorCurrentM1;
					private BoolVar mEnableMotorCurrentM2;
					private BoolVar mEnableContouringErrorM1;
					private BoolVar mEnableContouringErrorM2;
					private BoolVar mEnableKmCounterX;
					private BoolVar mEnableKmCounterY;
					private BoolVar mEnableIntermediateCircuitVoltage;
					private BoolVar mEnableLogicVoltage;
					private BoolVar mEnableI2TLevel;
				}
			}
		}
	}
}
