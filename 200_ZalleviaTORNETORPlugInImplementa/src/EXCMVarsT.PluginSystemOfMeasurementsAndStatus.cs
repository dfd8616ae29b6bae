/*
 * Builds a tree of typed editor variables for the Excm plug-in: enable flags for dynamic data, the
 * system of measurements (units and decimal places) and the device status (docking flags and
 * motion). Each node is a GenBaseComplexVar or GenBaseArrayVar. Its building constructor creates
 * each child under a fixed string name with Add, marks children with DefaultSaveData and sets
 * Fixed last. Its copy constructors let the base class copy the members, then call SetFields to
 * rebind the typed fields by the same names. Callers reach children through explicitly implemented
 * interfaces, and each interface's GetVar returns the concrete node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.EditorSDK.Data;
using Zallevia.Common;
using Zallevia.Common.Physics;
using Zallevia.Common.Drawing;
using Zallevia.Common.Db;
using Zallevia.Common.Diagnostic;
using Zallevia.Common.Error;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
	/// <summary>
	/// Variables of the type <punt><b>EXCMVarsT</b></punt> replace the list of variables of the runtime couterpart.
	/// Variables are identified by names in the case of runtime objects. In EditorSDK each variable must have 
	/// type defined at compile time and thus are defined by separate class
	/// </summary>
	/// <remarks>Each variable class is derived from base class defining common behavior for all variables.
	/// This includes e.g. initialization. For description of obbligatory methods and  implementation  of specialized
	/// variable classes not described in this document see the class <see cref="GenBaseVar"/>.
	/// </remarks>
	public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT, IDrivesVarsT, IPlugInVars {

		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT {

			public partial class PluginT : GenBaseComplexVar, IPluginT {

				public partial class DynamicDataT : GenBaseComplexVar, IDynamicDataT {

					/// <summary>
					/// Each enable flag is implemented explicitly, so it can only be read through
					/// an IDynamicDataT reference, not through a DynamicDataT variable.
					/// </summary>
					BoolVar IDynamicDataT.EnableMotorCurrentM1 {
						get { return enableMotorCurrentM1; }
					}

					BoolVar IDynamicDataT.EnableMotorCurrentM2 {
						get { return enableMotorCurrentM2; }
					}

					BoolVar IDynamicDataT.EnableContouringErrorM1 {
						get { return enableContouringErrorM1; }
					}

					BoolVar IDynamicDataT.EnableContouringErrorM2 {
						get { return enableContouringErrorM2; }
					}

					BoolVar IDynamicDataT.EnableKmCounterX {
						get { return enableKmCounterX; }
					}

					BoolVar IDynamicDataT.EnableKmCounterY {
						get { return enableKmCounterY; }
					}

					BoolVar IDynamicDataT.EnableIntermediateCircuitVoltage {
						get { return enableIntermediateCircuitVoltage; }
					}

					BoolVar IDynamicDataT.EnableLogicVoltage {
						get { return enableLogicVoltage; }
					}

					BoolVar IDynamicDataT.EnableI2TLevel {
						get { return enableI2TLevel; }
					}

					/// <summary>
					/// Lets code that holds only the IDynamicDataT interface get back the concrete
					/// node, for example to pass it where a DynamicDataT is required.
					/// </summary>
					DynamicDataT IDynamicDataT.GetVar() {
						return this;
					}
				}

				/// <summary>
				/// Measurement settings node: three integer children (Index, Accuracy, OldIndex)
				/// and three composite children for linear units, rotative units and decimal
				/// places.
				/// </summary>
				public class SystemOfMeasurementsT : GenBaseComplexVar, ISystemOfMeasurementsT {
					/// <summary>
					/// Typed shortcuts to entries of Members; they are set either by the building
					/// constructor or by SetFields after a copy.
					/// </summary>
					private IntVar index;
					private IntVar accuracy;
					private IntVar oldIndex;
					private LinearMeasurementsT linear;
					private RotativeMeasurementsT rotative;
					private DecimalPlacesT decimalPlaces;

					/// <summary>
					/// Children are added first and Fixed is set only at the end, after every child
					/// is in place; the three integers get DefaultSaveData here, while
					/// DecimalPlacesT sets its own flag in its constructor.
					/// </summary>
					public SystemOfMeasurementsT(string name, VariantFactory varFactory) : base(name) {
						DefaultSaveData = true;
						Add(index = new IntVar("Index"));
						Add(accuracy = new IntVar("Accuracy"));
						Add(oldIndex = new IntVar("OldIndex"));
						Add(linear = new LinearMeasurementsT("Linear", varFactory));
						Add(rotative = new RotativeMeasurementsT("Rotative", varFactory));
						Add(decimalPlaces = new DecimalPlacesT("DecimalPlaces", varFactory));
						oldIndex.DefaultSaveData = true;
						accuracy.DefaultSaveData = true;
						index.DefaultSaveData = true;
						Fixed = true;
					}

					/// <summary>
					/// SetFields reads the children from Members, so it depends on the base
					/// constructor having filled Members from the source; without the call every
					/// typed field would stay null.
					/// </summary>
					public SystemOfMeasurementsT(SystemOfMeasurementsT source) : base(source) {
						SetFields();
					}

					/// <summary>
					/// Passes beginInit and excludeExpressions unchanged to the base copy and then
					/// rebinds the fields in the same way as the public copy constructor.
					/// </summary>
					protected SystemOfMeasurementsT(SystemOfMeasurementsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
						SetFields();
					}

					/// <summary>
					/// Adds nothing to the base initialization; children are initialized by
					/// whatever base.DoInit does with calcFactory.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory) {
						base.DoInit(calcFactory);
					}

					/// <summary>
					/// The lookup strings must match the names given to Add in the building
					/// constructor exactly; if a child of another type sits under one of these
					/// names, the explicit cast throws InvalidCastException.
					/// </summary>
					private void SetFields() {
						index = (IntVar)Members["Index"];
						accuracy = (IntVar)Members["Accuracy"];
						oldIndex = (IntVar)Members["OldIndex"];
						linear = (LinearMeasurementsT)Members["Linear"];
						rotative = (RotativeMeasurementsT)Members["Rotative"];
						decimalPlaces = (DecimalPlacesT)Members["DecimalPlaces"];
					}

					IntVar ISystemOfMeasurementsT.Index {
						get { return index; }
					}

					IntVar ISystemOfMeasurementsT.Accuracy {
						get { return accuracy; }
					}

					IntVar ISystemOfMeasurementsT.OldIndex {
						get { return oldIndex; }
					}

					LinearMeasurementsT ISystemOfMeasurementsT.Linear {
						get { return linear; }
					}

					RotativeMeasurementsT ISystemOfMeasurementsT.Rotative {
						get { return rotative; }
					}

					/// <summary>
					/// Unlike Linear and Rotative, which are returned as concrete types, decimal
					/// places are returned through the IDecimalPlacesT interface.
					/// </summary>
					IDecimalPlacesT ISystemOfMeasurementsT.DecimalPlaces {
						get { return decimalPlaces; }
					}

					SystemOfMeasurementsT ISystemOfMeasurementsT.GetVar() {
						return this;
					}

					/// <summary>
					/// Array variable whose template member is a DecimalPlacesDefinitionsT named
					/// "Item"; the building constructor fills it with four entries.
					/// </summary>
					public class DecimalPlacesT : GenBaseArrayVar, IDecimalPlacesT, IEnumerable {

						/// <summary>
						/// BeginInit is called on the template before the four entries Item0 to
						/// Item3 are added, so Count is 4 once this constructor returns.
						/// </summary>
						public DecimalPlacesT(string name, VariantFactory varFactory) : base(name, new DecimalPlacesDefinitionsT("Item", varFactory)) {
							DefaultSaveData = true;
							TemplateMember.BeginInit();
							Add(new DecimalPlacesDefinitionsT("Item0", varFactory));
							Add(new DecimalPlacesDefinitionsT("Item1", varFactory));
							Add(new DecimalPlacesDefinitionsT("Item2", varFactory));
							Add(new DecimalPlacesDefinitionsT("Item3", varFactory));
						}

						/// <summary>
						/// The class holds no typed fields, so the copy constructors have nothing
						/// to rebind and rely on the base copy alone.
						/// </summary>
						public DecimalPlacesT(DecimalPlacesT source) : base(source) {
						}

						protected DecimalPlacesT(DecimalPlacesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
						}

						/// <summary>
						/// The index goes straight to Members with no range check here; after the
						/// building constructor, indexes 0 to 3 hold Item0 to Item3, and each entry
						/// is cast to the definitions interface.
						/// </summary>
						IDecimalPlacesDefinitionsT IDecimalPlacesT.this[int i] {
							get { return (IDecimalPlacesDefinitionsT)Members[i]; }
						}

						/// <summary>
						/// Reports the current number of entries in the array, not a fixed count of
						/// four.
						/// </summary>
						int IDecimalPlacesT.GetCount() {
							return Count;
						}

						DecimalPlacesT IDecimalPlacesT.GetVar() {
							return this;
						}
					}

					/// <summary>
					/// Read-only view of the decimal places array with indexed access, count and
					/// the concrete node; it extends IEnumerable so callers can walk the entries
					/// with foreach.
					/// </summary>
					public interface IDecimalPlacesT : IEnumerable {
						IDecimalPlacesDefinitionsT this[int index] { get; }
						int GetCount();
						DecimalPlacesT GetVar();
					}
				}

				/// <summary>
				/// Device status node: three boolean flags (Online, FirmwareOutdated,
				/// DevelopersModeActive) and two composite children, Docking and Motion.
				/// </summary>
				public class StatusT : GenBaseComplexVar, IStatusT {
					private BoolVar online;
					private BoolVar firmwareOutdated;
					private BoolVar developersModeActive;
					private DockingT docking;
					private MotionT motion;

					/// <summary>
					/// Sets SaveMode to None on the node itself, while the three boolean children
					/// are still marked DefaultSaveData after they are added; Fixed is set last.
					/// </summary>
					public StatusT(string name, VariantFactory varFactory) : base(name) {
						DefaultSaveData = true;
						SaveMode = Variable.SaveModes.None;
						Add(online = new BoolVar("Online"));
						Add(firmwareOutdated = new BoolVar("FirmwareOutdated"));
						Add(developersModeActive = new BoolVar("DevelopersModeActive"));
						Add(docking = new DockingT("Docking", varFactory));
						Add(motion = new MotionT("Motion", varFactory));
						developersModeActive.DefaultSaveData = true;
						firmwareOutdated.DefaultSaveData = true;
						online.DefaultSaveData = true;
						Fixed = true;
					}

					/// <summary>
					/// Rebinds the five typed fields from the members copied by the base, as the
					/// other nodes do.
					/// </summary>
					public StatusT(StatusT source) : base(source) {
						SetFields();
					}

					protected StatusT(StatusT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
						SetFields();
					}

					protected override void DoInit(CalculatorFactory calcFactory) {
						base.DoInit(calcFactory);
					}

					/// <summary>
					/// Names must match those used with Add in the building constructor; a mismatch
					/// in type makes the cast throw.
					/// </summary>
					private void SetFields() {
						online = (BoolVar)Members["Online"];
						firmwareOutdated = (BoolVar)Members["FirmwareOutdated"];
						developersModeActive = (BoolVar)Members["DevelopersModeActive"];
						docking = (DockingT)Members["Docking"];
						motion = (MotionT)Members["Motion"];
					}

					BoolVar IStatusT.Online {
						get { return online; }
					}

					BoolVar IStatusT.FirmwareOutdated {
						get { return firmwareOutdated; }
					}

					BoolVar IStatusT.DevelopersModeActive {
						get { return developersModeActive; }
					}

					/// <summary>
					/// Docking and Motion are returned as their interfaces, so callers see only the
					/// members declared in IDockingT and IMotionT.
					/// </summary>
					IDockingT IStatusT.Docking {
						get { return docking; }
					}

					IMotionT IStatusT.Motion {
						get { return motion; }
					}

					StatusT IStatusT.GetVar() {
						return this;
					}

					/// <summary>
					/// Motion node with a MotionModeT child named Mode and a boolean Moving flag.
					/// </summary>
					public class MotionT : GenBaseComplexVar, IMotionT {
						private MotionModeT mode;
						private BoolVar moving;

						/// <summary>
						/// Only Moving is marked DefaultSaveData here; Mode is built with the same
						/// varFactory and keeps whatever its own constructor sets.
						/// </summary>
						public MotionT(string name, VariantFactory varFactory) : base(name) {
							DefaultSaveData = true;
							Add(mode = new MotionModeT("Mode", varFactory));
							Add(moving = new BoolVar("Moving"));
							moving.DefaultSaveData = true;
							Fixed = true;
						}

						/// <summary>
						/// Rebinds mode and moving from the copied Members so the interface getters
						/// do not return null.
						/// </summary>
						public MotionT(MotionT source) : base(source) {
							SetFields();
						}

						protected MotionT(MotionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
							SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory) {
							base.DoInit(calcFactory);
						}

						private void SetFields() {
							mode = (MotionModeT)Members["Mode"];
							moving = (BoolVar)Members["Moving"];
						}

						MotionModeT IMotionT.Mode {
							get { return mode; }
						}

						BoolVar IMotionT.Moving {
							get { return moving; }
						}

						MotionT IMotionT.GetVar() {
							return this;
						}
					}

					/// <summary>
					/// Docking node holding seven boolean flags, one per docked view area.
					/// </summary>
					public class DockingT : GenBaseComplexVar, IDockingT {
						private BoolVar dynamicData;
						private BoolVar ioInputsOutputsGeneral;
						private BoolVar digitalInputsOutputs;
						private BoolVar digitalInputs;
						private BoolVar digitalOutputs;
						private BoolVar testMode;
						private BoolVar diagnosticMemory;

						/// <summary>
						/// Each of the seven flags is added and then marked DefaultSaveData. The
						/// marking order differs from the Add order, and Fixed is set after both
						/// steps.
						/// </summary>
						public DockingT(string name, VariantFactory varFactory) : base(name) {
							DefaultSaveData = true;
							Add(dynamicData = new BoolVar("DynamicData"));
							Add(ioInputsOutputsGeneral = new BoolVar("IoInputsOutputsGeneral"));
							Add(digitalInputsOutputs = new BoolVar("DigitalInputsOutputs"));
							Add(digitalInputs = new BoolVar("DigitalInputs"));
							Add(digitalOutputs = new BoolVar("DigitalOutputs"));
							Add(testMode = new BoolVar("TestMode"));
							Add(diagnosticMemory = new BoolVar("DiagnosticMemory"));
							digitalInputs.DefaultSaveData = true;
							digitalInputsOutputs.DefaultSaveData = true;
							ioInputsOutputsGeneral.DefaultSaveData = true;
							dynamicData.DefaultSaveData = true;
							diagnosticMemory.DefaultSaveData = true;
							testMode.DefaultSaveData = true;
							digitalOutputs.DefaultSaveData = true;
							Fixed = true;
						}

						/// <summary>
						/// Rebinds all seven flags by name after the base has copied the members.
						/// </summary>
						public DockingT(DockingT source) : base(source) {
							SetFields();
						}

						protected DockingT(DockingT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
							SetFields();
						}

						protected override void DoInit(CalculatorFactory calcFactory) {
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// All seven lookups use the exact names passed to Add; renaming a child in
						/// one place but not the other breaks the rebinding.
						/// </summary>
						private void SetFields() {
							dynamicData = (BoolVar)Members["DynamicData"];
							ioInputsOutputsGeneral = (BoolVar)Members["IoInputsOutputsGeneral"];
							digitalInputsOutputs = (BoolVar)Members["DigitalInputsOutputs"];
							digitalInputs = (BoolVar)Members["DigitalInputs"];
							digitalOutputs = (BoolVar)Members["DigitalOutputs"];
							testMode = (BoolVar)Members["TestMode"];
							diagnosticMemory = (BoolVar)Members["DiagnosticMemory"];
						}

						BoolVar IDockingT.DynamicData {
							get { return dynamicData; }
						}

						BoolVar IDockingT.IoInputsOutputsGeneral {
							get { return ioInputsOutputsGeneral; }
						}

						BoolVar IDockingT.DigitalInputsOutputs {
							get { return digitalInputsOutputs; }
						}

						BoolVar IDockingT.DigitalInputs {
							get { return digitalInputs; }
						}

						BoolVar IDockingT.DigitalOutputs {
							get { return digitalOutputs; }
						}

						BoolVar IDockingT.TestMode {
							get { return testMode; }
						}

						BoolVar IDockingT.DiagnosticMemory {
							get { return diagnosticMemory; }
						}

						DockingT IDockingT.GetVar() {
							return this;
						}
					}

					/// <summary>
					/// Read-only access to the seven docking flags plus the concrete DockingT node.
					/// </summary>
					public interface IDockingT {
						BoolVar DynamicData { get; }
						BoolVar IoInputsOutputsGeneral { get; }
						BoolVar DigitalInputsOutputs { get; }
						BoolVar DigitalInputs { get; }
						BoolVar DigitalOutputs { get; }
						BoolVar TestMode { get; }
						BoolVar DiagnosticMemory { get; }
						DockingT GetVar();
					}

					/// <summary>
					/// Read-only access to the motion mode, the moving flag and the concrete
					/// MotionT node.
					/// </summary>
					public interface IMotionT {
						MotionModeT Mode { get; }
						BoolVar Moving { get; }
						MotionT GetVar();
					}
				}

				public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT {
					/// <summary>
					/// Boolean flags of the configuration node, one BoolVar each, held as typed
					/// fields alongside the version, position list index and restart parameter
					/// children.
					/// </summary>
					private BoolVar askUser;
					private BoolVar userWantsToReset;
					private BoolVar userWantsToDeletePositionTable;
					private BoolVar supressAutomaticDownloadWarning;
					private BoolVar supressReset;
					private BoolVar deactivateTimeoutMonitoring;
					private BoolVar changingMeasurementSystem;
					private BoolVar changingConfiguration;
					private BoolVar changingSize;
					private BoolVar synchronized;
					private BoolVar uploading;
					private BoolVar syncing;
					private BoolVar importing;
					private BoolVar simulating;
					private BoolVar acknowledgeErrorLogin;
					private BoolVar firstConfiguration;
					private VersionT version;
					private IntVar positionListIndex;
					private BoolVar controlInterfaceRequiresRestart;
					private BoolVar restartNotThisTime;
					private RestartParametersT restartParameter;
				}
			}
		}
	}
}
