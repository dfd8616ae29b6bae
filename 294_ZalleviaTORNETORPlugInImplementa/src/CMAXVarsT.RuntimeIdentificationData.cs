/*
 * Builds a tree of named runtime variables for the CMAX plug-in. The RuntimeT constructor creates
 * each child variable, registers it with Add, then sets save flags and a few starting values
 * before setting Fixed. The copy constructors build through the base class and then call
 * SetFields, which finds each child again by its name string in Members and stores it in a typed
 * field, so each name used in Add must match the name in SetFields. Explicit interface properties
 * return those fields. The nested IdentificationDataT follows the same pattern, and its DoInit
 * ties its mass values to the axis chosen by Runtime.OnlineAxisIndex.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Types;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	public partial class CMAXVarsT
	{
		public partial class RuntimeT
		{
			#region Construction
			/// <summary>
			/// Creates a fresh node: every child is built from its name and, for complex children,
			/// the shared varFactory, then per-child save settings and starting values are applied.
			/// </summary>
			public RuntimeT(string name, VariantFactory varFactory) : base(name)
			{
				DefaultSaveData = true;
				// default(Variable.SaveModes) is the enum's zero value; the same value is applied
				// again below to selected children such as ActualAxisName and DownloadRequired.
				SaveMode = default(Variable.SaveModes);
				// Each Add registers the child under the string given to its constructor.
				// SetFields later casts Members[thatString], so renaming a child in one place but
				// not the other breaks copying.
				Add(_false = new BoolVar("False"));
				Add(cPXModuleCount = new IntVar("CPXModuleCount"));
				Add(cBUSControlString = new StringVar("CBUSControlString"));
				Add(cPXMasterPosition = new IntVar("CPXMasterPosition"));
				Add(cPXDataFormat = new IntVar("CPXDataFormat"));
				Add(cPXVersion = new CPXVersionT("CPXVersion", varFactory));
				Add(cPXModules = new CPXModulesT("CPXModules", varFactory));
				Add(cmdType = new IntVar("CmdType"));
				// The member key is the upper-case string "DRAVOLIX", while the field is spelled
				// dravoLix; SetFields and the interface property use the key as written here.
				Add(dravoLix = new FPCT("DRAVOLIX", varFactory));
				Add(temp = new StringVar("Temp"));
				Add(forceMode = new IntVar("ForceMode"));
				Add(plugin = new PluginT("Plugin", varFactory));
				Add(device = new DeviceT("Device", varFactory));
				Add(fileNumber = new IntVar("FileNumber"));
				Add(bootLoaderInfo = new StringVar("BootLoaderInfo"));
				Add(deviceSupports = new DeviceSupportsT("DeviceSupports", varFactory));
				Add(deviceStatus = new DeviceStatusT("DeviceStatus", varFactory));
				Add(enhancedStatus = new EnhancedStatusT("EnhancedStatus", varFactory));
				Add(dynamicData = new DynamicDataT("DynamicData", varFactory));
				Add(identificationData = new IdentificationDataT("IdentificationData", varFactory));
				Add(movementTestData = new MovementTestDataT("MovementTestData", varFactory));
				Add(manualMoveData = new ManualMoveDataT("ManualMoveData", varFactory));
				Add(manualForceData = new ManualForceDataT("ManualForceData", varFactory));
				Add(limits = new LimitsT("Limits", varFactory));
				Add(optimizeData = new OptimizeDataT("OptimizeData", varFactory));
				Add(diagnosisMemory = new DiagnosisMemoryT("DiagnosisMemory", varFactory));
				Add(actualAxisIndex = new IntVar("ActualAxisIndex"));
				Add(actualAxisName = new StringVar("ActualAxisName"));
				Add(actualAxisShortName = new StringVar("ActualAxisShortName"));
				Add(onlineAxisIndex = new IntVar("OnlineAxisIndex"));
				Add(mode = new ModeT("Mode", varFactory));
				Add(downloadRequired = new BoolVar("DownloadRequired"));
				Add(testMode = new TestModeT("TestMode", varFactory));
				Add(trace = new TraceT("Trace", varFactory));
				Add(replacementTableStatus = new ReplacementTableStatusTypeT("ReplacementTableStatus", varFactory));
				Add(fileTransferStatus = new StringVar("FileTransferStatus"));
				Add(autoTraceUploadEnabled = new BoolVar("AutoTraceUploadEnabled"));
				Add(teachMode = new TypeTeachModeT("TeachMode", varFactory));
				Add(pNUExportCount = new IntVar("PNUExportCount"));
				Add(checksum = new ChecksumT("Checksum", varFactory));
				Add(firmwareHeaderInformation = new FirmwareHeaderInformationT("FirmwareHeaderInformation", varFactory));
				Add(checkFirmwareCompatibility = new BoolVar("CheckFirmwareCompatibility"));

				// These settings run only after all children exist, because each statement
				// dereferences a field assigned by an Add call above.
				replacementTableStatus.SaveMode = default(Variable.SaveModes);
				fileNumber.DefaultSaveData = true;
				// FileNumber starts at 1, given as text and converted by the IntVar; the second
				// argument is passed as null here and in the other SetValue calls.
				fileNumber.SetValue("1", null);
				pNUExportCount.DefaultSaveData = true;
				actualAxisShortName.DefaultSaveData = true;
				actualAxisShortName.SaveMode = default(Variable.SaveModes);
				temp.DefaultSaveData = true;
				cPXModuleCount.DefaultSaveData = true;
				forceMode.DefaultSaveData = true;
				checkFirmwareCompatibility.DefaultSaveData = true;
				checkFirmwareCompatibility.SaveMode = default(Variable.SaveModes);
				bootLoaderInfo.DefaultSaveData = true;
				// BootLoaderInfo is a StringVar, so this stores the text "0" rather than a number.
				bootLoaderInfo.SetValue("0", null);
				actualAxisName.DefaultSaveData = true;
				actualAxisName.SaveMode = default(Variable.SaveModes);
				cPXMasterPosition.DefaultSaveData = true;
				onlineAxisIndex.DefaultSaveData = true;
				onlineAxisIndex.SaveMode = default(Variable.SaveModes);
				cmdType.DefaultSaveData = true;
				// CmdType starts at 1; the other IntVars added here keep whatever value their own
				// construction gives them.
				cmdType.SetValue("1", null);
				_false.DefaultSaveData = true;
				fileTransferStatus.DefaultSaveData = true;
				fileTransferStatus.SaveMode = default(Variable.SaveModes);
				autoTraceUploadEnabled.DefaultSaveData = true;
				autoTraceUploadEnabled.SaveMode = default(Variable.SaveModes);
				downloadRequired.DefaultSaveData = true;
				downloadRequired.SaveMode = default(Variable.SaveModes);
				cPXDataFormat.DefaultSaveData = true;
				cBUSControlString.DefaultSaveData = true;
				actualAxisIndex.DefaultSaveData = true;
				actualAxisIndex.SaveMode = default(Variable.SaveModes);
				// Set last, after every child has been added and configured.
				Fixed = true;
			}
			/// <summary>
			/// Used to duplicate an existing node: base(source) supplies this instance's Members,
			/// and SetFields points each typed field at this instance's entries rather than at the
			/// source's children.
			/// </summary>
			public RuntimeT(RuntimeT source) : base(source)
			{
				SetFields();
			}
			/// <summary>
			/// Passes beginInit and excludeExpressions through to the base unchanged, then rebinds
			/// the fields exactly as the public copy constructor does.
			/// </summary>
			protected RuntimeT(RuntimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			/// <summary>
			/// Adds nothing beyond the base initialisation; unlike IdentificationDataT.DoInit,
			/// RuntimeT attaches no expressions of its own.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}
			/// <summary>
			/// Re-reads all 42 children by name. A direct cast throws InvalidCastException if an
			/// entry holds a variable of a different type than the field expects.
			/// </summary>
			private void SetFields()
			{
				_false = (BoolVar)Members["False"];
				cPXModuleCount = (IntVar)Members["CPXModuleCount"];
				cBUSControlString = (StringVar)Members["CBUSControlString"];
				cPXMasterPosition = (IntVar)Members["CPXMasterPosition"];
				cPXDataFormat = (IntVar)Members["CPXDataFormat"];
				cPXVersion = (CPXVersionT)Members["CPXVersion"];
				cPXModules = (CPXModulesT)Members["CPXModules"];
				cmdType = (IntVar)Members["CmdType"];
				dravoLix = (FPCT)Members["DRAVOLIX"];
				temp = (StringVar)Members["Temp"];
				forceMode = (IntVar)Members["ForceMode"];
				plugin = (PluginT)Members["Plugin"];
				device = (DeviceT)Members["Device"];
				fileNumber = (IntVar)Members["FileNumber"];
				bootLoaderInfo = (StringVar)Members["BootLoaderInfo"];
				deviceSupports = (DeviceSupportsT)Members["DeviceSupports"];
				deviceStatus = (DeviceStatusT)Members["DeviceStatus"];
				enhancedStatus = (EnhancedStatusT)Members["EnhancedStatus"];
				dynamicData = (DynamicDataT)Members["DynamicData"];
				identificationData = (IdentificationDataT)Members["IdentificationData"];
				movementTestData = (MovementTestDataT)Members["MovementTestData"];
				manualMoveData = (ManualMoveDataT)Members["ManualMoveData"];
				manualForceData = (ManualForceDataT)Members["ManualForceData"];
				limits = (LimitsT)Members["Limits"];
				optimizeData = (OptimizeDataT)Members["OptimizeData"];
				diagnosisMemory = (DiagnosisMemoryT)Members["DiagnosisMemory"];
				actualAxisIndex = (IntVar)Members["ActualAxisIndex"];
				actualAxisName = (StringVar)Members["ActualAxisName"];
				actualAxisShortName = (StringVar)Members["ActualAxisShortName"];
				onlineAxisIndex = (IntVar)Members["OnlineAxisIndex"];
				mode = (ModeT)Members["Mode"];
				downloadRequired = (BoolVar)Members["DownloadRequired"];
				testMode = (TestModeT)Members["TestMode"];
				trace = (TraceT)Members["Trace"];
				replacementTableStatus = (ReplacementTableStatusTypeT)Members["ReplacementTableStatus"];
				fileTransferStatus = (StringVar)Members["FileTransferStatus"];
				autoTraceUploadEnabled = (BoolVar)Members["AutoTraceUploadEnabled"];
				teachMode = (TypeTeachModeT)Members["TeachMode"];
				pNUExportCount = (IntVar)Members["PNUExportCount"];
				checksum = (ChecksumT)Members["Checksum"];
				firmwareHeaderInformation = (FirmwareHeaderInformationT)Members["FirmwareHeaderInformation"];
				checkFirmwareCompatibility = (BoolVar)Members["CheckFirmwareCompatibility"];
			}
			#endregion

			#region IRuntimeT methods
			/// <summary>
			/// Explicit implementations, so these properties are reachable only through an
			/// IRuntimeT reference. Each one returns the stored child object itself.
			/// </summary>
			BoolVar IRuntimeT.False
			{
				get { return _false; }
			}
			IntVar IRuntimeT.CPXModuleCount
			{
				get { return cPXModuleCount; }
			}
			StringVar IRuntimeT.CBUSControlString
			{
				get { return cBUSControlString; }
			}
			IntVar IRuntimeT.CPXMasterPosition
			{
				get { return cPXMasterPosition; }
			}
			IntVar IRuntimeT.CPXDataFormat
			{
				get { return cPXDataFormat; }
			}
			ICPXVersionT IRuntimeT.CPXVersion
			{
				get { return cPXVersion; }
			}
			ICPXModulesT IRuntimeT.CPXModules
			{
				get { return cPXModules; }
			}
			IntVar IRuntimeT.CmdType
			{
				get { return cmdType; }
			}
			IFPCT IRuntimeT.DRAVOLIX
			{
				get { return dravoLix; }
			}
			StringVar IRuntimeT.Temp
			{
				get { return temp; }
			}
			IntVar IRuntimeT.ForceMode
			{
				get { return forceMode; }
			}
			IPluginT IRuntimeT.Plugin
			{
				get { return plugin; }
			}
			IDeviceT IRuntimeT.Device
			{
				get { return device; }
			}
			IntVar IRuntimeT.FileNumber
			{
				get { return fileNumber; }
			}
			StringVar IRuntimeT.BootLoaderInfo
			{
				get { return bootLoaderInfo; }
			}
			IDeviceSupportsT IRuntimeT.DeviceSupports
			{
				get { return deviceSupports; }
			}
			IDeviceStatusT IRuntimeT.DeviceStatus
			{
				get { return deviceStatus; }
			}
			IEnhancedStatusT IRuntimeT.EnhancedStatus
			{
				get { return enhancedStatus; }
			}
			IDynamicDataT IRuntimeT.DynamicData
			{
				get { return dynamicData; }
			}
			IIdentificationDataT IRuntimeT.IdentificationData
			{
				get { return identificationData; }
			}
			IMovementTestDataT IRuntimeT.MovementTestData
			{
				get { return movementTestData; }
			}
			IManualMoveDataT IRuntimeT.ManualMoveData
			{
				get { return manualMoveData; }
			}
			IManualForceDataT IRuntimeT.ManualForceData
			{
				get { return manualForceData; }
			}
			ILimitsT IRuntimeT.Limits
			{
				get { return limits; }
			}
			IOptimizeDataT IRuntimeT.OptimizeData
			{
				get { return optimizeData; }
			}
			IDiagnosisMemoryT IRuntimeT.DiagnosisMemory
			{
				get { return diagnosisMemory; }
			}
			IntVar IRuntimeT.ActualAxisIndex
			{
				get { return actualAxisIndex; }
			}
			StringVar IRuntimeT.ActualAxisName
			{
				get { return actualAxisName; }
			}
			StringVar IRuntimeT.ActualAxisShortName
			{
				get { return actualAxisShortName; }
			}
			IntVar IRuntimeT.OnlineAxisIndex
			{
				get { return onlineAxisIndex; }
			}
			IModeT IRuntimeT.Mode
			{
				get { return mode; }
			}
			BoolVar IRuntimeT.DownloadRequired
			{
				get { return downloadRequired; }
			}
			ITestModeT IRuntimeT.TestMode
			{
				get { return testMode; }
			}
			ITraceT IRuntimeT.Trace
			{
				get { return trace; }
			}
			/// <summary>
			/// Unlike most neighbours, ReplacementTableStatus and TeachMode are exposed as their
			/// concrete types rather than as interfaces.
			/// </summary>
			ReplacementTableStatusTypeT IRuntimeT.ReplacementTableStatus
			{
				get { return replacementTableStatus; }
			}
			StringVar IRuntimeT.FileTransferStatus
			{
				get { return fileTransferStatus; }
			}
			BoolVar IRuntimeT.AutoTraceUploadEnabled
			{
				get { return autoTraceUploadEnabled; }
			}
			TypeTeachModeT IRuntimeT.TeachMode
			{
				get { return teachMode; }
			}
			IntVar IRuntimeT.PNUExportCount
			{
				get { return pNUExportCount; }
			}
			IChecksumT IRuntimeT.Checksum
			{
				get { return checksum; }
			}
			IFirmwareHeaderInformationT IRuntimeT.FirmwareHeaderInformation
			{
				get { return firmwareHeaderInformation; }
			}
			BoolVar IRuntimeT.CheckFirmwareCompatibility
			{
				get { return checkFirmwareCompatibility; }
			}

			#endregion
			#region IVarsT methods
			/// <summary>
			/// Returns this same instance, so a caller that holds only IRuntimeT can reach the
			/// concrete RuntimeT.
			/// </summary>
			RuntimeT IRuntimeT.GetVar()
			{
				return this;
			}
			#endregion


			#region Identification data
			public partial class IdentificationDataT : GenBaseComplexVar, IIdentificationDataT
			{
				/// <summary>
				/// Typed handles to the six children registered in the constructor; copies rebind
				/// them through SetFields.
				/// </summary>
				private LongVar mode;
				private PositiveDirectionT positiveDirection;
				private NegativeDirectionT negativeDirection;
				private TypeMassRuntimeT mass;
				private TypeMassInfoT massInfo;
				private IntVar progress;

				#region Construction
				/// <summary>
				/// Builds the identification subtree. Only MassInfo has its SaveMode reset, and
				/// only Mode and Progress get their own DefaultSaveData flag besides the node
				/// itself.
				/// </summary>
				public IdentificationDataT(string name, VariantFactory varFactory) : base(name)
				{
					DefaultSaveData = true;
					Add(mode = new LongVar("Mode"));
					Add(positiveDirection = new PositiveDirectionT("PositiveDirection", varFactory));
					Add(negativeDirection = new NegativeDirectionT("NegativeDirection", varFactory));
					Add(mass = new TypeMassRuntimeT("Mass", varFactory));
					Add(massInfo = new TypeMassInfoT("MassInfo", varFactory));
					Add(progress = new IntVar("Progress"));
					massInfo.SaveMode = default(Variable.SaveModes);
					mode.DefaultSaveData = true;
					progress.DefaultSaveData = true;
					Fixed = true;
				}
				/// <summary>
				/// Copy path: base(source) supplies Members, and SetFields rebinds the six fields
				/// to this instance's children.
				/// </summary>
				public IdentificationDataT(IdentificationDataT source) : base(source)
				{
					SetFields();
				}
				protected IdentificationDataT(IdentificationDataT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}
				/// <summary>
				/// The base initialisation runs first, then the expressions are attached to
				/// children that the constructor or SetFields has already assigned.
				/// </summary>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
					// GetMassInfo takes seven inputs. Six are read from CMAX.Axis indexed by the
					// nested {Runtime.OnlineAxisIndex}, and {Mass} is this node's sibling child.
					// For example, if OnlineAxisIndex holds 2, every axis input comes from
					// CMAX.Axis[2], so changing the online axis switches the source of all six.
					massInfo.AddExpression("GetMassInfo({CMAX.Axis[{Runtime.OnlineAxisIndex}].SystemOfMeasurement.SystemOfUnitsTable}, {CMAX.Axis[{Runtime.OnlineAxisIndex}].Configuration.Cylinder.Diameter}, {CMAX.Axis[{Runtime.OnlineAxisIndex}].ApplicationData.FittingPosition}, {CMAX.Axis[{Runtime.OnlineAxisIndex}].ApplicationData.MassWithoutWorkPiece}, {Mass}, {CMAX.Axis[{Runtime.OnlineAxisIndex}].Configuration.DoubleAxis}, {CMAX.Axis[{Runtime.OnlineAxisIndex}].ApplicationData.SupplyPressure})", calcFactory);
					// Mass follows the WorkPieceMass default of the online axis, and MassInfo's
					// expression in turn reads {Mass}, so the two values are chained.
					mass.AddExpression("{CMAX.Axis[{Runtime.OnlineAxisIndex}].ApplicationData.Defaults.WorkPieceMass}", calcFactory);
				}
				/// <summary>
				/// Same name-to-field rebinding as RuntimeT.SetFields; the keys must match the
				/// strings passed to Add in the constructor.
				/// </summary>
				private void SetFields()
				{
					mode = (LongVar)Members["Mode"];
					positiveDirection = (PositiveDirectionT)Members["PositiveDirection"];
					negativeDirection = (NegativeDirectionT)Members["NegativeDirection"];
					mass = (TypeMassRuntimeT)Members["Mass"];
					massInfo = (TypeMassInfoT)Members["MassInfo"];
					progress = (IntVar)Members["Progress"];
				}
				#endregion

				#region IIdentificationDataT methods
				/// <summary>
				/// Explicit IIdentificationDataT implementations that return the stored children;
				/// Mode is a LongVar, unlike RuntimeT's ModeT child.
				/// </summary>
				LongVar IIdentificationDataT.Mode
				{
					get
					{
						return mode;
					}
				}
				IPositiveDirectionT IIdentificationDataT.PositiveDirection
				{
					get
					{
						return positiveDirection;
					}
				}
				INegativeDirectionT IIdentificationDataT.NegativeDirection
				{
					get
					{
						return negativeDirection;
					}
				}
				TypeMassRuntimeT IIdentificationDataT.Mass
				{
					get
					{
						return mass;
					}
				}
				TypeMassInfoT IIdentificationDataT.MassInfo
				{
					get
					{
						return massInfo;
					}
				}
				IntVar IIdentificationDataT.Progress
				{
					get
					{
						return progress;
					}
				}
				/// <summary>
				/// Returns this same instance so interface holders can get the concrete
				/// IdentificationDataT.
				/// </summary>
				IdentificationDataT IIdentificationDataT.GetVar()
				{
					return this;
				}
				#endregion

				#region PositiveDirection
				public partial class PositiveDirectionT : GenBaseComplexVar, IPositiveDirectionT
				{
					/// <summary>
					/// Deceleration is stored with the acceleration runtime type, so both
					/// limitedAcceleration and limitedDeceleration are
					/// TypeAccelerationUnlimitedRuntimeT.
					/// </summary>
					private TypeVelocityUnlimitedRuntimeT limitedSpeed;
					private TypeAccelerationUnlimitedRuntimeT limitedAcceleration;
					private TypeAccelerationUnlimitedRuntimeT limitedDeceleration;

					/// <summary>
					/// Registers the three children under the keys that SetFields reads back; the
					/// node sets no save modes, starting values or expressions.
					/// </summary>
					public PositiveDirectionT(string name, VariantFactory varFactory) : base(name)
					{
						DefaultSaveData = true;
						Add(limitedSpeed = new TypeVelocityUnlimitedRuntimeT("LimitedSpeed", varFactory));
						Add(limitedAcceleration = new TypeAccelerationUnlimitedRuntimeT("LimitedAcceleration", varFactory));
						Add(limitedDeceleration = new TypeAccelerationUnlimitedRuntimeT("LimitedDeceleration", varFactory));
						Fixed = true;
					}
					/// <summary>
					/// Copy path: the base constructor supplies Members, then the three fields are
					/// rebound to this instance's entries.
					/// </summary>
					public PositiveDirectionT(PositiveDirectionT source) : base(source)
					{
						SetFields();
					}
					/// <summary>
					/// Forwards beginInit and excludeExpressions to the base, then rebinds the
					/// fields in the same way.
					/// </summary>
					protected PositiveDirectionT(PositiveDirectionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					/// <summary>
					/// A cast fails with InvalidCastException if an entry under one of these keys
					/// has a different variable type.
					/// </summary>
					private void SetFields()
					{
						limitedSpeed = (TypeVelocityUnlimitedRuntimeT)Members["LimitedSpeed"];
						limitedAcceleration = (TypeAccelerationUnlimitedRuntimeT)Members["LimitedAcceleration"];
						limitedDeceleration = (TypeAccelerationUnlimitedRuntimeT)Members["LimitedDeceleration"];
					}
				}
				#endregion
			}
			#endregion
		}
	}
}
