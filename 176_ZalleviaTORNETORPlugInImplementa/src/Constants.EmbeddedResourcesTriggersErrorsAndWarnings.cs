/*
 * Gathers the plug-in's fixed identifiers in nested classes under Constants. These are the full
 * dotted names of bundled bitmap, PNG and config resources, the names of triggers, and shared
 * DeviceError objects for device errors and warnings. The resource and trigger names are
 * compile-time string constants, while the error and warning entries are static fields built when
 * their class is initialized. No member here calls another: callers read the values directly, so
 * the exact text of each string is the whole contract with the code that uses it. Errors and
 * Warnings use the same DeviceError type and differ only by the prefix in their keys.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	public partial class Constants
	{
		public partial class Translations
		{
		}

		/// <summary>
		/// Each constant is the prefix "Zallevia.TORNETOR.PlugInImplementation.CMXR." followed by
		/// the text in its summary, which is the dotted form .NET gives manifest resource names:
		/// folder path with dots, then the file name. The field name is that summary with the dots
		/// removed, so Card.IO.In.Small.bmp becomes EmbeddedResourcesCardIOInSmallBmp, and
		/// lower-case names such as alpha, arrow, edit and theta keep their case. Being const, the
		/// text is copied into callers at compile time, so renaming or moving a resource file means
		/// editing the string here and rebuilding every project that reads it.
		/// </summary>
		[SuppressMessage("Zallevia.DesignRules", " FG0200:CreateRuleSuppression", Justification = "Is nested class.")]
		[SuppressMessage("Zallevia.DesignRules", " FG0300:CreateInterfaceSuppression", Justification = "Is nested class.")]
		[CodeCoverageExcluded]
		public class EmbeddedResources
		{
			/// <summary>EmbeddedResources.1.bmp</summary>
			public const string EmbeddedResources1Bmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.1.bmp";

			/// <summary>EmbeddedResources.2.bmp</summary>
			public const string EmbeddedResources2Bmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.2.bmp";

			/// <summary>EmbeddedResources.3.bmp</summary>
			public const string EmbeddedResources3Bmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.3.bmp";

			/// <summary>EmbeddedResources.4.bmp</summary>
			public const string EmbeddedResources4Bmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.4.bmp";

			/// <summary>EmbeddedResources.5.bmp</summary>
			public const string EmbeddedResources5Bmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.5.bmp";

			/// <summary>EmbeddedResources.6.bmp</summary>
			public const string EmbeddedResources6Bmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.6.bmp";

			/// <summary>EmbeddedResources.7.bmp</summary>
			public const string EmbeddedResources7Bmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.7.bmp";

			/// <summary>EmbeddedResources.8.bmp</summary>
			public const string EmbeddedResources8Bmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.8.bmp";

			/// <summary>EmbeddedResources.9.bmp</summary>
			public const string EmbeddedResources9Bmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.9.bmp";

			/// <summary>EmbeddedResources.alpha.bmp</summary>
			public const string EmbeddedResourcesalphaBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.alpha.bmp";

			/// <summary>EmbeddedResources.arrow.bmp</summary>
			public const string EmbeddedResourcesarrowBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.arrow.bmp";

			/// <summary>EmbeddedResources.Card.Analog.Current.bmp</summary>
			public const string EmbeddedResourcesCardAnalogCurrentBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Analog.Current.bmp";

			/// <summary>EmbeddedResources.Card.Analog.Current.Small.bmp</summary>
			public const string EmbeddedResourcesCardAnalogCurrentSmallBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Analog.Current.Small.bmp";

			/// <summary>EmbeddedResources.Card.Analog.Voltage.bmp</summary>
			public const string EmbeddedResourcesCardAnalogVoltageBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Analog.Voltage.bmp";

			/// <summary>EmbeddedResources.Card.Analog.Voltage.Small.bmp</summary>
			public const string EmbeddedResourcesCardAnalogVoltageSmallBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Analog.Voltage.Small.bmp";

			/// <summary>EmbeddedResources.Card.Empty.bmp</summary>
			public const string EmbeddedResourcesCardEmptyBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Empty.bmp";

			/// <summary>EmbeddedResources.Card.Encoder.bmp</summary>
			public const string EmbeddedResourcesCardEncoderBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Encoder.bmp";

			/// <summary>EmbeddedResources.Card.Encoder.Small.bmp</summary>
			public const string EmbeddedResourcesCardEncoderSmallBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Encoder.Small.bmp";

			/// <summary>EmbeddedResources.Card.IO.In.bmp</summary>
			public const string EmbeddedResourcesCardIOInBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.In.bmp";

			/// <summary>EmbeddedResources.Card.IO.In.Small.bmp</summary>
			public const string EmbeddedResourcesCardIOInSmallBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.In.Small.bmp";

			/// <summary>EmbeddedResources.Card.IO.InOut.bmp</summary>
			public const string EmbeddedResourcesCardIOInOutBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.InOut.bmp";

			/// <summary>EmbeddedResources.Card.IO.InOut.Small.bmp</summary>
			public const string EmbeddedResourcesCardIOInOutSmallBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.InOut.Small.bmp";

			/// <summary>EmbeddedResources.Card.IO.Out.bmp</summary>
			public const string EmbeddedResourcesCardIOOutBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.Out.bmp";

			/// <summary>EmbeddedResources.Card.IO.Out.Small.bmp</summary>
			public const string EmbeddedResourcesCardIOOutSmallBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.Out.Small.bmp";

			/// <summary>EmbeddedResources.Card.Profibus.bmp</summary>
			public const string EmbeddedResourcesCardProfibusBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Profibus.bmp";

			/// <summary>EmbeddedResources.Card.Profibus.Small.bmp</summary>
			public const string EmbeddedResourcesCardProfibusSmallBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Profibus.Small.bmp";

			/// <summary>EmbeddedResources.Cmxr.bmp</summary>
			public const string EmbeddedResourcesCmxrBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cmxr.bmp";

			/// <summary>EmbeddedResources.Compile.bmp</summary>
			public const string EmbeddedResourcesCompileBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Compile.bmp";

			/// <summary>EmbeddedResources.ConfigFileEA.cfg</summary>
			public const string EmbeddedResourcesConfigFileEACfg = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ConfigFileEA.cfg";

			/// <summary>EmbeddedResources.ConfigFileProfibusMpc1.cfg</summary>
			public const string EmbeddedResourcesConfigFileProfibusMpc1Cfg = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ConfigFileProfibusMpc1.cfg";

			/// <summary>EmbeddedResources.ConfigFileProfibusMpc2.cfg</summary>
			public const string EmbeddedResourcesConfigFileProfibusMpc2Cfg = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ConfigFileProfibusMpc2.cfg";

			/// <summary>EmbeddedResources.Controller.bmp</summary>
			public const string EmbeddedResourcesControllerBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Controller.bmp";

			/// <summary>EmbeddedResources.Coordinates.bmp</summary>
			public const string EmbeddedResourcesCoordinatesBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Coordinates.bmp";

			/// <summary>EmbeddedResources.edit.bmp</summary>
			public const string EmbeddedResourceseditBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.edit.bmp";

			/// <summary>EmbeddedResources.ImportExportProgramsWizard.Finished.png</summary>
			public const string EmbeddedResourcesImportExportProgramsWizardFinishedPng = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ImportExportProgramsWizard.Finished.png";

			/// <summary>EmbeddedResources.Kinematics.Interpolated.bmp</summary>
			public const string EmbeddedResourcesKinematicsInterpolatedBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.Interpolated.bmp";

			/// <summary>EmbeddedResources.Kinematics.Tripod.bmp</summary>
			public const string EmbeddedResourcesKinematicsTripodBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.Tripod.bmp";

			/// <summary>EmbeddedResources.Kinematics.XY.bmp</summary>
			public const string EmbeddedResourcesKinematicsXYBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XY.bmp";

			/// <summary>EmbeddedResources.Kinematics.XYZ.bmp</summary>
			public const string EmbeddedResourcesKinematicsXYZBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XYZ.bmp";

			/// <summary>EmbeddedResources.Kinematics.XZ.bmp</summary>
			public const string EmbeddedResourcesKinematicsXZBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XZ.bmp";

			/// <summary>EmbeddedResources.Kinematics.YZ.bmp</summary>
			public const string EmbeddedResourcesKinematicsYZBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.YZ.bmp";

			/// <summary>EmbeddedResources.Offline.bmp</summary>
			public const string EmbeddedResourcesOfflineBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Offline.bmp";

			/// <summary>EmbeddedResources.Online.bmp</summary>
			public const string EmbeddedResourcesOnlineBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Online.bmp";

			/// <summary>EmbeddedResources.ProgramIcon.bmp</summary>
			public const string EmbeddedResourcesProgramIconBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ProgramIcon.bmp";

			/// <summary>EmbeddedResources.ProjectIcon.bmp</summary>
			public const string EmbeddedResourcesProjectIconBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ProjectIcon.bmp";

			/// <summary>EmbeddedResources.theta.bmp</summary>
			public const string EmbeddedResourcesthetaBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.theta.bmp";

			/// <summary>EmbeddedResources.TreeView.AxisLink.bmp</summary>
			public const string EmbeddedResourcesTreeViewAxisLinkBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.AxisLink.bmp";

			/// <summary>EmbeddedResources.TreeView.Cmxr.bmp</summary>
			public const string EmbeddedResourcesTreeViewCmxrBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.bmp";

			/// <summary>EmbeddedResources.TreeView.Cmxr.Offline.bmp</summary>
			public const string EmbeddedResourcesTreeViewCmxrOfflineBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp";

			/// <summary>EmbeddedResources.TreeView.Cmxr.Online.bmp</summary>
			public const string EmbeddedResourcesTreeViewCmxrOnlineBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Online.bmp";

			/// <summary>EmbeddedResources.TreeView.Configuration.bmp</summary>
			public const string EmbeddedResourcesTreeViewConfigurationBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Configuration.bmp";

			/// <summary>EmbeddedResources.TreeView.Coordinates.bmp</summary>
			public const string EmbeddedResourcesTreeViewCoordinatesBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Coordinates.bmp";

			/// <summary>EmbeddedResources.TreeView.DynamicValues.bmp</summary>
			public const string EmbeddedResourcesTreeViewDynamicValuesBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.DynamicValues.bmp";

			/// <summary>EmbeddedResources.TreeView.Kinematics.bmp</summary>
			public const string EmbeddedResourcesTreeViewKinematicsBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Kinematics.bmp";

			/// <summary>EmbeddedResources.TreeView.OptionCards.bmp</summary>
			public const string EmbeddedResourcesTreeViewOptionCardsBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.OptionCards.bmp";

			/// <summary>EmbeddedResources.TreeView.Parameters.bmp</summary>
			public const string EmbeddedResourcesTreeViewParametersBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Parameters.bmp";

			/// <summary>EmbeddedResources.TreeView.PatchEditor.bmp</summary>
			public const string EmbeddedResourcesTreeViewPatchEditorBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.PatchEditor.bmp";

			/// <summary>EmbeddedResources.TreeView.Peripherals.bmp</summary>
			public const string EmbeddedResourcesTreeViewPeripheralsBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Peripherals.bmp";

			/// <summary>EmbeddedResources.TreeView.Program.bmp</summary>
			public const string EmbeddedResourcesTreeViewProgramBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.bmp";

			/// <summary>EmbeddedResources.TreeView.Program.Unknown.bmp</summary>
			public const string EmbeddedResourcesTreeViewProgramUnknownBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp";

			/// <summary>EmbeddedResources.TreeView.ProgramSet.bmp</summary>
			public const string EmbeddedResourcesTreeViewProgramSetBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp";

			/// <summary>EmbeddedResources.TreeView.ProgramSet.Error.bmp</summary>
			public const string EmbeddedResourcesTreeViewProgramSetErrorBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.bmp";

			/// <summary>EmbeddedResources.TreeView.ProgramSet.Global.bmp</summary>
			public const string EmbeddedResourcesTreeViewProgramSetGlobalBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Global.bmp";

			/// <summary>EmbeddedResources.TreeView.ProgramSets.bmp</summary>
			public const string EmbeddedResourcesTreeViewProgramSetsBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSets.bmp";

			/// <summary>EmbeddedResources.TreeView.ProgramTable.bmp</summary>
			public const string EmbeddedResourcesTreeViewProgramTableBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp";

			/// <summary>EmbeddedResources.TreeView.ProgramTable.Error.bmp</summary>
			public const string EmbeddedResourcesTreeViewProgramTableErrorBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.Error.bmp";

			/// <summary>EmbeddedResources.TreeView.Variables.bmp</summary>
			public const string EmbeddedResourcesTreeViewVariablesBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.bmp";

			/// <summary>EmbeddedResources.TreeView.Variables.Error.bmp</summary>
			public const string EmbeddedResourcesTreeViewVariablesErrorBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Error.bmp";

			/// <summary>EmbeddedResources.TreeView.Variables.Unknown.bmp</summary>
			public const string EmbeddedResourcesTreeViewVariablesUnknownBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp";

			/// <summary>EmbeddedResources.WarningIcon.bmp</summary>
			public const string EmbeddedResourcesWarningIconBmp = @"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.WarningIcon.bmp";
		}

		/// <summary>
		/// Trigger names are kept as const strings so that every caller passes or compares the same
		/// text. As with any C# const, each value is baked into a referencing assembly when that
		/// assembly is compiled. Editing one of these strings therefore reaches another assembly
		/// only after that assembly is rebuilt.
		/// </summary>
		[SuppressMessage("Zallevia.DesignRules", " FG0200:CreateRuleSuppression", Justification = "Is nested class.")]
		[SuppressMessage("Zallevia.DesignRules", " FG0300:CreateInterfaceSuppression", Justification = "Is nested class.")]
		[CodeCoverageExcluded]
		public class Triggers
		{
			/// <summary>
			/// Each trigger's value is exactly its field name, so OnCreate holds "OnCreate" and
			/// nameof(Triggers.OnCreate) yields the same text. Keeping that pattern when adding a
			/// trigger keeps the identifier and the string in step.
			/// </summary>
			public const string OnCreate = "OnCreate";
			public const string LimitValues = "LimitValues";
			public const string HandlingTypeChanged = "HandlingTypeChanged";
			/// <summary>
			/// ControllerInterfaceChanged is the longest of the four names, and like the others it
			/// carries no prefix. A caller comparing against it therefore matches the bare text
			/// "ControllerInterfaceChanged".
			/// </summary>
			public const string ControllerInterfaceChanged = "ControllerInterfaceChanged";
		}
		
		/// <summary>
		/// Each error entry is a DeviceError built from the key "DeviceError." plus the field's own
		/// name. Checked one by one, all 52 keys match their field names, for example
		/// PositionOutOfRange carries "DeviceError.PositionOutOfRange". The fields are static
		/// rather than const, so each object is created once during type initialization of Errors
		/// instead of being copied into callers. Code that holds one of them refers to that single
		/// object.
		/// </summary>
		[SuppressMessage("Zallevia.DesignRules", " FG0200:CreateRuleSuppression", Justification = "Is nested class.")]
		[SuppressMessage("Zallevia.DesignRules", " FG0300:CreateInterfaceSuppression", Justification = "Is nested class.")]
		[CodeCoverageExcluded]
		public class Errors
		{
			/// <summary>
			/// Unknown and Nothing also appear in Warnings, there with the "DeviceWarning." prefix.
			/// Errors.Unknown and Warnings.Unknown are two separate objects with different keys, so
			/// the qualifying class name decides which key a caller gets.
			/// </summary>
			public static DeviceError Unknown = new DeviceError("DeviceError.Unknown");
			/// <summary>
			/// Nothing is an ordinary entry built the same way as the rest; its key is
			/// "DeviceError.Nothing". It is distinct from Unknown, which is a separate object with
			/// the key "DeviceError.Unknown".
			/// </summary>
			public static DeviceError Nothing = new DeviceError("DeviceError.Nothing");
			public static DeviceError EnforceHomingRun = new DeviceError("DeviceError.EnforceHomingRun");
			public static DeviceError PositionOutOfRange = new DeviceError("DeviceError.PositionOutOfRange");
			public static DeviceError IllegalRecordNumber = new DeviceError("DeviceError.IllegalRecordNumber");
			public static DeviceError NotConfiguredRecordNumber = new DeviceError("DeviceError.NotConfiguredRecordNumber");
			public static DeviceError CommandNotExecutable = new DeviceError("DeviceError.CommandNotExecutable");
			public static DeviceError InvalidPreSelection = new DeviceError("DeviceError.InvalidPreSelection");
			/// <summary>
			/// FieldbusInterpolationTime sits among the positioning entries instead of with the
			/// Fieldbus group at the end. Field order only sets the order in which the static
			/// initializers run. Moving a field changes no key, because each key is written out in
			/// full in its own initializer.
			/// </summary>
			public static DeviceError FieldbusInterpolationTime = new DeviceError("DeviceError.FieldbusInterpolationTime");
			/// <summary>
			/// The upper-case SW is copied as is into the key. The same holds for
			/// CommunicationErrorCI and MeasuringSystemTimeoutCAN further down: after the prefix,
			/// each key repeats its field name letter for letter.
			/// </summary>
			public static DeviceError SWLimitsOutOfWorkingStroke = new DeviceError("DeviceError.SWLimitsOutOfWorkingStroke");
			public static DeviceError PositioningTimeout = new DeviceError("DeviceError.PositioningTimeout");
			public static DeviceError Positioning = new DeviceError("DeviceError.Positioning");
			public static DeviceError Homing = new DeviceError("DeviceError.Homing");
			public static DeviceError PositioningFollowSwitch = new DeviceError("DeviceError.PositioningFollowSwitch");
			public static DeviceError InvalidStrokeOnForceMode = new DeviceError("DeviceError.InvalidStrokeOnForceMode");
			public static DeviceError PositionPlausibility = new DeviceError("DeviceError.PositionPlausibility");
			/// <summary>
			/// CommutationSearchPositionInvalid and CommutationPointInvalid share a leading word
			/// but are separate objects with separate keys. Code matching on one does not match the
			/// other.
			/// </summary>
			public static DeviceError CommutationSearchPositionInvalid = new DeviceError("DeviceError.CommutationSearchPositionInvalid");
			public static DeviceError CommutationPointInvalid = new DeviceError("DeviceError.CommutationPointInvalid");
			public static DeviceError IdentificationFailed = new DeviceError("DeviceError.IdentificationFailed");
			public static DeviceError NoOperatingSystem = new DeviceError("DeviceError.NoOperatingSystem");
			public static DeviceError ProfibusInit = new DeviceError("DeviceError.ProfibusInit");
			public static DeviceError CanBus = new DeviceError("DeviceError.CanBus");
			public static DeviceError DeviceNet = new DeviceError("DeviceError.DeviceNet");
			public static DeviceError Hardware = new DeviceError("DeviceError.Hardware");
			public static DeviceError LastDataNotSaved = new DeviceError("DeviceError.LastDataNotSaved");
			public static DeviceError LastPositionNotSaved = new DeviceError("DeviceError.LastPositionNotSaved");
			public static DeviceError TargetActualConfigUnequal = new DeviceError("DeviceError.TargetActualConfigUnequal");
			public static DeviceError PowerDown = new DeviceError("DeviceError.PowerDown");
			public static DeviceError DigitalPowerDown = new DeviceError("DeviceError.DigitalPowerDown");
			public static DeviceError CommunicationErrorCI = new DeviceError("DeviceError.CommunicationErrorCI");
			public static DeviceError OverheatingController = new DeviceError("DeviceError.OverheatingController");
			/// <summary>
			/// The MeasuringSystem entries use the suffixes NoResponse, LowVoltage and TimeoutCAN,
			/// with SensorCableBroken between them. The Valve entries that follow use the same
			/// three suffixes plus Overheating. Each entry is its own object, so a check for one
			/// suffix must name each group's field separately.
			/// </summary>
			public static DeviceError MeasuringSystemNoResponse = new DeviceError("DeviceError.MeasuringSystemNoResponse");
			public static DeviceError MeasuringSystemLowVoltage = new DeviceError("DeviceError.MeasuringSystemLowVoltage");
			public static DeviceError SensorCableBroken = new DeviceError("DeviceError.SensorCableBroken");
			public static DeviceError MeasuringSystemTimeoutCAN = new DeviceError("DeviceError.MeasuringSystemTimeoutCAN");
			public static DeviceError ValveNoResponse = new DeviceError("DeviceError.ValveNoResponse");
			public static DeviceError ValveLowVoltage = new DeviceError("DeviceError.ValveLowVoltage");
			public static DeviceError ValveOverheating = new DeviceError("DeviceError.ValveOverheating");
			public static DeviceError ValveTimeoutCAN = new DeviceError("DeviceError.ValveTimeoutCAN");
			/// <summary>
			/// From Current to HardwareErrorMotor, the entries are short single words or
			/// Motor-prefixed names. Their keys still follow the same rule, for example Motor
			/// carries "DeviceError.Motor" and MotorStop carries "DeviceError.MotorStop".
			/// </summary>
			public static DeviceError Current = new DeviceError("DeviceError.Current");
			public static DeviceError Overheating = new DeviceError("DeviceError.Overheating");
			public static DeviceError EarthConnection = new DeviceError("DeviceError.EarthConnection");
			public static DeviceError Motor = new DeviceError("DeviceError.Motor");
			public static DeviceError PhaseShortCircuit = new DeviceError("DeviceError.PhaseShortCircuit");
			public static DeviceError MotorCircuitLowHighVoltage = new DeviceError("DeviceError.MotorCircuitLowHighVoltage");
			public static DeviceError MotorStop = new DeviceError("DeviceError.MotorStop");
			public static DeviceError HardwareErrorMotor = new DeviceError("DeviceError.HardwareErrorMotor");
			/// <summary>
			/// FieldbusWarning is declared in Errors, so its key is "DeviceError.FieldbusWarning"
			/// and not a "DeviceWarning." key. The class a field sits in, not a word in its name,
			/// fixes its prefix.
			/// </summary>
			public static DeviceError FieldbusWarning = new DeviceError("DeviceError.FieldbusWarning");
			public static DeviceError FieldbusError = new DeviceError("DeviceError.FieldbusError");
			public static DeviceError FieldbusHardwareError = new DeviceError("DeviceError.FieldbusHardwareError");
			public static DeviceError FieldbusSendReceiveError = new DeviceError("DeviceError.FieldbusSendReceiveError");
			/// <summary>
			/// FieldbusNetManagement closes the Fieldbus group and is the last of the 52 error
			/// entries. A new entry gets its key only from the literal passed to its constructor,
			/// so the "DeviceError." prefix has to be typed in by hand to match the others.
			/// </summary>
			public static DeviceError FieldbusNetManagement = new DeviceError("DeviceError.FieldbusNetManagement");
		}
		
		/// <summary>
		/// Warnings uses the same DeviceError type as Errors, so nothing in the type tells a
		/// warning from an error; only the "DeviceWarning." prefix in each key does. Like the error
		/// entries, the eight fields are static and built once when Warnings is initialized. Each
		/// key is "DeviceWarning." plus the field name, checked for all eight.
		/// </summary>
		[SuppressMessage("Zallevia.DesignRules", " FG0200:CreateRuleSuppression", Justification = "Is nested class.")]
		[SuppressMessage("Zallevia.DesignRules", " FG0300:CreateInterfaceSuppression", Justification = "Is nested class.")]
		[CodeCoverageExcluded]
		public class Warnings
		{
			/// <summary>
			/// ControllerCold, ControllerHot, MotorCold and MotorHot form two Cold and Hot pairs,
			/// each member being its own object. For example, ControllerCold carries
			/// "DeviceWarning.ControllerCold" and ControllerHot carries
			/// "DeviceWarning.ControllerHot".
			/// </summary>
			public static DeviceError ControllerCold = new DeviceError("DeviceWarning.ControllerCold");
			public static DeviceError ControllerHot = new DeviceError("DeviceWarning.ControllerHot");
			/// <summary>
			/// IndexPulse has no counterpart in Errors, so "DeviceWarning.IndexPulse" is the only
			/// key with that name in this file.
			/// </summary>
			public static DeviceError IndexPulse = new DeviceError("DeviceWarning.IndexPulse");
			public static DeviceError MotorCold = new DeviceError("DeviceWarning.MotorCold");
			public static DeviceError MotorHot = new DeviceError("DeviceWarning.MotorHot");
			/// <summary>
			/// Unknown mirrors the field of the same name in Errors but carries
			/// "DeviceWarning.Unknown" instead of "DeviceError.Unknown". A warning entry and an
			/// error entry with the same name are never the same object.
			/// </summary>
			public static DeviceError Unknown = new DeviceError("DeviceWarning.Unknown");
			/// <summary>
			/// Nothing likewise pairs with Errors.Nothing but has the key "DeviceWarning.Nothing",
			/// so the two are different objects.
			/// </summary>
			public static DeviceError Nothing = new DeviceError("DeviceWarning.Nothing");
			/// <summary>
			/// Standstill comes after Unknown and Nothing rather than beside the other named
			/// warnings. As in Errors, that position affects only the order in which initializers
			/// run, not the key it carries.
			/// </summary>
			public static DeviceError Standstill = new DeviceError("DeviceWarning.Standstill");
		}	

		/// <summary>
		/// Determines, if the element is an array element.
		/// </summary>
		private interface IArrayElementMarker
		{
			/// <summary>
			/// Gets or sets if parameter is an array element.
			/// </summary>
			/// <value>True, if is array, otherwise false.</value>
			bool IsArrayElement { get; set; }
		}
	}
}
