/*
 * Gathers the plug-in's fixed names into nested classes, grouped under one outer class. Unit types
 * and communication methods are compile-time string constants whose text matches the field name.
 * Errors and warnings are static `DeviceError` objects, each built from one dotted string key. No
 * member here calls another or shares mutable data with it. The only ordering is that each nested
 * class's static initializers run, in source order, no later than the first use of one of its
 * static fields.
 */
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
	/// <summary>
	/// A plain, non-static class with no members of its own, so it serves only as a namespace-like
	/// container. Nested types are reached as `Constants.UnitTypes`, `Constants.Errors` and so on.
	/// Because it is not marked static, `new Constants()` compiles, but an instance exposes
	/// nothing.
	/// </summary>
	[CodeCoverageExcluded]
	public class Constants
	{
		/// <summary>
		/// Holds 27 unit-type names as `public const string` fields. Each value is the field name
		/// spelled exactly, with the same casing, so `UnitTypes.Gain` is the text "Gain". Const
		/// values are copied into every assembly that reads them at compile time. If a value here
		/// changes, those assemblies keep the old text until they are rebuilt.
		/// </summary>
		[CodeCoverageExcluded]
		public class UnitTypes
		{
			/// <summary>
			/// Each value repeats its identifier. Code that receives one of these strings can
			/// therefore be matched back to a field by name, for example with
			/// `nameof(UnitTypes.Resistance)`, without a separate lookup table.
			/// </summary>
			public const string Resistance = "Resistance";
			public const string Force = "Force";
			public const string PositionMicro = "PositionMicro";
			public const string Gain = "Gain";
			public const string Time = "Time";
			public const string Jerk = "Jerk";
			public const string Velocity = "Velocity";
			public const string Current = "Current";
			public const string Stroke = "Stroke";
			public const string PositionDevice = "PositionDevice";
			public const string TorqueConstant = "TorqueConstant";
			public const string Inductance = "Inductance";
			public const string Temperature = "Temperature";
			public const string Torque = "Torque";
			/// <summary>
			/// `TimeSeconds` and `TimeFine` are separate entries next to `Time` and must stay
			/// separate. Their texts differ, so any comparison against one of them does not match
			/// the others.
			/// </summary>
			public const string TimeSeconds = "TimeSeconds";
			public const string Position = "Position";
			public const string Mass = "Mass";
			public const string FeedConstant = "FeedConstant";
			public const string I2TLevel = "I2TLevel";
			/// <summary>
			/// The value is the four-letter word "Empty", not `string.Empty`. A check such as
			/// `string.IsNullOrEmpty` returns false for it, and it compares unequal to "".
			/// </summary>
			public const string Empty = "Empty";
			/// <summary>
			/// `IpAddress` sits among physical units but is defined the same way: a const whose
			/// text equals its name.
			/// </summary>
			public const string IpAddress = "IpAddress";
			public const string TorqueFeedForward = "TorqueFeedForward";
			public const string Voltage = "Voltage";
			public const string PositionMeter = "PositionMeter";
			public const string MassMomentOfInertia = "MassMomentOfInertia";
			public const string Acceleration = "Acceleration";
			public const string TimeFine = "TimeFine";
		}

		[CodeCoverageExcluded]
		public class EmbeddedResources
		{
		}

		/// <summary>
		/// Holds 114 method names as `public const string` fields. As with the unit types, every
		/// value equals its field name character for character, including mixed-case parts such as
		/// "TORNETOR" and "Fhpp". Since these are consts, renaming a value is a breaking change for
		/// any compiled code that embedded the old text. A matching rename of the field keeps the
		/// name-equals-value rule intact.
		/// </summary>
		[CodeCoverageExcluded]
		public class CommunicationMethods
		{
			/// <summary>
			/// Names come in several families: Read/Write, Check, Start/End, Enable/Disable and
			/// Upload/Download. A family pair differs only in its prefix, for example
			/// "StartBlockTransfer" and "EndBlockTransfer". Any code that builds names by prefix
			/// must match these spellings exactly.
			/// </summary>
			public const string ReadConnectionInformation = "ReadConnectionInformation";
			public const string RestartController = "RestartController";
			public const string RestoreFactorySettings = "RestoreFactorySettings";
			public const string StoreDataInDevice = "StoreDataInDevice";
			public const string StartBlockTransfer = "StartBlockTransfer";
			public const string EndBlockTransfer = "EndBlockTransfer";
			/// <summary>
			/// Status and control pairs use "Read", "Check" and "Write" with "Enable"/"Disable"
			/// suffixes. So "WriteTORNETORControlEnable" and "WriteTORNETORControlDisable" are two
			/// distinct constants, not one name plus a flag.
			/// </summary>
			public const string ReadTORNETORControl = "ReadTORNETORControl";
			public const string CheckTORNETORControlStatus = "CheckTORNETORControlStatus";
			public const string WriteTORNETORControlEnable = "WriteTORNETORControlEnable";
			public const string WriteTORNETORControlDisable = "WriteTORNETORControlDisable";
			public const string ReadControlWord = "ReadControlWord";
			public const string WriteOperationEnable = "WriteOperationEnable";
			public const string WriteOperationDisable = "WriteOperationDisable";
			public const string WriteControlWord = "WriteControlWord";
			public const string WriteModeOfOperation = "WriteModeOfOperation";
			public const string WriteRecordNumber = "WriteRecordNumber";
			public const string ReadStateWord = "ReadStateWord";
			public const string ReadStatus = "ReadStatus";
			public const string ReadDynamicData = "ReadDynamicData";
			public const string ReadDeviceError = "ReadDeviceError";
			public const string ReadDeviceWarning = "ReadDeviceWarning";
			/// <summary>
			/// "UploadMotorAndAxisConfigurationDevice" carries a "Device" suffix that
			/// "DownloadMotorAndAxisConfiguration" lacks. The texts are not mirror images, so
			/// swapping the prefix alone does not turn one into the other.
			/// </summary>
			public const string UploadMotorAndAxisConfigurationDevice = "UploadMotorAndAxisConfigurationDevice";
			public const string ReadDeviceFeedConstant = "ReadDeviceFeedConstant";
			public const string DownloadMotorAndAxisConfiguration = "DownloadMotorAndAxisConfiguration";
			public const string ReadDeviceAccuracy = "ReadDeviceAccuracy";
			public const string ReadDeviceName = "ReadDeviceName";
			public const string WriteDeviceName = "WriteDeviceName";
			public const string ReadDeviceIdentification = "ReadDeviceIdentification";
			public const string ReadExcmConfiguration = "ReadExcmConfiguration";
			public const string ReadDeviceFieldbusData = "ReadDeviceFieldbusData";
			public const string ReadActualFieldbusStatus = "ReadActualFieldbusStatus";
			public const string WriteLastPlugInVersion = "WriteLastPlugInVersion";
			public const string ReadDiagnosticMemory = "ReadDiagnosticMemory";
			public const string DeleteDiagnosticMemory = "DeleteDiagnosticMemory";
			public const string StartIndexPositioningAction = "StartIndexPositioningAction";
			public const string StartSingleStep = "StartSingleStep";
			/// <summary>
			/// The six optimize entries form three Upload/Download pairs, one each for current,
			/// velocity and position control. Each pair differs only in its leading word.
			/// </summary>
			public const string UploadOptimizeCurrentControl = "UploadOptimizeCurrentControl";
			public const string UploadOptimizeVelocityControl = "UploadOptimizeVelocityControl";
			public const string UploadOptimizePositionControl = "UploadOptimizePositionControl";
			public const string DownloadOptimizeCurrentControl = "DownloadOptimizeCurrentControl";
			public const string DownloadOptimizeVelocityControl = "DownloadOptimizeVelocityControl";
			public const string DownloadOptimizePositionControl = "DownloadOptimizePositionControl";			
			public const string ReadCustomParameter = "ReadCustomParameter";
			public const string WriteCustomParameter = "WriteCustomParameter";
			public const string ReadCurrentNetworkSettings = "ReadCurrentNetworkSettings";
			public const string ReadPermanentTraceValues = "ReadPermanentTraceValues";
			public const string StartTrace = "StartTrace";
			public const string StopTrace = "StopTrace";
			public const string CancelTrace = "CancelTrace";
			public const string ReadTraceStatus = "ReadTraceStatus";
			public const string ReadTraceData = "ReadTraceData";
			public const string ReadDeviceData = "ReadDeviceData";
			public const string WriteDeviceData = "WriteDeviceData";
			public const string WriteFirmwareFile = "WriteFirmwareFile";
			public const string CheckPasswordProtection = "CheckPasswordProtection";
			public const string WriteTORNETORPassword = "WriteTORNETORPassword";
			public const string CheckTORNETORPassword = "CheckTORNETORPassword";
			public const string ResetTORNETORPassword = "ResetTORNETORPassword";
			public const string LoadDataFromParameterFile = "LoadDataFromParameterFile";
			public const string EnableBrake = "EnableBrake";
			public const string DisableBrake = "DisableBrake";
			public const string ReadProjectIdentifier = "ReadProjectIdentifier";
			public const string WriteProjectIdentifier = "WriteProjectIdentifier";
			public const string ActivateTimeoutMonitoring = "ActivateTimeoutMonitoring";
			public const string DeactivateTimeoutMonitoring = "DeactivateTimeoutMonitoring";
			public const string ReadErrorManagementChangedStatus = "ReadErrorManagementChangedStatus";
			public const string ReadDeviceBrakeUnlockDelay = "ReadDeviceBrakeUnlockDelay";
			/// <summary>
			/// The Upload and Download blocks are not a one-to-one mirror. For example,
			/// "UploadAxisLimits" and "UploadControllerDevice" appear in the upload block, while
			/// "DownloadControllerHidden" and "DownloadTraceConfiguration" appear in the download
			/// block. Code that pairs them needs the exact names listed here.
			/// </summary>
			public const string UploadConfiguration = "UploadConfiguration";
			public const string UploadControllerMessages = "UploadControllerMessages";
			public const string UploadSetpoints = "UploadSetpoints";
			public const string UploadJogMode = "UploadJogMode";
			public const string UploadControllerDevice = "UploadControllerDevice";
			public const string UploadAxisLimits = "UploadAxisLimits";
			public const string UploadAxisOptionsHidden = "UploadAxisOptionsHidden";
			public const string UploadHiddenAxisParameterDevice = "UploadHiddenAxisParameterDevice";
			public const string UploadHoming = "UploadHoming";
			public const string UploadHomingHidden = "UploadHomingHidden";			
			public const string UploadMeasurements = "UploadMeasurements";
			public const string UploadProjectZeroPoint = "UploadProjectZeroPoint";
			public const string UploadMeasurementsHidden = "UploadMeasurementsHidden";
			public const string UploadErrorHandling = "UploadErrorHandling";
			public const string UploadRecordTable = "UploadRecordTable";
			public const string UploadIpConfiguration = "UploadIpConfiguration";
			public const string UploadHomingSwitchPosition = "UploadHomingSwitchPosition";
			public const string UploadLimitSwitchPosition = "UploadLimitSwitchPosition";
			public const string DownloadConfiguration = "DownloadConfiguration";
			public const string DownloadControllerMessages = "DownloadControllerMessages";
			public const string DownloadSetpoints = "DownloadSetpoints";
			public const string DownloadJogMode = "DownloadJogMode";
			public const string DownloadAxisOptionsHidden = "DownloadAxisOptionsHidden";
			public const string DownloadControllerHidden = "DownloadControllerHidden";
			public const string DownloadHoming = "DownloadHoming";
			public const string DownloadHomingHidden = "DownloadHomingHidden";
			public const string DownloadMeasurements = "DownloadMeasurements";
			public const string DownloadMeasurementsHidden = "DownloadMeasurementsHidden";
			public const string DownloadErrorHandling = "DownloadErrorHandling";
			public const string DownloadRecordTable = "DownloadRecordTable";
			public const string DownloadIpConfiguration = "DownloadIpConfiguration";
			public const string DownloadTraceConfiguration = "DownloadTraceConfiguration";
			public const string DownloadMotorConfigurationHidden = "DownloadMotorConfigurationHidden";
			public const string UploadMotorConfigurationDevice = "UploadMotorConfigurationDevice";
			public const string UploadFieldbusData = "UploadFieldbusData";
			public const string DownloadFieldbusData = "DownloadFieldbusData";
			public const string DownloadFhppPage = "DownloadFhppPage";
			public const string UploadApplicationDataDevice = "UploadApplicationDataDevice";
			public const string UploadApplicationData = "UploadApplicationData";
			public const string DownloadApplicationData = "DownloadApplicationData";
			public const string ReadIOBusStatus = "ReadIOBusStatus";		
			/// <summary>
			/// The motor-parameter entries form one Download/Upload "Hidden" pair plus an extra
			/// "Device" upload. That gives three distinct strings for the same topic.
			/// </summary>
			public const string DownloadMotorParameterHidden = "DownloadMotorParameterHidden";
			public const string UploadMotorParameterHidden = "UploadMotorParameterHidden";
			public const string UploadMotorParameterDevice = "UploadMotorParameterDevice";
			public const string UploadClosedLoop = "UploadClosedLoop";
			public const string DownloadClosedLoop = "DownloadClosedLoop";
			/// <summary>
			/// "ReadDeviceInformations" ends in "Informations" with a plural s. The text matches
			/// the field name, and any lookup must use that exact spelling.
			/// </summary>
			public const string ReadDeviceInformations = "ReadDeviceInformations";
		}

		[CodeCoverageExcluded]
		public class Triggers
		{
			public const string Dummy = "Dummy";
		}

		/// <summary>
		/// Holds 124 `public static` `DeviceError` fields, each created once from a key that starts
		/// with "DeviceError." followed by a suffix. These are ordinary static fields, not consts.
		/// They are initialized in source order when the class is first used, and every reader
		/// shares the same instance per field.
		/// </summary>
		[CodeCoverageExcluded]
		public class Errors
		{
			/// <summary>
			/// `UnknownError` and `Unknown` are two separate objects with different keys
			/// ("DeviceError.UnknownError" and "DeviceError.Unknown"). Code expecting one of them
			/// will not see the other.
			/// </summary>
			public static DeviceError UnknownError = new DeviceError("DeviceError.UnknownError");
			public static DeviceError Unknown = new DeviceError("DeviceError.Unknown");
			/// <summary>
			/// "Nothing" is a key of its own, not null. Holders of `Errors.Nothing` get a real
			/// `DeviceError` instance, so null checks do not detect it.
			/// </summary>
			public static DeviceError Nothing = new DeviceError("DeviceError.Nothing");
			public static DeviceError EnforceHomingRun = new DeviceError("DeviceError.EnforceHomingRun");
			public static DeviceError PositionOutOfRange = new DeviceError("DeviceError.PositionOutOfRange");
			public static DeviceError IllegalRecordNumber = new DeviceError("DeviceError.IllegalRecordNumber");
			public static DeviceError NotConfiguredRecordNumber = new DeviceError("DeviceError.NotConfiguredRecordNumber");
			public static DeviceError CommandNotExecutable = new DeviceError("DeviceError.CommandNotExecutable");
			public static DeviceError InvalidPreSelection = new DeviceError("DeviceError.InvalidPreSelection");
			/// <summary>
			/// The named entries from here on use descriptive suffixes after "DeviceError.". They
			/// coexist with the numeric `IdN` entries below, and the two sets do not share keys.
			/// </summary>
			public static DeviceError FieldbusInterpolationTime = new DeviceError("DeviceError.FieldbusInterpolationTime");
			public static DeviceError SWLimitsOutOfWorkingStroke = new DeviceError("DeviceError.SWLimitsOutOfWorkingStroke");
			public static DeviceError PositioningTimeout = new DeviceError("DeviceError.PositioningTimeout");
			public static DeviceError Positioning = new DeviceError("DeviceError.Positioning");
			public static DeviceError Homing = new DeviceError("DeviceError.Homing");
			public static DeviceError PositioningFollowSwitch = new DeviceError("DeviceError.PositioningFollowSwitch");
			public static DeviceError InvalidStrokeOnForceMode = new DeviceError("DeviceError.InvalidStrokeOnForceMode");
			public static DeviceError PositionPlausibility = new DeviceError("DeviceError.PositionPlausibility");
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
			public static DeviceError MeasuringSystemNoResponse = new DeviceError("DeviceError.MeasuringSystemNoResponse");
			public static DeviceError MeasuringSystemLowVoltage = new DeviceError("DeviceError.MeasuringSystemLowVoltage");
			public static DeviceError SensorCableBroken = new DeviceError("DeviceError.SensorCableBroken");
			public static DeviceError MeasuringSystemTimeoutCAN = new DeviceError("DeviceError.MeasuringSystemTimeoutCAN");
			public static DeviceError ValveNoResponse = new DeviceError("DeviceError.ValveNoResponse");
			public static DeviceError ValveLowVoltage = new DeviceError("DeviceError.ValveLowVoltage");
			public static DeviceError ValveOverheating = new DeviceError("DeviceError.ValveOverheating");
			public static DeviceError ValveTimeoutCAN = new DeviceError("DeviceError.ValveTimeoutCAN");
			public static DeviceError Current = new DeviceError("DeviceError.Current");
			public static DeviceError Overheating = new DeviceError("DeviceError.Overheating");
			public static DeviceError EarthConnection = new DeviceError("DeviceError.EarthConnection");
			public static DeviceError Motor = new DeviceError("DeviceError.Motor");
			public static DeviceError PhaseShortCircuit = new DeviceError("DeviceError.PhaseShortCircuit");
			public static DeviceError MotorCircuitLowHighVoltage = new DeviceError("DeviceError.MotorCircuitLowHighVoltage");
			public static DeviceError MotorStop = new DeviceError("DeviceError.MotorStop");
			public static DeviceError HardwareErrorMotor = new DeviceError("DeviceError.HardwareErrorMotor");
			public static DeviceError FieldbusWarning = new DeviceError("DeviceError.FieldbusWarning");
			public static DeviceError FieldbusError = new DeviceError("DeviceError.FieldbusError");
			public static DeviceError FieldbusHardwareError = new DeviceError("DeviceError.FieldbusHardwareError");
			public static DeviceError FieldbusSendReceiveError = new DeviceError("DeviceError.FieldbusSendReceiveError");
			public static DeviceError FieldbusNetManagement = new DeviceError("DeviceError.FieldbusNetManagement");
			/// <summary>
			/// Each `IdN` field is built from "DeviceError." plus the decimal text of N, so `Id52`
			/// uses "DeviceError.52". The numbers are not listed in order. Across the 71 fields
			/// they cover 1 through 68 except 49, then 71, 72, 76 and 77. When adding one, keep the
			/// field's number and its key suffix identical, and check that the number is not
			/// already present.
			/// </summary>
			public static DeviceError Id1 = new DeviceError("DeviceError.1");
			public static DeviceError Id16 = new DeviceError("DeviceError.16");
			public static DeviceError Id52 = new DeviceError("DeviceError.52");
			public static DeviceError Id37 = new DeviceError("DeviceError.37");
			public static DeviceError Id3 = new DeviceError("DeviceError.3");
			public static DeviceError Id10 = new DeviceError("DeviceError.10");
			public static DeviceError Id64 = new DeviceError("DeviceError.64");
			public static DeviceError Id2 = new DeviceError("DeviceError.2");
			public static DeviceError Id11 = new DeviceError("DeviceError.11");
			public static DeviceError Id39 = new DeviceError("DeviceError.39");
			public static DeviceError Id56 = new DeviceError("DeviceError.56");
			public static DeviceError Id6 = new DeviceError("DeviceError.6");
			public static DeviceError Id13 = new DeviceError("DeviceError.13");
			public static DeviceError Id29 = new DeviceError("DeviceError.29");
			public static DeviceError Id28 = new DeviceError("DeviceError.28");
			public static DeviceError Id38 = new DeviceError("DeviceError.38");
			public static DeviceError Id54 = new DeviceError("DeviceError.54");
			public static DeviceError Id53 = new DeviceError("DeviceError.53");
			public static DeviceError Id60 = new DeviceError("DeviceError.60");
			public static DeviceError Id50 = new DeviceError("DeviceError.50");
			public static DeviceError Id44 = new DeviceError("DeviceError.44");
			public static DeviceError Id32 = new DeviceError("DeviceError.32");
			public static DeviceError Id33 = new DeviceError("DeviceError.33");
			public static DeviceError Id15 = new DeviceError("DeviceError.15");
			public static DeviceError Id31 = new DeviceError("DeviceError.31");
			public static DeviceError Id30 = new DeviceError("DeviceError.30");
			public static DeviceError Id66 = new DeviceError("DeviceError.66");
			public static DeviceError Id62 = new DeviceError("DeviceError.62");
			public static DeviceError Id61 = new DeviceError("DeviceError.61");
			public static DeviceError Id4 = new DeviceError("DeviceError.4");
			public static DeviceError Id65 = new DeviceError("DeviceError.65");
			public static DeviceError Id48 = new DeviceError("DeviceError.48");
			public static DeviceError Id9 = new DeviceError("DeviceError.9");
			public static DeviceError Id5 = new DeviceError("DeviceError.5");
			public static DeviceError Id36 = new DeviceError("DeviceError.36");
			public static DeviceError Id57 = new DeviceError("DeviceError.57");
			public static DeviceError Id14 = new DeviceError("DeviceError.14");
			public static DeviceError Id45 = new DeviceError("DeviceError.45");
			public static DeviceError Id23 = new DeviceError("DeviceError.23");
			public static DeviceError Id24 = new DeviceError("DeviceError.24");
			public static DeviceError Id26 = new DeviceError("DeviceError.26");
			public static DeviceError Id27 = new DeviceError("DeviceError.27");
			public static DeviceError Id21 = new DeviceError("DeviceError.21");
			public static DeviceError Id22 = new DeviceError("DeviceError.22");
			public static DeviceError Id51 = new DeviceError("DeviceError.51");
			public static DeviceError Id25 = new DeviceError("DeviceError.25");
			public static DeviceError Id12 = new DeviceError("DeviceError.12");
			public static DeviceError Id43 = new DeviceError("DeviceError.43");
			public static DeviceError Id8 = new DeviceError("DeviceError.8");
			public static DeviceError Id7 = new DeviceError("DeviceError.7");
			public static DeviceError Id55 = new DeviceError("DeviceError.55");
			public static DeviceError Id47 = new DeviceError("DeviceError.47");
			public static DeviceError Id34 = new DeviceError("DeviceError.34");
			public static DeviceError Id40 = new DeviceError("DeviceError.40");
			public static DeviceError Id59 = new DeviceError("DeviceError.59");
			public static DeviceError Id58 = new DeviceError("DeviceError.58");
			public static DeviceError Id46 = new DeviceError("DeviceError.46");
			public static DeviceError Id35 = new DeviceError("DeviceError.35");
			public static DeviceError Id63 = new DeviceError("DeviceError.63");
			public static DeviceError Id20 = new DeviceError("DeviceError.20");
			public static DeviceError Id19 = new DeviceError("DeviceError.19");
			public static DeviceError Id18 = new DeviceError("DeviceError.18");
			public static DeviceError Id17 = new DeviceError("DeviceError.17");
			public static DeviceError Id41 = new DeviceError("DeviceError.41");
			public static DeviceError Id42 = new DeviceError("DeviceError.42");
			/// <summary>
			/// From here the numbers run upward past 66: `Id67` and `Id68`, then `Id71`, `Id72`,
			/// `Id76` and `Id77`. The key suffix matches each field's number as above.
			/// </summary>
			public static DeviceError Id67 = new DeviceError("DeviceError.67");
			public static DeviceError Id68 = new DeviceError("DeviceError.68");
			public static DeviceError Id71 = new DeviceError("DeviceError.71");
			public static DeviceError Id72 = new DeviceError("DeviceError.72");
			public static DeviceError Id76 = new DeviceError("DeviceError.76");
			public static DeviceError Id77 = new DeviceError("DeviceError.77");
		}

		/// <summary>
		/// Holds eight `public static` `DeviceError` fields. They use the same type as `Errors`,
		/// but their keys start with "DeviceWarning." instead of "DeviceError.". The prefix, not
		/// the type, is what tells a warning key apart from an error key.
		/// </summary>
		[CodeCoverageExcluded]
		public class Warnings
		{
			/// <summary>
			/// Warnings come in cold/hot pairs for the controller and the motor, plus single
			/// entries for index pulse and standstill. The key suffix always equals the field name.
			/// </summary>
			public static DeviceError ControllerCold = new DeviceError("DeviceWarning.ControllerCold");
			public static DeviceError ControllerHot = new DeviceError("DeviceWarning.ControllerHot");
			public static DeviceError IndexPulse = new DeviceError("DeviceWarning.IndexPulse");
			public static DeviceError MotorCold = new DeviceError("DeviceWarning.MotorCold");
			public static DeviceError MotorHot = new DeviceError("DeviceWarning.MotorHot");
			/// <summary>
			/// These two share field names with `Errors.Unknown` and `Errors.Nothing` but use
			/// "DeviceWarning." keys. So `Warnings.Unknown` and `Errors.Unknown` are different
			/// objects with different keys, and the class qualifier must be kept when referring to
			/// them.
			/// </summary>
			public static DeviceError Unknown = new DeviceError("DeviceWarning.Unknown");
			public static DeviceError Nothing = new DeviceError("DeviceWarning.Nothing");
			public static DeviceError Standstill = new DeviceError("DeviceWarning.Standstill");
		}
	}
}
