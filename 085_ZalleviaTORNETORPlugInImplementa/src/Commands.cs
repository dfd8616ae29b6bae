namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase {
    /// <summary>
    /// A container for all commands that exist for the CMXX plug-in.
    /// </summary>
    public static class Commands {
        /// <summary>
        /// AxisZeroPointGotFocus
        /// </summary>
        public const string AxisZeroPointGotFocus = "AxisZeroPointGotFocus";

        /// <summary>
        /// ChangeMemoryCardName
        /// </summary>
        public const string ChangeMemoryCardName = "ChangeMemoryCardName";

        /// <summary>
        /// ClearPositionTableEntry
        /// </summary>
        public const string ClearPositionTableEntry = "ClearPositionTableEntry";

        /// <summary>
        /// Activate Course Program
        /// </summary>
        public const string CourseProgramActivate = "CourseProgramActivate";
        /// <summary>
        /// Deactivate Course Program
        /// </summary>
        public const string CourseProgramDeactivate = "CourseProgramDeactivate";
        /// <summary>
        /// Start Course Program 1
        /// </summary>
        public const string CourseProgramStart1 = "CourseProgramStart1";
        /// <summary>
        /// Start Course Program 2
        /// </summary>
        public const string CourseProgramStart2 = "CourseProgramStart2";
        /// <summary>
        /// Stop Course Program
        /// </summary>
        public const string CourseProgramStop = "CourseProgramStop";

        /// <summary>
        /// DisableReadMemoryCardAfterStartup
        /// </summary>
        public const string DisableReadMemoryCardAfterStartup = "DisableReadMemoryCardAfterStartup";
        /// <summary>
        /// DownloadFirmware
        /// </summary>
        public const string DownloadFirmware = "DownloadFirmware";
        /// <summary>
        /// DownloadFirmwareFinished
        /// </summary>
        public const string DownloadFirmwareFinished = "DownloadFirmwareFinished";
        /// <summary>
        /// DownloadFirmwareProgress
        /// </summary>
        public const string DownloadFirmwareProgress = "DownloadFirmwareProgress";
		/// <summary>
		/// DownloadOptimizeCurrentControl
		/// </summary>
		public const string DownloadOptimizeCurrentControl = "DownloadOptimizeCurrentControl";
		/// <summary>
		/// DownloadOptimizePositionControl
		/// </summary>
		public const string DownloadOptimizePositionControl = "DownloadOptimizePositionControl";
		/// <summary>
		/// DownloadOptimizeSpeedControl
		/// </summary>
		public const string DownloadOptimizeSpeedControl = "DownloadOptimizeSpeedControl";

        /// <summary>
        /// EnableReadMemoryCardAfterStartup
        /// </summary>
        public const string EnableReadMemoryCardAfterStartup = "EnableReadMemoryCardAfterStartup";
        /// <summary>
        /// FirmwareMenu
        /// </summary>
        public const string FirmwareMenu = "FirmwareMenu";

        /// <summary>
        /// Homing
        /// </summary>
        public const string Homing = "Homing";
        /// <summary>
        /// ManualMoveContLeft
        /// </summary>
        public const string ManualMoveContLeft = "ManualMoveContLeft";
        /// <summary>
        /// ManualMoveContRight
        /// </summary>
        public const string ManualMoveContRight = "ManualMoveContRight";
        /// <summary>
        /// ManualMoveSingleLeft
        /// </summary>
        public const string ManualMoveSingleLeft = "ManualMoveSingleLeft";
        /// <summary>
        /// ManualMoveSingleRight
        /// </summary>
        public const string ManualMoveSingleRight = "ManualMoveSingleRight";
        /// <summary>
        /// Positioning
        /// </summary>
        public const string Positioning = "Positioning";
        /// <summary>
        /// PositioningTestMode
        /// </summary>
        public const string PositioningTestMode = "PositioningTestMode";
        /// <summary>
        /// PositioningTemporary
        /// </summary>
        public const string PositioningTemporary = "PositioningTemporary";
        /// <summary>
        /// ProjectZeroPointGotFocus
        /// </summary>
        public const string ProjectZeroPointGotFocus = "ProjectZeroPointGotFocus";

        /// <summary>
        /// ReadFromMemoryCard
        /// </summary>
        public const string ReadFromMemoryCard = "ReadFromMemoryCard";
        /// <summary>
        /// ReadLatestFromMemoryCard
        /// </summary>
        public const string ReadLatestFromMemoryCard = "ReadLatestFromMemoryCard";
        /// <summary>
        /// ReadMemoryCardName
        /// </summary>
        public const string ReadMemoryCardName = "ReadMemoryCardName";
        /// <summary>
        /// Reset
        /// </summary>
        public const string Reset = "Reset";
        /// <summary>
        /// Reset AnalogOutputScaling
        /// </summary>
        public const string ResetAnalogOutputScaling = "ResetAnalogOutputScaling";
        /// <summary>
        /// ResetAxis
        /// </summary>
        public const string ResetAxis = "ResetAxis";
        /// <summary>
        /// ResetAxisLimitData
        /// </summary>
        public const string ResetAxisLimitData = "ResetAxisLimitData";
        /// <summary>
        /// ResetBrakeChopperThreshold
        /// </summary>
        public const string ResetBrakeChopperThreshold = "ResetBrakeChopperThreshold";
        /// <summary>
        /// ResetCalculatedLimits
        /// </summary>
        public const string ResetCalculatedLimits = "ResetCalculatedLimits";
        /// <summary>
        /// ResetClosedLoopSettings
        /// </summary>
        public const string ResetClosedLoopSettings = "ResetClosedLoopSettings";
        /// <summary>
        /// ResetClosedLoopSettingsDefaults
        /// </summary>
        public const string ResetClosedLoopSettingsDefaults = "ResetClosedLoopSettingsDefaults";
        /// <summary>
        /// ResetControlInterface
        /// </summary>
        public const string ResetControlInterface = "ResetControlInterface";
        /// <summary>
        /// ResetDcBusMonitoringVoltage
        /// </summary>
        public const string ResetDcBusMonitoringVoltage = "ResetDcBusMonitoringVoltage";
        /// <summary>
        /// ResetDeadRange
        /// </summary>
        public const string ResetDeadRange = "ResetDeadRange";
        /// <summary>
        /// ResetDefaults
        /// </summary>
        public const string ResetDefaults = "ResetDefaults";
        /// <summary>
        /// ResetFieldReduction
        /// </summary>
        public const string ResetFieldReduction = "ResetFieldReduction";

        /// <summary>
        /// ResetExpectedManufacturerDeviceName
        /// </summary>
        public const string ResetExpectedManufacturerDeviceName = "ResetExpectedManufacturerDeviceName";
        /// <summary>
        /// ResetFactorGroup
        /// </summary>
        public const string ResetFactorGroup = "ResetFactorGroup";
        /// <summary>
        /// ResetLimits
        /// </summary>
        public const string ResetLimits = "ResetLimits";
        /// <summary>
        /// ResetManualData
        /// </summary>
        public const string ResetManualData = "ResetManualData";
        /// <summary>
        /// ResetMessages
        /// </summary>
        public const string ResetMessages = "ResetMessages";
        /// <summary>
        /// ResetMotorBaseData
        /// </summary>
        public const string ResetMotorBaseData = "ResetMotorBaseData";
        /// <summary>
        /// ResetMotorCurrent
        /// </summary>
        public const string ResetMotorCurrent = "ResetMotorCurrent";
        /// <summary>
        /// ResetOperationModesUsed
        /// </summary>
        public const string ResetOperationModesUsed = "ResetOperationModesUsed";
        /// <summary>
        /// ResetOptionSlots
        /// </summary>
        public const string ResetOptionSlots = "ResetOptionSlots";
        /// <summary>
        /// ResetPages
        /// </summary>
        public const string ResetPages = "ResetPages";
        /// <summary>
        /// ResetPageApplicationData
        /// </summary>
        public const string ResetPageApplicationData = "ResetPageApplicationData";
        /// <summary>
        /// ResetPageAxis
        /// </summary>
        public const string ResetPageAxis = "ResetPageAxis";
		/// <summary>
		/// Reset Axis Switch Type 
		/// </summary>
        public const string ResetAxisSwitchType = "ResetAxisSwitchType";
        /// <summary>
        /// ResetPageDirectMode
        /// </summary>
        public const string ResetPageDirectMode = "ResetPageDirectMode";
        /// <summary>
        /// ResetPageHoming
        /// </summary>
        public const string ResetPageHoming = "ResetPageHoming";
        /// <summary>
        /// ResetHomingParameterAndOptions
        /// </summary>
        public const string ResetHomingParameterAndOptions = "ResetHomingParameterAndOptions";
        /// <summary>
        /// ResetHomingDirection
        /// </summary>
        public const string ResetHomingDirection = "ResetHomingDirection";

        /// <summary>
        /// ResetPageInterfaceAnalog
        /// </summary>
        public const string ResetPageInterfaceAnalog = "ResetPageInterfaceAnalog";
        /// <summary>
        /// ResetPageInterfaceDigital
        /// </summary>
        public const string ResetPageInterfaceDigital = "ResetPageInterfaceDigital";
        /// <summary>
        /// ResetPageInterfaceDigitalModeSelection
        /// </summary>
        public const string ResetPageInterfaceDigitalModeSelection = "ResetPageInterfaceDigitalModeSelection";
        /// <summary>
        /// ResetPageInterfaceDigitalOptionCard
        /// </summary>
        public const string ResetPageInterfaceDigitalOptionCard = "ResetPageInterfaceDigitalOptionCard";
        /// <summary>
        /// ResetPageInterfaceFieldbus
        /// </summary>
        public const string ResetPageInterfaceFieldbus = "ResetPageInterfaceFieldbus";
        /// <summary>
        /// ResetPageInterfaceSetpointSelection
        /// </summary>
        public const string ResetPageInterfaceSetpointSelection = "ResetPageInterfaceSetpointSelection";
        /// <summary>
        /// ResetPageInterfaceSynchronisation
        /// </summary>
        public const string ResetPageInterfaceSynchronisation = "ResetPageInterfaceSynchronisation";
        /// <summary>
        /// ResetPageJogMode
        /// </summary>
        public const string ResetPageJogMode = "ResetPageJogMode";
        /// <summary>
        /// ResetPageMeasure
        /// </summary>
        public const string ResetPageMeasure = "ResetPageMeasure";
        /// <summary>
        /// ResetPageMotorBrake
        /// </summary>
        public const string ResetPageMotorBrake = "ResetPageMotorBrake";
        /// <summary>
        /// ResetPageMotorResonanceFilter
        /// </summary>
        public const string ResetPageMotorResonanceFilter = "ResetPageMotorResonanceFilter";
        /// <summary>
        /// ResetPositionSetTable
        /// </summary>
        public const string ResetPositionSetTable = "ResetPositionSetTable";
        /// <summary>
        /// ResetProfileToDefaults
        /// </summary>
        public const string ResetProfileToDefaults = "ResetProfileToDefaults";
        /// <summary>
        /// ResetProfileTorqueModeUsed
        /// </summary>
        public const string ResetProfileTorqueModeUsed = "ResetProfileTorqueModeUsed";
        /// <summary>
        /// ResetProfileVelocityModeUsed
        /// </summary>
        public const string ResetProfileVelocityModeUsed = "ResetProfileVelocityModeUsed";
        /// <summary>
        /// ResetSoftwareLimits
        /// </summary>
        public const string ResetSoftwareLimits = "ResetSoftwareLimits";
        /// <summary>
        /// ResetTechnicalLimits
        /// </summary>
        public const string ResetTechnicalLimits = "ResetTechnicalLimits";
        /// <summary>
        /// ResetUndervoltageLevel
        /// </summary>
        public const string ResetUndervoltageLevel = "ResetUndervoltageLevel";

        /// <summary>
        /// SaveEncoderSettings
        /// </summary>
        public const string SaveEncoderSettings = "SaveEncoderSettings";
        /// <summary>
        /// SavePersistentTraceData
        /// </summary>
        public const string SavePersistentTraceData = "SavePersistentTraceData";
        /// <summary>
        /// SetAxisSelection
        /// </summary>
        public const string SetAxisSelection = "SetAxisSelection";
        /// <summary>
        /// SetMotorSelection
        /// </summary>
        public const string SetMotorSelection = "SetMotorSelection";
        /// <summary>
        /// SetTempAxisSelectionData
        /// </summary>
        public const string SetTempAxisSelectionData = "SetTempAxisSelectionData";
        /// <summary>
        /// ShowAxisSelectionDialog
        /// </summary>
        public const string ShowAxisSelectionDialog = "ShowAxisSelectionDialog";
        /// <summary>
        /// ShowCiTerminal
        /// </summary>
        public const string ShowCiTerminal = "ShowCiTerminal";
        /// <summary>
        /// ShowMeasurementsSettings
        /// </summary>
        public const string ShowMeasurementsSettings = "ShowMeasurementsSettings";
        /// <summary>
        /// ShowMotorSelectionDialog
        /// </summary>
        public const string ShowMotorSelectionDialog = "ShowMotorSelectionDialog";
        /// <summary>
        /// Simulate
        /// </summary>
        public const string Simulate = "Simulate";
        /// <summary>
        /// SimulateSilently
        /// </summary>
        public const string SimulateSilently = "SimulateSilently";
        /// <summary>
        /// SoftwareLimitNegativeGotFocus
        /// </summary>
        public const string SoftwareLimitNegativeGotFocus = "SoftwareLimitNegativeGotFocus";
        /// <summary>
        /// SoftwareLimitPositiveGotFocus
        /// </summary>
        public const string SoftwareLimitPositiveGotFocus = "SoftwareLimitPositiveGotFocus";
        /// <summary>
        /// StartTorqueProfileMode
        /// </summary>
        public const string StartTorqueProfileMode = "StartTorqueProfileMode";
        /// <summary>
        /// StartVelocityProfileMode
        /// </summary>
        public const string StartVelocityProfileMode = "StartVelocityProfileMode";
        /// <summary>
        /// StopJog
        /// </summary>
        public const string StopJog = "StopJog";
        /// <summary>
        /// Switch DriveUnit
        /// </summary>
        public const string SwitchDriveUnit = "SwitchDriveUnit";

        /// <summary>
        /// TeachLostFocus
        /// </summary>
        public const string TeachLostFocus = "TeachLostFocus";
        /// <summary>
        /// TraceDisable
        /// </summary>
        public const string TraceDisable = "TraceDisable";
        /// <summary>
        /// TraceEnable
        /// </summary>
        public const string TraceEnable = "TraceEnable";
        /// <summary>
        /// TraceReceived
        /// </summary>
        public const string TraceReceived = "TraceReceived";
        /// <summary>
        /// SelectTracePage
        /// </summary>
        public const string SelectTracePage = "SelectTracePage";
        /// <summary>
        /// UpdateHomingDirectionRadioButtons
        /// </summary>
        public const string UpdateHomingDirectionRadioButtons = "UpdateHomingDirectionRadioButtons";
        /// <summary>
        /// UpdateOrientationRadioButtons
        /// </summary>
        public const string UpdateOrientationRadioButtons = "UpdateOrientationRadioButtons";
        /// <summary>
        /// UpdateEncoderSyncModeRadioButtons
        /// </summary>
        public const string UpdateEncoderSyncModeRadioButtons = "UpdateEncoderSyncModeRadioButtons";
        /// <summary>
        /// UpdateFlyingMeasureRadioButtons
        /// </summary>
        public const string UpdateFlyingMeasureRadioButtons = "UpdateFlyingMeasureRadioButtons";
        /// <summary>
        /// UploadOptimizeCurrentControl
        /// </summary>
        public const string UploadOptimizeCurrentControl = "UploadOptimizeCurrentControl";
        /// <summary>
        /// UploadOptimizePositionControl
        /// </summary>
        public const string UploadOptimizePositionControl = "UploadOptimizePositionControl";
        /// <summary>
        /// UploadOptimizeSpeedControl
        /// </summary>
        public const string UploadOptimizeSpeedControl = "UploadOptimizeSpeedControl";

		/// <summary>
		/// UploadReadMemoryCardAfterStartup
		/// </summary>
		public const string UploadReadMemoryCardAfterStartup = "UploadReadMemoryCardAfterStartup";
		/// <summary>
		/// WriteToMemoryCard
		/// </summary>
		public const string WriteToMemoryCard = "WriteToMemoryCard";
        /// <summary>
        /// FactoryReset
        /// </summary>
        public const string FactoryReset = "FactoryReset";
        /// <summary>
        /// ReadDeviceData
        /// </summary>
        public const string ReadDeviceData = "ReadDeviceData";
        /// <summary>
        /// ReadDeviceDataCompleted
        /// </summary>
        public const string ReadDeviceDataCompleted = "ReadDeviceDataCompleted";
        /// <summary>
        /// FirmwareDownload
        /// </summary>
        public const string ShowFirmwareDownload = "ShowFirmwareDownload";
        /// <summary>
        /// FirmwareImport
        /// </summary>
        public const string ShowFirmwareImport = "ShowFirmwareImport";

		/// <summary>
		/// StartEncoderCalibration
		/// </summary>
		public const string CalibrateEncoder = "CalibrateEncoder";
		/// <summary>
		/// ResetPageMotorEncoder
		/// </summary>
		public const string ResetPageMotorEncoder = "ResetPageMotorEncoder";

		/// <summary>
		/// WizardDownloadFirmware
		/// </summary>
		public const string WizardDownloadFirmware = "WizardDownloadFirmware";
		/// <summary>
		/// WizardDownloadFirmwareFinished
		/// </summary>
		public const string WizardDownloadFirmwareFinished = "WizardDownloadFirmwareFinished";
		/// <summary>
		/// WizardDownloadFirmwareProgress
		/// </summary>
		public const string WizardDownloadFirmwareProgress = "WizardDownloadFirmwareProgress";

		/// <summary>
		/// AskUserOnConfigurationChanging
		/// </summary>
		public const string AskUserOnConfigurationChanging = "AskUserOnConfigurationChanging";

		/// <summary>
		/// UpdateConfigurationPage
		/// </summary>
		public const string UpdateConfigurationPage = "UpdateConfigurationPage";
		/// <summary>
		/// UpdateOnConfigurationChanged
		/// </summary>
		public const string UpdateOnConfigurationChanged = "UpdateOnConfigurationChanged";

		/// <summary>
		/// UpdateConfigurationOnMeasurementIndexChanged
		/// </summary>
		public const string UpdateConfigurationOnMeasurementIndexChanged = "UpdateConfigurationOnMeasurementIndexChanged";

		/// <summary>
		/// Resets the pages together with the position table in one command. Like every constant
		/// here, the string equals the member name. Handlers match on this text, so renaming the
		/// value breaks every match. Because these are const fields, the text is copied into any
		/// assembly that uses it when that assembly is compiled, so a changed value only takes
		/// effect there after a rebuild.
		/// </summary>
		public const string ResetPagesAndPositionTable = "ResetPagesAndPositionTable";

		/// <summary>
		/// Starts dynamic data communication for the undocked case. This pairs with the stop
		/// command below, and the two strings must stay distinct so a handler can tell start from
		/// stop.
		/// </summary>
		public const string StartDynamicDataUndockedCommunication = "StartDynamicDataUndockedCommunication";
		/// <summary>
		/// Stops the undocked dynamic data communication started by the command above. It keeps the
		/// same naming pattern so both can be found and matched side by side.
		/// </summary>
		public const string StopDynamicDataUndockedCommunication = "StopDynamicDataUndockedCommunication";

		/// <summary>
		/// Applies the decimal defaults. The value is the member name verbatim, so a command sent
		/// under this name and one written as the literal text are the same command.
		/// </summary>
		public const string SetDecimalDefaults = "SetDecimalDefaults";
		/// <summary>
		/// Refreshes the unit settings. As a const string it is fixed at compile time, so callers
		/// in other assemblies keep the old text until they are rebuilt.
		/// </summary>
		public const string RefreshUnitSettings = "RefreshUnitSettings";

		/// <summary>
		/// UpdateAxisDescription
		/// </summary>
		public const string UpdateAxisDescription = "UpdateAxisDescription";

		/// <summary>
		/// UpdateMotorCurrentWarning
		/// </summary>
		public const string UpdateMotorCurrentWarning = "UpdateMotorCurrentWarning";

		/// <summary>
		/// RelinkRangedUnits
		/// </summary>
		public const string RelinkRangedUnits = "RelinkRangedUnits";
	}
}
