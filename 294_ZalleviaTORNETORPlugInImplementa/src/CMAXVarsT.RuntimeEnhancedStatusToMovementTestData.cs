/*
 * Builds the runtime variable groups that hang under CMAXVarsT.RuntimeT: device identity, firmware
 * header, FPC addressing, manual force settings, live motion values and movement test data. Each
 * group's name constructor creates its child variables, adds them under fixed names, sets save
 * flags and some defaults, and sets Fixed last. The copy constructors let the base class copy the
 * members and then bind the typed fields again by looking each name up in Members. DoInit runs
 * after construction with a calculator factory and attaches the calculated expressions and
 * validators, which refer to other variables by brace-quoted paths. Callers reach members through
 * explicit interface properties, and GetVar returns the concrete object.
 */
#pragma warning disable 1591
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	#region SUT
	public partial class CMAXVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMAXVarsT
	{
		#region SUT-RuntimeT
		public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.IRuntimeT
		{
			#region SUT-EnhancedStatusT
			public partial class EnhancedStatusT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IEnhancedStatusT
			{
				/// <summary>
				/// These getters are explicit interface implementations, so the status flags can be
				/// read only through IEnhancedStatusT and not through an EnhancedStatusT reference.
				/// </summary>
				Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.IEnhancedStatusT.MovementTestNotNeeded { get { return movementTestNotNeeded; } }
				Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.IEnhancedStatusT.ForceControl { get { return forceControl; } }
				Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.IEnhancedStatusT.StandStillControl { get { return standStillControl; } }
				Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.IEnhancedStatusT.StandStillWarning { get { return standStillWarning; } }
				Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.IEnhancedStatusT.BrakeOpen { get { return brakeOpen; } }
				Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.IEnhancedStatusT.ClampingActive { get { return clampingActive; } }
				Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.IEnhancedStatusT.Enable { get { return enable; } }
				/// <summary>
				/// GetVar lets a caller holding only the interface get back the concrete group
				/// object itself, with no copy.
				/// </summary>
				CMAXVarsT.RuntimeT.EnhancedStatusT CMAXVarsT.RuntimeT.IEnhancedStatusT.GetVar() { return this; }
			}
			#endregion SUT-EnhancedStatusT

			#region SUT-DeviceT
			/// <summary>
			/// Holds the identity values read from a device: supported languages, name, raw serial
			/// number, project identifier and a partial-download flag.
			/// </summary>
			public class DeviceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IDeviceT
			{
				private Zallevia.EditorSDK.Data.UIntVar supportedLanguages;
				private Zallevia.EditorSDK.Data.StringVar deviceName;
				private Zallevia.EditorSDK.Data.UIntVar serialNumberRaw;
				private Zallevia.EditorSDK.Data.StringVar projectIdentifier;
				private Zallevia.EditorSDK.Data.BoolVar partialDownloadPossible;

				/// <summary>
				/// Builds the five children from scratch; varFactory is not used here because every
				/// child is a plain leaf variable.
				/// </summary>
				public DeviceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
				{
					// The save flag is set on the group itself and, further down, on every child
					// one by one.
					DefaultSaveData = true;
					supportedLanguages = new Zallevia.EditorSDK.Data.UIntVar("SupportedLanguages");
					// Each name passed to a child's constructor must match the key SetFields later
					// looks up in Members, or copies cannot bind their fields.
					this.Add(supportedLanguages);
					deviceName = new Zallevia.EditorSDK.Data.StringVar("DeviceName");
					this.Add(deviceName);
					serialNumberRaw = new Zallevia.EditorSDK.Data.UIntVar("SerialNumberRaw");
					this.Add(serialNumberRaw);
					projectIdentifier = new Zallevia.EditorSDK.Data.StringVar("ProjectIdentifier");
					this.Add(projectIdentifier);
					partialDownloadPossible = new Zallevia.EditorSDK.Data.BoolVar("PartialDownloadPossible");
					this.Add(partialDownloadPossible);
					projectIdentifier.DefaultSaveData = true;
					serialNumberRaw.DefaultSaveData = true;
					partialDownloadPossible.DefaultSaveData = true;
					deviceName.DefaultSaveData = true;
					supportedLanguages.DefaultSaveData = true;
					// The default is passed as a string and left for the variable to parse; it is
					// the only default set in this group.
					supportedLanguages.SetValue("0x11");
					// Fixed is set only after every child has been added and configured.
					Fixed = true;
				}

				/// <summary>
				/// The base copy constructor builds the members from source, so the private fields
				/// start unset and SetFields has to bind them to the copied members.
				/// </summary>
				public DeviceT(CMAXVarsT.RuntimeT.DeviceT source): base(source)
				{
					SetFields();
				}

				/// <summary>
				/// Forwards both flags unchanged to the base copy constructor, then binds the
				/// fields the same way as the public copy constructor.
				/// </summary>
				protected DeviceT(CMAXVarsT.RuntimeT.DeviceT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <summary>
				/// Runs base initialization first, then attaches the expression for the
				/// partial-download flag using the given calculator factory.
				/// </summary>
				protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
					partialDownloadPossible.AddExpression("{Drives.Device.Status.TORNETORControl}  & !{Drives.Device.Status.TORNETORControl}", calcFactory);
				}

				/// <summary>
				/// Binds each field to the member stored under its name; the explicit casts throw
				/// InvalidCastException if a member has a different type than the field.
				/// </summary>
				private void SetFields()
				{
					supportedLanguages = (Zallevia.EditorSDK.Data.UIntVar)Members["SupportedLanguages"];
					deviceName = (Zallevia.EditorSDK.Data.StringVar)Members["DeviceName"];
					serialNumberRaw = (Zallevia.EditorSDK.Data.UIntVar)Members["SerialNumberRaw"];
					projectIdentifier = (Zallevia.EditorSDK.Data.StringVar)Members["ProjectIdentifier"];
					partialDownloadPossible = (Zallevia.EditorSDK.Data.BoolVar)Members["PartialDownloadPossible"];
				}

				/// <summary>
				/// The explicit interface properties return the bound fields, so after a copy they
				/// return the copied members, not those of the source.
				/// </summary>
				Zallevia.EditorSDK.Data.UIntVar CMAXVarsT.RuntimeT.IDeviceT.SupportedLanguages { get { return supportedLanguages; } }
				Zallevia.EditorSDK.Data.StringVar CMAXVarsT.RuntimeT.IDeviceT.DeviceName { get { return deviceName; } }
				Zallevia.EditorSDK.Data.UIntVar CMAXVarsT.RuntimeT.IDeviceT.SerialNumberRaw { get { return serialNumberRaw; } }
				Zallevia.EditorSDK.Data.StringVar CMAXVarsT.RuntimeT.IDeviceT.ProjectIdentifier { get { return projectIdentifier; } }
				Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.IDeviceT.PartialDownloadPossible { get { return partialDownloadPossible; } }
				CMAXVarsT.RuntimeT.DeviceT CMAXVarsT.RuntimeT.IDeviceT.GetVar() { return this; }
			}
			#endregion SUT-DeviceT

			#region SUT-FirmwareHeaderInformationT
			/// <summary>
			/// Holds firmware header values: two raw software version numbers and a device name.
			/// </summary>
			public class FirmwareHeaderInformationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IFirmwareHeaderInformationT
			{
				private Zallevia.EditorSDK.Data.UIntVar minimumRequiredSoftwareVersionRaw;
				private Zallevia.EditorSDK.Data.UIntVar recommendedRequiredSoftwareVersionRaw;
				private Zallevia.EditorSDK.Data.StringVar manufacturerDeviceName;

				public FirmwareHeaderInformationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
				{
					DefaultSaveData = true;
					// Of the groups built in this file, only this one sets SaveMode explicitly.
					this.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Default;
					minimumRequiredSoftwareVersionRaw = new Zallevia.EditorSDK.Data.UIntVar("MinimumRequiredSoftwareVersionRaw");
					this.Add(minimumRequiredSoftwareVersionRaw);
					recommendedRequiredSoftwareVersionRaw = new Zallevia.EditorSDK.Data.UIntVar("RecommendedRequiredSoftwareVersionRaw");
					this.Add(recommendedRequiredSoftwareVersionRaw);
					manufacturerDeviceName = new Zallevia.EditorSDK.Data.StringVar("ManufacturerDeviceName");
					this.Add(manufacturerDeviceName);
					manufacturerDeviceName.DefaultSaveData = true;
					recommendedRequiredSoftwareVersionRaw.DefaultSaveData = true;
					minimumRequiredSoftwareVersionRaw.DefaultSaveData = true;
					Fixed = true;
				}

				public FirmwareHeaderInformationT(CMAXVarsT.RuntimeT.FirmwareHeaderInformationT source): base(source)
				{
					SetFields();
				}

				protected FirmwareHeaderInformationT(CMAXVarsT.RuntimeT.FirmwareHeaderInformationT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <summary>
				/// Adds nothing beyond base initialization, so no expressions or validators are
				/// attached to the header values.
				/// </summary>
				protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}

				private void SetFields()
				{
					minimumRequiredSoftwareVersionRaw = (Zallevia.EditorSDK.Data.UIntVar)Members["MinimumRequiredSoftwareVersionRaw"];
					recommendedRequiredSoftwareVersionRaw = (Zallevia.EditorSDK.Data.UIntVar)Members["RecommendedRequiredSoftwareVersionRaw"];
					manufacturerDeviceName = (Zallevia.EditorSDK.Data.StringVar)Members["ManufacturerDeviceName"];
				}

				Zallevia.EditorSDK.Data.UIntVar CMAXVarsT.RuntimeT.IFirmwareHeaderInformationT.MinimumRequiredSoftwareVersionRaw { get { return minimumRequiredSoftwareVersionRaw; } }
				Zallevia.EditorSDK.Data.UIntVar CMAXVarsT.RuntimeT.IFirmwareHeaderInformationT.RecommendedRequiredSoftwareVersionRaw { get { return recommendedRequiredSoftwareVersionRaw; } }
				Zallevia.EditorSDK.Data.StringVar CMAXVarsT.RuntimeT.IFirmwareHeaderInformationT.ManufacturerDeviceName { get { return manufacturerDeviceName; } }
				CMAXVarsT.RuntimeT.FirmwareHeaderInformationT CMAXVarsT.RuntimeT.IFirmwareHeaderInformationT.GetVar() { return this; }
			}
			#endregion SUT-FirmwareHeaderInformationT

			#region SUT-FPCT
			/// <summary>
			/// Groups two integer values, PNU and Index, with no defaults, expressions or
			/// validators.
			/// </summary>
			public class FPCT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IFPCT
			{
				private Zallevia.EditorSDK.Data.IntVar pNU;
				private Zallevia.EditorSDK.Data.IntVar index;

				public FPCT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
				{
					DefaultSaveData = true;
					pNU = new Zallevia.EditorSDK.Data.IntVar("PNU");
					this.Add(pNU);
					index = new Zallevia.EditorSDK.Data.IntVar("Index");
					this.Add(index);
					index.DefaultSaveData = true;
					pNU.DefaultSaveData = true;
					Fixed = true;
				}

				public FPCT(CMAXVarsT.RuntimeT.FPCT source): base(source)
				{
					SetFields();
				}

				protected FPCT(CMAXVarsT.RuntimeT.FPCT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}

				private void SetFields()
				{
					pNU = (Zallevia.EditorSDK.Data.IntVar)Members["PNU"];
					index = (Zallevia.EditorSDK.Data.IntVar)Members["Index"];
				}

				Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.IFPCT.PNU { get { return pNU; } }
				Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.IFPCT.Index { get { return index; } }
				CMAXVarsT.RuntimeT.FPCT CMAXVarsT.RuntimeT.IFPCT.GetVar() { return this; }
			}
			#endregion SUT-FPCT

			#region SUT-ManualForceDataT
			/// <summary>
			/// Holds the settings for manual force operation: ramp and workpiece mass given as
			/// percentages, with computed display values, the force and force step, and two
			/// monitoring switches.
			/// </summary>
			public class ManualForceDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IManualForceDataT
			{
				private Zallevia.EditorSDK.Data.DoubleVar forceRampDisplayValue;
				private Zallevia.EditorSDK.Data.IntVar forceRampPercentage;
				private Zallevia.EditorSDK.Data.DoubleVar workpieceMassDisplayValue;
				private Zallevia.EditorSDK.Data.IntVar workpieceMassPercentage;
				/// <summary>
				/// The force and force step are complex variables of their own types, unlike the
				/// plain leaf variables around them.
				/// </summary>
				private CMAXVarsT.TypeForceRuntimeT force;
				private CMAXVarsT.TypeForceBaseRuntimeT forceStep;
				private Zallevia.EditorSDK.Data.BoolVar positionMonitoring;
				private Zallevia.EditorSDK.Data.BoolVar velocityMonitoring;

				public ManualForceDataT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
				{
					DefaultSaveData = true;
					forceRampDisplayValue = new Zallevia.EditorSDK.Data.DoubleVar("ForceRampDisplayValue");
					this.Add(forceRampDisplayValue);
					forceRampPercentage = new Zallevia.EditorSDK.Data.IntVar("ForceRampPercentage");
					this.Add(forceRampPercentage);
					workpieceMassDisplayValue = new Zallevia.EditorSDK.Data.DoubleVar("WorkpieceMassDisplayValue");
					this.Add(workpieceMassDisplayValue);
					workpieceMassPercentage = new Zallevia.EditorSDK.Data.IntVar("WorkpieceMassPercentage");
					this.Add(workpieceMassPercentage);
					// varFactory is handed on only to the two complex children; the leaf children
					// are built without it.
					force = new CMAXVarsT.TypeForceRuntimeT("Force", varFactory);
					this.Add(force);
					forceStep = new CMAXVarsT.TypeForceBaseRuntimeT("ForceStep", varFactory);
					this.Add(forceStep);
					positionMonitoring = new Zallevia.EditorSDK.Data.BoolVar("PositionMonitoring");
					this.Add(positionMonitoring);
					velocityMonitoring = new Zallevia.EditorSDK.Data.BoolVar("VelocityMonitoring");
					this.Add(velocityMonitoring);
					workpieceMassPercentage.DefaultSaveData = true;
					// The defaults are 100 for both percentages and true for both monitoring
					// switches; the display values get no default because DoInit computes them.
					workpieceMassPercentage.SetValue("100");
					positionMonitoring.DefaultSaveData = true;
					positionMonitoring.SetValue("true");
					workpieceMassDisplayValue.DefaultSaveData = true;
					velocityMonitoring.DefaultSaveData = true;
					velocityMonitoring.SetValue("true");
					forceRampDisplayValue.DefaultSaveData = true;
					forceRampPercentage.DefaultSaveData = true;
					forceRampPercentage.SetValue("100");
					Fixed = true;
				}

				public ManualForceDataT(CMAXVarsT.RuntimeT.ManualForceDataT source): base(source)
				{
					SetFields();
				}

				protected ManualForceDataT(CMAXVarsT.RuntimeT.ManualForceDataT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <summary>
				/// Attaches the range checks and the two display expressions once a calculator
				/// factory is available.
				/// </summary>
				protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
					// Together with the next validator this keeps the value in 0..255 inclusive,
					// for example 0 and 255 pass and 256 fails; both validators use the same
					// label.
					workpieceMassPercentage.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= 0", "LimitNominalValue2MinMaxAbsolute", null, true, calcFactory));
					workpieceMassPercentage.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} <= 255", "LimitNominalValue2MinMaxAbsolute", null, true, calcFactory));
					// The upper bound for the force step is read from the axis at
					// Runtime.OnlineAxisIndex, while the display expressions below use
					// Runtime.ActualAxisIndex.
					forceStep.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= 0", "LimitForceStepMinMaxAbsolute", null, true, calcFactory));
					forceStep.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.Force.Maximum}", "LimitForceStepMinMaxAbsolute", null, true, calcFactory));
					// Scales the axis auxiliary mass by the percentage: with 50 percent and an
					// auxiliary mass of 2.0 this gives 50 * 2.0 / 100.0 = 1.0, and the default 100
					// gives the auxiliary mass unchanged.
					workpieceMassDisplayValue.AddExpression("{WorkpieceMassPercentage} * {CMAX.Axis[Runtime.ActualAxisIndex].DirectData.ForceMode.AuxiliaryMass} /100.0", calcFactory);
					// Passes the ramp percentage, the axis force ramp and the axis minimum force
					// ramp to PercentageDisplayValue and stores its result as the ramp display
					// value.
					forceRampDisplayValue.AddExpression("PercentageDisplayValue({ForceRampPercentage}, {CMAX.Axis[Runtime.ActualAxisIndex].DirectData.ForceMode.ForceRamp}, {CMAX.Axis[Runtime.ActualAxisIndex].Limits.Application.ForceRamp.Minimum})", calcFactory);
					// Same 0..255 inclusive check as for the workpiece mass percentage, under the
					// same label.
					forceRampPercentage.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} >= 0", "LimitNominalValue2MinMaxAbsolute", null, true, calcFactory));
					forceRampPercentage.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} <= 255", "LimitNominalValue2MinMaxAbsolute", null, true, calcFactory));
				}

				/// <summary>
				/// The casts here have to match the types created in the name constructor, for
				/// example Force must still be a TypeForceRuntimeT.
				/// </summary>
				private void SetFields()
				{
					forceRampDisplayValue = (Zallevia.EditorSDK.Data.DoubleVar)Members["ForceRampDisplayValue"];
					forceRampPercentage = (Zallevia.EditorSDK.Data.IntVar)Members["ForceRampPercentage"];
					workpieceMassDisplayValue = (Zallevia.EditorSDK.Data.DoubleVar)Members["WorkpieceMassDisplayValue"];
					workpieceMassPercentage = (Zallevia.EditorSDK.Data.IntVar)Members["WorkpieceMassPercentage"];
					force = (CMAXVarsT.TypeForceRuntimeT)Members["Force"];
					forceStep = (CMAXVarsT.TypeForceBaseRuntimeT)Members["ForceStep"];
					positionMonitoring = (Zallevia.EditorSDK.Data.BoolVar)Members["PositionMonitoring"];
					velocityMonitoring = (Zallevia.EditorSDK.Data.BoolVar)Members["VelocityMonitoring"];
				}

				Zallevia.EditorSDK.Data.DoubleVar CMAXVarsT.RuntimeT.IManualForceDataT.ForceRampDisplayValue { get { return forceRampDisplayValue; } }
				Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.IManualForceDataT.ForceRampPercentage { get { return forceRampPercentage; } }
				Zallevia.EditorSDK.Data.DoubleVar CMAXVarsT.RuntimeT.IManualForceDataT.WorkpieceMassDisplayValue { get { return workpieceMassDisplayValue; } }
				Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.IManualForceDataT.WorkpieceMassPercentage { get { return workpieceMassPercentage; } }
				CMAXVarsT.TypeForceRuntimeT CMAXVarsT.RuntimeT.IManualForceDataT.Force { get { return force; } }
				CMAXVarsT.TypeForceBaseRuntimeT CMAXVarsT.RuntimeT.IManualForceDataT.ForceStep { get { return forceStep; } }
				Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.IManualForceDataT.PositionMonitoring { get { return positionMonitoring; } }
				Zallevia.EditorSDK.Data.BoolVar CMAXVarsT.RuntimeT.IManualForceDataT.VelocityMonitoring { get { return velocityMonitoring; } }
				CMAXVarsT.RuntimeT.ManualForceDataT CMAXVarsT.RuntimeT.IManualForceDataT.GetVar() { return this; }
			}
			#endregion SUT-ManualForceDataT

			#region SUT-DynamicDataT
			/// <summary>
			/// Groups the live motion values: record number, target and actual position, actual
			/// speed, and actual and nominal force.
			/// </summary>
			public class DynamicDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IDynamicDataT
			{
				private Zallevia.EditorSDK.Data.IntVar recordNumber;
				private CMAXVarsT.TypePositionUnlimitedRuntimeT targetPosition;
				private CMAXVarsT.TypePositionUnlimitedRuntimeT actualPosition;
				private CMAXVarsT.TypeVelocityUnlimitedRuntimeT actualSpeed;
				private CMAXVarsT.TypeForceUnlimitedRuntimeT actualForce;
				private CMAXVarsT.TypeForceUnlimitedRuntimeT nominalForce;

				public DynamicDataT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
				{
					DefaultSaveData = true;
					recordNumber = new Zallevia.EditorSDK.Data.IntVar("RecordNumber");
					this.Add(recordNumber);
					targetPosition = new CMAXVarsT.TypePositionUnlimitedRuntimeT("TargetPosition", varFactory);
					this.Add(targetPosition);
					actualPosition = new CMAXVarsT.TypePositionUnlimitedRuntimeT("ActualPosition", varFactory);
					this.Add(actualPosition);
					actualSpeed = new CMAXVarsT.TypeVelocityUnlimitedRuntimeT("ActualSpeed", varFactory);
					this.Add(actualSpeed);
					actualForce = new CMAXVarsT.TypeForceUnlimitedRuntimeT("ActualForce", varFactory);
					this.Add(actualForce);
					nominalForce = new CMAXVarsT.TypeForceUnlimitedRuntimeT("NominalForce", varFactory);
					this.Add(nominalForce);
					// Only the record number gets its own save flag here; the position, speed and
					// force members are left as their own constructors set them.
					recordNumber.DefaultSaveData = true;
					Fixed = true;
				}

				public DynamicDataT(CMAXVarsT.RuntimeT.DynamicDataT source): base(source)
				{
					SetFields();
				}

				protected DynamicDataT(CMAXVarsT.RuntimeT.DynamicDataT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <summary>
				/// No expressions or validators are attached here, so these values are only set
				/// from outside.
				/// </summary>
				protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}

				private void SetFields()
				{
					recordNumber = (Zallevia.EditorSDK.Data.IntVar)Members["RecordNumber"];
					targetPosition = (CMAXVarsT.TypePositionUnlimitedRuntimeT)Members["TargetPosition"];
					actualPosition = (CMAXVarsT.TypePositionUnlimitedRuntimeT)Members["ActualPosition"];
					actualSpeed = (CMAXVarsT.TypeVelocityUnlimitedRuntimeT)Members["ActualSpeed"];
					actualForce = (CMAXVarsT.TypeForceUnlimitedRuntimeT)Members["ActualForce"];
					nominalForce = (CMAXVarsT.TypeForceUnlimitedRuntimeT)Members["NominalForce"];
				}

				Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.IDynamicDataT.RecordNumber { get { return recordNumber; } }
				CMAXVarsT.TypePositionUnlimitedRuntimeT CMAXVarsT.RuntimeT.IDynamicDataT.TargetPosition { get { return targetPosition; } }
				CMAXVarsT.TypePositionUnlimitedRuntimeT CMAXVarsT.RuntimeT.IDynamicDataT.ActualPosition { get { return actualPosition; } }
				CMAXVarsT.TypeVelocityUnlimitedRuntimeT CMAXVarsT.RuntimeT.IDynamicDataT.ActualSpeed { get { return actualSpeed; } }
				CMAXVarsT.TypeForceUnlimitedRuntimeT CMAXVarsT.RuntimeT.IDynamicDataT.ActualForce { get { return actualForce; } }
				CMAXVarsT.TypeForceUnlimitedRuntimeT CMAXVarsT.RuntimeT.IDynamicDataT.NominalForce { get { return nominalForce; } }
				CMAXVarsT.RuntimeT.DynamicDataT CMAXVarsT.RuntimeT.IDynamicDataT.GetVar() { return this; }
			}
			#endregion SUT-DynamicDataT

			#region SUT-MovementTestDataT
			public partial class MovementTestDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.IMovementTestDataT
			{
				/// <summary>
				/// The valve control value is a nested complex group that computes its own display
				/// and percent values from a raw device value.
				/// </summary>
				private CMAXVarsT.RuntimeT.MovementTestDataT.ValveControlValueT valveControlValue;
				private Zallevia.EditorSDK.Data.IntVar progress;

				/// <summary>
				/// Creates the valve control group and the progress counter; only progress gets its
				/// save flag set in this constructor.
				/// </summary>
				public MovementTestDataT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
				{
					DefaultSaveData = true;
					valveControlValue = new CMAXVarsT.RuntimeT.MovementTestDataT.ValveControlValueT("ValveControlValue", varFactory);
					this.Add(valveControlValue);
					progress = new Zallevia.EditorSDK.Data.IntVar("Progress");
					this.Add(progress);
					progress.DefaultSaveData = true;
					Fixed = true;
				}

				public MovementTestDataT(CMAXVarsT.RuntimeT.MovementTestDataT source): base(source)
				{
					SetFields();
				}

				protected MovementTestDataT(CMAXVarsT.RuntimeT.MovementTestDataT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}

				private void SetFields()
				{
					valveControlValue = (CMAXVarsT.RuntimeT.MovementTestDataT.ValveControlValueT)Members["ValveControlValue"];
					progress = (Zallevia.EditorSDK.Data.IntVar)Members["Progress"];
				}

				/// <summary>
				/// Returns the field typed as IValveControlValueT, so callers get the interface
				/// view of the nested group.
				/// </summary>
				CMAXVarsT.RuntimeT.MovementTestDataT.IValveControlValueT CMAXVarsT.RuntimeT.IMovementTestDataT.ValveControlValue { get { return valveControlValue; } }
				Zallevia.EditorSDK.Data.IntVar CMAXVarsT.RuntimeT.IMovementTestDataT.Progress { get { return progress; } }
				CMAXVarsT.RuntimeT.MovementTestDataT CMAXVarsT.RuntimeT.IMovementTestDataT.GetVar() { return this; }

				#region SUT-ValveControlValueT
				public partial class ValveControlValueT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.RuntimeT.MovementTestDataT.IValveControlValueT
				{
					private Zallevia.EditorSDK.Data.IntVar deviceValue;
					private Zallevia.EditorSDK.Data.DoubleVar displayValue;
					private Zallevia.EditorSDK.Data.DoubleVar percent;

					/// <summary>
					/// Creates the raw device value and the two computed values and sets the save
					/// flag on all three.
					/// </summary>
					public ValveControlValueT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
					{
						DefaultSaveData = true;
						deviceValue = new Zallevia.EditorSDK.Data.IntVar("DeviceValue");
						this.Add(deviceValue);
						displayValue = new Zallevia.EditorSDK.Data.DoubleVar("DisplayValue");
						this.Add(displayValue);
						percent = new Zallevia.EditorSDK.Data.DoubleVar("Percent");
						this.Add(percent);
						deviceValue.DefaultSaveData = true;
						displayValue.DefaultSaveData = true;
						percent.DefaultSaveData = true;
						Fixed = true;
					}

					public ValveControlValueT(CMAXVarsT.RuntimeT.MovementTestDataT.ValveControlValueT source): base(source)
					{
						SetFields();
					}

					protected ValveControlValueT(CMAXVarsT.RuntimeT.MovementTestDataT.ValveControlValueT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// DisplayValue is computed from DeviceValue and Percent from DisplayValue, so
					/// a change to the raw value reaches both through the two expressions.
					/// </summary>
					protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
						// Maps the raw value linearly to the range 1.0 down to -1.0: 0 gives 1.0,
						// 4095 gives -1.0 and 2048 gives about -0.000244.
						displayValue.AddExpression("1.0-2.0*ToDouble({DeviceValue})/4095.0", calcFactory);
						// Scales the display value to a percentage: a display value of 1.0 gives
						// 100, -1.0 gives -100 and 0.5 gives 50.
						percent.AddExpression("100.0 * {DisplayValue}", calcFactory);
					}
				}
				#endregion SUT-ValveControlValueT
			}
			#endregion SUT-MovementTestDataT
		}
		#endregion SUT-RuntimeT
	}
	#endregion SUT
}
#pragma warning restore 1591
