/*
 * Gathers the names the plug-in refers to by text, plus its shared device error and warning
 * objects. These are unit type keys, the manifest name of an embedded image, communication method
 * names, a trigger name, and error and warning entries, all grouped in nested classes of Constants
 * and reached as Constants.Group.Member. Every string member is a compile-time constant. The
 * Errors and Warnings members are static DeviceError objects, each built once from a dotted key
 * when its class is first initialized. No member reads or changes another, so there is no call
 * order to keep.
 */
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt
{
    /// <summary>
    /// Serves only as a container: its only members are the nested classes, and all their members
    /// are const or static. An instance of it would therefore give access to nothing. Each nested
    /// class carries its own CodeCoverageExcluded attribute rather than relying on this one, so a
    /// new nested class needs the attribute added explicitly if it should be marked the same way.
    /// </summary>
    [CodeCoverageExcluded]
    public class Constants
    {
        /// <summary>
        /// Each value is a string literal spelled the same as its field, written out rather than
        /// taken from nameof. Renaming a field therefore leaves its value as it was, and nothing
        /// but care keeps the name and the text alike. Units that depend on a drive come in
        /// DriveUnit0 and DriveUnit1 pairs, while the Base, Translation and unsuffixed units have a
        /// single entry each.
        /// </summary>
        [CodeCoverageExcluded]
        public class UnitTypes
        {
            /// <summary>
            /// The entries follow no alphabetical or family order. Search by name before adding
            /// one: declaring the same name twice in this class is a compile error, while two
            /// fields holding the same text would compile silently.
            /// </summary>
            public const string ExternalGearFixed = "ExternalGearFixed";
            public const string PositionCoarseTranslation = "PositionCoarseTranslation";
            /// <summary>
            /// Percent and PercentFine, Time, TimeFine and TimeSeconds, and Temperature and
            /// TemperatureCoarse are each separate keys with their own text. The code here relates
            /// none of them to another.
            /// </summary>
            public const string Percent = "Percent";
            public const string Time = "Time";
            /// <summary>
            /// The Translation family (position, coarse position, velocity, acceleration and
            /// weight) has one entry per quantity and no drive-unit suffix, unlike the DriveUnit0
            /// and DriveUnit1 pairs.
            /// </summary>
            public const string PositionTranslation = "PositionTranslation";
            /// <summary>
            /// BasePosition, BasePositionCoarse, BaseVelocity, BaseAcceleration, BaseFeedConstant
            /// and BaseWeight form a further family without drive-unit suffix. They are scattered
            /// through the list rather than kept together.
            /// </summary>
            public const string BasePosition = "BasePosition";
            public const string Current = "Current";
            /// <summary>
            /// The DriveUnit1 twin of this entry is declared several lines further down, not next
            /// to it. When one drive's key is changed, find its twin by name rather than by
            /// position.
            /// </summary>
            public const string WeightDriveUnit0 = "WeightDriveUnit0";
            public const string VelocityDriveUnit0 = "VelocityDriveUnit0";
            public const string VelocityDriveUnit1 = "VelocityDriveUnit1";
            public const string TemperatureCoarse = "TemperatureCoarse";
            public const string WeightDriveUnit1 = "WeightDriveUnit1";
            public const string VelocityTranslation = "VelocityTranslation";
            /// <summary>
            /// PositionCoarseDriveUnit0 and PositionCoarseDriveUnit1 are distinct from
            /// PositionDriveUnit0 and PositionDriveUnit1. They also differ from
            /// PositionCoarseTranslation and BasePositionCoarse, as each is a separate string.
            /// </summary>
            public const string PositionCoarseDriveUnit0 = "PositionCoarseDriveUnit0";
            public const string Gain = "Gain";
            public const string Temperature = "Temperature";
            public const string Torque = "Torque";
            /// <summary>
            /// ExternalGearFloat and ExternalGearFixed share a prefix but are two independent keys.
            /// Changing one does not touch the other.
            /// </summary>
            public const string ExternalGearFloat = "ExternalGearFloat";
            public const string TimeSeconds = "TimeSeconds";
            public const string AccelerationTranslation = "AccelerationTranslation";
            public const string BasePositionCoarse = "BasePositionCoarse";
            public const string Degree = "Degree";
            public const string PositionCoarseDriveUnit1 = "PositionCoarseDriveUnit1";
            public const string WeightTranslation = "WeightTranslation";
            public const string PercentFine = "PercentFine";
            public const string AccelerationDriveUnit0 = "AccelerationDriveUnit0";
            public const string BaseVelocity = "BaseVelocity";
            public const string PositionDriveUnit1 = "PositionDriveUnit1";
            public const string PositionDriveUnit0 = "PositionDriveUnit0";
            public const string BaseAcceleration = "BaseAcceleration";
            public const string BaseFeedConstant = "BaseFeedConstant";
            public const string AccelerationDriveUnit1 = "AccelerationDriveUnit1";
            public const string Voltage = "Voltage";
            public const string TimeFine = "TimeFine";
            /// <summary>
            /// FeedConstantDriveUnit0 and FeedConstantDriveUnit1 sit beside BaseFeedConstant as the
            /// per-drive entries of the same family, following the same single-digit suffix pattern
            /// as the other pairs.
            /// </summary>
            public const string FeedConstantDriveUnit0 = "FeedConstantDriveUnit0";
            public const string FeedConstantDriveUnit1 = "FeedConstantDriveUnit1";
            public const string BaseWeight = "BaseWeight";
        }

        /// <summary>
        /// Holds manifest resource names, the strings under which files embedded in the assembly
        /// can be requested at run time.
        /// </summary>
        [CodeCoverageExcluded]
        public class EmbeddedResources
        {
            /// <summary>
            /// The text follows the usual .NET manifest naming: default namespace, folder and file
            /// name joined by dots. Here that is the plug-in namespace, then the EmbeddedResources
            /// folder segment, then CmmsSt.png. Under default build naming, moving or renaming the
            /// image, or changing the project's root namespace, changes the name the build gives
            /// it. A lookup with this unchanged string would then no longer match.
            /// </summary>
            public const string EmbeddedResourcesCmmsStPng = "Zallevia.TORNETOR.PlugInImplementation.CmmsSt.EmbeddedResources.CmmsSt.png";
        }

        /// <summary>
        /// Each value comes from nameof, so it is exactly the field's own identifier; for example,
        /// ReadDeviceName holds the text ReadDeviceName. Renaming a field through refactoring
        /// therefore changes its value as well, and any stored text that has to equal the old name
        /// stops matching. The // headings only group lines for reading; to the compiler the class
        /// is one flat list of constants.
        /// </summary>
        [CodeCoverageExcluded]
        public class CommunicationMethods
        {
            //Device Information
            public const string ReadTORNETORPassword = nameof(ReadTORNETORPassword);
            /// <summary>
            /// nameof yields the simple identifier only, without the Constants.CommunicationMethods
            /// qualifier, so the stored text is just the member name. Because these are const,
            /// other assemblies using them copy the value in at build time and must be rebuilt to
            /// see a change.
            /// </summary>
            public const string WriteTORNETORPassword = nameof(WriteTORNETORPassword);
            public const string WriteMasterPassword = nameof(WriteMasterPassword);
            public const string ResetTORNETORPassword = nameof(ResetTORNETORPassword);

            /// <summary>
            /// Entries in this first part carry no drive-unit suffix. ReadDeviceName is a separate
            /// constant from ReadDeviceNameDriveUnit0 and ReadDeviceNameDriveUnit1 further down,
            /// and its text differs from theirs.
            /// </summary>
            public const string ReadDeviceName = nameof(ReadDeviceName);
            public const string UploadDeviceManufacturer = nameof(UploadDeviceManufacturer);
            public const string ReadRequiredSoftwareVersion = nameof(ReadRequiredSoftwareVersion);

            /// <summary>
            /// ReadDeviceInformation stands apart from ReadDeviceName and
            /// ReadRequiredSoftwareVersion as its own name; nothing here groups these three into
            /// one call.
            /// </summary>
            public const string ReadDeviceInformation = nameof(ReadDeviceInformation);

            //Option Card
            public const string EnableReadMemoryCardAfterStartup = nameof(EnableReadMemoryCardAfterStartup);
            /// <summary>
            /// Enabling and disabling the memory card read after startup are two separate names,
            /// not one name with a flag. UploadReadMemoryCardAfterStartup is a third, distinct
            /// entry.
            /// </summary>
            public const string DisableReadMemoryCardAfterStartup = nameof(DisableReadMemoryCardAfterStartup);
            public const string ReadFromMemoryCard = nameof(ReadFromMemoryCard);
            public const string DownloadMemoryCardFileName = nameof(DownloadMemoryCardFileName);
            public const string UploadMemoryCardFileName = nameof(UploadMemoryCardFileName);
            /// <summary>
            /// UseMemoryCardFileName and UseMemoryCardLatest are sibling names that differ only in
            /// their ending; each holds its own full identifier as text.
            /// </summary>
            public const string UseMemoryCardFileName = nameof(UseMemoryCardFileName);
            public const string UseMemoryCardLatest = nameof(UseMemoryCardLatest);
            public const string WriteToMemoryCard = nameof(WriteToMemoryCard);
            public const string RefreshMemoryCardFileName = nameof(RefreshMemoryCardFileName);
            public const string UploadReadMemoryCardAfterStartup = nameof(UploadReadMemoryCardAfterStartup);
            /// <summary>
            /// The slot number is part of the name, as Slot0 and Slot1. This numbering is separate
            /// from the DriveUnit0 and DriveUnit1 suffix used elsewhere.
            /// </summary>
            public const string UploadOptionSlot0SerialNumber = nameof(UploadOptionSlot0SerialNumber);
            public const string UploadOptionSlot1SerialNumber = nameof(UploadOptionSlot1SerialNumber);
            public const string UploadOptionSlot0Configuration = nameof(UploadOptionSlot0Configuration);
            public const string UploadOptionSlot1Configuration = nameof(UploadOptionSlot1Configuration);

            //TORNETOR Enable and Error Acknowledge
            public const string WriteTORNETORControlEnable = nameof(WriteTORNETORControlEnable);
            /// <summary>
            /// These device-wide enable, disable and read names have drive-specific counterparts
            /// under Cyclic During, such as WriteTORNETORControlEnableDriveUnit0. Those are
            /// separate constants with different text, so picking one over the other selects a
            /// different name.
            /// </summary>
            public const string WriteTORNETORControlDisable = nameof(WriteTORNETORControlDisable);
            public const string ReadTORNETORControl = nameof(ReadTORNETORControl);
            public const string ReadErrorPrio = nameof(ReadErrorPrio);

            //Device Information for multiple Drive units
            public const string WriteDeviceNameDriveUnit0 = nameof(WriteDeviceNameDriveUnit0);
            /// <summary>
            /// From here on nearly every entry is a DriveUnit0 and DriveUnit1 pair whose texts
            /// differ only in the last digit. Nothing in this class keeps a pair in step, so when
            /// one of a pair is renamed or added, check its twin.
            /// </summary>
            public const string WriteDeviceNameDriveUnit1 = nameof(WriteDeviceNameDriveUnit1);
            public const string ReadDeviceNameDriveUnit0 = nameof(ReadDeviceNameDriveUnit0);
            public const string ReadDeviceNameDriveUnit1 = nameof(ReadDeviceNameDriveUnit1);

            //Page Optimize Controller
            public const string DownloadOptimizePositionControlDriveUnit0 = nameof(DownloadOptimizePositionControlDriveUnit0);
            /// <summary>
            /// Each optimize group (position, current and speed control) has a Download and an
            /// Upload name for each of the two drive units, four constants per group.
            /// </summary>
            public const string DownloadOptimizePositionControlDriveUnit1 = nameof(DownloadOptimizePositionControlDriveUnit1);
            public const string UploadOptimizePositionControlDriveUnit0 = nameof(UploadOptimizePositionControlDriveUnit0);
            public const string UploadOptimizePositionControlDriveUnit1 = nameof(UploadOptimizePositionControlDriveUnit1);

            public const string DownloadOptimizeCurrentControlDriveUnit0 = nameof(DownloadOptimizeCurrentControlDriveUnit0);
            public const string DownloadOptimizeCurrentControlDriveUnit1 = nameof(DownloadOptimizeCurrentControlDriveUnit1);
            public const string UploadOptimizeCurrentControlDriveUnit0 = nameof(UploadOptimizeCurrentControlDriveUnit0);
            public const string UploadOptimizeCurrentControlDriveUnit1 = nameof(UploadOptimizeCurrentControlDriveUnit1);

            public const string DownloadOptimizeSpeedControlDriveUnit0 = nameof(DownloadOptimizeSpeedControlDriveUnit0);
            public const string DownloadOptimizeSpeedControlDriveUnit1 = nameof(DownloadOptimizeSpeedControlDriveUnit1);
            public const string UploadOptimizeSpeedControlDriveUnit0 = nameof(UploadOptimizeSpeedControlDriveUnit0);
            public const string UploadOptimizeSpeedControlDriveUnit1 = nameof(UploadOptimizeSpeedControlDriveUnit1);

            /// <summary>
            /// UploadFactorGroupCanDriveUnit0 and UploadFactorGroupCanDriveUnit1 have no Download
            /// counterpart in this group; the download side of factor groups appears as
            /// DownloadPageInterfaceFactorGroup further down.
            /// </summary>
            public const string UploadFactorGroupCanDriveUnit0 = nameof(UploadFactorGroupCanDriveUnit0);
            public const string UploadFactorGroupCanDriveUnit1 = nameof(UploadFactorGroupCanDriveUnit1);

            //Page Device Control Communication Methods
            public const string StartVelocityProfileModeDriveUnit0 = nameof(StartVelocityProfileModeDriveUnit0);
            /// <summary>
            /// Start names exist here for the velocity and torque profile modes only. Activate
            /// names cover three modes, profile position, velocity profile and torque profile, so
            /// the two word families are not one-to-one.
            /// </summary>
            public const string StartVelocityProfileModeDriveUnit1 = nameof(StartVelocityProfileModeDriveUnit1);
            public const string StartTorqueProfileModeDriveUnit0 = nameof(StartTorqueProfileModeDriveUnit0);
            public const string StartTorqueProfileModeDriveUnit1 = nameof(StartTorqueProfileModeDriveUnit1);

            public const string ActivateProfilePositionModeDriveUnit0 = nameof(ActivateProfilePositionModeDriveUnit0);
            public const string ActivateProfilePositionModeDriveUnit1 = nameof(ActivateProfilePositionModeDriveUnit1);
            public const string ActivateVelocityProfileModeDriveUnit0 = nameof(ActivateVelocityProfileModeDriveUnit0);
            public const string ActivateVelocityProfileModeDriveUnit1 = nameof(ActivateVelocityProfileModeDriveUnit1);
            public const string ActivateTorqueProfileModeDriveUnit0 = nameof(ActivateTorqueProfileModeDriveUnit0);
            public const string ActivateTorqueProfileModeDriveUnit1 = nameof(ActivateTorqueProfileModeDriveUnit1);

            /// <summary>
            /// PositioningDriveUnit0 and DirectPositioningDriveUnit0 are distinct names; the Direct
            /// prefix makes a different string, not a variant of the same one.
            /// </summary>
            public const string PositioningDriveUnit0 = nameof(PositioningDriveUnit0);
            public const string PositioningDriveUnit1 = nameof(PositioningDriveUnit1);
            public const string DirectPositioningDriveUnit0 = nameof(DirectPositioningDriveUnit0);
            public const string DirectPositioningDriveUnit1 = nameof(DirectPositioningDriveUnit1);

            //Page Dynamic Data
            public const string UploadDynamicDataDriveUnit0 = nameof(UploadDynamicDataDriveUnit0);
            public const string UploadDynamicDataDriveUnit1 = nameof(UploadDynamicDataDriveUnit1);
            /// <summary>
            /// The Undocked entries are independent of UploadDynamicDataDriveUnit0 and
            /// UploadDynamicDataDriveUnit1 even though the names overlap; each of the four holds
            /// its own full identifier.
            /// </summary>
            public const string UploadDynamicDataUndockedDriveUnit0 = nameof(UploadDynamicDataUndockedDriveUnit0);
            public const string UploadDynamicDataUndockedDriveUnit1 = nameof(UploadDynamicDataUndockedDriveUnit1);

            //Page Option Card
            public const string UploadEA88OptionCardStatusDriveUnit0 = nameof(UploadEA88OptionCardStatusDriveUnit0);
            /// <summary>
            /// EA88 stays in the value letter for letter, as nameof copies the identifier
            /// unchanged.
            /// </summary>
            public const string UploadEA88OptionCardStatusDriveUnit1 = nameof(UploadEA88OptionCardStatusDriveUnit1);

            //Page Trace&Debug
            public const string UploadManualMovementDataDriveUnit0 = nameof(UploadManualMovementDataDriveUnit0);
            public const string UploadManualMovementDataDriveUnit1 = nameof(UploadManualMovementDataDriveUnit1);

            //Page Project
            public const string PreUploadDriveUnit0 = nameof(PreUploadDriveUnit0);
            /// <summary>
            /// The PreUpload and PreDownload names for each drive unit are separate from the Upload
            /// and Download names for motor, axis and CAN bus configuration, and do not share text
            /// with them.
            /// </summary>
            public const string PreUploadDriveUnit1 = nameof(PreUploadDriveUnit1);

            public const string UploadMotorAndAxisConfigurationDriveUnit0 = nameof(UploadMotorAndAxisConfigurationDriveUnit0);
            public const string UploadMotorAndAxisConfigurationDriveUnit1 = nameof(UploadMotorAndAxisConfigurationDriveUnit1);

            /// <summary>
            /// The CAN bus configuration group has only Upload names in this section. Its motor and
            /// axis neighbour has both Upload and Download names.
            /// </summary>
            public const string UploadCanBusConfigurationDriveUnit0 = nameof(UploadCanBusConfigurationDriveUnit0);
            public const string UploadCanBusConfigurationDriveUnit1 = nameof(UploadCanBusConfigurationDriveUnit1);

            public const string DownloadMotorAndAxisConfigurationDriveUnit0 = nameof(DownloadMotorAndAxisConfigurationDriveUnit0);
            public const string DownloadMotorAndAxisConfigurationDriveUnit1 = nameof(DownloadMotorAndAxisConfigurationDriveUnit1);

            /// <summary>
            /// PreDownloadDriveUnit0 and PreDownloadDriveUnit1 close the project group. They are
            /// declared after the download names, though nothing here sets any order in which the
            /// named methods run.
            /// </summary>
            public const string PreDownloadDriveUnit0 = nameof(PreDownloadDriveUnit0);
            public const string PreDownloadDriveUnit1 = nameof(PreDownloadDriveUnit1);

            //Trace
            public const string ForceTraceDriveUnit0 = nameof(ForceTraceDriveUnit0);
            /// <summary>
            /// The trace group holds four pairs: force, enable, disable and upload state.
            /// DownloadTraceConfiguration sits at the end of the Download block instead.
            /// </summary>
            public const string ForceTraceDriveUnit1 = nameof(ForceTraceDriveUnit1);

            public const string EnableTraceDriveUnit0 = nameof(EnableTraceDriveUnit0);
            public const string EnableTraceDriveUnit1 = nameof(EnableTraceDriveUnit1);

            public const string DisableTraceDriveUnit0 = nameof(DisableTraceDriveUnit0);
            public const string DisableTraceDriveUnit1 = nameof(DisableTraceDriveUnit1);

            public const string UploadTraceStateDriveUnit0 = nameof(UploadTraceStateDriveUnit0);
            public const string UploadTraceStateDriveUnit1 = nameof(UploadTraceStateDriveUnit1);

            //Page Drives and Axis
            public const string SaveEncoderSettingsDriveUnit0 = nameof(SaveEncoderSettingsDriveUnit0);
            /// <summary>
            /// SaveEncoderSettings is the only entry under its heading. Encoder calibration names
            /// sit separately under Other.
            /// </summary>
            public const string SaveEncoderSettingsDriveUnit1 = nameof(SaveEncoderSettingsDriveUnit1);

            //StateMachine

            public const string HomingDriveUnit0 = nameof(HomingDriveUnit0);
            /// <summary>
            /// Homing, stop, both jog directions, zeroing the setpoint, error acknowledgement and
            /// synchronisation each have one name per drive unit. Jog direction is part of the
            /// name, Positive or Negative, not a separate value.
            /// </summary>
            public const string HomingDriveUnit1 = nameof(HomingDriveUnit1);

            public const string StopDriveUnit0 = nameof(StopDriveUnit0);
            public const string StopDriveUnit1 = nameof(StopDriveUnit1);

            public const string StartJogPositiveDriveUnit0 = nameof(StartJogPositiveDriveUnit0);
            public const string StartJogPositiveDriveUnit1 = nameof(StartJogPositiveDriveUnit1);

            public const string StartJogNegativeDriveUnit0 = nameof(StartJogNegativeDriveUnit0);
            public const string StartJogNegativeDriveUnit1 = nameof(StartJogNegativeDriveUnit1);

            public const string SetSetpointValueToZeroDriveUnit0 = nameof(SetSetpointValueToZeroDriveUnit0);
            public const string SetSetpointValueToZeroDriveUnit1 = nameof(SetSetpointValueToZeroDriveUnit1);

            /// <summary>
            /// AcknowledgeErrorDriveUnit0 and AcknowledgeErrorDriveUnit1 are per-drive names. The
            /// heading above the device-wide names mentions error acknowledgement, but that group
            /// contains no acknowledge entry.
            /// </summary>
            public const string AcknowledgeErrorDriveUnit0 = nameof(AcknowledgeErrorDriveUnit0);
            public const string AcknowledgeErrorDriveUnit1 = nameof(AcknowledgeErrorDriveUnit1);

            public const string ActivateSynchronisationDriveUnit0 = nameof(ActivateSynchronisationDriveUnit0);
            public const string ActivateSynchronisationDriveUnit1 = nameof(ActivateSynchronisationDriveUnit1);

            //Cyclic Before
            public const string ReadStatusDriveUnit0 = nameof(ReadStatusDriveUnit0);
            /// <summary>
            /// Under Cyclic Before, every entry is a read name, paired per drive unit. ReadSdStatus
            /// is a separate name from ReadStatus, not a suffix added to it.
            /// </summary>
            public const string ReadStatusDriveUnit1 = nameof(ReadStatusDriveUnit1);
            public const string ReadSdStatusDriveUnit0 = nameof(ReadSdStatusDriveUnit0);
            public const string ReadSdStatusDriveUnit1 = nameof(ReadSdStatusDriveUnit1);
            public const string ReadEnableOperationDriveUnit0 = nameof(ReadEnableOperationDriveUnit0);
            public const string ReadEnableOperationDriveUnit1 = nameof(ReadEnableOperationDriveUnit1);
            public const string ReadMemoryCardInitializedDriveUnit0 = nameof(ReadMemoryCardInitializedDriveUnit0);
            public const string ReadMemoryCardInitializedDriveUnit1 = nameof(ReadMemoryCardInitializedDriveUnit1);
            public const string ReadModeOfOperationDriveUnit0 = nameof(ReadModeOfOperationDriveUnit0);
            public const string ReadModeOfOperationDriveUnit1 = nameof(ReadModeOfOperationDriveUnit1);
            public const string ReadFieldbusStatusDriveUnit0 = nameof(ReadFieldbusStatusDriveUnit0);
            public const string ReadFieldbusStatusDriveUnit1 = nameof(ReadFieldbusStatusDriveUnit1);
            public const string ReadDeviceErrorDriveUnit0 = nameof(ReadDeviceErrorDriveUnit0);
            public const string ReadDeviceErrorDriveUnit1 = nameof(ReadDeviceErrorDriveUnit1);
            public const string ReadDeviceWarningDriveUnit0 = nameof(ReadDeviceWarningDriveUnit0);
            public const string ReadDeviceWarningDriveUnit1 = nameof(ReadDeviceWarningDriveUnit1);
            /// <summary>
            /// ReadDeviceWarningErrorAsync is a distinct name from both ReadDeviceWarning and
            /// ReadDeviceError. It is not a combination of their texts.
            /// </summary>
            public const string ReadDeviceWarningErrorAsyncDriveUnit0 = nameof(ReadDeviceWarningErrorAsyncDriveUnit0);
            public const string ReadDeviceWarningErrorAsyncDriveUnit1 = nameof(ReadDeviceWarningErrorAsyncDriveUnit1);

            //Cyclic During
            public const string WriteTORNETORControlEnableDriveUnit0 = nameof(WriteTORNETORControlEnableDriveUnit0);
            /// <summary>
            /// Cyclic During mixes write and read names: TORNETOR control enable, disable and read,
            /// operation enable and disable, and controller lock and unlock, each paired per drive
            /// unit.
            /// </summary>
            public const string WriteTORNETORControlEnableDriveUnit1 = nameof(WriteTORNETORControlEnableDriveUnit1);
            public const string WriteTORNETORControlDisableDriveUnit0 = nameof(WriteTORNETORControlDisableDriveUnit0);
            public const string WriteTORNETORControlDisableDriveUnit1 = nameof(WriteTORNETORControlDisableDriveUnit1);
            public const string ReadTORNETORControlDriveUnit0 = nameof(ReadTORNETORControlDriveUnit0);
            public const string ReadTORNETORControlDriveUnit1 = nameof(ReadTORNETORControlDriveUnit1);
            public const string WriteOperationEnableDriveUnit0 = nameof(WriteOperationEnableDriveUnit0);
            public const string WriteOperationEnableDriveUnit1 = nameof(WriteOperationEnableDriveUnit1);
            public const string WriteOperationDisableDriveUnit0 = nameof(WriteOperationDisableDriveUnit0);
            public const string WriteOperationDisableDriveUnit1 = nameof(WriteOperationDisableDriveUnit1);
            /// <summary>
            /// Lock and Unlock are two names per drive unit rather than one toggle name.
            /// </summary>
            public const string LockControllerDriveUnit0 = nameof(LockControllerDriveUnit0);
            public const string LockControllerDriveUnit1 = nameof(LockControllerDriveUnit1);
            public const string UnlockControllerDriveUnit0 = nameof(UnlockControllerDriveUnit0);
            public const string UnlockControllerDriveUnit1 = nameof(UnlockControllerDriveUnit1);
            /// <summary>
            /// The value repeats the field name, so it contains the word Zallevia as it stands.
            /// </summary>
            public const string ResetZalleviaMemoryDriveUnit0 = nameof(ResetZalleviaMemoryDriveUnit0);
            /// <summary>
            /// Its drive unit 0 twin is the entry just above it.
            /// </summary>
            public const string ResetZalleviaMemoryDriveUnit1 = nameof(ResetZalleviaMemoryDriveUnit1);
            //Other
            public const string CalibrateEncoderDriveUnit0 = nameof(CalibrateEncoderDriveUnit0);
            /// <summary>
            /// Calibration has three names per drive unit: start, read status code and stop. The
            /// stop name is StopCalibration, not StopEncoderCalibration, so a search for the
            /// Encoder word alone misses it.
            /// </summary>
            public const string CalibrateEncoderDriveUnit1 = nameof(CalibrateEncoderDriveUnit1);
            public const string ReadEncoderCalibrationStatusCodeDriveUnit0 = nameof(ReadEncoderCalibrationStatusCodeDriveUnit0);
            public const string ReadEncoderCalibrationStatusCodeDriveUnit1 = nameof(ReadEncoderCalibrationStatusCodeDriveUnit1);
            public const string StopCalibrationDriveUnit0 = nameof(StopCalibrationDriveUnit0);
            public const string StopCalibrationDriveUnit1 = nameof(StopCalibrationDriveUnit1);

            //Motor Rated Current
            public const string ReadMotorRatedCurrentDriveUnit0 = nameof(ReadMotorRatedCurrentDriveUnit0);
            /// <summary>
            /// Read and write of the rated motor current are separate names per drive unit; this
            /// group has four constants.
            /// </summary>
            public const string ReadMotorRatedCurrentDriveUnit1 = nameof(ReadMotorRatedCurrentDriveUnit1);
            public const string WriteMotorRatedCurrentDriveUnit0 = nameof(WriteMotorRatedCurrentDriveUnit0);
            public const string WriteMotorRatedCurrentDriveUnit1 = nameof(WriteMotorRatedCurrentDriveUnit1);

            //Upload Page Communication Methods

            public const string UploadPageApplicationDataOperationDriveUnit0 = nameof(UploadPageApplicationDataOperationDriveUnit0);
            /// <summary>
            /// Each Upload Page entry is a per-drive pair named UploadPage plus a page name.
            /// UploadMotorEncoderData, closing the block, lacks the Page word.
            /// </summary>
            public const string UploadPageApplicationDataOperationDriveUnit1 = nameof(UploadPageApplicationDataOperationDriveUnit1);

            public const string UploadPageApplicationDataEnvironmentDriveUnit0 = nameof(UploadPageApplicationDataEnvironmentDriveUnit0);
            public const string UploadPageApplicationDataEnvironmentDriveUnit1 = nameof(UploadPageApplicationDataEnvironmentDriveUnit1);

            public const string UploadPageApplicationDataMessagesDriveUnit0 = nameof(UploadPageApplicationDataMessagesDriveUnit0);
            public const string UploadPageApplicationDataMessagesDriveUnit1 = nameof(UploadPageApplicationDataMessagesDriveUnit1);

            public const string UploadPageHomingDriveUnit0 = nameof(UploadPageHomingDriveUnit0);
            public const string UploadPageHomingDriveUnit1 = nameof(UploadPageHomingDriveUnit1);

            public const string UploadPageLimitSettingsDriveUnit0 = nameof(UploadPageLimitSettingsDriveUnit0);
            public const string UploadPageLimitSettingsDriveUnit1 = nameof(UploadPageLimitSettingsDriveUnit1);

            public const string UploadPageInterfaceSetpointSelectionDriveUnit0 = nameof(UploadPageInterfaceSetpointSelectionDriveUnit0);
            public const string UploadPageInterfaceSetpointSelectionDriveUnit1 = nameof(UploadPageInterfaceSetpointSelectionDriveUnit1);

            public const string UploadPageInterfaceDigitalDriveUnit0 = nameof(UploadPageInterfaceDigitalDriveUnit0);
            public const string UploadPageInterfaceDigitalDriveUnit1 = nameof(UploadPageInterfaceDigitalDriveUnit1);

            /// <summary>
            /// The InterfaceDigitalOptionCard names are separate from the InterfaceDigital ones.
            /// The longer name does not include the shorter as a prefix match target, since each
            /// value is compared as a whole string.
            /// </summary>
            public const string UploadPageInterfaceDigitalOptionCardDriveUnit0 = nameof(UploadPageInterfaceDigitalOptionCardDriveUnit0);
            public const string UploadPageInterfaceDigitalOptionCardDriveUnit1 = nameof(UploadPageInterfaceDigitalOptionCardDriveUnit1);

            public const string UploadPageInterfaceAnalogDriveUnit0 = nameof(UploadPageInterfaceAnalogDriveUnit0);
            public const string UploadPageInterfaceAnalogDriveUnit1 = nameof(UploadPageInterfaceAnalogDriveUnit1);

            public const string UploadPageInterfaceFactorGroupDriveUnit0 = nameof(UploadPageInterfaceFactorGroupDriveUnit0);
            public const string UploadPageInterfaceFactorGroupDriveUnit1 = nameof(UploadPageInterfaceFactorGroupDriveUnit1);

            public const string UploadPageInterfaceCanOpenDriveUnit0 = nameof(UploadPageInterfaceCanOpenDriveUnit0);
            public const string UploadPageInterfaceCanOpenDriveUnit1 = nameof(UploadPageInterfaceCanOpenDriveUnit1);

            public const string UploadPageSynchronisationDriveUnit0 = nameof(UploadPageSynchronisationDriveUnit0);
            public const string UploadPageSynchronisationDriveUnit1 = nameof(UploadPageSynchronisationDriveUnit1);

            public const string UploadPageJogModeDriveUnit0 = nameof(UploadPageJogModeDriveUnit0);
            public const string UploadPageJogModeDriveUnit1 = nameof(UploadPageJogModeDriveUnit1);

            public const string UploadPageDirectModeDriveUnit0 = nameof(UploadPageDirectModeDriveUnit0);
            public const string UploadPageDirectModeDriveUnit1 = nameof(UploadPageDirectModeDriveUnit1);

            /// <summary>
            /// MotorSt and MotorAs are kept exactly as written; nameof copies these short parts of
            /// the identifier unchanged into the value.
            /// </summary>
            public const string UploadPageMotorStDriveUnit0 = nameof(UploadPageMotorStDriveUnit0);
            public const string UploadPageMotorStDriveUnit1 = nameof(UploadPageMotorStDriveUnit1);

            public const string UploadPageMotorAsDriveUnit0 = nameof(UploadPageMotorAsDriveUnit0);
            public const string UploadPageMotorAsDriveUnit1 = nameof(UploadPageMotorAsDriveUnit1);

            public const string UploadPageMotorBrakeSettingsDriveUnit0 = nameof(UploadPageMotorBrakeSettingsDriveUnit0);
            public const string UploadPageMotorBrakeSettingsDriveUnit1 = nameof(UploadPageMotorBrakeSettingsDriveUnit1);

            public const string UploadPageClosedLoopCurrentControlDriveUnit0 = nameof(UploadPageClosedLoopCurrentControlDriveUnit0);
            public const string UploadPageClosedLoopCurrentControlDriveUnit1 = nameof(UploadPageClosedLoopCurrentControlDriveUnit1);

            public const string UploadPageClosedLoopStepperModeDriveUnit0 = nameof(UploadPageClosedLoopStepperModeDriveUnit0);
            public const string UploadPageClosedLoopStepperModeDriveUnit1 = nameof(UploadPageClosedLoopStepperModeDriveUnit1);

            /// <summary>
            /// Position set tables have two pages, Positions and Profile, each with its own pair of
            /// names.
            /// </summary>
            public const string UploadPagePositionSetTablePositionsDriveUnit0 = nameof(UploadPagePositionSetTablePositionsDriveUnit0);
            public const string UploadPagePositionSetTablePositionsDriveUnit1 = nameof(UploadPagePositionSetTablePositionsDriveUnit1);

            public const string UploadPagePositionSetTableProfileDriveUnit0 = nameof(UploadPagePositionSetTableProfileDriveUnit0);
            public const string UploadPagePositionSetTableProfileDriveUnit1 = nameof(UploadPagePositionSetTableProfileDriveUnit1);

            public const string UploadPageMessagesDriveUnit0 = nameof(UploadPageMessagesDriveUnit0);
            public const string UploadPageMessagesDriveUnit1 = nameof(UploadPageMessagesDriveUnit1);

            public const string UploadPageMeasureDriveUnit0 = nameof(UploadPageMeasureDriveUnit0);
            public const string UploadPageMeasureDriveUnit1 = nameof(UploadPageMeasureDriveUnit1);

            public const string UploadMotorEncoderDataDriveUnit0 = nameof(UploadMotorEncoderDataDriveUnit0);
            public const string UploadMotorEncoderDataDriveUnit1 = nameof(UploadMotorEncoderDataDriveUnit1);

            // Download Page Communication Methods
            public const string DownloadPageApplicationDataOperationDriveUnit0 = nameof(DownloadPageApplicationDataOperationDriveUnit0);
            /// <summary>
            /// The Download block does not mirror the Upload block. It has
            /// DownloadPageInterfaceFieldbus where the Upload block has UploadPageInterfaceCanOpen,
            /// places Measure earlier, and adds DownloadCurrentSetpointSelection and
            /// DownloadTraceConfiguration. Do not build one list from the other by swapping the
            /// Upload and Download prefixes.
            /// </summary>
            public const string DownloadPageApplicationDataOperationDriveUnit1 = nameof(DownloadPageApplicationDataOperationDriveUnit1);

            public const string DownloadPageApplicationDataEnvironmentDriveUnit0 = nameof(DownloadPageApplicationDataEnvironmentDriveUnit0);
            public const string DownloadPageApplicationDataEnvironmentDriveUnit1 = nameof(DownloadPageApplicationDataEnvironmentDriveUnit1);

            public const string DownloadPageApplicationDataMessagesDriveUnit0 = nameof(DownloadPageApplicationDataMessagesDriveUnit0);
            public const string DownloadPageApplicationDataMessagesDriveUnit1 = nameof(DownloadPageApplicationDataMessagesDriveUnit1);

            public const string DownloadPageHomingDriveUnit0 = nameof(DownloadPageHomingDriveUnit0);
            public const string DownloadPageHomingDriveUnit1 = nameof(DownloadPageHomingDriveUnit1);

            public const string DownloadPageMeasureDriveUnit0 = nameof(DownloadPageMeasureDriveUnit0);
            public const string DownloadPageMeasureDriveUnit1 = nameof(DownloadPageMeasureDriveUnit1);

            public const string DownloadPageLimitSettingsDriveUnit0 = nameof(DownloadPageLimitSettingsDriveUnit0);
            public const string DownloadPageLimitSettingsDriveUnit1 = nameof(DownloadPageLimitSettingsDriveUnit1);

            public const string DownloadPageInterfaceSetpointSelectionDriveUnit0 = nameof(DownloadPageInterfaceSetpointSelectionDriveUnit0);
            public const string DownloadPageInterfaceSetpointSelectionDriveUnit1 = nameof(DownloadPageInterfaceSetpointSelectionDriveUnit1);

            /// <summary>
            /// DownloadCurrentSetpointSelection drops the Page word and uses Current where its
            /// neighbour reads PageInterface. It is a separate name, not a variant of
            /// DownloadPageInterfaceSetpointSelection.
            /// </summary>
            public const string DownloadCurrentSetpointSelectionDriveUnit0 = nameof(DownloadCurrentSetpointSelectionDriveUnit0);
            public const string DownloadCurrentSetpointSelectionDriveUnit1 = nameof(DownloadCurrentSetpointSelectionDriveUnit1);

            public const string DownloadPageInterfaceDigitalDriveUnit0 = nameof(DownloadPageInterfaceDigitalDriveUnit0);
            public const string DownloadPageInterfaceDigitalDriveUnit1 = nameof(DownloadPageInterfaceDigitalDriveUnit1);

            public const string DownloadPageInterfaceDigitalOptionCardDriveUnit0 = nameof(DownloadPageInterfaceDigitalOptionCardDriveUnit0);
            public const string DownloadPageInterfaceDigitalOptionCardDriveUnit1 = nameof(DownloadPageInterfaceDigitalOptionCardDriveUnit1);

            public const string DownloadPageInterfaceAnalogDriveUnit0 = nameof(DownloadPageInterfaceAnalogDriveUnit0);
            public const string DownloadPageInterfaceAnalogDriveUnit1 = nameof(DownloadPageInterfaceAnalogDriveUnit1);

            public const string DownloadPageInterfaceFieldbusDriveUnit0 = nameof(DownloadPageInterfaceFieldbusDriveUnit0);
            public const string DownloadPageInterfaceFieldbusDriveUnit1 = nameof(DownloadPageInterfaceFieldbusDriveUnit1);

            public const string DownloadPageInterfaceFactorGroupDriveUnit0 = nameof(DownloadPageInterfaceFactorGroupDriveUnit0);
            public const string DownloadPageInterfaceFactorGroupDriveUnit1 = nameof(DownloadPageInterfaceFactorGroupDriveUnit1);

            public const string DownloadPageSynchronisationDriveUnit0 = nameof(DownloadPageSynchronisationDriveUnit0);
            public const string DownloadPageSynchronisationDriveUnit1 = nameof(DownloadPageSynchronisationDriveUnit1);

            public const string DownloadPageJogModeDriveUnit0 = nameof(DownloadPageJogModeDriveUnit0);
            public const string DownloadPageJogModeDriveUnit1 = nameof(DownloadPageJogModeDriveUnit1);

            public const string DownloadPageDirectModeDriveUnit0 = nameof(DownloadPageDirectModeDriveUnit0);
            public const string DownloadPageDirectModeDriveUnit1 = nameof(DownloadPageDirectModeDriveUnit1);

            public const string DownloadPageMotorStDriveUnit0 = nameof(DownloadPageMotorStDriveUnit0);
            public const string DownloadPageMotorStDriveUnit1 = nameof(DownloadPageMotorStDriveUnit1);

            public const string DownloadPageMotorAsDriveUnit0 = nameof(DownloadPageMotorAsDriveUnit0);
            public const string DownloadPageMotorAsDriveUnit1 = nameof(DownloadPageMotorAsDriveUnit1);

            public const string DownloadPageMotorBrakeSettingsDriveUnit0 = nameof(DownloadPageMotorBrakeSettingsDriveUnit0);
            public const string DownloadPageMotorBrakeSettingsDriveUnit1 = nameof(DownloadPageMotorBrakeSettingsDriveUnit1);

            public const string DownloadPageClosedLoopCurrentControlDriveUnit0 = nameof(DownloadPageClosedLoopCurrentControlDriveUnit0);
            public const string DownloadPageClosedLoopCurrentControlDriveUnit1 = nameof(DownloadPageClosedLoopCurrentControlDriveUnit1);

            public const string DownloadPageClosedLoopStepperModeDriveUnit0 = nameof(DownloadPageClosedLoopStepperModeDriveUnit0);
            public const string DownloadPageClosedLoopStepperModeDriveUnit1 = nameof(DownloadPageClosedLoopStepperModeDriveUnit1);

            public const string DownloadPagePositionSetTablePositionsDriveUnit0 = nameof(DownloadPagePositionSetTablePositionsDriveUnit0);
            public const string DownloadPagePositionSetTablePositionsDriveUnit1 = nameof(DownloadPagePositionSetTablePositionsDriveUnit1);

            public const string DownloadPagePositionSetTableProfileDriveUnit0 = nameof(DownloadPagePositionSetTableProfileDriveUnit0);
            public const string DownloadPagePositionSetTableProfileDriveUnit1 = nameof(DownloadPagePositionSetTableProfileDriveUnit1);

            public const string DownloadPageMessagesDriveUnit0 = nameof(DownloadPageMessagesDriveUnit0);
            public const string DownloadPageMessagesDriveUnit1 = nameof(DownloadPageMessagesDriveUnit1);

            /// <summary>
            /// DownloadTraceConfiguration sits at the end of the Download Page block, apart from
            /// the other trace names under the Trace heading.
            /// </summary>
            public const string DownloadTraceConfigurationDriveUnit0 = nameof(DownloadTraceConfigurationDriveUnit0);
            public const string DownloadTraceConfigurationDriveUnit1 = nameof(DownloadTraceConfigurationDriveUnit1);
        }

        /// <summary>
        /// Holds trigger names, built like the communication method names through nameof, so each
        /// value equals its field's identifier.
        /// </summary>
        [CodeCoverageExcluded]
        public class Triggers
        {
            /// <summary>
            /// OnLoad is the only trigger here; its text is OnLoad.
            /// </summary>
            public const string OnLoad = nameof(OnLoad);
        }

        /// <summary>
        /// Unlike the string groups, these are static fields holding DeviceError objects, since a
        /// const cannot hold an instance of a user type. C# runs the initializers once, in
        /// declaration order, when Errors is first initialized, so every reader of a field gets the
        /// same object. If a DeviceError constructor threw there, the first access would raise
        /// TypeInitializationException, and the type would stay unusable for the process.
        /// </summary>
        [CodeCoverageExcluded]
        public class Errors
        {
            /// <summary>
            /// Each key is DeviceError, a dot, then the field name: Arithmetic gets the key
            /// DeviceError.Arithmetic. The keys are literals, not nameof, so renaming a field
            /// leaves its key unchanged.
            /// </summary>
            public static DeviceError Arithmetic = new DeviceError("DeviceError.Arithmetic");
            public static DeviceError GeneralCanError = new DeviceError("DeviceError.GeneralCanError");
            public static DeviceError CanBusOffline = new DeviceError("DeviceError.CanBusOffline");
            public static DeviceError CanOpenCommunication = new DeviceError("DeviceError.CanOpenCommunication");
            public static DeviceError CanInterpolator = new DeviceError("DeviceError.CanInterpolator");
            public static DeviceError CarrierMalfunction = new DeviceError("DeviceError.CarrierMalfunction");
            public static DeviceError Checksum = new DeviceError("DeviceError.Checksum");
            public static DeviceError CommunicationSincosRs485 = new DeviceError("DeviceError.CommunicationSincosRs485");
            public static DeviceError CourseProgramInvalidBranch = new DeviceError("DeviceError.CourseProgramInvalidBranch");
            public static DeviceError CourseProgramUnknownCommand = new DeviceError("DeviceError.CourseProgramUnknownCommand");
            public static DeviceError CurrentMeasuring = new DeviceError("DeviceError.CurrentMeasuring");
            public static DeviceError DeviceNetCommunication = new DeviceError("DeviceError.DeviceNetCommunication");
            public static DeviceError DeviceNetInitialization = new DeviceError("DeviceError.DeviceNetInitialization");
            public static DeviceError DeviceNetPiggy = new DeviceError("DeviceError.DeviceNetPiggy");
            public static DeviceError EncoderSupply = new DeviceError("DeviceError.EncoderSupply");
            public static DeviceError Following = new DeviceError("DeviceError.Following");
            /// <summary>
            /// I2tController100 here and I2tController80 under Warnings are independent objects
            /// with different prefixes, DeviceError and DeviceWarning. The digits are part of the
            /// names only.
            /// </summary>
            public static DeviceError I2tController100 = new DeviceError("DeviceError.I2tController100");
            public static DeviceError I2tMotor100 = new DeviceError("DeviceError.I2tMotor100");
            public static DeviceError IllegalInterrupt = new DeviceError("DeviceError.IllegalInterrupt");
            public static DeviceError Initialization = new DeviceError("DeviceError.Initialization");
            public static DeviceError InternalSupply12V = new DeviceError("DeviceError.InternalSupply12V");
            public static DeviceError InternalSupply24V = new DeviceError("DeviceError.InternalSupply24V");
            public static DeviceError InternalSupply5V = new DeviceError("DeviceError.InternalSupply5V");
            /// <summary>
            /// LimitSwitchBoth is its own entry with its own key, not a combination of
            /// LimitSwitchNegative and LimitSwitchPositive.
            /// </summary>
            public static DeviceError LimitSwitchBoth = new DeviceError("DeviceError.LimitSwitchBoth");
            public static DeviceError LimitSwitchNegative = new DeviceError("DeviceError.LimitSwitchNegative");
            public static DeviceError LimitSwitchPositive = new DeviceError("DeviceError.LimitSwitchPositive");
            public static DeviceError LoadingTimeLink = new DeviceError("DeviceError.LoadingTimeLink");
            public static DeviceError MemoryCardFull = new DeviceError("DeviceError.MemoryCardFull");
            public static DeviceError MemoryCardInit = new DeviceError("DeviceError.MemoryCardInit");
            public static DeviceError MemoryCardMissing = new DeviceError("DeviceError.MemoryCardMissing");
            public static DeviceError MemoryCardParameterSet = new DeviceError("DeviceError.MemoryCardParameterSet");
            public static DeviceError MotorIdentification = new DeviceError("DeviceError.MotorIdentification");
            public static DeviceError Operation = new DeviceError("DeviceError.Operation");
            public static DeviceError OverCurrentIntermediateCircuit = new DeviceError("DeviceError.OverCurrentIntermediateCircuit");
            public static DeviceError OverheatingMotor = new DeviceError("DeviceError.OverheatingMotor");
            public static DeviceError OverVoltageIntermediateCircuit = new DeviceError("DeviceError.OverVoltageIntermediateCircuit");
            public static DeviceError PolarWheelAngleMonitoring = new DeviceError("DeviceError.PolarWheelAngleMonitoring");
            public static DeviceError PositionPreComputation = new DeviceError("DeviceError.PositionPreComputation");
            public static DeviceError PositionSet = new DeviceError("DeviceError.PositionSet");
            public static DeviceError PowerSupplyOnControllerEnable = new DeviceError("DeviceError.PowerSupplyOnControllerEnable");
            public static DeviceError ProfibusCommunication = new DeviceError("DeviceError.ProfibusCommunication");
            public static DeviceError ProfibusPiggy = new DeviceError("DeviceError.ProfibusPiggy");
            public static DeviceError ProgramExecution = new DeviceError("DeviceError.ProgramExecution");
            public static DeviceError Rs232Communication = new DeviceError("DeviceError.Rs232Communication");
            /// <summary>
            /// Softwarelimit is written with a lower-case l in both field and key. The related
            /// SWLimitsOutOfWorkingStroke uses another spelling, so a text search for one form
            /// misses the other.
            /// </summary>
            public static DeviceError SoftwarelimitNegative = new DeviceError("DeviceError.SoftwarelimitNegative");
            public static DeviceError SoftwarelimitPositive = new DeviceError("DeviceError.SoftwarelimitPositive");
            public static DeviceError StackOverflow = new DeviceError("DeviceError.StackOverflow");
            public static DeviceError TargetPositionBehindSoftwarelimitNegative = new DeviceError("DeviceError.TargetPositionBehindSoftwarelimitNegative");
            public static DeviceError TargetPositionBehindSoftwarelimitPositive = new DeviceError("DeviceError.TargetPositionBehindSoftwarelimitPositive");
            public static DeviceError TemperatureMotor = new DeviceError("DeviceError.TemperatureMotor");
            public static DeviceError TemperatureOutputStage = new DeviceError("DeviceError.TemperatureOutputStage");
            public static DeviceError TemperaturePowerStage = new DeviceError("DeviceError.TemperaturePowerStage");
            public static DeviceError TimeoutNodeGuarding = new DeviceError("DeviceError.TimeoutNodeGuarding");
            public static DeviceError TimeoutQuickStop = new DeviceError("DeviceError.TimeoutQuickStop");
            public static DeviceError TrackSignalSincos = new DeviceError("DeviceError.TrackSignalSincos");
            public static DeviceError UnderVoltageIntermediateCircuit = new DeviceError("DeviceError.UnderVoltageIntermediateCircuit");
            public static DeviceError UnexpectedState = new DeviceError("DeviceError.UnexpectedState");
            /// <summary>
            /// SSIO and DIN4 appear in both field and key exactly as written, following the same
            /// prefix-plus-name rule as the entries above.
            /// </summary>
            public static DeviceError SSIOCommunicationPartner = new DeviceError("DeviceError.SSIOCommunicationPartner");
            public static DeviceError SSIOCommunicationMasterSlave = new DeviceError("DeviceError.SSIOCommunicationMasterSlave");
            public static DeviceError PlausibilityDIN4 = new DeviceError("DeviceError.PlausibilityDIN4");

            /// <summary>
            /// This key breaks the prefix-plus-field-name rule. It reads
            /// DeviceError.Unknown.DriveUnit0, with a dot before DriveUnit0, while the rule would
            /// give DeviceError.UnknownDriveUnit0, a different string. It is also distinct from the
            /// key of Unknown on the next line.
            /// </summary>
            public static DeviceError UnknownDriveUnit0 = new DeviceError("DeviceError.Unknown.DriveUnit0");
            public static DeviceError Unknown = new DeviceError("DeviceError.Unknown");
            /// <summary>
            /// Nothing is an ordinary DeviceError object with the key DeviceError.Nothing; it is
            /// not a null reference.
            /// </summary>
            public static DeviceError Nothing = new DeviceError("DeviceError.Nothing");
            public static DeviceError EnforceHomingRun = new DeviceError("DeviceError.EnforceHomingRun");
            public static DeviceError PositionOutOfRange = new DeviceError("DeviceError.PositionOutOfRange");
            public static DeviceError IllegalRecordNumber = new DeviceError("DeviceError.IllegalRecordNumber");
            public static DeviceError NotConfiguredRecordNumber = new DeviceError("DeviceError.NotConfiguredRecordNumber");
            public static DeviceError CommandNotExecutable = new DeviceError("DeviceError.CommandNotExecutable");
            public static DeviceError InvalidPreSelection = new DeviceError("DeviceError.InvalidPreSelection");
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
            /// <summary>
            /// CanBus is separate from GeneralCanError, CanBusOffline, CanOpenCommunication and
            /// CanInterpolator declared near the top; each of the five has its own key.
            /// </summary>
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
            /// <summary>
            /// Current shares its field name with UnitTypes.Current, but the two are unrelated
            /// members: one is a DeviceError, the other a string constant. Only the nested class
            /// name in front tells them apart.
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
            /// The Fieldbus entries each carry the full FieldbusWarning, FieldbusError and similar
            /// name in the DeviceError prefix. FieldbusWarning is thus a DeviceError key here, not
            /// a DeviceWarning one.
            /// </summary>
            public static DeviceError FieldbusWarning = new DeviceError("DeviceError.FieldbusWarning");
            public static DeviceError FieldbusError = new DeviceError("DeviceError.FieldbusError");
            public static DeviceError FieldbusHardwareError = new DeviceError("DeviceError.FieldbusHardwareError");
            public static DeviceError FieldbusSendReceiveError = new DeviceError("DeviceError.FieldbusSendReceiveError");
            public static DeviceError FieldbusNetManagement = new DeviceError("DeviceError.FieldbusNetManagement");
        }

        /// <summary>
        /// Warnings reuse the DeviceError type, but every key starts with DeviceWarning instead. So
        /// Errors.Unknown, keyed DeviceError.Unknown, and Warnings.Unknown, keyed
        /// DeviceWarning.Unknown, are distinct objects even though their field names match.
        /// Warnings is a separate type, so its objects are created when Warnings is first
        /// initialized, independently of Errors.
        /// </summary>
        [CodeCoverageExcluded]
        public class Warnings
        {
            /// <summary>
            /// Key pattern: DeviceWarning, a dot, then the field name, giving
            /// DeviceWarning.I2tController80.
            /// </summary>
            public static DeviceError I2tController80 = new DeviceError("DeviceWarning.I2tController80");

            /// <summary>
            /// As in Errors, this key has a dot before DriveUnit0,
            /// DeviceWarning.Unknown.DriveUnit0, rather than following the field name directly.
            /// </summary>
            public static DeviceError UnknownDriveUnit0 = new DeviceError("DeviceWarning.Unknown.DriveUnit0");
            /// <summary>
            /// ControllerCold and ControllerHot, like MotorCold and MotorHot, are separate entries,
            /// not two ends of one value.
            /// </summary>
            public static DeviceError ControllerCold = new DeviceError("DeviceWarning.ControllerCold");
            public static DeviceError ControllerHot = new DeviceError("DeviceWarning.ControllerHot");
            public static DeviceError IndexPulse = new DeviceError("DeviceWarning.IndexPulse");
            public static DeviceError MotorCold = new DeviceError("DeviceWarning.MotorCold");
            public static DeviceError MotorHot = new DeviceError("DeviceWarning.MotorHot");
            public static DeviceError Unknown = new DeviceError("DeviceWarning.Unknown");
            /// <summary>
            /// Nothing here is a DeviceError object keyed DeviceWarning.Nothing, separate from
            /// Errors.Nothing, so comparing a warning against Errors.Nothing compares against a
            /// different object.
            /// </summary>
            public static DeviceError Nothing = new DeviceError("DeviceWarning.Nothing");
            /// <summary>
            /// Standstill has no Errors counterpart; it is the last of the ten warning entries.
            /// </summary>
            public static DeviceError Standstill = new DeviceError("DeviceWarning.Standstill");
        }
    }
}
