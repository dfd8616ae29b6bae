namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>
    /// List of predefined commands that could been executed
    /// with the Drive object.
    /// </summary>
    public sealed class CMAXCommands
    {
        /// <summary>
        /// Acknowledge error with delay command.
        /// </summary>
        public const string AcknowledgeErrorWithDelay = "AcknowledgeErrorWithDelayCommand";
        /// <summary>
        /// Synchronizes after synchronisation.
        /// </summary>
        public const string AfterSynchronize = "AfterSynchronizeCommand";
        /// <summary>
        /// Close the online dialog.
        /// </summary>
        public const string CloseOnlineDialog = "CloseOnlineDialogCommand";
        /// <summary>
         /// Delete user password.
        /// </summary>
        public const string DeleteUserPassword = "DeleteUserPasswordCommand";
        /// <summary>
        /// Disable brake command.
        /// </summary>
        public const string DisableBrake = "DisableBrakeCommand";
        /// <summary>
        /// Disable/Enable operation.
        /// </summary>
        public const string DisableEnableOperation = "DisableEnableOperationCommand";
        /// <summary>
        /// Download changed singlepage.
        /// </summary>
        public const string DownloadChangedSinglePage = "DownloadChangedSinglePageCommand";
        /// <summary>
        /// Download output data.
        /// </summary>
        public const string DownloadOutputDataCommand = "DownloadOutputDataCommandCommand";
        /// <summary>
        /// Downloads the complete project.
        /// </summary>
        public const string DownloadProject = "DownloadProjectCommand";
        /// <summary>
        /// Downloads a single page.
        /// </summary>
        public const string DownloadSinglePage = "DownloadSinglePageCommand";
        /// <summary>
        /// Enable brake command.
        /// </summary>
        public const string EnableBrake = "EnableBrakeCommand";
        /// <summary>
        /// Erases the diagnosis command.
        /// </summary>
        public const string EraseDiagnosisBuffer = "EraseDiagnosisBufferCommand";
        /// <summary>
        /// Synchronizes device with project or project with device.
        /// </summary>
        public const string TORNETORSynchronize = "TORNETORSynchronizeCommand";
        /// <summary>
        /// File upload command.
        /// </summary>
        public const string FileUpload = "FileUploadCommand";
        /// <summary>
        /// Initializes the default controller optimize data.
        /// </summary>
        public const string InitializeDefaultsOptimizeData = "InitializeDefaultsOptimizeDataCommand";
        /// <summary>
        /// Initializes the force controller optimize data.
        /// </summary>
        public const string InitializeForceControllerOptimizeData = "InitializeForceControllerOptimizeDataCommand";
        /// <summary>
        /// Initialize the position controller optimize data.
        /// </summary>
        public const string InitializePositionControllerOptimizeData = "InitializePositionControllerOptimizeDataCommand";
        /// <summary>
        /// Manual decrease the force.
        /// </summary>
        public const string ManualDecreaseForce = "ManualDecreaseForceCommand";
        /// <summary>
        /// Manual increase the force.
        /// </summary>
        public const string ManualIncreaseForce = "ManualIncreaseForceCommand";
        /// <summary>
        /// Mannual move continuous.
        /// </summary>
        public const string ManualMoveContLeft = "ManualMoveContLeftCommand";
        /// <summary>
        /// Mannual move continuous.
        /// </summary>
        public const string ManualMoveContRight = "ManualMoveContRightCommand";
        /// <summary>
        /// Manual decrease position.
        /// </summary>
        public const string ManualMoveSingleLeft = "ManualMoveSingleLeftCommand";
        /// <summary>
        /// Manual increase position.
        /// </summary>
        public const string ManualMoveSingleRight = "ManualMoveSingleRightCommand";
        /// <summary>
        /// Manual move to position.
        /// </summary>
        public const string ManualMoveToPosition = "ManualMoveToPositionCommand";
        /// <summary>
        /// Manual set force.
        /// </summary>
        public const string ManualSetForce = "ManualSetForceCommand";
        /// <summary>
        /// Observes the variables.
        /// </summary>
        public const string ObserveVariables = "ObserveVariablesCommand";
        /// <summary>
        /// Optimize acceleration.
        /// </summary>
        public const string OptimizeAcceleration = "OptimizeAccelerationCommand";
        /// <summary>
        /// Optimize auxiliary mass.
        /// </summary>
        public const string OptimizeAuxiliaryMass = "OptimizeAuxiliaryMassCommand";
        /// <summary>
        /// Optimize deceleration.
        /// </summary>
        public const string OptimizeDeceleration = "OptimizeDecelerationCommand";
        /// <summary>
        /// Optimize force dynamic amplification.
        /// </summary>
        public const string OptimizeForceDynamicAmplification = "OptimizeForceDynamicAmplificationCommand";
        /// <summary>
        /// Optimize force filter factor.
        /// </summary>
        public const string OptimizeForceFilterFactor = "OptimizeForceFilterFactorCommand";
        /// <summary>
        /// Optimize force gain factor.
        /// </summary>
        public const string OptimizeForceGainFactor = "OptimizeForceGainFactorCommand";
        /// <summary>
        /// Optimize position damping factor.
        /// </summary>
        public const string OptimizePositionDampingFactor = "OptimizePositionDampingFactorCommand";
        /// <summary>
        /// Optimize position filter factor.
        /// </summary>
        public const string OptimizePositionFilterFactor = "OptimizePositionFilterFactorCommand";
        /// <summary>
        /// Optimize position gain factor.
        /// </summary>
        public const string OptimizePositionGainFactor = "OptimizePositionGainFactorCommand";
        /// <summary>
        /// Optimize synchronisation.
        /// </summary>
        public const string OptimizeSynchronize = "OptimizeSynchronizeCommand";
        /// <summary>
        /// Pnu export command.
        /// </summary>
        public const string PNUExport = "PNUExportCommand";
        /// <summary>
        /// Pnu import command.
        /// </summary>
        public const string PNUImport = "PNUImportCommand";
        /// <summary>
        /// Progress aborted.
        /// </summary>
        public const string ProgressAborted = "ProgressAbortedCommand";
        /// <summary>
        /// Read all fault info.
        /// </summary>
        public const string ReadAllFaultInfo = "ReadAllFaultInfoCommand";
        /// <summary>
        /// Read auto hardware configuration types command.
        /// </summary>
        public const string ReadAutoHardwareConfigurationTypes = "ReadAutoHardwareConfigurationTypesCommand";
        /// <summary>
        /// Read complete auto hardware configuration command.
        /// </summary>
        public const string ReadCompleteAutoHardwareConfiguration = "ReadCompleteAutoHardwareConfigurationCommand";
        /// <summary>
        ///  Read configured hardware types.
        /// </summary>
        public const string ReadConfiguredHardwareTypes = "ReadConfiguredHardwareTypesCommand";
        /// <summary>
        /// Read the controller information.
        /// </summary>
        public const string ReadControllerInformation = "ReadControllerInformationCommand";
        /// <summary>
        /// Read the device error.
        /// </summary>
        public const string ReadDeviceError = "ReadDeviceErrorCommand";
        /// <summary>
        /// Read device project zero point command.
        /// </summary>
        public const string ReadDeviceProjectZeroPoint = "ReadDeviceProjectZeroPointCommand";
        /// <summary>
        /// Reads the diagnosis error status.
        /// </summary>
        public const string ReadDiagnosisErrorStatus = "ReadDiagnosisErrorStatusCommand";
        /// <summary>
         /// Reads the diagnosis warning status.
        /// </summary>
        public const string ReadDiagnosisWarningStatus = "ReadDiagnosisWarningStatusCommand";
        /// <summary>
        /// Reads the diagnosis buffer.
        /// </summary>
        public const string ReadDiagnosisBuffer = "ReadDiagnosisBufferCommand";
        /// <summary>
        /// Reads the fault counters.
        /// </summary>
        public const string ReadFaultCounters = "ReadFaultCountersCommand";
        /// <summary>
        /// Unlike most values in this class, this string has no "Command" suffix, so it does not
        /// follow the name-plus-"Command" pattern. Compare it exactly as written.
        /// </summary>
        public const string ReadLimitationInfo = "ReadLimitationInfo";
        /// <summary>
        /// Read the optimize record value.
        /// </summary>
        public const string ReadOptimizeRecord = "ReadOptimizeRecordCommand";
        /// <summary>
        /// Read the password status.
        /// </summary>
        public const string ReadPasswordStatus = "ReadPasswordStatusCommand";
        /// <summary>
        /// Read variables command.
        /// </summary>
        public const string ReadVariables = "ReadVariablesCommand";
        /// <summary>
        /// Reset axis data.
        /// </summary>
        public const string ResetAxisData = "ResetAxisDataCommand";
        /// <summary>
        /// Read secondary value.
        /// </summary>
        public const string ReadSecondaryActualValue = "ReadSecondaryActualValueCommand";
        /// <summary>
        /// Reset the cpx terminal.
        /// </summary>
        public const string ResetCpxTerminal = "ResetCpxTerminalCommand";
        /// <summary>
        /// Reset device date.
        /// </summary>
        public const string ResetDeviceData = "ResetDeviceDataCommand";
        /// <summary>
        /// Reset fault buffer count new.
        /// </summary>
        public const string ResetFaultBufferCountNew = "ResetFaultBufferCountNewCommand";
        /// <summary>
        /// Reset force controller.
        /// </summary>
        public const string ResetForceController = "ResetForceControllerCommand";
        /// <summary>
        /// Reset the identification.
        /// </summary>
        public const string ResetIdentification = "ResetIdentificationCommand";
        /// <summary>
        /// Reset the movement test.
        /// </summary>
        public const string ResetMovementTest = "ResetMovementTestCommand";
        /// <summary>
        /// Reset the position controller.
        /// </summary>
        public const string ResetPositionController = "ResetPositionControllerCommand";
        /// <summary>
        /// Reset position data.
        /// </summary>
        public const string ResetPositionData = "ResetPositionDataCommand";
        /// <summary>
        /// Save the persistent trace data.
        /// </summary>
        public const string SavePersistentTraceData = "SavePersistentTraceDataCommand";
        /// <summary>
        /// Selects the trace configuration page.
        /// </summary>
        public const string SelectTraceConfigurationPage = "SelectTraceConfigurationPageCommand";
        /// <summary>
        /// Selects the trace page.
        /// </summary>
        public const string SelectTracePage = "SelectTracePageCommand";
        /// <summary>
        /// Sets the data from device hardware configuration.
        /// </summary>
        public const string SetDataFromDeviceHardwareConfiguration = "SetDataFromDeviceHardwareConfigurationCommand";
        /// <summary>
        /// Sets the position focus.
        /// </summary>
        public const string SetPositionFocus = "SetPositionFocusCommand";
        /// <summary>
        /// Sets the user password.
        /// </summary>
        public const string SetUserPassword = "SetUserPasswordCommand";
        /// <summary>
        /// Shows the acknowledge error dialog.
        /// </summary>
        public const string ShowAcknowledgeErrorDialog = "ShowAcknowledgeErrorDialogCommand";
        /// <summary>
        /// Shows the optimize data changed dialog dialog.
        /// </summary>
        public const string ShowOptimizeDataChangedDialog = "ShowOptimizeDataChangedDialogCommand";
        /// <summary>
        /// Shows the firmware conflict dialog.
        /// </summary>
        public const string ShowFirmwareConflictDialog = "ShowFirmwareConflictDialogCommand";
        /// <summary>
        /// Shows the firmware dialog.
        /// </summary>
        public const string ShowFirmwareDialog = "ShowFirmwareDialogCommand";
        /// <summary>
        /// Shows the message box.
        /// </summary>
        public const string ShowMessageBox = "ShowMessageBoxCommand";
        /// <summary>
        /// This is a separate name from ShowMessageBox, and the two values differ only by "Async".
        /// They must be matched as whole strings, because "ShowMessageBox" is a prefix of both.
        /// </summary>
        public const string ShowMessageBoxAsync = "ShowMessageBoxAsyncCommand";
        /// <summary>
        /// Shows the reset dialog.
        /// </summary>
        public const string ShowResetDialog = "ShowResetDialogCommand";
        /// <summary>
        /// Shows the trace data.
        /// </summary>
        public const string ShowTraceData = "ShowTraceDataCommand";
        /// <summary>
        /// Shows the trace info viewer.
        /// </summary>
        public const string ShowTraceInfoViewer = "ShowTraceInfoViewerCommand";
        /// <summary>
        /// Skip movement test.
        /// </summary>
        public const string SkipMovementTest = "SkipMovementTestCommand";
        /// <summary>
        /// Starts the demo sequence.
        /// </summary>
        public const string StartDemoSequence = "StartDemoSequenceCommand";
        /// <summary>
        /// Start homing command.
        /// </summary>
        public const string StartHoming = "StartHomingCommand";
        /// <summary>
        /// Starts the identification.
        /// </summary>
        public const string StartIdentification = "StartIdentificationCommand";
        /// <summary>
        /// Start IO direct.
        /// </summary>
        public const string StartIODirect = "StartIODirectCommand";
        /// <summary>
        /// Starts the movement test.
        /// </summary>
        public const string StartMovementTest = "StartMovementTestCommand";
        /// <summary>
        /// Start positioning.
        /// </summary>
        public const string StartPositioning = "StartPositioningCommand";
        /// <summary>
        /// Stop the object.
        /// </summary>
        public const string Stop = "StopCommand";
        /// <summary>
        /// Updates the controls.
        /// </summary>
        public const string UpdateControls = "UpdateControlsCommand";
        /// <summary>
        /// Updates the firmware versions.
        /// </summary>
        public const string UpdateFirmwareVersions = "UpdateFirmwareVersionsCommand";
        /// <summary>
        /// Uploads the single page.
        /// </summary>
        public const string UploadSinglePage = "UploadSinglePageCommand";
        /// <summary>
        /// Uploads the trace data.
        /// </summary>
        public const string UploadTraceData = "UploadTraceDataCommand";
        /// <summary>
        /// Writes the hardware configuration lengths and diameter.
        /// </summary>
        public const string WriteHardwareConfigurationLengthsAndDiameter = "WriteHardwareConfigurationLengthsAndDiameterCommand";
        /// <summary>
        /// Writes the hardware configuration options.
        /// </summary>
        public const string WriteHardwareConfigurationOptions = "WriteHardwareConfigurationOptionsCommand";
        /// <summary>
        /// Writes the hardware configuration types.
        /// </summary>
        public const string WriteHardwareConfigurationTypes = "WriteHardwareConfigurationTypesCommand";
        /// <summary>
        /// Write output data.
        /// </summary>
        public const string WriteOutputData = "WriteOutputDataCommand";
        /// <summary>
        /// Write user password.
        /// </summary>
        public const string WriteUserPassword = "WriteUserPasswordCommand";
        /// <summary>
        /// Write variables.
        /// </summary>
        public const string WriteVariables = "WriteVariablesCommand";

        /// <summary>
        /// The reset commands below come in pairs, one for axis X and one for axis Y. Within a pair
        /// the strings differ only in the X or Y before the suffix, so a new reset target needs
        /// both entries. Every value must also stay unique, because two constants with the same
        /// string could not be told apart by their value.
        /// </summary>
        public const string ResetActuatorConfigurationX = "ResetActuatorConfigurationXCommand";
        public const string ResetActuatorConfigurationY = "ResetActuatorConfigurationYCommand";
        public const string ResetAutoHardwareIdentificationX = "ResetAutoHardwareIdentificationXCommand";
        public const string ResetAutoHardwareIdentificationY = "ResetAutoHardwareIdentificationYCommand";
        public const string ResetDeviceHardwareConfigurationX = "ResetDeviceHardwareConfigurationXCommand";
        public const string ResetDeviceHardwareConfigurationY = "ResetDeviceHardwareConfigurationYCommand";
        /// <summary>
        /// Device-level reset of the system of measurement. It is separate from
        /// ResetSystemOfMeasurementX/Y further down, which carry different strings.
        /// </summary>
        public const string ResetDeviceSystemOfMeasurementX = "ResetDeviceSystemOfMeasurementXCommand";
        public const string ResetDeviceSystemOfMeasurementY = "ResetDeviceSystemOfMeasurementYCommand";
        /// <summary>
        /// This name is not tied to an axis and has no "Command" suffix, unlike the entries around
        /// it. Compare it exactly as written.
        /// </summary>
        public const string ResetLimitStatus = "ResetLimitStatus";
        /// <summary>
        /// Per-axis limits reset, distinct from ResetLimitStatus above, which has no axis.
        /// </summary>
        public const string ResetLimitsX = "ResetLimitsXCommand";
        public const string ResetLimitsY = "ResetLimitsYCommand";
        /// <summary>
        /// From here the "ResetPage..." pairs each name one page. The page name sits between
        /// "ResetPage" and the axis letter.
        /// </summary>
        public const string ResetPageApplicationDataX = "ResetPageApplicationDataXCommand";
        public const string ResetPageApplicationDataY = "ResetPageApplicationDataYCommand";
        public const string ResetPageAxisLineX = "ResetPageAxisLineXCommand";
        public const string ResetPageAxisLineY = "ResetPageAxisLineYCommand";
        public const string ResetPageConfigurationX = "ResetPageConfigurationXCommand";
        public const string ResetPageConfigurationY = "ResetPageConfigurationYCommand";
        public const string ResetPageControllerDataForceX = "ResetPageControllerDataForceXCommand";
        public const string ResetPageControllerDataForceY = "ResetPageControllerDataForceYCommand";
        public const string ResetPageControllerDataPositionX = "ResetPageControllerDataPositionXCommand";
        public const string ResetPageControllerDataPositionY = "ResetPageControllerDataPositionYCommand";
        /// <summary>
        /// This pair names a single value, the position gain factor, rather than a page. That is
        /// why it lacks the "Page" part found in the names around it.
        /// </summary>
        public const string ResetControllerDataPositionGainFactorX = "ResetControllerDataPositionGainFactorXCommand";
        public const string ResetControllerDataPositionGainFactorY = "ResetControllerDataPositionGainFactorYCommand";
        public const string ResetPageDirectModeForceX = "ResetPageDirectModeForceXCommand";
        public const string ResetPageDirectModeForceY = "ResetPageDirectModeForceYCommand";
        public const string ResetPageDirectModePositionX = "ResetPageDirectModePositionXCommand";
        public const string ResetPageDirectModePositionY = "ResetPageDirectModePositionYCommand";
        public const string ResetPageDriveRecordsX = "ResetPageDriveRecordsXCommand";
        public const string ResetPageDriveRecordsY = "ResetPageDriveRecordsYCommand";
        public const string ResetPageHomingX = "ResetPageHomingXCommand";
        public const string ResetPageHomingY = "ResetPageHomingYCommand";
        public const string ResetPageJogModeX = "ResetPageJogModeXCommand";
        public const string ResetPageJogModeY = "ResetPageJogModeYCommand";
        public const string ResetPageMeasureForceX = "ResetPageMeasureForceXCommand";
        public const string ResetPageMeasureForceY = "ResetPageMeasureForceYCommand";
        public const string ResetPageMeasurePositionX = "ResetPageMeasurePositionXCommand";
        public const string ResetPageMeasurePositionY = "ResetPageMeasurePositionYCommand";
        /// <summary>
        /// Three diagnosis option pages follow: the configuration page, the diagnosis page itself
        /// and the configure-messages page. Each has its own X/Y pair.
        /// </summary>
        public const string ResetPageOptionsDiagnosisConfigurationX = "ResetPageOptionsDiagnosisConfigurationXCommand";
        public const string ResetPageOptionsDiagnosisConfigurationY = "ResetPageOptionsDiagnosisConfigurationYCommand";
        public const string ResetPageOptionsDiagnosisX = "ResetPageOptionsDiagnosisXCommand";
        public const string ResetPageOptionsDiagnosisY = "ResetPageOptionsDiagnosisYCommand";
        public const string ResetPageOptionsDiagnosisConfigureMessagesX = "ResetPageOptionsDiagnosisConfigureMessagesXCommand";
        public const string ResetPageOptionsDiagnosisConfigureMessagesY = "ResetPageOptionsDiagnosisConfigureMessagesYCommand";
        public const string ResetPageOptionsIODataX = "ResetPageOptionsIODataXCommand";
        public const string ResetPageOptionsIODataY = "ResetPageOptionsIODataYCommand";
        /// <summary>
        /// Trace configuration page reset. ResetTraceConfigurationMethodsX/Y at the end of this
        /// group is a separate command with its own strings.
        /// </summary>
        public const string ResetPageTraceConfigurationX = "ResetPageTraceConfigurationXCommand";
        public const string ResetPageTraceConfigurationY = "ResetPageTraceConfigurationYCommand";
        /// <summary>
        /// This pair differs from ResetDeviceSystemOfMeasurementX/Y above only by the missing
        /// "Device", so both pairs coexist with distinct values.
        /// </summary>
        public const string ResetSystemOfMeasurementX = "ResetSystemOfMeasurementXCommand";
        public const string ResetSystemOfMeasurementY = "ResetSystemOfMeasurementYCommand";
        /// <summary>
        /// Units reset pair, separate from the system-of-measurement pairs just above it.
        /// </summary>
        public const string ResetSystemOfUnitsX = "ResetSystemOfUnitsXCommand";
        public const string ResetSystemOfUnitsY = "ResetSystemOfUnitsYCommand";
        public const string ResetTraceConfigurationMethodsX = "ResetTraceConfigurationMethodsXCommand";
        public const string ResetTraceConfigurationMethodsY = "ResetTraceConfigurationMethodsYCommand";


        /// <summary>
        /// Accept the current force controller values.
        /// </summary>
        public const string AcceptForceController = "AcceptForceControllerCommand";
        /// <summary>
        ///  Accept the current position controller values.
        /// </summary>
        public const string AcceptPositionController = "AcceptPositionControllerCommand";
        /// <summary>
        /// Accepts the position data.
        /// </summary>
        public const string AcceptPositionData = "AcceptPositionDataCommand";

        /// <summary>
        /// Private constructor keeps this class from being instantiated. Its members are const
        /// strings, so their values are copied into every assembly that references them. Changing a
        /// value therefore takes effect there only after that assembly is rebuilt.
        /// </summary>
        private CMAXCommands()
        {
        }
    }
}
