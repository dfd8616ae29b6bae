// The translation table of the CMMP-AS plug-in: each item the pages, dialogs and managers read is created under its
// property name as ID; the ID stands as the text in every language.
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    /// <summary>This class provides translated texts of the CMMP-AS plug-in.</summary>
    public partial class CMMPASTranslationTable : Zallevia.TORNETOR.PlugInBase.Drives.DrivesTranslationTable
    {
        private readonly TranslationItem abort;
        private readonly TranslationItem absoluteDescription;
        private readonly TranslationItem analogueAbsolueContinuousDescription;
        private readonly TranslationItem analogueAbsolute;
        private readonly TranslationItem analogueAbsoluteContinuous;
        private readonly TranslationItem analogueAbsoluteDescription;
        private readonly TranslationItem analogueRelativeActual;
        private readonly TranslationItem analogueRelativeActualDescription;
        private readonly TranslationItem analogueRelativeNominal;
        private readonly TranslationItem analogueRelativeNominalDescription;
        private readonly TranslationItem applicationDataAnalogPositioning;
        private readonly TranslationItem applicationDataAxisType;
        private readonly TranslationItem applicationDataCAMFunction;
        private readonly TranslationItem applicationDataComparableForce;
        private readonly TranslationItem applicationDataComparableForceReachedGroup;
        private readonly TranslationItem applicationDataComparableTorque;
        private readonly TranslationItem applicationDataComparableTorqueMessageWindow;
        private readonly TranslationItem applicationDataComparableTorqueReachedGroup;
        private readonly TranslationItem applicationDataControlInterface;
        private readonly TranslationItem applicationDataDeviceHaltedMessageWindow;
        private readonly TranslationItem applicationDataDriveHaltedGroup;
        private readonly TranslationItem applicationDataEncoderEmulation;
        private readonly TranslationItem applicationDataEncoderSyncMode;
        private readonly TranslationItem applicationDataFlyingMeasure;
        private readonly TranslationItem applicationDataFlyingSaw;
        private readonly TranslationItem applicationDataFollowingErrorDistanceNegative;
        private readonly TranslationItem applicationDataFollowingErrorDistancePositive;
        private readonly TranslationItem applicationDataFollowingErrorGroup;
        private readonly TranslationItem applicationDataFollowingErrorMessageDelay;
        private readonly TranslationItem applicationDataHomingMode;
        private readonly TranslationItem applicationDataInterpolatedPositionMode;
        private readonly TranslationItem applicationDataLabelRecalcClosedLoopSettings;
        private readonly TranslationItem applicationDataMassMoment;
        private readonly TranslationItem applicationDataMessagesIsDifferentPosNeg;
        private readonly TranslationItem applicationDataModuloPositioning;
        private readonly TranslationItem applicationDataMotorSpeedMessage;
        private readonly TranslationItem applicationDataMotorSpeedMessageDeclaredVelocity;
        private readonly TranslationItem applicationDataMotorSpeedMessageMessageWindow;
        private readonly TranslationItem applicationDataMotorSpeedMessageResponseDelay;
        private readonly TranslationItem applicationDataPositionTrigger;
        private readonly TranslationItem applicationDataProfileForceMode;
        private readonly TranslationItem applicationDataProfilePositionMode;
        private readonly TranslationItem applicationDataProfileTorqueMode;
        private readonly TranslationItem applicationDataProfileVelocityMode;
        private readonly TranslationItem applicationDataQuietTimeDeviceHaltedDelay;
        private readonly TranslationItem applicationDataQuietTimeTorqueDelay;
        private readonly TranslationItem applicationDataRangeLimitNegative;
        private readonly TranslationItem applicationDataRangeLimitPositive;
        private readonly TranslationItem applicationDataRecordSequences;
        private readonly TranslationItem applicationDataRotatingAxisMode;
        private readonly TranslationItem applicationDataSecondEncoder;
        private readonly TranslationItem applicationDataSimulationData;
        private readonly TranslationItem applicationDataToleranceDistanceNegativeValue;
        private readonly TranslationItem applicationDataToleranceDistancePositiveValue;
        private readonly TranslationItem applicationDataToleranceGroup;
        private readonly TranslationItem applicationDataToleranceMessageDelay;
        private readonly TranslationItem applicationDataTotalLoad;
        private readonly TranslationItem applicationDataUsedFunctionsGroup;
        private readonly TranslationItem applicationDataUsedOperatingModesGroup;
        private readonly TranslationItem askUserDialogCancel;
        private readonly TranslationItem askUserDialogOk;
        private readonly TranslationItem askUserDialogText;
        private readonly TranslationItem askUserOperationModesDialogTitle;
        private readonly TranslationItem axisAxisSelector;
        private readonly TranslationItem axisAxisZeroPoint;
        private readonly TranslationItem axisFeedFactor;
        private readonly TranslationItem axisFeedFactorChangedText;
        private readonly TranslationItem axisFeedFactorChangedTitle;
        private readonly TranslationItem axisFeedFactorNominal;
        private readonly TranslationItem axisFeedFactorReal;
        private readonly TranslationItem axisGearFactorExt;
        private readonly TranslationItem axisGearFactorInt;
        private readonly TranslationItem axisGeneralLimitations;
        private readonly TranslationItem axisHomingSwitchType;
        private readonly TranslationItem axisInfoAdress;
        private readonly TranslationItem axisInfoMaxAcceleration;
        private readonly TranslationItem axisInfoMaxPos;
        private readonly TranslationItem axisInfoMaxSmooth;
        private readonly TranslationItem axisInfoMaxVelocity;
        private readonly TranslationItem axisInfoMinPos;
        private readonly TranslationItem axisInfoName;
        private readonly TranslationItem axisInfoUnit;
        private readonly TranslationItem axisInfoValue;
        private readonly TranslationItem axisLimitSwitch;
        private readonly TranslationItem axisLimitSwitchType;
        private readonly TranslationItem axisLimitThreadSpeed;
        private readonly TranslationItem axisLimitVelocityDifferent;
        private readonly TranslationItem axisLimitVelocityNegative;
        private readonly TranslationItem axisLimitVelocityPositive;
        private readonly TranslationItem axisMiscOverride;
        private readonly TranslationItem axisMiscOverspeedProtection;
        private readonly TranslationItem axisPositionRange;
        private readonly TranslationItem axisProjectZeroPoint;
        private readonly TranslationItem axisQuickStop;
        private readonly TranslationItem axisSWEndNeg;
        private readonly TranslationItem axisSWEndPos;
        private readonly TranslationItem axisSelectedAxis;
        private readonly TranslationItem axisShutdownLevelFollowingError;
        private readonly TranslationItem axisStopDecelerations;
        private readonly TranslationItem axisStopDecelerationsPositionRange;
        private readonly TranslationItem axisSwitchTypes;
        private readonly TranslationItem axisUsableStroke;
        private readonly TranslationItem axisWorkingStroke;
        private readonly TranslationItem camAcceleration;
        private readonly TranslationItem camActivate;
        private readonly TranslationItem camActivateList;
        private readonly TranslationItem camActiveDisc;
        private readonly TranslationItem camAsymmetric;
        private readonly TranslationItem camChangeMeasurementsIndexDialog;
        private readonly TranslationItem camChangePointsDialog;
        private readonly TranslationItem camChangePositionDialog;
        private readonly TranslationItem camCourve;
        private readonly TranslationItem camCourveNumber;
        private readonly TranslationItem camCourveTitle;
        private readonly TranslationItem camCycleTime;
        private readonly TranslationItem camCycleTimeDetails;
        private readonly TranslationItem camDiscActivate;
        private readonly TranslationItem camDiscChoice;
        private readonly TranslationItem camDiscCurrentPointLabel;
        private readonly TranslationItem camDiscSetpointLabel;
        private readonly TranslationItem camDiscStatus;
        private readonly TranslationItem camDownload;
        private readonly TranslationItem camDownloadDialog;
        private readonly TranslationItem camIn;
        private readonly TranslationItem camInAcceleration;
        private readonly TranslationItem camInDeceleration;
        private readonly TranslationItem camInParameter;
        private readonly TranslationItem camInVelocity;
        private readonly TranslationItem camLobe;
        private readonly TranslationItem camMasterAutoResetSetpoint;
        private readonly TranslationItem camMasterFeedConstant;
        private readonly TranslationItem camMasterGroupBox;
        private readonly TranslationItem camMasterLinear;
        private readonly TranslationItem camMasterNominalValue;
        private readonly TranslationItem camMasterNominalValueDetails;
        private readonly TranslationItem camMasterRotative;
        private readonly TranslationItem camMasterSelection;
        private readonly TranslationItem camMasterSelectionLabel;
        private readonly TranslationItem camMasterSetpointLabel;
        private readonly TranslationItem camMasterSettings;
        private readonly TranslationItem camMaxAcceleration;
        private readonly TranslationItem camMaxAccelerationDetails;
        private readonly TranslationItem camMaxPosition;
        private readonly TranslationItem camMaxPositionDetails;
        private readonly TranslationItem camMaxVelocity;
        private readonly TranslationItem camMaxVelocityDetails;
        private readonly TranslationItem camMinAcceleration;
        private readonly TranslationItem camMinAccelerationDetails;
        private readonly TranslationItem camMinPosition;
        private readonly TranslationItem camMinPositionDetails;
        private readonly TranslationItem camMinVelocity;
        private readonly TranslationItem camMinVelocityDetails;
        private readonly TranslationItem camModuloPositioning;
        private readonly TranslationItem camModuloPositioningMode;
        private readonly TranslationItem camModuloPositioningRangeLimitNegative;
        private readonly TranslationItem camModuloPositioningRangeLimitPositive;
        private readonly TranslationItem camName;
        private readonly TranslationItem camNameDetails;
        private readonly TranslationItem camNotFound;
        private readonly TranslationItem camNumber;
        private readonly TranslationItem camOffset;
        private readonly TranslationItem camOffsetDetails;
        private readonly TranslationItem camPeriod;
        private readonly TranslationItem camPeriodDetails;
        private readonly TranslationItem camPhysical;
        private readonly TranslationItem camPoints;
        private readonly TranslationItem camPointsDetails;
        private readonly TranslationItem camSettings;
        private readonly TranslationItem camStillActive;
        private readonly TranslationItem camTraceCamSwitch;
        private readonly TranslationItem camTraceCamSwitch1;
        private readonly TranslationItem camTraceCamSwitch2;
        private readonly TranslationItem camTraceCamSwitch3;
        private readonly TranslationItem camTraceCamSwitch4;
        private readonly TranslationItem camValidCourse;
        private readonly TranslationItem camValidPointOverflow;
        private readonly TranslationItem camVelocity;
        private readonly TranslationItem camVirtual;
        private readonly TranslationItem closedLoopCalculation;
        private readonly TranslationItem closedLoopCurrentControl;
        private readonly TranslationItem closedLoopCurrentControlGain;
        private readonly TranslationItem closedLoopCurrentControlTimeConstant;
        private readonly TranslationItem closedLoopCycleTimeCurrent;
        private readonly TranslationItem closedLoopCycleTimePosition;
        private readonly TranslationItem closedLoopCycleTimeVelocity;
        private readonly TranslationItem closedLoopCycleTimes;
        private readonly TranslationItem closedLoopHard;
        private readonly TranslationItem closedLoopHintDefaultValues;
        private readonly TranslationItem closedLoopInertiaRatio;
        private readonly TranslationItem closedLoopMiddle;
        private readonly TranslationItem closedLoopPositionControl;
        private readonly TranslationItem closedLoopPositionControlCorrectionSpeed;
        private readonly TranslationItem closedLoopPositionControlDeadRange;
        private readonly TranslationItem closedLoopPositionControlGain;
        private readonly TranslationItem closedLoopSoft;
        private readonly TranslationItem closedLoopSpeedControl;
        private readonly TranslationItem closedLoopSpeedControlFilter;
        private readonly TranslationItem closedLoopSpeedControlGain;
        private readonly TranslationItem closedLoopSpeedControlTimeConstant;
        private readonly TranslationItem communicationSettingsDialogButtonCancel;
        private readonly TranslationItem communicationSettingsDialogTitle;
        private readonly TranslationItem compatibilityModeEnabled;
        private readonly TranslationItem configurationAxisType;
        private readonly TranslationItem configurationChangeControllerType;
        private readonly TranslationItem configurationController;
        private readonly TranslationItem configurationControllerOptionSlot1ErrorMessage;
        private readonly TranslationItem configurationControllerOptionSlot2ErrorMessage;
        private readonly TranslationItem configurationNoController;
        private readonly TranslationItem configurationOptionSlot1;
        private readonly TranslationItem configurationOptionSlot2;
        private readonly TranslationItem configurationOptionSlot3;
        private readonly TranslationItem configurationPowerSupply;
        private readonly TranslationItem configurationResetAllDataWarning;
        private readonly TranslationItem configurationResetAllDataWarningCaption;
        private readonly TranslationItem configurationTypeSelect;
        private readonly TranslationItem controllerConfigurationTitle;
        private readonly TranslationItem controllerCycleTimeCurrent;
        private readonly TranslationItem controllerEnableLogic;
        private readonly TranslationItem controllerEnhancedSineCommutation;
        private readonly TranslationItem controllerExternalResistor;
        private readonly TranslationItem controllerHalfPowerStageFrequencyColon;
        private readonly TranslationItem controllerIntermediateCircuitCouplingNo;
        private readonly TranslationItem controllerIntermediateCircuitCouplingYes;
        private readonly TranslationItem controllerLogicEnabledBy;
        private readonly TranslationItem controllerMessageDiagnosisSettings;
        private readonly TranslationItem controllerMessageIncludeWarnings;
        private readonly TranslationItem controllerMessagesDefaultValues;
        private readonly TranslationItem controllerMessagesDisablePowerStageImmediately;
        private readonly TranslationItem controllerMessagesDisableServoController;
        private readonly TranslationItem controllerMessagesErrorGroup;
        private readonly TranslationItem controllerMessagesIgnore;
        private readonly TranslationItem controllerMessagesNumber;
        private readonly TranslationItem controllerMessagesReaction;
        private readonly TranslationItem controllerMessagesStopAtMaximumCurrent;
        private readonly TranslationItem controllerMessagesWarning;
        private readonly TranslationItem controllerOnline;
        private readonly TranslationItem controllerPowerFactorControl;
        private readonly TranslationItem controllerPowerStateOptions;
        private readonly TranslationItem controllerSelectionDialogControllerFamily;
        private readonly TranslationItem controllerSelectionDialogTypeCode;
        private readonly TranslationItem controllerSwitchingThreshold;
        private readonly TranslationItem controllerUndervoltageDetection;
        private readonly TranslationItem courseStartEdit;
        private readonly TranslationItem defaultValues;
        private readonly TranslationItem defaultsDialogDefaults;
        private readonly TranslationItem defaultsDialogTitle;
        private readonly TranslationItem diagnosisEntryType;
        private readonly TranslationItem diagnosisMemoryAll;
        private readonly TranslationItem diagnosisMemoryAllEntries;
        private readonly TranslationItem diagnosisMemoryEntries;
        private readonly TranslationItem diagnosisMemoryError;
        private readonly TranslationItem diagnosisMemoryExport;
        private readonly TranslationItem diagnosisMemoryExportFilter;
        private readonly TranslationItem diagnosisMemoryExportTitle;
        private readonly TranslationItem diagnosisMemoryParameter;
        private readonly TranslationItem diagnosisMemoryWarning;
        private readonly TranslationItem diagnosisPersistentMemory;
        private readonly TranslationItem diagnosisTransientMemory;
        private readonly TranslationItem dialogButtonHelp;
        private readonly TranslationItem digitalInputInUseWarningCaption;
        private readonly TranslationItem digitalInputInUseWarningMessage;
        private readonly TranslationItem digitalOutputInUseWarningCaption;
        private readonly TranslationItem digitalOutputInUseWarningMessage;
        private readonly TranslationItem directModeAcceleration;
        private readonly TranslationItem directModeDeceleration;
        private readonly TranslationItem directModeSmoothing;
        private readonly TranslationItem directModeTorqueFF;
        private readonly TranslationItem directModeTorqueRampLinear;
        private readonly TranslationItem directModeTorqueRampLinearGroupBox;
        private readonly TranslationItem directModeTorqueRampRotative;
        private readonly TranslationItem directModeTorqueRampRotativeGroupBox;
        private readonly TranslationItem directModeVelocity;
        private readonly TranslationItem directModeVelocityRamp;
        private readonly TranslationItem directModeVelocityRampGroupBox;
        private readonly TranslationItem disableCompatibilityModeWarningMessage;
        private readonly TranslationItem disableCompatibilityModeWarningTitle;
        private readonly TranslationItem disableEditing;
        private readonly TranslationItem drivesDiagnosisFaultNumberUnknown;
        private readonly TranslationItem drivesDiagnosisMemory;
        private readonly TranslationItem drivesDiagnosisMemoryCopy;
        private readonly TranslationItem drivesDiagnosisMemoryFaultNumber;
        private readonly TranslationItem drivesDiagnosisMemoryId;
        private readonly TranslationItem drivesDiagnosisMemoryRead;
        private readonly TranslationItem drivesDiagnosisMemoryTimestamp;
        private readonly TranslationItem enableEditing;
        private readonly TranslationItem encoderAbsoluteValueOffset;
        private readonly TranslationItem encoderAbsoluteValueRange;
        private readonly TranslationItem encoderAbsoluteValueResultingRange;
        private readonly TranslationItem encoderEmulationActualPosition;
        private readonly TranslationItem encoderEmulationActualSlavePosition;
        private readonly TranslationItem encoderEmulationDisableTraceAB;
        private readonly TranslationItem encoderEmulationEncoderData;
        private readonly TranslationItem encoderEmulationNumberOfIncrements;
        private readonly TranslationItem encoderEmulationOffsetAngle;
        private readonly TranslationItem encoderEmulationOptions;
        private readonly TranslationItem encoderEmulationOutput;
        private readonly TranslationItem encoderEmulationReversalOfRotationAngle;
        private readonly TranslationItem encoderEmulationSetpointPosition;
        private readonly TranslationItem encoderEmulationSetpointSlavePosition;
        private readonly TranslationItem encoderEmulationSupressZeroPulse;
        private readonly TranslationItem encoderEmulationVirtualMasterPosition;
        private readonly TranslationItem encoderX2AGear;
        private readonly TranslationItem encoderX2BOffset;
        private readonly TranslationItem encoderX2BOptionAB;
        private readonly TranslationItem encoderX2BOptionHall;
        private readonly TranslationItem encoderX2BOptionIndex;
        private readonly TranslationItem encoderX2BOptionYaskawa;
        private readonly TranslationItem encoderX2BOptionZ0;
        private readonly TranslationItem encoderX2BOptionZ1;
        private readonly TranslationItem encoderX2BPhaseSequence;
        private readonly TranslationItem encoderX2BSegmentSize;
        private readonly TranslationItem encoderX2BSettingsHallEncoder;
        private readonly TranslationItem encoderX2BSignalSwitch;
        private readonly TranslationItem ethIpPortConfigConfigMode;
        private readonly TranslationItem ethIpPortConfigDuplexMode;
        private readonly TranslationItem ethIpPortConfigSpeed;
        private readonly TranslationItem etherCATCurrentSettings;
        private readonly TranslationItem etherCATParameter;
        private readonly TranslationItem etherCATProtocol;
        private readonly TranslationItem ethernetIpAddressType;
        private readonly TranslationItem ethernetIpAutoIp;
        private readonly TranslationItem ethernetIpCurrentSettings;
        private readonly TranslationItem ethernetIpCustomIp;
        private readonly TranslationItem ethernetIpFieldbusDeviceName;
        private readonly TranslationItem ethernetIpGateway;
        private readonly TranslationItem ethernetIpIpAddress;
        private readonly TranslationItem ethernetIpMacAddress;
        private readonly TranslationItem ethernetIpParameter;
        private readonly TranslationItem ethernetIpParameterisationInterface;
        private readonly TranslationItem ethernetIpPortConfigurationPanel;
        private readonly TranslationItem ethernetIpPortConfigurationPort1;
        private readonly TranslationItem ethernetIpPortConfigurationPort2;
        private readonly TranslationItem ethernetIpSubnetmask;
        private readonly TranslationItem fHPPPlusMonitorHex;
        private readonly TranslationItem fHPPPlusMonitorTabPageRequest;
        private readonly TranslationItem fHPPPlusMonitorTabPageResponse;
        private readonly TranslationItem factorGroupAccelerationExponent;
        private readonly TranslationItem factorGroupAccelerationFactor;
        private readonly TranslationItem factorGroupEnabled;
        private readonly TranslationItem factorGroupFeedConstant;
        private readonly TranslationItem factorGroupGear;
        private readonly TranslationItem factorGroupPositionExponent;
        private readonly TranslationItem factorGroupPositionFactor;
        private readonly TranslationItem factorGroupTitle;
        private readonly TranslationItem factorGroupUnit;
        private readonly TranslationItem factorGroupVelocityExponent;
        private readonly TranslationItem factorGroupVelocityFactor;
        private readonly TranslationItem fieldbusCycleTime;
        private readonly TranslationItem fieldbusFHPPPlusEditorTabPage;
        private readonly TranslationItem fieldbusFactorGroupTabPage;
        private readonly TranslationItem fieldbusOperationParametersTabPage;
        private readonly TranslationItem firmwareDialogTitle;
        private readonly TranslationItem firmwareDownloadWizardBannerAttention;
        private readonly TranslationItem firmwareDownloadWizardBannerAvailableFirmwareEmptyList;
        private readonly TranslationItem firmwareDownloadWizardBannerAvailableFirmwareFirmware;
        private readonly TranslationItem firmwareDownloadWizardBannerAvailableFirmwareNonemptyList;
        private readonly TranslationItem firmwareDownloadWizardBannerAvailableFirmwareRawDataFile;
        private readonly TranslationItem firmwareDownloadWizardBannerDownload;
        private readonly TranslationItem firmwareDownloadWizardBannerDownloadFailed;
        private readonly TranslationItem firmwareDownloadWizardBannerDownloadSuccessfull;
        private readonly TranslationItem firmwareDownloadWizardBannerNoCompatibilityCheck;
        private readonly TranslationItem firmwareDownloadWizardBannerReadDeviceDataError;
        private readonly TranslationItem firmwareDownloadWizardBannerWait;
        private readonly TranslationItem firmwareDownloadWizardBannerWarning;
        private readonly TranslationItem firmwareDownloadWizardDownloadFailedText;
        private readonly TranslationItem firmwareDownloadWizardDownloadMessage;
        private readonly TranslationItem firmwareDownloadWizardDownloadSucceededText;
        private readonly TranslationItem firmwareDownloadWizardFirmwareAlreadyLoaded;
        private readonly TranslationItem firmwareDownloadWizardFirmwareAlreadyLoadedTitle;
        private readonly TranslationItem firmwareDownloadWizardMessageControlCheckBoxNoFirmware;
        private readonly TranslationItem firmwareDownloadWizardNoCompatibilityCheckText;
        private readonly TranslationItem firmwareDownloadWizardReadDeviceDataErrorText;
        private readonly TranslationItem firmwareDownloadWizardStartText;
        private readonly TranslationItem firmwareDownloadWizardUnknownFirmware;
        private readonly TranslationItem firmwareDownloadWizardUnknownHeaderVersion;
        private readonly TranslationItem firmwareDownloadWizardWaitForDeviceDataText;
        private readonly TranslationItem firmwareDownloadWizardWaitForFirmwareUpdateFinishedText;
        private readonly TranslationItem firmwareDownloadWizardWarningDownloadFirmwareText;
        private readonly TranslationItem firmwareDownloadWizardWarningReplaceFirmwareText;
        private readonly TranslationItem firmwareHeaderListControlColumnFirmwareVersion;
        private readonly TranslationItem firmwareHeaderListControlColumnHardwareMax;
        private readonly TranslationItem firmwareHeaderListControlColumnHardwareMin;
        private readonly TranslationItem firmwareHeaderListControlColumnPluginMax;
        private readonly TranslationItem firmwareHeaderListControlColumnPluginMin;
        private readonly TranslationItem firmwareImportDialogButtonClose;
        private readonly TranslationItem firmwareImportDialogButtonHelp;
        private readonly TranslationItem firmwareImportDialogButtonImport;
        private readonly TranslationItem firmwareImportDialogButtonRemove;
        private readonly TranslationItem firmwareImportDialogCaption;
        private readonly TranslationItem firmwareImportDialogGroupFirmwareFiles;
        private readonly TranslationItem firmwareImportDialogInvalidFirmwareFileCaption;
        private readonly TranslationItem firmwareImportDialogInvalidFirmwareFileMessage;
        private readonly TranslationItem firmwareImportDialogRemoveFirmwareQuestionCaption;
        private readonly TranslationItem firmwareImportDialogRemoveFirmwareQuestionMessage;
        private readonly TranslationItem homingAcceleration;
        private readonly TranslationItem homingControlGroup;
        private readonly TranslationItem homingCrawl;
        private readonly TranslationItem homingDestination;
        private readonly TranslationItem homingDestinationZeroPulse;
        private readonly TranslationItem homingDirection;
        private readonly TranslationItem homingDirectionNegative;
        private readonly TranslationItem homingDirectionPositive;
        private readonly TranslationItem homingExtras;
        private readonly TranslationItem homingExtrasNoReversionWhenBlocking;
        private readonly TranslationItem homingExtrasNone;
        private readonly TranslationItem homingExtrasSearchEnd;
        private readonly TranslationItem homingGotoZero;
        private readonly TranslationItem homingHomingAtEnable;
        private readonly TranslationItem homingHomingSwitchAtIndexPulse;
        private readonly TranslationItem homingLimitsGroup;
        private readonly TranslationItem homingMethod;
        private readonly TranslationItem homingMethodGroup;
        private readonly TranslationItem homingMethodTab;
        private readonly TranslationItem homingNoEncoderEmulationDuringHoming;
        private readonly TranslationItem homingNoHomingAfterCommutation;
        private readonly TranslationItem homingNoSynchronizationDuringHoming;
        private readonly TranslationItem homingParametersGroup;
        private readonly TranslationItem homingRunning;
        private readonly TranslationItem homingSaveEncoderSettings;
        private readonly TranslationItem homingSearch;
        private readonly TranslationItem homingSearchLimitEnabled;
        private readonly TranslationItem homingSearchLimitValue;
        private readonly TranslationItem homingSettingsTab;
        private readonly TranslationItem homingSmoothing;
        private readonly TranslationItem homingTimeoutValue;
        private readonly TranslationItem homingTimeoutWatchEnabled;
        private readonly TranslationItem homingTorque;
        private readonly TranslationItem homingTorqueThreshold;
        private readonly TranslationItem homingTorqueTime;
        private readonly TranslationItem homingVelocity;
        private readonly TranslationItem iOConfigurationAnalogInputsAdjustment;
        private readonly TranslationItem iOConfigurationAnalogInputsAnalogInput0TabPage;
        private readonly TranslationItem iOConfigurationAnalogInputsAnalogInput1TabPage;
        private readonly TranslationItem iOConfigurationAnalogInputsAnalogInput2TabPage;
        private readonly TranslationItem iOConfigurationAnalogInputsAutomaticOffsetCalibrationButton;
        private readonly TranslationItem iOConfigurationAnalogInputsConstantFilterTime;
        private readonly TranslationItem iOConfigurationAnalogInputsDescriptionLabel;
        private readonly TranslationItem iOConfigurationAnalogInputsOffset;
        private readonly TranslationItem iOConfigurationAnalogInputsSafeZero;
        private readonly TranslationItem iOConfigurationAnalogInputsScale;
        private readonly TranslationItem iOConfigurationAnalogInputsSetpointPosition;
        private readonly TranslationItem iOConfigurationAnalogInputsSetpointTorque;
        private readonly TranslationItem iOConfigurationAnalogInputsSetpointVelocity;
        private readonly TranslationItem iOConfigurationAnalogOutputsAnalogMonitor;
        private readonly TranslationItem iOConfigurationAnalogOutputsAnalogMonitorAdditionalSignals;
        private readonly TranslationItem iOConfigurationAnalogOutputsAnalogMonitorAxisParameters;
        private readonly TranslationItem iOConfigurationAnalogOutputsAnalogMonitorCurrentParameters;
        private readonly TranslationItem iOConfigurationAnalogOutputsAnalogOutput0;
        private readonly TranslationItem iOConfigurationAnalogOutputsAnalogOutput1;
        private readonly TranslationItem iOConfigurationAnalogOutputsFixedVoltageValue;
        private readonly TranslationItem iOConfigurationAnalogOutputsNumericOverflowBound;
        private readonly TranslationItem iOConfigurationAnalogOutputsScale;
        private readonly TranslationItem iOConfigurationCommonAnalogInput0;
        private readonly TranslationItem iOConfigurationCommonAnalogInput1;
        private readonly TranslationItem iOConfigurationCommonAnalogInput2;
        private readonly TranslationItem iOConfigurationCommonAnalogInputs;
        private readonly TranslationItem iOConfigurationCommonDigitalInputExt1;
        private readonly TranslationItem iOConfigurationCommonDigitalInputExt2;
        private readonly TranslationItem iOConfigurationCommonDigitalInputStatus;
        private readonly TranslationItem iOConfigurationCommonDigitalOutput0;
        private readonly TranslationItem iOConfigurationCommonDigitalOutput1;
        private readonly TranslationItem iOConfigurationCommonDigitalOutput2;
        private readonly TranslationItem iOConfigurationCommonDigitalOutput3;
        private readonly TranslationItem iOConfigurationCommonDigitalOutputExt1;
        private readonly TranslationItem iOConfigurationCommonDigitalOutputExt2;
        private readonly TranslationItem iOConfigurationCommonDigitalOutputs;
        private readonly TranslationItem iOConfigurationCommonSummary;
        private readonly TranslationItem iOConfigurationDigitalGroupNodeCamDisc;
        private readonly TranslationItem iOConfigurationDigitalGroupNodeError;
        private readonly TranslationItem iOConfigurationDigitalGroupNodeFSM;
        private readonly TranslationItem iOConfigurationDigitalGroupNodeMovement;
        private readonly TranslationItem iOConfigurationDigitalGroupNodePositionTrigger;
        private readonly TranslationItem iOConfigurationDigitalGroupNodeReleases;
        private readonly TranslationItem iOConfigurationDigitalGroupNodeTeachAndSave;
        private readonly TranslationItem iOConfigurationDigitalInputsAddtionalInputs;
        private readonly TranslationItem iOConfigurationDigitalInputsAssignmentSavePosition;
        private readonly TranslationItem iOConfigurationDigitalInputsAssignmentTeachPosition;
        private readonly TranslationItem iOConfigurationDigitalInputsAssignmentsTabPage;
        private readonly TranslationItem iOConfigurationDigitalInputsBitPositionColumn;
        private readonly TranslationItem iOConfigurationDigitalInputsBrake;
        private readonly TranslationItem iOConfigurationDigitalInputsCombinedStartStop;
        private readonly TranslationItem iOConfigurationDigitalInputsCommonTabPage;
        private readonly TranslationItem iOConfigurationDigitalInputsControl;
        private readonly TranslationItem iOConfigurationDigitalInputsControllerEnable;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalHalt;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalHaltInput;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalHaltPolarity;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput010;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput011;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput012;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput013;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput014;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput015;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput016;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput017;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput020;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput021;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput022;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput023;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput024;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput025;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput026;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput027;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput0Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput10Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput11Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput12Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput13Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput1Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput2Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput3Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput4Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput5Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput6Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput7Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput8Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInput9Label;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalInputColumn;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput010;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput011;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput012;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput013;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput014;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput015;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput016;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput017;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput020;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput021;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput022;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput023;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput024;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput025;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput026;
        private readonly TranslationItem iOConfigurationDigitalInputsDigitalOutput027;
        private readonly TranslationItem iOConfigurationDigitalInputsGoToFollowingPosition1;
        private readonly TranslationItem iOConfigurationDigitalInputsGoToFollowingPosition2;
        private readonly TranslationItem iOConfigurationDigitalInputsGoToHOMEPosition;
        private readonly TranslationItem iOConfigurationDigitalInputsGoToSTARTPosition;
        private readonly TranslationItem iOConfigurationDigitalInputsHOMEPosition;
        private readonly TranslationItem iOConfigurationDigitalInputsHoming;
        private readonly TranslationItem iOConfigurationDigitalInputsHomingStart;
        private readonly TranslationItem iOConfigurationDigitalInputsHomingSwitch;
        private readonly TranslationItem iOConfigurationDigitalInputsInitialMode;
        private readonly TranslationItem iOConfigurationDigitalInputsJogNegative;
        private readonly TranslationItem iOConfigurationDigitalInputsJogPositive;
        private readonly TranslationItem iOConfigurationDigitalInputsLimitSwitchLeft;
        private readonly TranslationItem iOConfigurationDigitalInputsLimitSwitchRight;
        private readonly TranslationItem iOConfigurationDigitalInputsNegative;
        private readonly TranslationItem iOConfigurationDigitalInputsPathProgramTabPage;
        private readonly TranslationItem iOConfigurationDigitalInputsPositionSelector;
        private readonly TranslationItem iOConfigurationDigitalInputsPositionSelectorBit;
        private readonly TranslationItem iOConfigurationDigitalInputsPositionSelectorStart;
        private readonly TranslationItem iOConfigurationDigitalInputsPositive;
        private readonly TranslationItem iOConfigurationDigitalInputsPowerStageEnable;
        private readonly TranslationItem iOConfigurationDigitalInputsSTARTPosition;
        private readonly TranslationItem iOConfigurationDigitalInputsSampleInput;
        private readonly TranslationItem iOConfigurationDigitalInputsSavePosition;
        private readonly TranslationItem iOConfigurationDigitalInputsSequenceControl;
        private readonly TranslationItem iOConfigurationDigitalInputsSequenceStartStop;
        private readonly TranslationItem iOConfigurationDigitalInputsStandardInputs;
        private readonly TranslationItem iOConfigurationDigitalInputsStart;
        private readonly TranslationItem iOConfigurationDigitalInputsStop;
        private readonly TranslationItem iOConfigurationDigitalInputsSync;
        private readonly TranslationItem iOConfigurationDigitalInputsTeachPosition;
        private readonly TranslationItem iOConfigurationDigitalInputsTeachSave;
        private readonly TranslationItem iOConfigurationDigitalOutputsDigitalOutput0;
        private readonly TranslationItem iOConfigurationDigitalOutputsDigitalOutput0Label;
        private readonly TranslationItem iOConfigurationDigitalOutputsDigitalOutput1Label;
        private readonly TranslationItem iOConfigurationDigitalOutputsDigitalOutput2Label;
        private readonly TranslationItem iOConfigurationDigitalOutputsDigitalOutput3Label;
        private readonly TranslationItem iOConfigurationDigitalOutputsOff;
        private readonly TranslationItem iOConfigurationDigitalOutputsOn;
        private readonly TranslationItem iOConfigurationDigitalOutputsStandardOutputs;
        private readonly TranslationItem iOConfigurationOptionCard1;
        private readonly TranslationItem iOConfigurationOptionCard2;
        private readonly TranslationItem iOConfigurationPositionTriggerActivateLabel;
        private readonly TranslationItem iOConfigurationPositionTriggerCamSwitch1;
        private readonly TranslationItem iOConfigurationPositionTriggerCamSwitch2;
        private readonly TranslationItem iOConfigurationPositionTriggerCamSwitch3;
        private readonly TranslationItem iOConfigurationPositionTriggerCamSwitch4;
        private readonly TranslationItem iOConfigurationPositionTriggerHighLabel;
        private readonly TranslationItem iOConfigurationPositionTriggerInvertSignal;
        private readonly TranslationItem iOConfigurationPositionTriggerLowLabel;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionSwitch1;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionSwitch2;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionSwitch3;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionSwitch4;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionTrigger1;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionTrigger1Label;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionTrigger2;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionTrigger2Label;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionTrigger3;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionTrigger3Label;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionTrigger4;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionTrigger4Label;
        private readonly TranslationItem iOConfigurationPositionTriggerPositionTriggerLabel;
        private readonly TranslationItem iOConfigurationPositionTriggerRotorPositionSwitch1;
        private readonly TranslationItem iOConfigurationPositionTriggerRotorPositionSwitch2;
        private readonly TranslationItem iOConfigurationPositionTriggerRotorPositionSwitch3;
        private readonly TranslationItem iOConfigurationPositionTriggerRotorPositionSwitch4;
        private readonly TranslationItem iOConfigurationSetpointSelectorAccelerationLabel;
        private readonly TranslationItem iOConfigurationSetpointSelectorActivate;
        private readonly TranslationItem iOConfigurationSetpointSelectorAddSelectorC;
        private readonly TranslationItem iOConfigurationSetpointSelectorAnalogInput0;
        private readonly TranslationItem iOConfigurationSetpointSelectorAnalogInput1;
        private readonly TranslationItem iOConfigurationSetpointSelectorAnalogInput2;
        private readonly TranslationItem iOConfigurationSetpointSelectorDecelerationLabel;
        private readonly TranslationItem iOConfigurationSetpointSelectorFieldbus;
        private readonly TranslationItem iOConfigurationSetpointSelectorFixedValue1;
        private readonly TranslationItem iOConfigurationSetpointSelectorFixedValue2;
        private readonly TranslationItem iOConfigurationSetpointSelectorFixedValue3;
        private readonly TranslationItem iOConfigurationSetpointSelectorNegativeDirectionLabel;
        private readonly TranslationItem iOConfigurationSetpointSelectorPositiveDirectionLabel;
        private readonly TranslationItem iOConfigurationSetpointSelectorRampType;
        private readonly TranslationItem iOConfigurationSetpointSelectorSelectorALabel;
        private readonly TranslationItem iOConfigurationSetpointSelectorSelectorBLabel;
        private readonly TranslationItem iOConfigurationSetpointSelectorSelectorCLabel;
        private readonly TranslationItem iOConfigurationSetpointSelectorSelectorsLabel;
        private readonly TranslationItem iOConfigurationSetpointSelectorSetpointRamp;
        private readonly TranslationItem iOConfigurationSetpointSelectorSynchronRevolution;
        private readonly TranslationItem iOConfigurationSetpointSelectorTorqueLimitation;
        private readonly TranslationItem iOConfigurationSetpointSelectorTorqueRegulationTabPage;
        private readonly TranslationItem iOConfigurationSetpointSelectorTorqueSetpoint;
        private readonly TranslationItem iOConfigurationSetpointSelectorVelocityLimitation;
        private readonly TranslationItem iOConfigurationSetpointSelectorVelocityRegulationTabPage;
        private readonly TranslationItem iOConfigurationSetpointSelectorVelocitySetpoint;
        private readonly TranslationItem invalidSelection;
        private readonly TranslationItem jogModeAcceleration;
        private readonly TranslationItem jogModeDeceleration;
        private readonly TranslationItem jogModeGroupBoxJogMode;
        private readonly TranslationItem jogModeMaxVelocity;
        private readonly TranslationItem jogModeNegative;
        private readonly TranslationItem jogModePositive;
        private readonly TranslationItem jogModeSlowMotionTime;
        private readonly TranslationItem jogModeSmoothing;
        private readonly TranslationItem jogModeUseSameParameters;
        private readonly TranslationItem jogModeVelocity;
        private readonly TranslationItem labelDockingDock;
        private readonly TranslationItem labelDockingUndock;
        private readonly TranslationItem limitFollowingErrorNegativeMinMax;
        private readonly TranslationItem limitFollowingErrorPositiveMinMax;
        private readonly TranslationItem limitX11NumberOfIncrements;
        private readonly TranslationItem measurementsSettingsCancel;
        private readonly TranslationItem measurementsSettingsHelp;
        private readonly TranslationItem measurementsSettingsOk;
        private readonly TranslationItem measurementsSettingsTitle;
        private readonly TranslationItem messageDialogCaptionWarning;
        private readonly TranslationItem messageDialogFirmwareFileMissing;
        private readonly TranslationItem messageDialogPleaseWait;
        private readonly TranslationItem messageDialogReleaseBrake;
        private readonly TranslationItem messageDialogWarningTitle;
        private readonly TranslationItem messageDialogX10AlreadyUsedBySecondEncoder;
        private readonly TranslationItem motorBasics;
        private readonly TranslationItem motorBrake;
        private readonly TranslationItem motorCheckThreshold;
        private readonly TranslationItem motorCommutationParameter;
        private readonly TranslationItem motorCommutationType;
        private readonly TranslationItem motorEncoder;
        private readonly TranslationItem motorEncoderAdjustment;
        private readonly TranslationItem motorEncoderAutoDetect;
        private readonly TranslationItem motorEncoderOffsetAngle;
        private readonly TranslationItem motorEncoderPhaseSequence;
        private readonly TranslationItem motorEncoderPolePairs;
        private readonly TranslationItem motorGroupCurrent;
        private readonly TranslationItem motorI2tTime;
        private readonly TranslationItem motorMaximumCurrent;
        private readonly TranslationItem motorMaximumCurrentExceeded;
        private readonly TranslationItem motorMotorType;
        private readonly TranslationItem motorPositionEncoder;
        private readonly TranslationItem motorRatedCurrent;
        private readonly TranslationItem motorRatedCurrentExceeded;
        private readonly TranslationItem motorRotateProtection;
        private readonly TranslationItem motorScalingTestCurrent;
        private readonly TranslationItem motorSearchRange;
        private readonly TranslationItem motorSearchSpeed;
        private readonly TranslationItem motorSettlingTime;
        private readonly TranslationItem onlineControllerType;
        private readonly TranslationItem onlineFWVersion;
        private readonly TranslationItem onlineHWVersion;
        private readonly TranslationItem onlinePagesCurrentTargetPosition;
        private readonly TranslationItem onlinePagesFlyingMeasureFalling;
        private readonly TranslationItem onlinePagesFlyingMeasureRising;
        private readonly TranslationItem onlinePagesI2tMotor;
        private readonly TranslationItem onlinePagesI2tPowerStage;
        private readonly TranslationItem onlineSerialNumber;
        private readonly TranslationItem operateModeDirectValues;
        private readonly TranslationItem operateModeProcessValues;
        private readonly TranslationItem outputPageMemoryCardFileNameChange;
        private readonly TranslationItem outputPageMemoryCardLocked;
        private readonly TranslationItem outputPageMemoryCardMemoryCard;
        private readonly TranslationItem outputPageMemoryCardOperations;
        private readonly TranslationItem outputPageMemoryCardRead;
        private readonly TranslationItem outputPageMemoryCardReadMemoryCardOnReset;
        private readonly TranslationItem outputPageMemoryCardReadMemoryCardOnResetNote;
        private readonly TranslationItem outputPageMemoryCardReadNamed;
        private readonly TranslationItem outputPageMemoryCardReadNewest;
        private readonly TranslationItem outputPageMemoryCardStatus;
        private readonly TranslationItem outputPageMemoryCardWrite;
        private readonly TranslationItem outputPageOperateAdditionalStates;
        private readonly TranslationItem outputPageOperateAdditionalStatesExternalResistor;
        private readonly TranslationItem outputPageOperateAdditionalStatesHomingValid;
        private readonly TranslationItem outputPageOperateAdditionalStatesLimitSwitchHigh;
        private readonly TranslationItem outputPageOperateAdditionalStatesLimitSwitchLow;
        private readonly TranslationItem outputPageOperateAdditionalStatesPowerStageActive;
        private readonly TranslationItem outputPageOperateAdditionalStatesSafeHalt;
        private readonly TranslationItem outputPageOperateDigitals;
        private readonly TranslationItem outputPageOperateDigitalsI00;
        private readonly TranslationItem outputPageOperateDigitalsI01;
        private readonly TranslationItem outputPageOperateDigitalsI02;
        private readonly TranslationItem outputPageOperateDigitalsI03;
        private readonly TranslationItem outputPageOperateDigitalsI04;
        private readonly TranslationItem outputPageOperateDigitalsI05;
        private readonly TranslationItem outputPageOperateDigitalsI06;
        private readonly TranslationItem outputPageOperateDigitalsI07;
        private readonly TranslationItem outputPageOperateDigitalsI08;
        private readonly TranslationItem outputPageOperateDigitalsI09;
        private readonly TranslationItem outputPageOperateDigitalsI10;
        private readonly TranslationItem outputPageOperateDigitalsI11;
        private readonly TranslationItem outputPageOperateDigitalsI12;
        private readonly TranslationItem outputPageOperateDigitalsI13;
        private readonly TranslationItem outputPageOperateDigitalsO00;
        private readonly TranslationItem outputPageOperateDigitalsO01;
        private readonly TranslationItem outputPageOperateDigitalsO02;
        private readonly TranslationItem outputPageOperateDigitalsO03;
        private readonly TranslationItem outputPageOperateDynamicDataDcBusVoltage;
        private readonly TranslationItem outputPageOperateDynamicDataMotorCurrent;
        private readonly TranslationItem outputPageOperateDynamicDataTemperaturePowerStage;
        private readonly TranslationItem outputPageOperateDynamicDataX10Input;
        private readonly TranslationItem outputPageOptimizeAccept;
        private readonly TranslationItem outputPageOptimizeAutoDetect;
        private readonly TranslationItem outputPageOptimizeDefault;
        private readonly TranslationItem outputPageOptimizeHeader;
        private readonly TranslationItem outputPageTorqueRegulationActualTorque;
        private readonly TranslationItem outputPageTorqueRegulationActualVelocity;
        private readonly TranslationItem outputPageTorqueRegulationAnalogInput0;
        private readonly TranslationItem outputPageTorqueRegulationAnalogInput1;
        private readonly TranslationItem outputPageTorqueRegulationAnalogInput2;
        private readonly TranslationItem outputPageTorqueRegulationDirectSetpointTorque;
        private readonly TranslationItem outputPageTorqueRegulationDirectVelocityLimitation;
        private readonly TranslationItem outputPageTorqueRegulationDynamicData;
        private readonly TranslationItem outputPageTorqueRegulationFieldbusValue;
        private readonly TranslationItem outputPageTorqueRegulationOperate;
        private readonly TranslationItem outputPageTorqueRegulationSetpointSelectors;
        private readonly TranslationItem outputPageTorqueRegulationSetpointTorque;
        private readonly TranslationItem outputPageVelocityRegulationActualTorque;
        private readonly TranslationItem outputPageVelocityRegulationActualVelocity;
        private readonly TranslationItem outputPageVelocityRegulationAnalogInput0;
        private readonly TranslationItem outputPageVelocityRegulationAnalogInput1;
        private readonly TranslationItem outputPageVelocityRegulationAnalogInput2;
        private readonly TranslationItem outputPageVelocityRegulationDirectSetpointVelocity;
        private readonly TranslationItem outputPageVelocityRegulationDirectTorqueLimitation;
        private readonly TranslationItem outputPageVelocityRegulationDynamicData;
        private readonly TranslationItem outputPageVelocityRegulationFieldbusValue;
        private readonly TranslationItem outputPageVelocityRegulationOperate;
        private readonly TranslationItem outputPageVelocityRegulationSetpointSelectors;
        private readonly TranslationItem outputPageVelocityRegulationSetpointVelocity;
        private readonly TranslationItem phaseSequenceLeft;
        private readonly TranslationItem phaseSequenceRight;
        private readonly TranslationItem pluginName;
        private readonly TranslationItem positionDetailsActionNotPossible;
        private readonly TranslationItem positionDetailsActionNotPossibleTitle;
        private readonly TranslationItem positionDetailsApply;
        private readonly TranslationItem positionDetailsAskApplyChanges;
        private readonly TranslationItem positionDetailsAskApplyChangesTitle;
        private readonly TranslationItem positionDetailsAskDiscardData;
        private readonly TranslationItem positionDetailsAskDiscardDataTitle;
        private readonly TranslationItem positionDetailsCancel;
        private readonly TranslationItem positionDetailsHelp;
        private readonly TranslationItem positionDetailsNext;
        private readonly TranslationItem positionDetailsNumber;
        private readonly TranslationItem positionDetailsOkay;
        private readonly TranslationItem positionDetailsPrevious;
        private readonly TranslationItem positionDialogAcceleration;
        private readonly TranslationItem positionDialogComment;
        private readonly TranslationItem positionDialogDeceleration;
        private readonly TranslationItem positionDialogDefEditButton;
        private readonly TranslationItem positionDialogDefGroup;
        private readonly TranslationItem positionDialogDefSetButton;
        private readonly TranslationItem positionDialogDirection;
        private readonly TranslationItem positionDialogEndVelocity;
        private readonly TranslationItem positionDialogJerk;
        private readonly TranslationItem positionDialogPosition;
        private readonly TranslationItem positionDialogRemainingDistance;
        private readonly TranslationItem positionDialogSeqControl;
        private readonly TranslationItem positionDialogSeqIgnoreStop;
        private readonly TranslationItem positionDialogSeqNext1;
        private readonly TranslationItem positionDialogSeqNext2;
        private readonly TranslationItem positionDialogSequenceGroup;
        private readonly TranslationItem positionDialogSmoothing;
        private readonly TranslationItem positionDialogStartDelay;
        private readonly TranslationItem positionDialogStartOption;
        private readonly TranslationItem positionDialogSynchronisation;
        private readonly TranslationItem positionDialogTorqueFeedForward;
        private readonly TranslationItem positionDialogTorqueLimitation;
        private readonly TranslationItem positionDialogVelocity;
        private readonly TranslationItem positionTableAcceleration;
        private readonly TranslationItem positionTableAnalogPositioning;
        private readonly TranslationItem positionTableComment;
        private readonly TranslationItem positionTableDeceleration;
        private readonly TranslationItem positionTableEndVelocity;
        private readonly TranslationItem positionTableIgnoreStop;
        private readonly TranslationItem positionTableMode;
        private readonly TranslationItem positionTableNumber;
        private readonly TranslationItem positionTableRemainingDist;
        private readonly TranslationItem positionTableSeqControl;
        private readonly TranslationItem positionTableSetAtNext1;
        private readonly TranslationItem positionTableSetAtNext2;
        private readonly TranslationItem positionTableSmooth;
        private readonly TranslationItem positionTableStartDelay;
        private readonly TranslationItem positionTableStartOption;
        private readonly TranslationItem positionTableSynchronized;
        private readonly TranslationItem positionTableTorqueFF;
        private readonly TranslationItem positionTableTorqueLim;
        private readonly TranslationItem positionTableValue;
        private readonly TranslationItem positionTableVelocity;
        private readonly TranslationItem printActive;
        private readonly TranslationItem printInactive;
        private readonly TranslationItem printNo;
        private readonly TranslationItem printNotPresent;
        private readonly TranslationItem printPresent;
        private readonly TranslationItem printYes;
        private readonly TranslationItem profiNetCurrentSettings;
        private readonly TranslationItem profiNetFieldbusDeviceName;
        private readonly TranslationItem profiNetFieldbusParameterisationInterface;
        private readonly TranslationItem profiNetGateway;
        private readonly TranslationItem profiNetIpAddress;
        private readonly TranslationItem profiNetMacAddress0;
        private readonly TranslationItem profiNetMacAddress1;
        private readonly TranslationItem profiNetMacAddress2;
        private readonly TranslationItem profiNetParameter;
        private readonly TranslationItem profiNetProfiEnergy;
        private readonly TranslationItem profiNetProfiEnergyModeActive;
        private readonly TranslationItem profiNetSubnetmask;
        private readonly TranslationItem rS485BaudRate;
        private readonly TranslationItem rS485BusAddress;
        private readonly TranslationItem rS485CtrlInterface;
        private readonly TranslationItem rS485CurrentSettings;
        private readonly TranslationItem rS485Parameter;
        private readonly TranslationItem relativeActualDescription;
        private readonly TranslationItem relativeNominalDescription;
        private readonly TranslationItem resetDataAnalogIo;
        private readonly TranslationItem resetDataAxis;
        private readonly TranslationItem resetDataClosedLoopSettings;
        private readonly TranslationItem resetDataControlInterface;
        private readonly TranslationItem resetDataDigitalOutputs;
        private readonly TranslationItem resetDataDigitalOutputsSafety;
        private readonly TranslationItem resetDataDirectMode;
        private readonly TranslationItem resetDataFieldBus;
        private readonly TranslationItem resetDataHoming;
        private readonly TranslationItem resetDataHomingMethod;
        private readonly TranslationItem resetDataIoDigitalMode;
        private readonly TranslationItem resetDataJogMode;
        private readonly TranslationItem resetDataLimits;
        private readonly TranslationItem resetDataMeasure;
        private readonly TranslationItem resetDataMotorData;
        private readonly TranslationItem resetDataOperationModes;
        private readonly TranslationItem resetDataOperationModesAndDependencies;
        private readonly TranslationItem resetDataOptionsInPositiontable;
        private readonly TranslationItem resetDataSetpointSelection;
        private readonly TranslationItem resetDataSoftwareLimits;
        private readonly TranslationItem resetDataSynchronization;
        private readonly TranslationItem rotatingDirection;
        private readonly TranslationItem safetyAutoBrakeDelay;
        private readonly TranslationItem safetyAutoBrakeEnabledDelay;
        private readonly TranslationItem safetyAutoBrakeGroup;
        private readonly TranslationItem safetyBaseDataTabPage;
        private readonly TranslationItem safetyBrakeControlDisable;
        private readonly TranslationItem safetyBrakeControlDisableFeature;
        private readonly TranslationItem safetyBrakeControlEnable;
        private readonly TranslationItem safetyBrakeControlEnableFeature;
        private readonly TranslationItem safetyBrakeControlGroup;
        private readonly TranslationItem safetyBrakeControlWarning;
        private readonly TranslationItem safetyBrakeGroup;
        private readonly TranslationItem safetyConfirmModuleButton;
        private readonly TranslationItem safetyCurrentStatus;
        private readonly TranslationItem safetyCurrentStatusErrorSafetyCircuit;
        private readonly TranslationItem safetyCurrentStatusFunctionReached;
        private readonly TranslationItem safetyCurrentStatusFunctionRequested;
        private readonly TranslationItem safetyCurrentStatusFunctionViolated;
        private readonly TranslationItem safetyCurrentStatusNormal;
        private readonly TranslationItem safetyCurrentStatusService;
        private readonly TranslationItem safetyCurrentStatusUndefined;
        private readonly TranslationItem safetyFirmwareVersion;
        private readonly TranslationItem safetyFunctionTabPage;
        private readonly TranslationItem safetyFunctionsStates;
        private readonly TranslationItem safetyFunctionsStatesSLI;
        private readonly TranslationItem safetyFunctionsStatesSOS;
        private readonly TranslationItem safetyFunctionsStatesSS1;
        private readonly TranslationItem safetyFunctionsStatesSS2;
        private readonly TranslationItem safetyFunctionsStatesSSR;
        private readonly TranslationItem safetyFunctionsStatesSTM;
        private readonly TranslationItem safetyFunctionsStatesSTO;
        private readonly TranslationItem safetyFunctionsStatusNormal;
        private readonly TranslationItem safetyFunctionsStatusReached;
        private readonly TranslationItem safetyFunctionsStatusRequested;
        private readonly TranslationItem safetyFunctionsStatusUndefined;
        private readonly TranslationItem safetyFunctionsStatusViolated;
        private readonly TranslationItem safetyIODataTabPage;
        private readonly TranslationItem safetyInputX40StoA;
        private readonly TranslationItem safetyInputX40StoB;
        private readonly TranslationItem safetyLockDelay;
        private readonly TranslationItem safetyLogTabPage;
        private readonly TranslationItem safetyModuleProperties;
        private readonly TranslationItem safetyModuleRevision;
        private readonly TranslationItem safetyModuleSerialNumber;
        private readonly TranslationItem safetyModuleVersion;
        private readonly TranslationItem safetyOutputX40C1;
        private readonly TranslationItem safetyState;
        private readonly TranslationItem safetyStoState;
        private readonly TranslationItem safetyStoStateErrorSafetyCircuit;
        private readonly TranslationItem safetyStoStateNormal;
        private readonly TranslationItem safetyStoStateSafetyFunctionRequested;
        private readonly TranslationItem safetyStoStateStoReached;
        private readonly TranslationItem safetyStoStateUndefined;
        private readonly TranslationItem safetyToolStartButton;
        private readonly TranslationItem safetyUnlockDelay;
        private readonly TranslationItem secondEncoderConstructionType;
        private readonly TranslationItem secondEncoderEncoderDifference;
        private readonly TranslationItem secondEncoderEncoderDifferenceControl;
        private readonly TranslationItem secondEncoderEncoderDifferenceControlActive;
        private readonly TranslationItem secondEncoderEncoderInterface;
        private readonly TranslationItem secondEncoderEncoderType;
        private readonly TranslationItem secondEncoderErrorControl;
        private readonly TranslationItem secondEncoderErrorControlABTrack;
        private readonly TranslationItem secondEncoderErrorControlIndexTrack;
        private readonly TranslationItem secondEncoderGear;
        private readonly TranslationItem secondEncoderInput;
        private readonly TranslationItem secondEncoderLineCount;
        private readonly TranslationItem secondEncoderOptions;
        private readonly TranslationItem secondEncoderPowerSupply;
        private readonly TranslationItem secondEncoderProperties;
        private readonly TranslationItem secondEncoderReverseDirection;
        private readonly TranslationItem secondEncoderZeroPulseDistance;
        private readonly TranslationItem simulate;
        private readonly TranslationItem syncDialogPositionNr;
        private readonly TranslationItem synchronizationDeactiveCounterSignals;
        private readonly TranslationItem synchronizationDisableTraceAB;
        private readonly TranslationItem synchronizationEncoderData;
        private readonly TranslationItem synchronizationGear;
        private readonly TranslationItem synchronizationMode;
        private readonly TranslationItem synchronizationNumberOfIncrements;
        private readonly TranslationItem synchronizationOptions;
        private readonly TranslationItem synchronizationReverseDirection;
        private readonly TranslationItem synchronizationSpeedFilter;
        private readonly TranslationItem synchronizationSuppressZeroPulse;
        private readonly TranslationItem testModeControlLabelUndocked;
        private readonly TranslationItem tooltipApply;
        private readonly TranslationItem tooltipCancel;
        private readonly TranslationItem tooltipDiagnosisAllEntries;
        private readonly TranslationItem tooltipDiagnosisCopy;
        private readonly TranslationItem tooltipDiagnosisEntries;
        private readonly TranslationItem tooltipDiagnosisExport;
        private readonly TranslationItem tooltipDiagnosisRead;
        private readonly TranslationItem tooltipNextPositionTableEntry;
        private readonly TranslationItem tooltipOk;
        private readonly TranslationItem tooltipPreviousPositionTableEntry;
        private readonly TranslationItem torqueLimitationFunctionAsymmetric;
        private readonly TranslationItem torqueLimitationFunctionSymmetric;
        private readonly TranslationItem traceConfigurationChannel1;
        private readonly TranslationItem traceConfigurationChannel2;
        private readonly TranslationItem traceConfigurationChannel3;
        private readonly TranslationItem traceConfigurationChannel4;
        private readonly TranslationItem traceConfigurationControl;
        private readonly TranslationItem traceConfigurationDelay;
        private readonly TranslationItem traceConfigurationDigitalData;
        private readonly TranslationItem traceConfigurationDisplayMode;
        private readonly TranslationItem traceConfigurationDisplayModeNewPage;
        private readonly TranslationItem traceConfigurationDisplayModeSameViewOverlay;
        private readonly TranslationItem traceConfigurationDisplayModeSameViewReplace;
        private readonly TranslationItem traceConfigurationEdge;
        private readonly TranslationItem traceConfigurationNumericData;
        private readonly TranslationItem traceConfigurationSource;
        private readonly TranslationItem traceConfigurationThreshold;
        private readonly TranslationItem traceConfigurationTimeBase;
        private readonly TranslationItem traceConfigurationTrigger;
        private readonly TranslationItem traceConfigurationTriggerMode;
        private readonly TranslationItem traceFreeCommunicationObject1;
        private readonly TranslationItem traceFreeCommunicationObject2;
        private readonly TranslationItem traceFreeCommunicationObject3;
        private readonly TranslationItem traceFreeCommunicationObject4;
        private readonly TranslationItem traceFreeCommunicationObjectActionNotPossible;
        private readonly TranslationItem traceFreeCommunicationObjectActionNotPossibleTitle;
        private readonly TranslationItem traceFreeCommunicationObjectDialogCancelButton;
        private readonly TranslationItem traceFreeCommunicationObjectDialogCo;
        private readonly TranslationItem traceFreeCommunicationObjectDialogFilter;
        private readonly TranslationItem traceFreeCommunicationObjectDialogHelpButton;
        private readonly TranslationItem traceFreeCommunicationObjectDialogOkButton;
        private readonly TranslationItem traceFreeCommunicationObjectDialogTitle;
        private readonly TranslationItem traceSignalDigitalAlternativeTargetReached;
        private readonly TranslationItem traceSignalDigitalCommutationPositionFound;
        private readonly TranslationItem traceSignalDigitalComparableSpeedReached;
        private readonly TranslationItem traceSignalDigitalComparableTorqueReached;
        private readonly TranslationItem traceSignalDigitalControllerEnable;
        private readonly TranslationItem traceSignalDigitalFollowingError;
        private readonly TranslationItem traceSignalDigitalHomingRunActive;
        private readonly TranslationItem traceSignalDigitalI2TBreakResistor;
        private readonly TranslationItem traceSignalDigitalI2TMotor;
        private readonly TranslationItem traceSignalDigitalI2TPFC;
        private readonly TranslationItem traceSignalDigitalInputLimitSwitch0;
        private readonly TranslationItem traceSignalDigitalInputLimitSwitch1;
        private readonly TranslationItem traceSignalDigitalIntermediateCircuitLoaded;
        private readonly TranslationItem traceSignalDigitalPositioningStarted;
        private readonly TranslationItem traceSignalDigitalPowerStageActive;
        private readonly TranslationItem traceSignalDigitalTargetReached;
        private readonly TranslationItem traceSignalForce;
        private readonly TranslationItem traceSignalNumericAnalogInput0;
        private readonly TranslationItem traceSignalNumericAnalogInput1;
        private readonly TranslationItem traceSignalNumericAnalogInput2;
        private readonly TranslationItem traceSignalNumericAnalogOutput0;
        private readonly TranslationItem traceSignalNumericAnalogOutput1;
        private readonly TranslationItem traceSignalNumericDCBusVoltage;
        private readonly TranslationItem traceSignalNumericFollowingDistance;
        private readonly TranslationItem traceSignalNumericFreelySelectableCommunicationObject;
        private readonly TranslationItem traceSignalNumericOperatingMode;
        private readonly TranslationItem traceSignalNumericPhaseCurrent;
        private readonly TranslationItem traceSignalNumericPositionActualValue;
        private readonly TranslationItem traceSignalNumericPositionSetpoint;
        private readonly TranslationItem traceSignalNumericReactiveCurrentActualValue;
        private readonly TranslationItem traceSignalNumericReactiveCurrentSetpoint;
        private readonly TranslationItem traceSignalNumericRealCurrentActualValue;
        private readonly TranslationItem traceSignalNumericRealCurrentSetpoint;
        private readonly TranslationItem traceSignalNumericRotorPosition;
        private readonly TranslationItem traceSignalNumericSpeedActualValue;
        private readonly TranslationItem traceSignalNumericSpeedActualValueFiltered;
        private readonly TranslationItem traceSignalNumericSpeedSetpoint;
        private readonly TranslationItem traceSignalNumericStatusDigitalInput;
        private readonly TranslationItem traceSignalNumericStatusDigitalOutput;
        private readonly TranslationItem traceTriggerEdgeFalling;
        private readonly TranslationItem traceTriggerEdgeRising;
        private readonly TranslationItem traceTriggerModeNormal;
        private readonly TranslationItem traceTriggerModeSingle;
        private readonly TranslationItem treeViewAnalogInputs;
        private readonly TranslationItem treeViewAnalogOutputs;
        private readonly TranslationItem treeViewApplicationData;
        private readonly TranslationItem treeViewAxis;
        private readonly TranslationItem treeViewCamDisc;
        private readonly TranslationItem treeViewClosedLoop;
        private readonly TranslationItem treeViewConfiguration;
        private readonly TranslationItem treeViewController;
        private readonly TranslationItem treeViewDigitalInputs;
        private readonly TranslationItem treeViewDigitalOutputs;
        private readonly TranslationItem treeViewDirectMode;
        private readonly TranslationItem treeViewEncoderEmulation;
        private readonly TranslationItem treeViewFieldBus;
        private readonly TranslationItem treeViewHoming;
        private readonly TranslationItem treeViewIOConfiguration;
        private readonly TranslationItem treeViewJogMode;
        private readonly TranslationItem treeViewMeasurements;
        private readonly TranslationItem treeViewMessages;
        private readonly TranslationItem treeViewMotor;
        private readonly TranslationItem treeViewPositionTable;
        private readonly TranslationItem treeViewPositionTrigger;
        private readonly TranslationItem treeViewSafetyFunction;
        private readonly TranslationItem treeViewSecondEncoder;
        private readonly TranslationItem treeViewSetPointSelector;
        private readonly TranslationItem treeViewSynchronization;
        private readonly TranslationItem typeParameterisationInterfaceAuxiliaryModul;
        private readonly TranslationItem typeParameterisationInterfaceOnBoard;
        private readonly TranslationItem uSBInterfaceSettingsControlTitle;
        private readonly TranslationItem uSBInterfaceSettingsIdentify;
        private readonly TranslationItem uSBInterfaceSettingsMessageLinkDetached;
        private readonly TranslationItem uSBInterfaceSettingsReleaseLink;
        private readonly TranslationItem uSBInterfaceSettingsSearchOtherDevices;
        private readonly TranslationItem uSBInterfaceSettingsSerialNumber;
        private readonly TranslationItem uSBInterfaceSettingsTitleLinkAttached;
        private readonly TranslationItem uSBInterfaceSettingsTitleLinkDetached;
        private readonly TranslationItem uSBInterfaceSettingsTitleLinkedDeviceNotFound;
        private readonly TranslationItem uSBInterfaceSettingsTitleReadyToAttach;
        private readonly TranslationItem unitDefinitionAcceleration;
        private readonly TranslationItem unitDefinitionAxisLinear;
        private readonly TranslationItem unitDefinitionAxisRotation;
        private readonly TranslationItem unitDefinitionDegree;
        private readonly TranslationItem unitDefinitionDivision;
        private readonly TranslationItem unitDefinitionGroupBoxDigits;
        private readonly TranslationItem unitDefinitionImperial;
        private readonly TranslationItem unitDefinitionMeasurements;
        private readonly TranslationItem unitDefinitionMetric;
        private readonly TranslationItem unitDefinitionPosition;
        private readonly TranslationItem unitDefinitionRevolution;
        private readonly TranslationItem unitDefinitionVelocity;
        private readonly TranslationItem unitVelocityDegree;
        private readonly TranslationItem unitVoltage;
        private readonly TranslationItem waitDialogReadDiagnosisMemory;
        private readonly TranslationItem warningTextDangerousModificationClosedLoop;
        private readonly TranslationItem warningTextMotorParameter;
        private readonly TranslationItem wizardStepsSummaryUserDefinedMotor;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationBrake;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataPolePairs;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationMotorName;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType;
        private readonly TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring;

        public CMMPASTranslationTable(string[] languages)
            : base(languages)
        {
            abort = CreateItem("Abort");
            absoluteDescription = CreateItem("AbsoluteDescription");
            analogueAbsolueContinuousDescription = CreateItem("AnalogueAbsolueContinuousDescription");
            analogueAbsolute = CreateItem("AnalogueAbsolute");
            analogueAbsoluteContinuous = CreateItem("AnalogueAbsoluteContinuous");
            analogueAbsoluteDescription = CreateItem("AnalogueAbsoluteDescription");
            analogueRelativeActual = CreateItem("AnalogueRelativeActual");
            analogueRelativeActualDescription = CreateItem("AnalogueRelativeActualDescription");
            analogueRelativeNominal = CreateItem("AnalogueRelativeNominal");
            analogueRelativeNominalDescription = CreateItem("AnalogueRelativeNominalDescription");
            applicationDataAnalogPositioning = CreateItem("ApplicationDataAnalogPositioning");
            applicationDataAxisType = CreateItem("ApplicationDataAxisType");
            applicationDataCAMFunction = CreateItem("ApplicationDataCAMFunction");
            applicationDataComparableForce = CreateItem("ApplicationDataComparableForce");
            applicationDataComparableForceReachedGroup = CreateItem("ApplicationDataComparableForceReachedGroup");
            applicationDataComparableTorque = CreateItem("ApplicationDataComparableTorque");
            applicationDataComparableTorqueMessageWindow = CreateItem("ApplicationDataComparableTorqueMessageWindow");
            applicationDataComparableTorqueReachedGroup = CreateItem("ApplicationDataComparableTorqueReachedGroup");
            applicationDataControlInterface = CreateItem("ApplicationDataControlInterface");
            applicationDataDeviceHaltedMessageWindow = CreateItem("ApplicationDataDeviceHaltedMessageWindow");
            applicationDataDriveHaltedGroup = CreateItem("ApplicationDataDriveHaltedGroup");
            applicationDataEncoderEmulation = CreateItem("ApplicationDataEncoderEmulation");
            applicationDataEncoderSyncMode = CreateItem("ApplicationDataEncoderSyncMode");
            applicationDataFlyingMeasure = CreateItem("ApplicationDataFlyingMeasure");
            applicationDataFlyingSaw = CreateItem("ApplicationDataFlyingSaw");
            applicationDataFollowingErrorDistanceNegative = CreateItem("ApplicationDataFollowingErrorDistanceNegative");
            applicationDataFollowingErrorDistancePositive = CreateItem("ApplicationDataFollowingErrorDistancePositive");
            applicationDataFollowingErrorGroup = CreateItem("ApplicationDataFollowingErrorGroup");
            applicationDataFollowingErrorMessageDelay = CreateItem("ApplicationDataFollowingErrorMessageDelay");
            applicationDataHomingMode = CreateItem("ApplicationDataHomingMode");
            applicationDataInterpolatedPositionMode = CreateItem("ApplicationDataInterpolatedPositionMode");
            applicationDataLabelRecalcClosedLoopSettings = CreateItem("ApplicationDataLabelRecalcClosedLoopSettings");
            applicationDataMassMoment = CreateItem("ApplicationDataMassMoment");
            applicationDataMessagesIsDifferentPosNeg = CreateItem("ApplicationDataMessagesIsDifferentPosNeg");
            applicationDataModuloPositioning = CreateItem("ApplicationDataModuloPositioning");
            applicationDataMotorSpeedMessage = CreateItem("ApplicationDataMotorSpeedMessage");
            applicationDataMotorSpeedMessageDeclaredVelocity = CreateItem("ApplicationDataMotorSpeedMessageDeclaredVelocity");
            applicationDataMotorSpeedMessageMessageWindow = CreateItem("ApplicationDataMotorSpeedMessageMessageWindow");
            applicationDataMotorSpeedMessageResponseDelay = CreateItem("ApplicationDataMotorSpeedMessageResponseDelay");
            applicationDataPositionTrigger = CreateItem("ApplicationDataPositionTrigger");
            applicationDataProfileForceMode = CreateItem("ApplicationDataProfileForceMode");
            applicationDataProfilePositionMode = CreateItem("ApplicationDataProfilePositionMode");
            applicationDataProfileTorqueMode = CreateItem("ApplicationDataProfileTorqueMode");
            applicationDataProfileVelocityMode = CreateItem("ApplicationDataProfileVelocityMode");
            applicationDataQuietTimeDeviceHaltedDelay = CreateItem("ApplicationDataQuietTimeDeviceHaltedDelay");
            applicationDataQuietTimeTorqueDelay = CreateItem("ApplicationDataQuietTimeTorqueDelay");
            applicationDataRangeLimitNegative = CreateItem("ApplicationDataRangeLimitNegative");
            applicationDataRangeLimitPositive = CreateItem("ApplicationDataRangeLimitPositive");
            applicationDataRecordSequences = CreateItem("ApplicationDataRecordSequences");
            applicationDataRotatingAxisMode = CreateItem("ApplicationDataRotatingAxisMode");
            applicationDataSecondEncoder = CreateItem("ApplicationDataSecondEncoder");
            applicationDataSimulationData = CreateItem("ApplicationDataSimulationData");
            applicationDataToleranceDistanceNegativeValue = CreateItem("ApplicationDataToleranceDistanceNegativeValue");
            applicationDataToleranceDistancePositiveValue = CreateItem("ApplicationDataToleranceDistancePositiveValue");
            applicationDataToleranceGroup = CreateItem("ApplicationDataToleranceGroup");
            applicationDataToleranceMessageDelay = CreateItem("ApplicationDataToleranceMessageDelay");
            applicationDataTotalLoad = CreateItem("ApplicationDataTotalLoad");
            applicationDataUsedFunctionsGroup = CreateItem("ApplicationDataUsedFunctionsGroup");
            applicationDataUsedOperatingModesGroup = CreateItem("ApplicationDataUsedOperatingModesGroup");
            askUserDialogCancel = CreateItem("AskUserDialogCancel");
            askUserDialogOk = CreateItem("AskUserDialogOk");
            askUserDialogText = CreateItem("AskUserDialogText");
            askUserOperationModesDialogTitle = CreateItem("AskUserOperationModesDialogTitle");
            axisAxisSelector = CreateItem("AxisAxisSelector");
            axisAxisZeroPoint = CreateItem("AxisAxisZeroPoint");
            axisFeedFactor = CreateItem("AxisFeedFactor");
            axisFeedFactorChangedText = CreateItem("AxisFeedFactorChangedText");
            axisFeedFactorChangedTitle = CreateItem("AxisFeedFactorChangedTitle");
            axisFeedFactorNominal = CreateItem("AxisFeedFactorNominal");
            axisFeedFactorReal = CreateItem("AxisFeedFactorReal");
            axisGearFactorExt = CreateItem("AxisGearFactorExt");
            axisGearFactorInt = CreateItem("AxisGearFactorInt");
            axisGeneralLimitations = CreateItem("AxisGeneralLimitations");
            axisHomingSwitchType = CreateItem("AxisHomingSwitchType");
            axisInfoAdress = CreateItem("AxisInfoAdress");
            axisInfoMaxAcceleration = CreateItem("AxisInfoMaxAcceleration");
            axisInfoMaxPos = CreateItem("AxisInfoMaxPos");
            axisInfoMaxSmooth = CreateItem("AxisInfoMaxSmooth");
            axisInfoMaxVelocity = CreateItem("AxisInfoMaxVelocity");
            axisInfoMinPos = CreateItem("AxisInfoMinPos");
            axisInfoName = CreateItem("AxisInfoName");
            axisInfoUnit = CreateItem("AxisInfoUnit");
            axisInfoValue = CreateItem("AxisInfoValue");
            axisLimitSwitch = CreateItem("AxisLimitSwitch");
            axisLimitSwitchType = CreateItem("AxisLimitSwitchType");
            axisLimitThreadSpeed = CreateItem("AxisLimitThreadSpeed");
            axisLimitVelocityDifferent = CreateItem("AxisLimitVelocityDifferent");
            axisLimitVelocityNegative = CreateItem("AxisLimitVelocityNegative");
            axisLimitVelocityPositive = CreateItem("AxisLimitVelocityPositive");
            axisMiscOverride = CreateItem("AxisMiscOverride");
            axisMiscOverspeedProtection = CreateItem("AxisMiscOverspeedProtection");
            axisPositionRange = CreateItem("AxisPositionRange");
            axisProjectZeroPoint = CreateItem("AxisProjectZeroPoint");
            axisQuickStop = CreateItem("AxisQuickStop");
            axisSWEndNeg = CreateItem("AxisSWEndNeg");
            axisSWEndPos = CreateItem("AxisSWEndPos");
            axisSelectedAxis = CreateItem("AxisSelectedAxis");
            axisShutdownLevelFollowingError = CreateItem("AxisShutdownLevelFollowingError");
            axisStopDecelerations = CreateItem("AxisStopDecelerations");
            axisStopDecelerationsPositionRange = CreateItem("AxisStopDecelerationsPositionRange");
            axisSwitchTypes = CreateItem("AxisSwitchTypes");
            axisUsableStroke = CreateItem("AxisUsableStroke");
            axisWorkingStroke = CreateItem("AxisWorkingStroke");
            camAcceleration = CreateItem("CamAcceleration");
            camActivate = CreateItem("CamActivate");
            camActivateList = CreateItem("CamActivateList");
            camActiveDisc = CreateItem("CamActiveDisc");
            camAsymmetric = CreateItem("CamAsymmetric");
            camChangeMeasurementsIndexDialog = CreateItem("CamChangeMeasurementsIndexDialog");
            camChangePointsDialog = CreateItem("CamChangePointsDialog");
            camChangePositionDialog = CreateItem("CamChangePositionDialog");
            camCourve = CreateItem("CamCourve");
            camCourveNumber = CreateItem("CamCourveNumber");
            camCourveTitle = CreateItem("CamCourveTitle");
            camCycleTime = CreateItem("CamCycleTime");
            camCycleTimeDetails = CreateItem("CamCycleTimeDetails");
            camDiscActivate = CreateItem("CamDiscActivate");
            camDiscChoice = CreateItem("CamDiscChoice");
            camDiscCurrentPointLabel = CreateItem("CamDiscCurrentPointLabel");
            camDiscSetpointLabel = CreateItem("CamDiscSetpointLabel");
            camDiscStatus = CreateItem("CamDiscStatus");
            camDownload = CreateItem("CamDownload");
            camDownloadDialog = CreateItem("CamDownloadDialog");
            camIn = CreateItem("CamIn");
            camInAcceleration = CreateItem("CamInAcceleration");
            camInDeceleration = CreateItem("CamInDeceleration");
            camInParameter = CreateItem("CamInParameter");
            camInVelocity = CreateItem("CamInVelocity");
            camLobe = CreateItem("CamLobe");
            camMasterAutoResetSetpoint = CreateItem("CamMasterAutoResetSetpoint");
            camMasterFeedConstant = CreateItem("CamMasterFeedConstant");
            camMasterGroupBox = CreateItem("CamMasterGroupBox");
            camMasterLinear = CreateItem("CamMasterLinear");
            camMasterNominalValue = CreateItem("CamMasterNominalValue");
            camMasterNominalValueDetails = CreateItem("CamMasterNominalValueDetails");
            camMasterRotative = CreateItem("CamMasterRotative");
            camMasterSelection = CreateItem("CamMasterSelection");
            camMasterSelectionLabel = CreateItem("CamMasterSelectionLabel");
            camMasterSetpointLabel = CreateItem("CamMasterSetpointLabel");
            camMasterSettings = CreateItem("CamMasterSettings");
            camMaxAcceleration = CreateItem("CamMaxAcceleration");
            camMaxAccelerationDetails = CreateItem("CamMaxAccelerationDetails");
            camMaxPosition = CreateItem("CamMaxPosition");
            camMaxPositionDetails = CreateItem("CamMaxPositionDetails");
            camMaxVelocity = CreateItem("CamMaxVelocity");
            camMaxVelocityDetails = CreateItem("CamMaxVelocityDetails");
            camMinAcceleration = CreateItem("CamMinAcceleration");
            camMinAccelerationDetails = CreateItem("CamMinAccelerationDetails");
            camMinPosition = CreateItem("CamMinPosition");
            camMinPositionDetails = CreateItem("CamMinPositionDetails");
            camMinVelocity = CreateItem("CamMinVelocity");
            camMinVelocityDetails = CreateItem("CamMinVelocityDetails");
            camModuloPositioning = CreateItem("CamModuloPositioning");
            camModuloPositioningMode = CreateItem("CamModuloPositioningMode");
            camModuloPositioningRangeLimitNegative = CreateItem("CamModuloPositioningRangeLimitNegative");
            camModuloPositioningRangeLimitPositive = CreateItem("CamModuloPositioningRangeLimitPositive");
            camName = CreateItem("CamName");
            camNameDetails = CreateItem("CamNameDetails");
            camNotFound = CreateItem("CamNotFound");
            camNumber = CreateItem("CamNumber");
            camOffset = CreateItem("CamOffset");
            camOffsetDetails = CreateItem("CamOffsetDetails");
            camPeriod = CreateItem("CamPeriod");
            camPeriodDetails = CreateItem("CamPeriodDetails");
            camPhysical = CreateItem("CamPhysical");
            camPoints = CreateItem("CamPoints");
            camPointsDetails = CreateItem("CamPointsDetails");
            camSettings = CreateItem("CamSettings");
            camStillActive = CreateItem("CamStillActive");
            camTraceCamSwitch = CreateItem("CamTraceCamSwitch");
            camTraceCamSwitch1 = CreateItem("CamTraceCamSwitch1");
            camTraceCamSwitch2 = CreateItem("CamTraceCamSwitch2");
            camTraceCamSwitch3 = CreateItem("CamTraceCamSwitch3");
            camTraceCamSwitch4 = CreateItem("CamTraceCamSwitch4");
            camValidCourse = CreateItem("CamValidCourse");
            camValidPointOverflow = CreateItem("CamValidPointOverflow");
            camVelocity = CreateItem("CamVelocity");
            camVirtual = CreateItem("CamVirtual");
            closedLoopCalculation = CreateItem("ClosedLoopCalculation");
            closedLoopCurrentControl = CreateItem("ClosedLoopCurrentControl");
            closedLoopCurrentControlGain = CreateItem("ClosedLoopCurrentControlGain");
            closedLoopCurrentControlTimeConstant = CreateItem("ClosedLoopCurrentControlTimeConstant");
            closedLoopCycleTimeCurrent = CreateItem("ClosedLoopCycleTimeCurrent");
            closedLoopCycleTimePosition = CreateItem("ClosedLoopCycleTimePosition");
            closedLoopCycleTimeVelocity = CreateItem("ClosedLoopCycleTimeVelocity");
            closedLoopCycleTimes = CreateItem("ClosedLoopCycleTimes");
            closedLoopHard = CreateItem("ClosedLoopHard");
            closedLoopHintDefaultValues = CreateItem("ClosedLoopHintDefaultValues");
            closedLoopInertiaRatio = CreateItem("ClosedLoopInertiaRatio");
            closedLoopMiddle = CreateItem("ClosedLoopMiddle");
            closedLoopPositionControl = CreateItem("ClosedLoopPositionControl");
            closedLoopPositionControlCorrectionSpeed = CreateItem("ClosedLoopPositionControlCorrectionSpeed");
            closedLoopPositionControlDeadRange = CreateItem("ClosedLoopPositionControlDeadRange");
            closedLoopPositionControlGain = CreateItem("ClosedLoopPositionControlGain");
            closedLoopSoft = CreateItem("ClosedLoopSoft");
            closedLoopSpeedControl = CreateItem("ClosedLoopSpeedControl");
            closedLoopSpeedControlFilter = CreateItem("ClosedLoopSpeedControlFilter");
            closedLoopSpeedControlGain = CreateItem("ClosedLoopSpeedControlGain");
            closedLoopSpeedControlTimeConstant = CreateItem("ClosedLoopSpeedControlTimeConstant");
            communicationSettingsDialogButtonCancel = CreateItem("CommunicationSettingsDialogButtonCancel");
            communicationSettingsDialogTitle = CreateItem("CommunicationSettingsDialogTitle");
            compatibilityModeEnabled = CreateItem("CompatibilityModeEnabled");
            configurationAxisType = CreateItem("ConfigurationAxisType");
            configurationChangeControllerType = CreateItem("ConfigurationChangeControllerType");
            configurationController = CreateItem("ConfigurationController");
            configurationControllerOptionSlot1ErrorMessage = CreateItem("ConfigurationControllerOptionSlot1ErrorMessage");
            configurationControllerOptionSlot2ErrorMessage = CreateItem("ConfigurationControllerOptionSlot2ErrorMessage");
            configurationNoController = CreateItem("ConfigurationNoController");
            configurationOptionSlot1 = CreateItem("ConfigurationOptionSlot1");
            configurationOptionSlot2 = CreateItem("ConfigurationOptionSlot2");
            configurationOptionSlot3 = CreateItem("ConfigurationOptionSlot3");
            configurationPowerSupply = CreateItem("ConfigurationPowerSupply");
            configurationResetAllDataWarning = CreateItem("ConfigurationResetAllDataWarning");
            configurationResetAllDataWarningCaption = CreateItem("ConfigurationResetAllDataWarningCaption");
            configurationTypeSelect = CreateItem("ConfigurationTypeSelect");
            controllerConfigurationTitle = CreateItem("ControllerConfigurationTitle");
            controllerCycleTimeCurrent = CreateItem("ControllerCycleTimeCurrent");
            controllerEnableLogic = CreateItem("ControllerEnableLogic");
            controllerEnhancedSineCommutation = CreateItem("ControllerEnhancedSineCommutation");
            controllerExternalResistor = CreateItem("ControllerExternalResistor");
            controllerHalfPowerStageFrequencyColon = CreateItem("ControllerHalfPowerStageFrequencyColon");
            controllerIntermediateCircuitCouplingNo = CreateItem("ControllerIntermediateCircuitCouplingNo");
            controllerIntermediateCircuitCouplingYes = CreateItem("ControllerIntermediateCircuitCouplingYes");
            controllerLogicEnabledBy = CreateItem("ControllerLogicEnabledBy");
            controllerMessageDiagnosisSettings = CreateItem("ControllerMessageDiagnosisSettings");
            controllerMessageIncludeWarnings = CreateItem("ControllerMessageIncludeWarnings");
            controllerMessagesDefaultValues = CreateItem("ControllerMessagesDefaultValues");
            controllerMessagesDisablePowerStageImmediately = CreateItem("ControllerMessagesDisablePowerStageImmediately");
            controllerMessagesDisableServoController = CreateItem("ControllerMessagesDisableServoController");
            controllerMessagesErrorGroup = CreateItem("ControllerMessagesErrorGroup");
            controllerMessagesIgnore = CreateItem("ControllerMessagesIgnore");
            controllerMessagesNumber = CreateItem("ControllerMessagesNumber");
            controllerMessagesReaction = CreateItem("ControllerMessagesReaction");
            controllerMessagesStopAtMaximumCurrent = CreateItem("ControllerMessagesStopAtMaximumCurrent");
            controllerMessagesWarning = CreateItem("ControllerMessagesWarning");
            controllerOnline = CreateItem("ControllerOnline");
            controllerPowerFactorControl = CreateItem("ControllerPowerFactorControl");
            controllerPowerStateOptions = CreateItem("ControllerPowerStateOptions");
            controllerSelectionDialogControllerFamily = CreateItem("ControllerSelectionDialogControllerFamily");
            controllerSelectionDialogTypeCode = CreateItem("ControllerSelectionDialogTypeCode");
            controllerSwitchingThreshold = CreateItem("ControllerSwitchingThreshold");
            controllerUndervoltageDetection = CreateItem("ControllerUndervoltageDetection");
            courseStartEdit = CreateItem("CourseStartEdit");
            defaultValues = CreateItem("DefaultValues");
            defaultsDialogDefaults = CreateItem("DefaultsDialogDefaults");
            defaultsDialogTitle = CreateItem("DefaultsDialogTitle");
            diagnosisEntryType = CreateItem("DiagnosisEntryType");
            diagnosisMemoryAll = CreateItem("DiagnosisMemoryAll");
            diagnosisMemoryAllEntries = CreateItem("DiagnosisMemoryAllEntries");
            diagnosisMemoryEntries = CreateItem("DiagnosisMemoryEntries");
            diagnosisMemoryError = CreateItem("DiagnosisMemoryError");
            diagnosisMemoryExport = CreateItem("DiagnosisMemoryExport");
            diagnosisMemoryExportFilter = CreateItem("DiagnosisMemoryExportFilter");
            diagnosisMemoryExportTitle = CreateItem("DiagnosisMemoryExportTitle");
            diagnosisMemoryParameter = CreateItem("DiagnosisMemoryParameter");
            diagnosisMemoryWarning = CreateItem("DiagnosisMemoryWarning");
            diagnosisPersistentMemory = CreateItem("DiagnosisPersistentMemory");
            diagnosisTransientMemory = CreateItem("DiagnosisTransientMemory");
            dialogButtonHelp = CreateItem("DialogButtonHelp");
            digitalInputInUseWarningCaption = CreateItem("DigitalInputInUseWarningCaption");
            digitalInputInUseWarningMessage = CreateItem("DigitalInputInUseWarningMessage");
            digitalOutputInUseWarningCaption = CreateItem("DigitalOutputInUseWarningCaption");
            digitalOutputInUseWarningMessage = CreateItem("DigitalOutputInUseWarningMessage");
            directModeAcceleration = CreateItem("DirectModeAcceleration");
            directModeDeceleration = CreateItem("DirectModeDeceleration");
            directModeSmoothing = CreateItem("DirectModeSmoothing");
            directModeTorqueFF = CreateItem("DirectModeTorqueFF");
            directModeTorqueRampLinear = CreateItem("DirectModeTorqueRampLinear");
            directModeTorqueRampLinearGroupBox = CreateItem("DirectModeTorqueRampLinearGroupBox");
            directModeTorqueRampRotative = CreateItem("DirectModeTorqueRampRotative");
            directModeTorqueRampRotativeGroupBox = CreateItem("DirectModeTorqueRampRotativeGroupBox");
            directModeVelocity = CreateItem("DirectModeVelocity");
            directModeVelocityRamp = CreateItem("DirectModeVelocityRamp");
            directModeVelocityRampGroupBox = CreateItem("DirectModeVelocityRampGroupBox");
            disableCompatibilityModeWarningMessage = CreateItem("DisableCompatibilityModeWarningMessage");
            disableCompatibilityModeWarningTitle = CreateItem("DisableCompatibilityModeWarningTitle");
            disableEditing = CreateItem("DisableEditing");
            drivesDiagnosisFaultNumberUnknown = CreateItem("DrivesDiagnosisFaultNumberUnknown");
            drivesDiagnosisMemory = CreateItem("DrivesDiagnosisMemory");
            drivesDiagnosisMemoryCopy = CreateItem("DrivesDiagnosisMemoryCopy");
            drivesDiagnosisMemoryFaultNumber = CreateItem("DrivesDiagnosisMemoryFaultNumber");
            drivesDiagnosisMemoryId = CreateItem("DrivesDiagnosisMemoryId");
            drivesDiagnosisMemoryRead = CreateItem("DrivesDiagnosisMemoryRead");
            drivesDiagnosisMemoryTimestamp = CreateItem("DrivesDiagnosisMemoryTimestamp");
            enableEditing = CreateItem("EnableEditing");
            encoderAbsoluteValueOffset = CreateItem("EncoderAbsoluteValueOffset");
            encoderAbsoluteValueRange = CreateItem("EncoderAbsoluteValueRange");
            encoderAbsoluteValueResultingRange = CreateItem("EncoderAbsoluteValueResultingRange");
            encoderEmulationActualPosition = CreateItem("EncoderEmulationActualPosition");
            encoderEmulationActualSlavePosition = CreateItem("EncoderEmulationActualSlavePosition");
            encoderEmulationDisableTraceAB = CreateItem("EncoderEmulationDisableTraceAB");
            encoderEmulationEncoderData = CreateItem("EncoderEmulationEncoderData");
            encoderEmulationNumberOfIncrements = CreateItem("EncoderEmulationNumberOfIncrements");
            encoderEmulationOffsetAngle = CreateItem("EncoderEmulationOffsetAngle");
            encoderEmulationOptions = CreateItem("EncoderEmulationOptions");
            encoderEmulationOutput = CreateItem("EncoderEmulationOutput");
            encoderEmulationReversalOfRotationAngle = CreateItem("EncoderEmulationReversalOfRotationAngle");
            encoderEmulationSetpointPosition = CreateItem("EncoderEmulationSetpointPosition");
            encoderEmulationSetpointSlavePosition = CreateItem("EncoderEmulationSetpointSlavePosition");
            encoderEmulationSupressZeroPulse = CreateItem("EncoderEmulationSupressZeroPulse");
            encoderEmulationVirtualMasterPosition = CreateItem("EncoderEmulationVirtualMasterPosition");
            encoderX2AGear = CreateItem("EncoderX2AGear");
            encoderX2BOffset = CreateItem("EncoderX2BOffset");
            encoderX2BOptionAB = CreateItem("EncoderX2BOptionAB");
            encoderX2BOptionHall = CreateItem("EncoderX2BOptionHall");
            encoderX2BOptionIndex = CreateItem("EncoderX2BOptionIndex");
            encoderX2BOptionYaskawa = CreateItem("EncoderX2BOptionYaskawa");
            encoderX2BOptionZ0 = CreateItem("EncoderX2BOptionZ0");
            encoderX2BOptionZ1 = CreateItem("EncoderX2BOptionZ1");
            encoderX2BPhaseSequence = CreateItem("EncoderX2BPhaseSequence");
            encoderX2BSegmentSize = CreateItem("EncoderX2BSegmentSize");
            encoderX2BSettingsHallEncoder = CreateItem("EncoderX2BSettingsHallEncoder");
            encoderX2BSignalSwitch = CreateItem("EncoderX2BSignalSwitch");
            ethIpPortConfigConfigMode = CreateItem("EthIpPortConfigConfigMode");
            ethIpPortConfigDuplexMode = CreateItem("EthIpPortConfigDuplexMode");
            ethIpPortConfigSpeed = CreateItem("EthIpPortConfigSpeed");
            etherCATCurrentSettings = CreateItem("EtherCATCurrentSettings");
            etherCATParameter = CreateItem("EtherCATParameter");
            etherCATProtocol = CreateItem("EtherCATProtocol");
            ethernetIpAddressType = CreateItem("EthernetIpAddressType");
            ethernetIpAutoIp = CreateItem("EthernetIpAutoIp");
            ethernetIpCurrentSettings = CreateItem("EthernetIpCurrentSettings");
            ethernetIpCustomIp = CreateItem("EthernetIpCustomIp");
            ethernetIpFieldbusDeviceName = CreateItem("EthernetIpFieldbusDeviceName");
            ethernetIpGateway = CreateItem("EthernetIpGateway");
            ethernetIpIpAddress = CreateItem("EthernetIpIpAddress");
            ethernetIpMacAddress = CreateItem("EthernetIpMacAddress");
            ethernetIpParameter = CreateItem("EthernetIpParameter");
            ethernetIpParameterisationInterface = CreateItem("EthernetIpParameterisationInterface");
            ethernetIpPortConfigurationPanel = CreateItem("EthernetIpPortConfigurationPanel");
            ethernetIpPortConfigurationPort1 = CreateItem("EthernetIpPortConfigurationPort1");
            ethernetIpPortConfigurationPort2 = CreateItem("EthernetIpPortConfigurationPort2");
            ethernetIpSubnetmask = CreateItem("EthernetIpSubnetmask");
            fHPPPlusMonitorHex = CreateItem("FHPPPlusMonitorHex");
            fHPPPlusMonitorTabPageRequest = CreateItem("FHPPPlusMonitorTabPageRequest");
            fHPPPlusMonitorTabPageResponse = CreateItem("FHPPPlusMonitorTabPageResponse");
            factorGroupAccelerationExponent = CreateItem("FactorGroupAccelerationExponent");
            factorGroupAccelerationFactor = CreateItem("FactorGroupAccelerationFactor");
            factorGroupEnabled = CreateItem("FactorGroupEnabled");
            factorGroupFeedConstant = CreateItem("FactorGroupFeedConstant");
            factorGroupGear = CreateItem("FactorGroupGear");
            factorGroupPositionExponent = CreateItem("FactorGroupPositionExponent");
            factorGroupPositionFactor = CreateItem("FactorGroupPositionFactor");
            factorGroupTitle = CreateItem("FactorGroupTitle");
            factorGroupUnit = CreateItem("FactorGroupUnit");
            factorGroupVelocityExponent = CreateItem("FactorGroupVelocityExponent");
            factorGroupVelocityFactor = CreateItem("FactorGroupVelocityFactor");
            fieldbusCycleTime = CreateItem("FieldbusCycleTime");
            fieldbusFHPPPlusEditorTabPage = CreateItem("FieldbusFHPPPlusEditorTabPage");
            fieldbusFactorGroupTabPage = CreateItem("FieldbusFactorGroupTabPage");
            fieldbusOperationParametersTabPage = CreateItem("FieldbusOperationParametersTabPage");
            firmwareDialogTitle = CreateItem("FirmwareDialogTitle");
            firmwareDownloadWizardBannerAttention = CreateItem("FirmwareDownloadWizardBannerAttention");
            firmwareDownloadWizardBannerAvailableFirmwareEmptyList = CreateItem("FirmwareDownloadWizardBannerAvailableFirmwareEmptyList");
            firmwareDownloadWizardBannerAvailableFirmwareFirmware = CreateItem("FirmwareDownloadWizardBannerAvailableFirmwareFirmware");
            firmwareDownloadWizardBannerAvailableFirmwareNonemptyList = CreateItem("FirmwareDownloadWizardBannerAvailableFirmwareNonemptyList");
            firmwareDownloadWizardBannerAvailableFirmwareRawDataFile = CreateItem("FirmwareDownloadWizardBannerAvailableFirmwareRawDataFile");
            firmwareDownloadWizardBannerDownload = CreateItem("FirmwareDownloadWizardBannerDownload");
            firmwareDownloadWizardBannerDownloadFailed = CreateItem("FirmwareDownloadWizardBannerDownloadFailed");
            firmwareDownloadWizardBannerDownloadSuccessfull = CreateItem("FirmwareDownloadWizardBannerDownloadSuccessfull");
            firmwareDownloadWizardBannerNoCompatibilityCheck = CreateItem("FirmwareDownloadWizardBannerNoCompatibilityCheck");
            firmwareDownloadWizardBannerReadDeviceDataError = CreateItem("FirmwareDownloadWizardBannerReadDeviceDataError");
            firmwareDownloadWizardBannerWait = CreateItem("FirmwareDownloadWizardBannerWait");
            firmwareDownloadWizardBannerWarning = CreateItem("FirmwareDownloadWizardBannerWarning");
            firmwareDownloadWizardDownloadFailedText = CreateItem("FirmwareDownloadWizardDownloadFailedText");
            firmwareDownloadWizardDownloadMessage = CreateItem("FirmwareDownloadWizardDownloadMessage");
            firmwareDownloadWizardDownloadSucceededText = CreateItem("FirmwareDownloadWizardDownloadSucceededText");
            firmwareDownloadWizardFirmwareAlreadyLoaded = CreateItem("FirmwareDownloadWizardFirmwareAlreadyLoaded");
            firmwareDownloadWizardFirmwareAlreadyLoadedTitle = CreateItem("FirmwareDownloadWizardFirmwareAlreadyLoadedTitle");
            firmwareDownloadWizardMessageControlCheckBoxNoFirmware = CreateItem("FirmwareDownloadWizardMessageControlCheckBoxNoFirmware");
            firmwareDownloadWizardNoCompatibilityCheckText = CreateItem("FirmwareDownloadWizardNoCompatibilityCheckText");
            firmwareDownloadWizardReadDeviceDataErrorText = CreateItem("FirmwareDownloadWizardReadDeviceDataErrorText");
            firmwareDownloadWizardStartText = CreateItem("FirmwareDownloadWizardStartText");
            firmwareDownloadWizardUnknownFirmware = CreateItem("FirmwareDownloadWizardUnknownFirmware");
            firmwareDownloadWizardUnknownHeaderVersion = CreateItem("FirmwareDownloadWizardUnknownHeaderVersion");
            firmwareDownloadWizardWaitForDeviceDataText = CreateItem("FirmwareDownloadWizardWaitForDeviceDataText");
            firmwareDownloadWizardWaitForFirmwareUpdateFinishedText = CreateItem("FirmwareDownloadWizardWaitForFirmwareUpdateFinishedText");
            firmwareDownloadWizardWarningDownloadFirmwareText = CreateItem("FirmwareDownloadWizardWarningDownloadFirmwareText");
            firmwareDownloadWizardWarningReplaceFirmwareText = CreateItem("FirmwareDownloadWizardWarningReplaceFirmwareText");
            firmwareHeaderListControlColumnFirmwareVersion = CreateItem("FirmwareHeaderListControlColumnFirmwareVersion");
            firmwareHeaderListControlColumnHardwareMax = CreateItem("FirmwareHeaderListControlColumnHardwareMax");
            firmwareHeaderListControlColumnHardwareMin = CreateItem("FirmwareHeaderListControlColumnHardwareMin");
            firmwareHeaderListControlColumnPluginMax = CreateItem("FirmwareHeaderListControlColumnPluginMax");
            firmwareHeaderListControlColumnPluginMin = CreateItem("FirmwareHeaderListControlColumnPluginMin");
            firmwareImportDialogButtonClose = CreateItem("FirmwareImportDialogButtonClose");
            firmwareImportDialogButtonHelp = CreateItem("FirmwareImportDialogButtonHelp");
            firmwareImportDialogButtonImport = CreateItem("FirmwareImportDialogButtonImport");
            firmwareImportDialogButtonRemove = CreateItem("FirmwareImportDialogButtonRemove");
            firmwareImportDialogCaption = CreateItem("FirmwareImportDialogCaption");
            firmwareImportDialogGroupFirmwareFiles = CreateItem("FirmwareImportDialogGroupFirmwareFiles");
            firmwareImportDialogInvalidFirmwareFileCaption = CreateItem("FirmwareImportDialogInvalidFirmwareFileCaption");
            firmwareImportDialogInvalidFirmwareFileMessage = CreateItem("FirmwareImportDialogInvalidFirmwareFileMessage");
            firmwareImportDialogRemoveFirmwareQuestionCaption = CreateItem("FirmwareImportDialogRemoveFirmwareQuestionCaption");
            firmwareImportDialogRemoveFirmwareQuestionMessage = CreateItem("FirmwareImportDialogRemoveFirmwareQuestionMessage");
            homingAcceleration = CreateItem("HomingAcceleration");
            homingControlGroup = CreateItem("HomingControlGroup");
            homingCrawl = CreateItem("HomingCrawl");
            homingDestination = CreateItem("HomingDestination");
            homingDestinationZeroPulse = CreateItem("HomingDestinationZeroPulse");
            homingDirection = CreateItem("HomingDirection");
            homingDirectionNegative = CreateItem("HomingDirectionNegative");
            homingDirectionPositive = CreateItem("HomingDirectionPositive");
            homingExtras = CreateItem("HomingExtras");
            homingExtrasNoReversionWhenBlocking = CreateItem("HomingExtrasNoReversionWhenBlocking");
            homingExtrasNone = CreateItem("HomingExtrasNone");
            homingExtrasSearchEnd = CreateItem("HomingExtrasSearchEnd");
            homingGotoZero = CreateItem("HomingGotoZero");
            homingHomingAtEnable = CreateItem("HomingHomingAtEnable");
            homingHomingSwitchAtIndexPulse = CreateItem("HomingHomingSwitchAtIndexPulse");
            homingLimitsGroup = CreateItem("HomingLimitsGroup");
            homingMethod = CreateItem("HomingMethod");
            homingMethodGroup = CreateItem("HomingMethodGroup");
            homingMethodTab = CreateItem("HomingMethodTab");
            homingNoEncoderEmulationDuringHoming = CreateItem("HomingNoEncoderEmulationDuringHoming");
            homingNoHomingAfterCommutation = CreateItem("HomingNoHomingAfterCommutation");
            homingNoSynchronizationDuringHoming = CreateItem("HomingNoSynchronizationDuringHoming");
            homingParametersGroup = CreateItem("HomingParametersGroup");
            homingRunning = CreateItem("HomingRunning");
            homingSaveEncoderSettings = CreateItem("HomingSaveEncoderSettings");
            homingSearch = CreateItem("HomingSearch");
            homingSearchLimitEnabled = CreateItem("HomingSearchLimitEnabled");
            homingSearchLimitValue = CreateItem("HomingSearchLimitValue");
            homingSettingsTab = CreateItem("HomingSettingsTab");
            homingSmoothing = CreateItem("HomingSmoothing");
            homingTimeoutValue = CreateItem("HomingTimeoutValue");
            homingTimeoutWatchEnabled = CreateItem("HomingTimeoutWatchEnabled");
            homingTorque = CreateItem("HomingTorque");
            homingTorqueThreshold = CreateItem("HomingTorqueThreshold");
            homingTorqueTime = CreateItem("HomingTorqueTime");
            homingVelocity = CreateItem("HomingVelocity");
            iOConfigurationAnalogInputsAdjustment = CreateItem("IOConfigurationAnalogInputsAdjustment");
            iOConfigurationAnalogInputsAnalogInput0TabPage = CreateItem("IOConfigurationAnalogInputsAnalogInput0TabPage");
            iOConfigurationAnalogInputsAnalogInput1TabPage = CreateItem("IOConfigurationAnalogInputsAnalogInput1TabPage");
            iOConfigurationAnalogInputsAnalogInput2TabPage = CreateItem("IOConfigurationAnalogInputsAnalogInput2TabPage");
            iOConfigurationAnalogInputsAutomaticOffsetCalibrationButton = CreateItem("IOConfigurationAnalogInputsAutomaticOffsetCalibrationButton");
            iOConfigurationAnalogInputsConstantFilterTime = CreateItem("IOConfigurationAnalogInputsConstantFilterTime");
            iOConfigurationAnalogInputsDescriptionLabel = CreateItem("IOConfigurationAnalogInputsDescriptionLabel");
            iOConfigurationAnalogInputsOffset = CreateItem("IOConfigurationAnalogInputsOffset");
            iOConfigurationAnalogInputsSafeZero = CreateItem("IOConfigurationAnalogInputsSafeZero");
            iOConfigurationAnalogInputsScale = CreateItem("IOConfigurationAnalogInputsScale");
            iOConfigurationAnalogInputsSetpointPosition = CreateItem("IOConfigurationAnalogInputsSetpointPosition");
            iOConfigurationAnalogInputsSetpointTorque = CreateItem("IOConfigurationAnalogInputsSetpointTorque");
            iOConfigurationAnalogInputsSetpointVelocity = CreateItem("IOConfigurationAnalogInputsSetpointVelocity");
            iOConfigurationAnalogOutputsAnalogMonitor = CreateItem("IOConfigurationAnalogOutputsAnalogMonitor");
            iOConfigurationAnalogOutputsAnalogMonitorAdditionalSignals = CreateItem("IOConfigurationAnalogOutputsAnalogMonitorAdditionalSignals");
            iOConfigurationAnalogOutputsAnalogMonitorAxisParameters = CreateItem("IOConfigurationAnalogOutputsAnalogMonitorAxisParameters");
            iOConfigurationAnalogOutputsAnalogMonitorCurrentParameters = CreateItem("IOConfigurationAnalogOutputsAnalogMonitorCurrentParameters");
            iOConfigurationAnalogOutputsAnalogOutput0 = CreateItem("IOConfigurationAnalogOutputsAnalogOutput0");
            iOConfigurationAnalogOutputsAnalogOutput1 = CreateItem("IOConfigurationAnalogOutputsAnalogOutput1");
            iOConfigurationAnalogOutputsFixedVoltageValue = CreateItem("IOConfigurationAnalogOutputsFixedVoltageValue");
            iOConfigurationAnalogOutputsNumericOverflowBound = CreateItem("IOConfigurationAnalogOutputsNumericOverflowBound");
            iOConfigurationAnalogOutputsScale = CreateItem("IOConfigurationAnalogOutputsScale");
            iOConfigurationCommonAnalogInput0 = CreateItem("IOConfigurationCommonAnalogInput0");
            iOConfigurationCommonAnalogInput1 = CreateItem("IOConfigurationCommonAnalogInput1");
            iOConfigurationCommonAnalogInput2 = CreateItem("IOConfigurationCommonAnalogInput2");
            iOConfigurationCommonAnalogInputs = CreateItem("IOConfigurationCommonAnalogInputs");
            iOConfigurationCommonDigitalInputExt1 = CreateItem("IOConfigurationCommonDigitalInputExt1");
            iOConfigurationCommonDigitalInputExt2 = CreateItem("IOConfigurationCommonDigitalInputExt2");
            iOConfigurationCommonDigitalInputStatus = CreateItem("IOConfigurationCommonDigitalInputStatus");
            iOConfigurationCommonDigitalOutput0 = CreateItem("IOConfigurationCommonDigitalOutput0");
            iOConfigurationCommonDigitalOutput1 = CreateItem("IOConfigurationCommonDigitalOutput1");
            iOConfigurationCommonDigitalOutput2 = CreateItem("IOConfigurationCommonDigitalOutput2");
            iOConfigurationCommonDigitalOutput3 = CreateItem("IOConfigurationCommonDigitalOutput3");
            iOConfigurationCommonDigitalOutputExt1 = CreateItem("IOConfigurationCommonDigitalOutputExt1");
            iOConfigurationCommonDigitalOutputExt2 = CreateItem("IOConfigurationCommonDigitalOutputExt2");
            iOConfigurationCommonDigitalOutputs = CreateItem("IOConfigurationCommonDigitalOutputs");
            iOConfigurationCommonSummary = CreateItem("IOConfigurationCommonSummary");
            iOConfigurationDigitalGroupNodeCamDisc = CreateItem("IOConfigurationDigitalGroupNodeCamDisc");
            iOConfigurationDigitalGroupNodeError = CreateItem("IOConfigurationDigitalGroupNodeError");
            iOConfigurationDigitalGroupNodeFSM = CreateItem("IOConfigurationDigitalGroupNodeFSM");
            iOConfigurationDigitalGroupNodeMovement = CreateItem("IOConfigurationDigitalGroupNodeMovement");
            iOConfigurationDigitalGroupNodePositionTrigger = CreateItem("IOConfigurationDigitalGroupNodePositionTrigger");
            iOConfigurationDigitalGroupNodeReleases = CreateItem("IOConfigurationDigitalGroupNodeReleases");
            iOConfigurationDigitalGroupNodeTeachAndSave = CreateItem("IOConfigurationDigitalGroupNodeTeachAndSave");
            iOConfigurationDigitalInputsAddtionalInputs = CreateItem("IOConfigurationDigitalInputsAddtionalInputs");
            iOConfigurationDigitalInputsAssignmentSavePosition = CreateItem("IOConfigurationDigitalInputsAssignmentSavePosition");
            iOConfigurationDigitalInputsAssignmentTeachPosition = CreateItem("IOConfigurationDigitalInputsAssignmentTeachPosition");
            iOConfigurationDigitalInputsAssignmentsTabPage = CreateItem("IOConfigurationDigitalInputsAssignmentsTabPage");
            iOConfigurationDigitalInputsBitPositionColumn = CreateItem("IOConfigurationDigitalInputsBitPositionColumn");
            iOConfigurationDigitalInputsBrake = CreateItem("IOConfigurationDigitalInputsBrake");
            iOConfigurationDigitalInputsCombinedStartStop = CreateItem("IOConfigurationDigitalInputsCombinedStartStop");
            iOConfigurationDigitalInputsCommonTabPage = CreateItem("IOConfigurationDigitalInputsCommonTabPage");
            iOConfigurationDigitalInputsControl = CreateItem("IOConfigurationDigitalInputsControl");
            iOConfigurationDigitalInputsControllerEnable = CreateItem("IOConfigurationDigitalInputsControllerEnable");
            iOConfigurationDigitalInputsDigitalHalt = CreateItem("IOConfigurationDigitalInputsDigitalHalt");
            iOConfigurationDigitalInputsDigitalHaltInput = CreateItem("IOConfigurationDigitalInputsDigitalHaltInput");
            iOConfigurationDigitalInputsDigitalHaltPolarity = CreateItem("IOConfigurationDigitalInputsDigitalHaltPolarity");
            iOConfigurationDigitalInputsDigitalInput010 = CreateItem("IOConfigurationDigitalInputsDigitalInput010");
            iOConfigurationDigitalInputsDigitalInput011 = CreateItem("IOConfigurationDigitalInputsDigitalInput011");
            iOConfigurationDigitalInputsDigitalInput012 = CreateItem("IOConfigurationDigitalInputsDigitalInput012");
            iOConfigurationDigitalInputsDigitalInput013 = CreateItem("IOConfigurationDigitalInputsDigitalInput013");
            iOConfigurationDigitalInputsDigitalInput014 = CreateItem("IOConfigurationDigitalInputsDigitalInput014");
            iOConfigurationDigitalInputsDigitalInput015 = CreateItem("IOConfigurationDigitalInputsDigitalInput015");
            iOConfigurationDigitalInputsDigitalInput016 = CreateItem("IOConfigurationDigitalInputsDigitalInput016");
            iOConfigurationDigitalInputsDigitalInput017 = CreateItem("IOConfigurationDigitalInputsDigitalInput017");
            iOConfigurationDigitalInputsDigitalInput020 = CreateItem("IOConfigurationDigitalInputsDigitalInput020");
            iOConfigurationDigitalInputsDigitalInput021 = CreateItem("IOConfigurationDigitalInputsDigitalInput021");
            iOConfigurationDigitalInputsDigitalInput022 = CreateItem("IOConfigurationDigitalInputsDigitalInput022");
            iOConfigurationDigitalInputsDigitalInput023 = CreateItem("IOConfigurationDigitalInputsDigitalInput023");
            iOConfigurationDigitalInputsDigitalInput024 = CreateItem("IOConfigurationDigitalInputsDigitalInput024");
            iOConfigurationDigitalInputsDigitalInput025 = CreateItem("IOConfigurationDigitalInputsDigitalInput025");
            iOConfigurationDigitalInputsDigitalInput026 = CreateItem("IOConfigurationDigitalInputsDigitalInput026");
            iOConfigurationDigitalInputsDigitalInput027 = CreateItem("IOConfigurationDigitalInputsDigitalInput027");
            iOConfigurationDigitalInputsDigitalInput0Label = CreateItem("IOConfigurationDigitalInputsDigitalInput0Label");
            iOConfigurationDigitalInputsDigitalInput10Label = CreateItem("IOConfigurationDigitalInputsDigitalInput10Label");
            iOConfigurationDigitalInputsDigitalInput11Label = CreateItem("IOConfigurationDigitalInputsDigitalInput11Label");
            iOConfigurationDigitalInputsDigitalInput12Label = CreateItem("IOConfigurationDigitalInputsDigitalInput12Label");
            iOConfigurationDigitalInputsDigitalInput13Label = CreateItem("IOConfigurationDigitalInputsDigitalInput13Label");
            iOConfigurationDigitalInputsDigitalInput1Label = CreateItem("IOConfigurationDigitalInputsDigitalInput1Label");
            iOConfigurationDigitalInputsDigitalInput2Label = CreateItem("IOConfigurationDigitalInputsDigitalInput2Label");
            iOConfigurationDigitalInputsDigitalInput3Label = CreateItem("IOConfigurationDigitalInputsDigitalInput3Label");
            iOConfigurationDigitalInputsDigitalInput4Label = CreateItem("IOConfigurationDigitalInputsDigitalInput4Label");
            iOConfigurationDigitalInputsDigitalInput5Label = CreateItem("IOConfigurationDigitalInputsDigitalInput5Label");
            iOConfigurationDigitalInputsDigitalInput6Label = CreateItem("IOConfigurationDigitalInputsDigitalInput6Label");
            iOConfigurationDigitalInputsDigitalInput7Label = CreateItem("IOConfigurationDigitalInputsDigitalInput7Label");
            iOConfigurationDigitalInputsDigitalInput8Label = CreateItem("IOConfigurationDigitalInputsDigitalInput8Label");
            iOConfigurationDigitalInputsDigitalInput9Label = CreateItem("IOConfigurationDigitalInputsDigitalInput9Label");
            iOConfigurationDigitalInputsDigitalInputColumn = CreateItem("IOConfigurationDigitalInputsDigitalInputColumn");
            iOConfigurationDigitalInputsDigitalOutput010 = CreateItem("IOConfigurationDigitalInputsDigitalOutput010");
            iOConfigurationDigitalInputsDigitalOutput011 = CreateItem("IOConfigurationDigitalInputsDigitalOutput011");
            iOConfigurationDigitalInputsDigitalOutput012 = CreateItem("IOConfigurationDigitalInputsDigitalOutput012");
            iOConfigurationDigitalInputsDigitalOutput013 = CreateItem("IOConfigurationDigitalInputsDigitalOutput013");
            iOConfigurationDigitalInputsDigitalOutput014 = CreateItem("IOConfigurationDigitalInputsDigitalOutput014");
            iOConfigurationDigitalInputsDigitalOutput015 = CreateItem("IOConfigurationDigitalInputsDigitalOutput015");
            iOConfigurationDigitalInputsDigitalOutput016 = CreateItem("IOConfigurationDigitalInputsDigitalOutput016");
            iOConfigurationDigitalInputsDigitalOutput017 = CreateItem("IOConfigurationDigitalInputsDigitalOutput017");
            iOConfigurationDigitalInputsDigitalOutput020 = CreateItem("IOConfigurationDigitalInputsDigitalOutput020");
            iOConfigurationDigitalInputsDigitalOutput021 = CreateItem("IOConfigurationDigitalInputsDigitalOutput021");
            iOConfigurationDigitalInputsDigitalOutput022 = CreateItem("IOConfigurationDigitalInputsDigitalOutput022");
            iOConfigurationDigitalInputsDigitalOutput023 = CreateItem("IOConfigurationDigitalInputsDigitalOutput023");
            iOConfigurationDigitalInputsDigitalOutput024 = CreateItem("IOConfigurationDigitalInputsDigitalOutput024");
            iOConfigurationDigitalInputsDigitalOutput025 = CreateItem("IOConfigurationDigitalInputsDigitalOutput025");
            iOConfigurationDigitalInputsDigitalOutput026 = CreateItem("IOConfigurationDigitalInputsDigitalOutput026");
            iOConfigurationDigitalInputsDigitalOutput027 = CreateItem("IOConfigurationDigitalInputsDigitalOutput027");
            iOConfigurationDigitalInputsGoToFollowingPosition1 = CreateItem("IOConfigurationDigitalInputsGoToFollowingPosition1");
            iOConfigurationDigitalInputsGoToFollowingPosition2 = CreateItem("IOConfigurationDigitalInputsGoToFollowingPosition2");
            iOConfigurationDigitalInputsGoToHOMEPosition = CreateItem("IOConfigurationDigitalInputsGoToHOMEPosition");
            iOConfigurationDigitalInputsGoToSTARTPosition = CreateItem("IOConfigurationDigitalInputsGoToSTARTPosition");
            iOConfigurationDigitalInputsHOMEPosition = CreateItem("IOConfigurationDigitalInputsHOMEPosition");
            iOConfigurationDigitalInputsHoming = CreateItem("IOConfigurationDigitalInputsHoming");
            iOConfigurationDigitalInputsHomingStart = CreateItem("IOConfigurationDigitalInputsHomingStart");
            iOConfigurationDigitalInputsHomingSwitch = CreateItem("IOConfigurationDigitalInputsHomingSwitch");
            iOConfigurationDigitalInputsInitialMode = CreateItem("IOConfigurationDigitalInputsInitialMode");
            iOConfigurationDigitalInputsJogNegative = CreateItem("IOConfigurationDigitalInputsJogNegative");
            iOConfigurationDigitalInputsJogPositive = CreateItem("IOConfigurationDigitalInputsJogPositive");
            iOConfigurationDigitalInputsLimitSwitchLeft = CreateItem("IOConfigurationDigitalInputsLimitSwitchLeft");
            iOConfigurationDigitalInputsLimitSwitchRight = CreateItem("IOConfigurationDigitalInputsLimitSwitchRight");
            iOConfigurationDigitalInputsNegative = CreateItem("IOConfigurationDigitalInputsNegative");
            iOConfigurationDigitalInputsPathProgramTabPage = CreateItem("IOConfigurationDigitalInputsPathProgramTabPage");
            iOConfigurationDigitalInputsPositionSelector = CreateItem("IOConfigurationDigitalInputsPositionSelector");
            iOConfigurationDigitalInputsPositionSelectorBit = CreateItem("IOConfigurationDigitalInputsPositionSelectorBit");
            iOConfigurationDigitalInputsPositionSelectorStart = CreateItem("IOConfigurationDigitalInputsPositionSelectorStart");
            iOConfigurationDigitalInputsPositive = CreateItem("IOConfigurationDigitalInputsPositive");
            iOConfigurationDigitalInputsPowerStageEnable = CreateItem("IOConfigurationDigitalInputsPowerStageEnable");
            iOConfigurationDigitalInputsSTARTPosition = CreateItem("IOConfigurationDigitalInputsSTARTPosition");
            iOConfigurationDigitalInputsSampleInput = CreateItem("IOConfigurationDigitalInputsSampleInput");
            iOConfigurationDigitalInputsSavePosition = CreateItem("IOConfigurationDigitalInputsSavePosition");
            iOConfigurationDigitalInputsSequenceControl = CreateItem("IOConfigurationDigitalInputsSequenceControl");
            iOConfigurationDigitalInputsSequenceStartStop = CreateItem("IOConfigurationDigitalInputsSequenceStartStop");
            iOConfigurationDigitalInputsStandardInputs = CreateItem("IOConfigurationDigitalInputsStandardInputs");
            iOConfigurationDigitalInputsStart = CreateItem("IOConfigurationDigitalInputsStart");
            iOConfigurationDigitalInputsStop = CreateItem("IOConfigurationDigitalInputsStop");
            iOConfigurationDigitalInputsSync = CreateItem("IOConfigurationDigitalInputsSync");
            iOConfigurationDigitalInputsTeachPosition = CreateItem("IOConfigurationDigitalInputsTeachPosition");
            iOConfigurationDigitalInputsTeachSave = CreateItem("IOConfigurationDigitalInputsTeachSave");
            iOConfigurationDigitalOutputsDigitalOutput0 = CreateItem("IOConfigurationDigitalOutputsDigitalOutput0");
            iOConfigurationDigitalOutputsDigitalOutput0Label = CreateItem("IOConfigurationDigitalOutputsDigitalOutput0Label");
            iOConfigurationDigitalOutputsDigitalOutput1Label = CreateItem("IOConfigurationDigitalOutputsDigitalOutput1Label");
            iOConfigurationDigitalOutputsDigitalOutput2Label = CreateItem("IOConfigurationDigitalOutputsDigitalOutput2Label");
            iOConfigurationDigitalOutputsDigitalOutput3Label = CreateItem("IOConfigurationDigitalOutputsDigitalOutput3Label");
            iOConfigurationDigitalOutputsOff = CreateItem("IOConfigurationDigitalOutputsOff");
            iOConfigurationDigitalOutputsOn = CreateItem("IOConfigurationDigitalOutputsOn");
            iOConfigurationDigitalOutputsStandardOutputs = CreateItem("IOConfigurationDigitalOutputsStandardOutputs");
            iOConfigurationOptionCard1 = CreateItem("IOConfigurationOptionCard1");
            iOConfigurationOptionCard2 = CreateItem("IOConfigurationOptionCard2");
            iOConfigurationPositionTriggerActivateLabel = CreateItem("IOConfigurationPositionTriggerActivateLabel");
            iOConfigurationPositionTriggerCamSwitch1 = CreateItem("IOConfigurationPositionTriggerCamSwitch1");
            iOConfigurationPositionTriggerCamSwitch2 = CreateItem("IOConfigurationPositionTriggerCamSwitch2");
            iOConfigurationPositionTriggerCamSwitch3 = CreateItem("IOConfigurationPositionTriggerCamSwitch3");
            iOConfigurationPositionTriggerCamSwitch4 = CreateItem("IOConfigurationPositionTriggerCamSwitch4");
            iOConfigurationPositionTriggerHighLabel = CreateItem("IOConfigurationPositionTriggerHighLabel");
            iOConfigurationPositionTriggerInvertSignal = CreateItem("IOConfigurationPositionTriggerInvertSignal");
            iOConfigurationPositionTriggerLowLabel = CreateItem("IOConfigurationPositionTriggerLowLabel");
            iOConfigurationPositionTriggerPositionSwitch1 = CreateItem("IOConfigurationPositionTriggerPositionSwitch1");
            iOConfigurationPositionTriggerPositionSwitch2 = CreateItem("IOConfigurationPositionTriggerPositionSwitch2");
            iOConfigurationPositionTriggerPositionSwitch3 = CreateItem("IOConfigurationPositionTriggerPositionSwitch3");
            iOConfigurationPositionTriggerPositionSwitch4 = CreateItem("IOConfigurationPositionTriggerPositionSwitch4");
            iOConfigurationPositionTriggerPositionTrigger1 = CreateItem("IOConfigurationPositionTriggerPositionTrigger1");
            iOConfigurationPositionTriggerPositionTrigger1Label = CreateItem("IOConfigurationPositionTriggerPositionTrigger1Label");
            iOConfigurationPositionTriggerPositionTrigger2 = CreateItem("IOConfigurationPositionTriggerPositionTrigger2");
            iOConfigurationPositionTriggerPositionTrigger2Label = CreateItem("IOConfigurationPositionTriggerPositionTrigger2Label");
            iOConfigurationPositionTriggerPositionTrigger3 = CreateItem("IOConfigurationPositionTriggerPositionTrigger3");
            iOConfigurationPositionTriggerPositionTrigger3Label = CreateItem("IOConfigurationPositionTriggerPositionTrigger3Label");
            iOConfigurationPositionTriggerPositionTrigger4 = CreateItem("IOConfigurationPositionTriggerPositionTrigger4");
            iOConfigurationPositionTriggerPositionTrigger4Label = CreateItem("IOConfigurationPositionTriggerPositionTrigger4Label");
            iOConfigurationPositionTriggerPositionTriggerLabel = CreateItem("IOConfigurationPositionTriggerPositionTriggerLabel");
            iOConfigurationPositionTriggerRotorPositionSwitch1 = CreateItem("IOConfigurationPositionTriggerRotorPositionSwitch1");
            iOConfigurationPositionTriggerRotorPositionSwitch2 = CreateItem("IOConfigurationPositionTriggerRotorPositionSwitch2");
            iOConfigurationPositionTriggerRotorPositionSwitch3 = CreateItem("IOConfigurationPositionTriggerRotorPositionSwitch3");
            iOConfigurationPositionTriggerRotorPositionSwitch4 = CreateItem("IOConfigurationPositionTriggerRotorPositionSwitch4");
            iOConfigurationSetpointSelectorAccelerationLabel = CreateItem("IOConfigurationSetpointSelectorAccelerationLabel");
            iOConfigurationSetpointSelectorActivate = CreateItem("IOConfigurationSetpointSelectorActivate");
            iOConfigurationSetpointSelectorAddSelectorC = CreateItem("IOConfigurationSetpointSelectorAddSelectorC");
            iOConfigurationSetpointSelectorAnalogInput0 = CreateItem("IOConfigurationSetpointSelectorAnalogInput0");
            iOConfigurationSetpointSelectorAnalogInput1 = CreateItem("IOConfigurationSetpointSelectorAnalogInput1");
            iOConfigurationSetpointSelectorAnalogInput2 = CreateItem("IOConfigurationSetpointSelectorAnalogInput2");
            iOConfigurationSetpointSelectorDecelerationLabel = CreateItem("IOConfigurationSetpointSelectorDecelerationLabel");
            iOConfigurationSetpointSelectorFieldbus = CreateItem("IOConfigurationSetpointSelectorFieldbus");
            iOConfigurationSetpointSelectorFixedValue1 = CreateItem("IOConfigurationSetpointSelectorFixedValue1");
            iOConfigurationSetpointSelectorFixedValue2 = CreateItem("IOConfigurationSetpointSelectorFixedValue2");
            iOConfigurationSetpointSelectorFixedValue3 = CreateItem("IOConfigurationSetpointSelectorFixedValue3");
            iOConfigurationSetpointSelectorNegativeDirectionLabel = CreateItem("IOConfigurationSetpointSelectorNegativeDirectionLabel");
            iOConfigurationSetpointSelectorPositiveDirectionLabel = CreateItem("IOConfigurationSetpointSelectorPositiveDirectionLabel");
            iOConfigurationSetpointSelectorRampType = CreateItem("IOConfigurationSetpointSelectorRampType");
            iOConfigurationSetpointSelectorSelectorALabel = CreateItem("IOConfigurationSetpointSelectorSelectorALabel");
            iOConfigurationSetpointSelectorSelectorBLabel = CreateItem("IOConfigurationSetpointSelectorSelectorBLabel");
            iOConfigurationSetpointSelectorSelectorCLabel = CreateItem("IOConfigurationSetpointSelectorSelectorCLabel");
            iOConfigurationSetpointSelectorSelectorsLabel = CreateItem("IOConfigurationSetpointSelectorSelectorsLabel");
            iOConfigurationSetpointSelectorSetpointRamp = CreateItem("IOConfigurationSetpointSelectorSetpointRamp");
            iOConfigurationSetpointSelectorSynchronRevolution = CreateItem("IOConfigurationSetpointSelectorSynchronRevolution");
            iOConfigurationSetpointSelectorTorqueLimitation = CreateItem("IOConfigurationSetpointSelectorTorqueLimitation");
            iOConfigurationSetpointSelectorTorqueRegulationTabPage = CreateItem("IOConfigurationSetpointSelectorTorqueRegulationTabPage");
            iOConfigurationSetpointSelectorTorqueSetpoint = CreateItem("IOConfigurationSetpointSelectorTorqueSetpoint");
            iOConfigurationSetpointSelectorVelocityLimitation = CreateItem("IOConfigurationSetpointSelectorVelocityLimitation");
            iOConfigurationSetpointSelectorVelocityRegulationTabPage = CreateItem("IOConfigurationSetpointSelectorVelocityRegulationTabPage");
            iOConfigurationSetpointSelectorVelocitySetpoint = CreateItem("IOConfigurationSetpointSelectorVelocitySetpoint");
            invalidSelection = CreateItem("InvalidSelection");
            jogModeAcceleration = CreateItem("JogModeAcceleration");
            jogModeDeceleration = CreateItem("JogModeDeceleration");
            jogModeGroupBoxJogMode = CreateItem("JogModeGroupBoxJogMode");
            jogModeMaxVelocity = CreateItem("JogModeMaxVelocity");
            jogModeNegative = CreateItem("JogModeNegative");
            jogModePositive = CreateItem("JogModePositive");
            jogModeSlowMotionTime = CreateItem("JogModeSlowMotionTime");
            jogModeSmoothing = CreateItem("JogModeSmoothing");
            jogModeUseSameParameters = CreateItem("JogModeUseSameParameters");
            jogModeVelocity = CreateItem("JogModeVelocity");
            labelDockingDock = CreateItem("LabelDockingDock");
            labelDockingUndock = CreateItem("LabelDockingUndock");
            limitFollowingErrorNegativeMinMax = CreateItem("LimitFollowingErrorNegativeMinMax");
            limitFollowingErrorPositiveMinMax = CreateItem("LimitFollowingErrorPositiveMinMax");
            limitX11NumberOfIncrements = CreateItem("LimitX11NumberOfIncrements");
            measurementsSettingsCancel = CreateItem("MeasurementsSettingsCancel");
            measurementsSettingsHelp = CreateItem("MeasurementsSettingsHelp");
            measurementsSettingsOk = CreateItem("MeasurementsSettingsOk");
            measurementsSettingsTitle = CreateItem("MeasurementsSettingsTitle");
            messageDialogCaptionWarning = CreateItem("MessageDialogCaptionWarning");
            messageDialogFirmwareFileMissing = CreateItem("MessageDialogFirmwareFileMissing");
            messageDialogPleaseWait = CreateItem("MessageDialogPleaseWait");
            messageDialogReleaseBrake = CreateItem("MessageDialogReleaseBrake");
            messageDialogWarningTitle = CreateItem("MessageDialogWarningTitle");
            messageDialogX10AlreadyUsedBySecondEncoder = CreateItem("MessageDialogX10AlreadyUsedBySecondEncoder");
            motorBasics = CreateItem("MotorBasics");
            motorBrake = CreateItem("MotorBrake");
            motorCheckThreshold = CreateItem("MotorCheckThreshold");
            motorCommutationParameter = CreateItem("MotorCommutationParameter");
            motorCommutationType = CreateItem("MotorCommutationType");
            motorEncoder = CreateItem("MotorEncoder");
            motorEncoderAdjustment = CreateItem("MotorEncoderAdjustment");
            motorEncoderAutoDetect = CreateItem("MotorEncoderAutoDetect");
            motorEncoderOffsetAngle = CreateItem("MotorEncoderOffsetAngle");
            motorEncoderPhaseSequence = CreateItem("MotorEncoderPhaseSequence");
            motorEncoderPolePairs = CreateItem("MotorEncoderPolePairs");
            motorGroupCurrent = CreateItem("MotorGroupCurrent");
            motorI2tTime = CreateItem("MotorI2tTime");
            motorMaximumCurrent = CreateItem("MotorMaximumCurrent");
            motorMaximumCurrentExceeded = CreateItem("MotorMaximumCurrentExceeded");
            motorMotorType = CreateItem("MotorMotorType");
            motorPositionEncoder = CreateItem("MotorPositionEncoder");
            motorRatedCurrent = CreateItem("MotorRatedCurrent");
            motorRatedCurrentExceeded = CreateItem("MotorRatedCurrentExceeded");
            motorRotateProtection = CreateItem("MotorRotateProtection");
            motorScalingTestCurrent = CreateItem("MotorScalingTestCurrent");
            motorSearchRange = CreateItem("MotorSearchRange");
            motorSearchSpeed = CreateItem("MotorSearchSpeed");
            motorSettlingTime = CreateItem("MotorSettlingTime");
            onlineControllerType = CreateItem("OnlineControllerType");
            onlineFWVersion = CreateItem("OnlineFWVersion");
            onlineHWVersion = CreateItem("OnlineHWVersion");
            onlinePagesCurrentTargetPosition = CreateItem("OnlinePagesCurrentTargetPosition");
            onlinePagesFlyingMeasureFalling = CreateItem("OnlinePagesFlyingMeasureFalling");
            onlinePagesFlyingMeasureRising = CreateItem("OnlinePagesFlyingMeasureRising");
            onlinePagesI2tMotor = CreateItem("OnlinePagesI2tMotor");
            onlinePagesI2tPowerStage = CreateItem("OnlinePagesI2tPowerStage");
            onlineSerialNumber = CreateItem("OnlineSerialNumber");
            operateModeDirectValues = CreateItem("OperateModeDirectValues");
            operateModeProcessValues = CreateItem("OperateModeProcessValues");
            outputPageMemoryCardFileNameChange = CreateItem("OutputPageMemoryCardFileNameChange");
            outputPageMemoryCardLocked = CreateItem("OutputPageMemoryCardLocked");
            outputPageMemoryCardMemoryCard = CreateItem("OutputPageMemoryCardMemoryCard");
            outputPageMemoryCardOperations = CreateItem("OutputPageMemoryCardOperations");
            outputPageMemoryCardRead = CreateItem("OutputPageMemoryCardRead");
            outputPageMemoryCardReadMemoryCardOnReset = CreateItem("OutputPageMemoryCardReadMemoryCardOnReset");
            outputPageMemoryCardReadMemoryCardOnResetNote = CreateItem("OutputPageMemoryCardReadMemoryCardOnResetNote");
            outputPageMemoryCardReadNamed = CreateItem("OutputPageMemoryCardReadNamed");
            outputPageMemoryCardReadNewest = CreateItem("OutputPageMemoryCardReadNewest");
            outputPageMemoryCardStatus = CreateItem("OutputPageMemoryCardStatus");
            outputPageMemoryCardWrite = CreateItem("OutputPageMemoryCardWrite");
            outputPageOperateAdditionalStates = CreateItem("OutputPageOperateAdditionalStates");
            outputPageOperateAdditionalStatesExternalResistor = CreateItem("OutputPageOperateAdditionalStatesExternalResistor");
            outputPageOperateAdditionalStatesHomingValid = CreateItem("OutputPageOperateAdditionalStatesHomingValid");
            outputPageOperateAdditionalStatesLimitSwitchHigh = CreateItem("OutputPageOperateAdditionalStatesLimitSwitchHigh");
            outputPageOperateAdditionalStatesLimitSwitchLow = CreateItem("OutputPageOperateAdditionalStatesLimitSwitchLow");
            outputPageOperateAdditionalStatesPowerStageActive = CreateItem("OutputPageOperateAdditionalStatesPowerStageActive");
            outputPageOperateAdditionalStatesSafeHalt = CreateItem("OutputPageOperateAdditionalStatesSafeHalt");
            outputPageOperateDigitals = CreateItem("OutputPageOperateDigitals");
            outputPageOperateDigitalsI00 = CreateItem("OutputPageOperateDigitalsI00");
            outputPageOperateDigitalsI01 = CreateItem("OutputPageOperateDigitalsI01");
            outputPageOperateDigitalsI02 = CreateItem("OutputPageOperateDigitalsI02");
            outputPageOperateDigitalsI03 = CreateItem("OutputPageOperateDigitalsI03");
            outputPageOperateDigitalsI04 = CreateItem("OutputPageOperateDigitalsI04");
            outputPageOperateDigitalsI05 = CreateItem("OutputPageOperateDigitalsI05");
            outputPageOperateDigitalsI06 = CreateItem("OutputPageOperateDigitalsI06");
            outputPageOperateDigitalsI07 = CreateItem("OutputPageOperateDigitalsI07");
            outputPageOperateDigitalsI08 = CreateItem("OutputPageOperateDigitalsI08");
            outputPageOperateDigitalsI09 = CreateItem("OutputPageOperateDigitalsI09");
            outputPageOperateDigitalsI10 = CreateItem("OutputPageOperateDigitalsI10");
            outputPageOperateDigitalsI11 = CreateItem("OutputPageOperateDigitalsI11");
            outputPageOperateDigitalsI12 = CreateItem("OutputPageOperateDigitalsI12");
            outputPageOperateDigitalsI13 = CreateItem("OutputPageOperateDigitalsI13");
            outputPageOperateDigitalsO00 = CreateItem("OutputPageOperateDigitalsO00");
            outputPageOperateDigitalsO01 = CreateItem("OutputPageOperateDigitalsO01");
            outputPageOperateDigitalsO02 = CreateItem("OutputPageOperateDigitalsO02");
            outputPageOperateDigitalsO03 = CreateItem("OutputPageOperateDigitalsO03");
            outputPageOperateDynamicDataDcBusVoltage = CreateItem("OutputPageOperateDynamicDataDcBusVoltage");
            outputPageOperateDynamicDataMotorCurrent = CreateItem("OutputPageOperateDynamicDataMotorCurrent");
            outputPageOperateDynamicDataTemperaturePowerStage = CreateItem("OutputPageOperateDynamicDataTemperaturePowerStage");
            outputPageOperateDynamicDataX10Input = CreateItem("OutputPageOperateDynamicDataX10Input");
            outputPageOptimizeAccept = CreateItem("OutputPageOptimizeAccept");
            outputPageOptimizeAutoDetect = CreateItem("OutputPageOptimizeAutoDetect");
            outputPageOptimizeDefault = CreateItem("OutputPageOptimizeDefault");
            outputPageOptimizeHeader = CreateItem("OutputPageOptimizeHeader");
            outputPageTorqueRegulationActualTorque = CreateItem("OutputPageTorqueRegulationActualTorque");
            outputPageTorqueRegulationActualVelocity = CreateItem("OutputPageTorqueRegulationActualVelocity");
            outputPageTorqueRegulationAnalogInput0 = CreateItem("OutputPageTorqueRegulationAnalogInput0");
            outputPageTorqueRegulationAnalogInput1 = CreateItem("OutputPageTorqueRegulationAnalogInput1");
            outputPageTorqueRegulationAnalogInput2 = CreateItem("OutputPageTorqueRegulationAnalogInput2");
            outputPageTorqueRegulationDirectSetpointTorque = CreateItem("OutputPageTorqueRegulationDirectSetpointTorque");
            outputPageTorqueRegulationDirectVelocityLimitation = CreateItem("OutputPageTorqueRegulationDirectVelocityLimitation");
            outputPageTorqueRegulationDynamicData = CreateItem("OutputPageTorqueRegulationDynamicData");
            outputPageTorqueRegulationFieldbusValue = CreateItem("OutputPageTorqueRegulationFieldbusValue");
            outputPageTorqueRegulationOperate = CreateItem("OutputPageTorqueRegulationOperate");
            outputPageTorqueRegulationSetpointSelectors = CreateItem("OutputPageTorqueRegulationSetpointSelectors");
            outputPageTorqueRegulationSetpointTorque = CreateItem("OutputPageTorqueRegulationSetpointTorque");
            outputPageVelocityRegulationActualTorque = CreateItem("OutputPageVelocityRegulationActualTorque");
            outputPageVelocityRegulationActualVelocity = CreateItem("OutputPageVelocityRegulationActualVelocity");
            outputPageVelocityRegulationAnalogInput0 = CreateItem("OutputPageVelocityRegulationAnalogInput0");
            outputPageVelocityRegulationAnalogInput1 = CreateItem("OutputPageVelocityRegulationAnalogInput1");
            outputPageVelocityRegulationAnalogInput2 = CreateItem("OutputPageVelocityRegulationAnalogInput2");
            outputPageVelocityRegulationDirectSetpointVelocity = CreateItem("OutputPageVelocityRegulationDirectSetpointVelocity");
            outputPageVelocityRegulationDirectTorqueLimitation = CreateItem("OutputPageVelocityRegulationDirectTorqueLimitation");
            outputPageVelocityRegulationDynamicData = CreateItem("OutputPageVelocityRegulationDynamicData");
            outputPageVelocityRegulationFieldbusValue = CreateItem("OutputPageVelocityRegulationFieldbusValue");
            outputPageVelocityRegulationOperate = CreateItem("OutputPageVelocityRegulationOperate");
            outputPageVelocityRegulationSetpointSelectors = CreateItem("OutputPageVelocityRegulationSetpointSelectors");
            outputPageVelocityRegulationSetpointVelocity = CreateItem("OutputPageVelocityRegulationSetpointVelocity");
            phaseSequenceLeft = CreateItem("PhaseSequenceLeft");
            phaseSequenceRight = CreateItem("PhaseSequenceRight");
            pluginName = CreateItem("PluginName");
            positionDetailsActionNotPossible = CreateItem("PositionDetailsActionNotPossible");
            positionDetailsActionNotPossibleTitle = CreateItem("PositionDetailsActionNotPossibleTitle");
            positionDetailsApply = CreateItem("PositionDetailsApply");
            positionDetailsAskApplyChanges = CreateItem("PositionDetailsAskApplyChanges");
            positionDetailsAskApplyChangesTitle = CreateItem("PositionDetailsAskApplyChangesTitle");
            positionDetailsAskDiscardData = CreateItem("PositionDetailsAskDiscardData");
            positionDetailsAskDiscardDataTitle = CreateItem("PositionDetailsAskDiscardDataTitle");
            positionDetailsCancel = CreateItem("PositionDetailsCancel");
            positionDetailsHelp = CreateItem("PositionDetailsHelp");
            positionDetailsNext = CreateItem("PositionDetailsNext");
            positionDetailsNumber = CreateItem("PositionDetailsNumber");
            positionDetailsOkay = CreateItem("PositionDetailsOkay");
            positionDetailsPrevious = CreateItem("PositionDetailsPrevious");
            positionDialogAcceleration = CreateItem("PositionDialogAcceleration");
            positionDialogComment = CreateItem("PositionDialogComment");
            positionDialogDeceleration = CreateItem("PositionDialogDeceleration");
            positionDialogDefEditButton = CreateItem("PositionDialogDefEditButton");
            positionDialogDefGroup = CreateItem("PositionDialogDefGroup");
            positionDialogDefSetButton = CreateItem("PositionDialogDefSetButton");
            positionDialogDirection = CreateItem("PositionDialogDirection");
            positionDialogEndVelocity = CreateItem("PositionDialogEndVelocity");
            positionDialogJerk = CreateItem("PositionDialogJerk");
            positionDialogPosition = CreateItem("PositionDialogPosition");
            positionDialogRemainingDistance = CreateItem("PositionDialogRemainingDistance");
            positionDialogSeqControl = CreateItem("PositionDialogSeqControl");
            positionDialogSeqIgnoreStop = CreateItem("PositionDialogSeqIgnoreStop");
            positionDialogSeqNext1 = CreateItem("PositionDialogSeqNext1");
            positionDialogSeqNext2 = CreateItem("PositionDialogSeqNext2");
            positionDialogSequenceGroup = CreateItem("PositionDialogSequenceGroup");
            positionDialogSmoothing = CreateItem("PositionDialogSmoothing");
            positionDialogStartDelay = CreateItem("PositionDialogStartDelay");
            positionDialogStartOption = CreateItem("PositionDialogStartOption");
            positionDialogSynchronisation = CreateItem("PositionDialogSynchronisation");
            positionDialogTorqueFeedForward = CreateItem("PositionDialogTorqueFeedForward");
            positionDialogTorqueLimitation = CreateItem("PositionDialogTorqueLimitation");
            positionDialogVelocity = CreateItem("PositionDialogVelocity");
            positionTableAcceleration = CreateItem("PositionTableAcceleration");
            positionTableAnalogPositioning = CreateItem("PositionTableAnalogPositioning");
            positionTableComment = CreateItem("PositionTableComment");
            positionTableDeceleration = CreateItem("PositionTableDeceleration");
            positionTableEndVelocity = CreateItem("PositionTableEndVelocity");
            positionTableIgnoreStop = CreateItem("PositionTableIgnoreStop");
            positionTableMode = CreateItem("PositionTableMode");
            positionTableNumber = CreateItem("PositionTableNumber");
            positionTableRemainingDist = CreateItem("PositionTableRemainingDist");
            positionTableSeqControl = CreateItem("PositionTableSeqControl");
            positionTableSetAtNext1 = CreateItem("PositionTableSetAtNext1");
            positionTableSetAtNext2 = CreateItem("PositionTableSetAtNext2");
            positionTableSmooth = CreateItem("PositionTableSmooth");
            positionTableStartDelay = CreateItem("PositionTableStartDelay");
            positionTableStartOption = CreateItem("PositionTableStartOption");
            positionTableSynchronized = CreateItem("PositionTableSynchronized");
            positionTableTorqueFF = CreateItem("PositionTableTorqueFF");
            positionTableTorqueLim = CreateItem("PositionTableTorqueLim");
            positionTableValue = CreateItem("PositionTableValue");
            positionTableVelocity = CreateItem("PositionTableVelocity");
            printActive = CreateItem("PrintActive");
            printInactive = CreateItem("PrintInactive");
            printNo = CreateItem("PrintNo");
            printNotPresent = CreateItem("PrintNotPresent");
            printPresent = CreateItem("PrintPresent");
            printYes = CreateItem("PrintYes");
            profiNetCurrentSettings = CreateItem("ProfiNetCurrentSettings");
            profiNetFieldbusDeviceName = CreateItem("ProfiNetFieldbusDeviceName");
            profiNetFieldbusParameterisationInterface = CreateItem("ProfiNetFieldbusParameterisationInterface");
            profiNetGateway = CreateItem("ProfiNetGateway");
            profiNetIpAddress = CreateItem("ProfiNetIpAddress");
            profiNetMacAddress0 = CreateItem("ProfiNetMacAddress0");
            profiNetMacAddress1 = CreateItem("ProfiNetMacAddress1");
            profiNetMacAddress2 = CreateItem("ProfiNetMacAddress2");
            profiNetParameter = CreateItem("ProfiNetParameter");
            profiNetProfiEnergy = CreateItem("ProfiNetProfiEnergy");
            profiNetProfiEnergyModeActive = CreateItem("ProfiNetProfiEnergyModeActive");
            profiNetSubnetmask = CreateItem("ProfiNetSubnetmask");
            rS485BaudRate = CreateItem("RS485BaudRate");
            rS485BusAddress = CreateItem("RS485BusAddress");
            rS485CtrlInterface = CreateItem("RS485CtrlInterface");
            rS485CurrentSettings = CreateItem("RS485CurrentSettings");
            rS485Parameter = CreateItem("RS485Parameter");
            relativeActualDescription = CreateItem("RelativeActualDescription");
            relativeNominalDescription = CreateItem("RelativeNominalDescription");
            resetDataAnalogIo = CreateItem("ResetDataAnalogIo");
            resetDataAxis = CreateItem("ResetDataAxis");
            resetDataClosedLoopSettings = CreateItem("ResetDataClosedLoopSettings");
            resetDataControlInterface = CreateItem("ResetDataControlInterface");
            resetDataDigitalOutputs = CreateItem("ResetDataDigitalOutputs");
            resetDataDigitalOutputsSafety = CreateItem("ResetDataDigitalOutputsSafety");
            resetDataDirectMode = CreateItem("ResetDataDirectMode");
            resetDataFieldBus = CreateItem("ResetDataFieldBus");
            resetDataHoming = CreateItem("ResetDataHoming");
            resetDataHomingMethod = CreateItem("ResetDataHomingMethod");
            resetDataIoDigitalMode = CreateItem("ResetDataIoDigitalMode");
            resetDataJogMode = CreateItem("ResetDataJogMode");
            resetDataLimits = CreateItem("ResetDataLimits");
            resetDataMeasure = CreateItem("ResetDataMeasure");
            resetDataMotorData = CreateItem("ResetDataMotorData");
            resetDataOperationModes = CreateItem("ResetDataOperationModes");
            resetDataOperationModesAndDependencies = CreateItem("ResetDataOperationModesAndDependencies");
            resetDataOptionsInPositiontable = CreateItem("ResetDataOptionsInPositiontable");
            resetDataSetpointSelection = CreateItem("ResetDataSetpointSelection");
            resetDataSoftwareLimits = CreateItem("ResetDataSoftwareLimits");
            resetDataSynchronization = CreateItem("ResetDataSynchronization");
            rotatingDirection = CreateItem("RotatingDirection");
            safetyAutoBrakeDelay = CreateItem("SafetyAutoBrakeDelay");
            safetyAutoBrakeEnabledDelay = CreateItem("SafetyAutoBrakeEnabledDelay");
            safetyAutoBrakeGroup = CreateItem("SafetyAutoBrakeGroup");
            safetyBaseDataTabPage = CreateItem("SafetyBaseDataTabPage");
            safetyBrakeControlDisable = CreateItem("SafetyBrakeControlDisable");
            safetyBrakeControlDisableFeature = CreateItem("SafetyBrakeControlDisableFeature");
            safetyBrakeControlEnable = CreateItem("SafetyBrakeControlEnable");
            safetyBrakeControlEnableFeature = CreateItem("SafetyBrakeControlEnableFeature");
            safetyBrakeControlGroup = CreateItem("SafetyBrakeControlGroup");
            safetyBrakeControlWarning = CreateItem("SafetyBrakeControlWarning");
            safetyBrakeGroup = CreateItem("SafetyBrakeGroup");
            safetyConfirmModuleButton = CreateItem("SafetyConfirmModuleButton");
            safetyCurrentStatus = CreateItem("SafetyCurrentStatus");
            safetyCurrentStatusErrorSafetyCircuit = CreateItem("SafetyCurrentStatusErrorSafetyCircuit");
            safetyCurrentStatusFunctionReached = CreateItem("SafetyCurrentStatusFunctionReached");
            safetyCurrentStatusFunctionRequested = CreateItem("SafetyCurrentStatusFunctionRequested");
            safetyCurrentStatusFunctionViolated = CreateItem("SafetyCurrentStatusFunctionViolated");
            safetyCurrentStatusNormal = CreateItem("SafetyCurrentStatusNormal");
            safetyCurrentStatusService = CreateItem("SafetyCurrentStatusService");
            safetyCurrentStatusUndefined = CreateItem("SafetyCurrentStatusUndefined");
            safetyFirmwareVersion = CreateItem("SafetyFirmwareVersion");
            safetyFunctionTabPage = CreateItem("SafetyFunctionTabPage");
            safetyFunctionsStates = CreateItem("SafetyFunctionsStates");
            safetyFunctionsStatesSLI = CreateItem("SafetyFunctionsStatesSLI");
            safetyFunctionsStatesSOS = CreateItem("SafetyFunctionsStatesSOS");
            safetyFunctionsStatesSS1 = CreateItem("SafetyFunctionsStatesSS1");
            safetyFunctionsStatesSS2 = CreateItem("SafetyFunctionsStatesSS2");
            safetyFunctionsStatesSSR = CreateItem("SafetyFunctionsStatesSSR");
            safetyFunctionsStatesSTM = CreateItem("SafetyFunctionsStatesSTM");
            safetyFunctionsStatesSTO = CreateItem("SafetyFunctionsStatesSTO");
            safetyFunctionsStatusNormal = CreateItem("SafetyFunctionsStatusNormal");
            safetyFunctionsStatusReached = CreateItem("SafetyFunctionsStatusReached");
            safetyFunctionsStatusRequested = CreateItem("SafetyFunctionsStatusRequested");
            safetyFunctionsStatusUndefined = CreateItem("SafetyFunctionsStatusUndefined");
            safetyFunctionsStatusViolated = CreateItem("SafetyFunctionsStatusViolated");
            safetyIODataTabPage = CreateItem("SafetyIODataTabPage");
            safetyInputX40StoA = CreateItem("SafetyInputX40StoA");
            safetyInputX40StoB = CreateItem("SafetyInputX40StoB");
            safetyLockDelay = CreateItem("SafetyLockDelay");
            safetyLogTabPage = CreateItem("SafetyLogTabPage");
            safetyModuleProperties = CreateItem("SafetyModuleProperties");
            safetyModuleRevision = CreateItem("SafetyModuleRevision");
            safetyModuleSerialNumber = CreateItem("SafetyModuleSerialNumber");
            safetyModuleVersion = CreateItem("SafetyModuleVersion");
            safetyOutputX40C1 = CreateItem("SafetyOutputX40C1");
            safetyState = CreateItem("SafetyState");
            safetyStoState = CreateItem("SafetyStoState");
            safetyStoStateErrorSafetyCircuit = CreateItem("SafetyStoStateErrorSafetyCircuit");
            safetyStoStateNormal = CreateItem("SafetyStoStateNormal");
            safetyStoStateSafetyFunctionRequested = CreateItem("SafetyStoStateSafetyFunctionRequested");
            safetyStoStateStoReached = CreateItem("SafetyStoStateStoReached");
            safetyStoStateUndefined = CreateItem("SafetyStoStateUndefined");
            safetyToolStartButton = CreateItem("SafetyToolStartButton");
            safetyUnlockDelay = CreateItem("SafetyUnlockDelay");
            secondEncoderConstructionType = CreateItem("SecondEncoderConstructionType");
            secondEncoderEncoderDifference = CreateItem("SecondEncoderEncoderDifference");
            secondEncoderEncoderDifferenceControl = CreateItem("SecondEncoderEncoderDifferenceControl");
            secondEncoderEncoderDifferenceControlActive = CreateItem("SecondEncoderEncoderDifferenceControlActive");
            secondEncoderEncoderInterface = CreateItem("SecondEncoderEncoderInterface");
            secondEncoderEncoderType = CreateItem("SecondEncoderEncoderType");
            secondEncoderErrorControl = CreateItem("SecondEncoderErrorControl");
            secondEncoderErrorControlABTrack = CreateItem("SecondEncoderErrorControlABTrack");
            secondEncoderErrorControlIndexTrack = CreateItem("SecondEncoderErrorControlIndexTrack");
            secondEncoderGear = CreateItem("SecondEncoderGear");
            secondEncoderInput = CreateItem("SecondEncoderInput");
            secondEncoderLineCount = CreateItem("SecondEncoderLineCount");
            secondEncoderOptions = CreateItem("SecondEncoderOptions");
            secondEncoderPowerSupply = CreateItem("SecondEncoderPowerSupply");
            secondEncoderProperties = CreateItem("SecondEncoderProperties");
            secondEncoderReverseDirection = CreateItem("SecondEncoderReverseDirection");
            secondEncoderZeroPulseDistance = CreateItem("SecondEncoderZeroPulseDistance");
            simulate = CreateItem("Simulate");
            syncDialogPositionNr = CreateItem("SyncDialogPositionNr");
            synchronizationDeactiveCounterSignals = CreateItem("SynchronizationDeactiveCounterSignals");
            synchronizationDisableTraceAB = CreateItem("SynchronizationDisableTraceAB");
            synchronizationEncoderData = CreateItem("SynchronizationEncoderData");
            synchronizationGear = CreateItem("SynchronizationGear");
            synchronizationMode = CreateItem("SynchronizationMode");
            synchronizationNumberOfIncrements = CreateItem("SynchronizationNumberOfIncrements");
            synchronizationOptions = CreateItem("SynchronizationOptions");
            synchronizationReverseDirection = CreateItem("SynchronizationReverseDirection");
            synchronizationSpeedFilter = CreateItem("SynchronizationSpeedFilter");
            synchronizationSuppressZeroPulse = CreateItem("SynchronizationSuppressZeroPulse");
            testModeControlLabelUndocked = CreateItem("TestModeControlLabelUndocked");
            tooltipApply = CreateItem("TooltipApply");
            tooltipCancel = CreateItem("TooltipCancel");
            tooltipDiagnosisAllEntries = CreateItem("TooltipDiagnosisAllEntries");
            tooltipDiagnosisCopy = CreateItem("TooltipDiagnosisCopy");
            tooltipDiagnosisEntries = CreateItem("TooltipDiagnosisEntries");
            tooltipDiagnosisExport = CreateItem("TooltipDiagnosisExport");
            tooltipDiagnosisRead = CreateItem("TooltipDiagnosisRead");
            tooltipNextPositionTableEntry = CreateItem("TooltipNextPositionTableEntry");
            tooltipOk = CreateItem("TooltipOk");
            tooltipPreviousPositionTableEntry = CreateItem("TooltipPreviousPositionTableEntry");
            torqueLimitationFunctionAsymmetric = CreateItem("TorqueLimitationFunctionAsymmetric");
            torqueLimitationFunctionSymmetric = CreateItem("TorqueLimitationFunctionSymmetric");
            traceConfigurationChannel1 = CreateItem("TraceConfigurationChannel1");
            traceConfigurationChannel2 = CreateItem("TraceConfigurationChannel2");
            traceConfigurationChannel3 = CreateItem("TraceConfigurationChannel3");
            traceConfigurationChannel4 = CreateItem("TraceConfigurationChannel4");
            traceConfigurationControl = CreateItem("TraceConfigurationControl");
            traceConfigurationDelay = CreateItem("TraceConfigurationDelay");
            traceConfigurationDigitalData = CreateItem("TraceConfigurationDigitalData");
            traceConfigurationDisplayMode = CreateItem("TraceConfigurationDisplayMode");
            traceConfigurationDisplayModeNewPage = CreateItem("TraceConfigurationDisplayModeNewPage");
            traceConfigurationDisplayModeSameViewOverlay = CreateItem("TraceConfigurationDisplayModeSameViewOverlay");
            traceConfigurationDisplayModeSameViewReplace = CreateItem("TraceConfigurationDisplayModeSameViewReplace");
            traceConfigurationEdge = CreateItem("TraceConfigurationEdge");
            traceConfigurationNumericData = CreateItem("TraceConfigurationNumericData");
            traceConfigurationSource = CreateItem("TraceConfigurationSource");
            traceConfigurationThreshold = CreateItem("TraceConfigurationThreshold");
            traceConfigurationTimeBase = CreateItem("TraceConfigurationTimeBase");
            traceConfigurationTrigger = CreateItem("TraceConfigurationTrigger");
            traceConfigurationTriggerMode = CreateItem("TraceConfigurationTriggerMode");
            traceFreeCommunicationObject1 = CreateItem("TraceFreeCommunicationObject1");
            traceFreeCommunicationObject2 = CreateItem("TraceFreeCommunicationObject2");
            traceFreeCommunicationObject3 = CreateItem("TraceFreeCommunicationObject3");
            traceFreeCommunicationObject4 = CreateItem("TraceFreeCommunicationObject4");
            traceFreeCommunicationObjectActionNotPossible = CreateItem("TraceFreeCommunicationObjectActionNotPossible");
            traceFreeCommunicationObjectActionNotPossibleTitle = CreateItem("TraceFreeCommunicationObjectActionNotPossibleTitle");
            traceFreeCommunicationObjectDialogCancelButton = CreateItem("TraceFreeCommunicationObjectDialogCancelButton");
            traceFreeCommunicationObjectDialogCo = CreateItem("TraceFreeCommunicationObjectDialogCo");
            traceFreeCommunicationObjectDialogFilter = CreateItem("TraceFreeCommunicationObjectDialogFilter");
            traceFreeCommunicationObjectDialogHelpButton = CreateItem("TraceFreeCommunicationObjectDialogHelpButton");
            traceFreeCommunicationObjectDialogOkButton = CreateItem("TraceFreeCommunicationObjectDialogOkButton");
            traceFreeCommunicationObjectDialogTitle = CreateItem("TraceFreeCommunicationObjectDialogTitle");
            traceSignalDigitalAlternativeTargetReached = CreateItem("TraceSignalDigitalAlternativeTargetReached");
            traceSignalDigitalCommutationPositionFound = CreateItem("TraceSignalDigitalCommutationPositionFound");
            traceSignalDigitalComparableSpeedReached = CreateItem("TraceSignalDigitalComparableSpeedReached");
            traceSignalDigitalComparableTorqueReached = CreateItem("TraceSignalDigitalComparableTorqueReached");
            traceSignalDigitalControllerEnable = CreateItem("TraceSignalDigitalControllerEnable");
            traceSignalDigitalFollowingError = CreateItem("TraceSignalDigitalFollowingError");
            traceSignalDigitalHomingRunActive = CreateItem("TraceSignalDigitalHomingRunActive");
            traceSignalDigitalI2TBreakResistor = CreateItem("TraceSignalDigitalI2TBreakResistor");
            traceSignalDigitalI2TMotor = CreateItem("TraceSignalDigitalI2TMotor");
            traceSignalDigitalI2TPFC = CreateItem("TraceSignalDigitalI2TPFC");
            traceSignalDigitalInputLimitSwitch0 = CreateItem("TraceSignalDigitalInputLimitSwitch0");
            traceSignalDigitalInputLimitSwitch1 = CreateItem("TraceSignalDigitalInputLimitSwitch1");
            traceSignalDigitalIntermediateCircuitLoaded = CreateItem("TraceSignalDigitalIntermediateCircuitLoaded");
            traceSignalDigitalPositioningStarted = CreateItem("TraceSignalDigitalPositioningStarted");
            traceSignalDigitalPowerStageActive = CreateItem("TraceSignalDigitalPowerStageActive");
            traceSignalDigitalTargetReached = CreateItem("TraceSignalDigitalTargetReached");
            traceSignalForce = CreateItem("TraceSignalForce");
            traceSignalNumericAnalogInput0 = CreateItem("TraceSignalNumericAnalogInput0");
            traceSignalNumericAnalogInput1 = CreateItem("TraceSignalNumericAnalogInput1");
            traceSignalNumericAnalogInput2 = CreateItem("TraceSignalNumericAnalogInput2");
            traceSignalNumericAnalogOutput0 = CreateItem("TraceSignalNumericAnalogOutput0");
            traceSignalNumericAnalogOutput1 = CreateItem("TraceSignalNumericAnalogOutput1");
            traceSignalNumericDCBusVoltage = CreateItem("TraceSignalNumericDCBusVoltage");
            traceSignalNumericFollowingDistance = CreateItem("TraceSignalNumericFollowingDistance");
            traceSignalNumericFreelySelectableCommunicationObject = CreateItem("TraceSignalNumericFreelySelectableCommunicationObject");
            traceSignalNumericOperatingMode = CreateItem("TraceSignalNumericOperatingMode");
            traceSignalNumericPhaseCurrent = CreateItem("TraceSignalNumericPhaseCurrent");
            traceSignalNumericPositionActualValue = CreateItem("TraceSignalNumericPositionActualValue");
            traceSignalNumericPositionSetpoint = CreateItem("TraceSignalNumericPositionSetpoint");
            traceSignalNumericReactiveCurrentActualValue = CreateItem("TraceSignalNumericReactiveCurrentActualValue");
            traceSignalNumericReactiveCurrentSetpoint = CreateItem("TraceSignalNumericReactiveCurrentSetpoint");
            traceSignalNumericRealCurrentActualValue = CreateItem("TraceSignalNumericRealCurrentActualValue");
            traceSignalNumericRealCurrentSetpoint = CreateItem("TraceSignalNumericRealCurrentSetpoint");
            traceSignalNumericRotorPosition = CreateItem("TraceSignalNumericRotorPosition");
            traceSignalNumericSpeedActualValue = CreateItem("TraceSignalNumericSpeedActualValue");
            traceSignalNumericSpeedActualValueFiltered = CreateItem("TraceSignalNumericSpeedActualValueFiltered");
            traceSignalNumericSpeedSetpoint = CreateItem("TraceSignalNumericSpeedSetpoint");
            traceSignalNumericStatusDigitalInput = CreateItem("TraceSignalNumericStatusDigitalInput");
            traceSignalNumericStatusDigitalOutput = CreateItem("TraceSignalNumericStatusDigitalOutput");
            traceTriggerEdgeFalling = CreateItem("TraceTriggerEdgeFalling");
            traceTriggerEdgeRising = CreateItem("TraceTriggerEdgeRising");
            traceTriggerModeNormal = CreateItem("TraceTriggerModeNormal");
            traceTriggerModeSingle = CreateItem("TraceTriggerModeSingle");
            treeViewAnalogInputs = CreateItem("TreeViewAnalogInputs");
            treeViewAnalogOutputs = CreateItem("TreeViewAnalogOutputs");
            treeViewApplicationData = CreateItem("TreeViewApplicationData");
            treeViewAxis = CreateItem("TreeViewAxis");
            treeViewCamDisc = CreateItem("TreeViewCamDisc");
            treeViewClosedLoop = CreateItem("TreeViewClosedLoop");
            treeViewConfiguration = CreateItem("TreeViewConfiguration");
            treeViewController = CreateItem("TreeViewController");
            treeViewDigitalInputs = CreateItem("TreeViewDigitalInputs");
            treeViewDigitalOutputs = CreateItem("TreeViewDigitalOutputs");
            treeViewDirectMode = CreateItem("TreeViewDirectMode");
            treeViewEncoderEmulation = CreateItem("TreeViewEncoderEmulation");
            treeViewFieldBus = CreateItem("TreeViewFieldBus");
            treeViewHoming = CreateItem("TreeViewHoming");
            treeViewIOConfiguration = CreateItem("TreeViewIOConfiguration");
            treeViewJogMode = CreateItem("TreeViewJogMode");
            treeViewMeasurements = CreateItem("TreeViewMeasurements");
            treeViewMessages = CreateItem("TreeViewMessages");
            treeViewMotor = CreateItem("TreeViewMotor");
            treeViewPositionTable = CreateItem("TreeViewPositionTable");
            treeViewPositionTrigger = CreateItem("TreeViewPositionTrigger");
            treeViewSafetyFunction = CreateItem("TreeViewSafetyFunction");
            treeViewSecondEncoder = CreateItem("TreeViewSecondEncoder");
            treeViewSetPointSelector = CreateItem("TreeViewSetPointSelector");
            treeViewSynchronization = CreateItem("TreeViewSynchronization");
            typeParameterisationInterfaceAuxiliaryModul = CreateItem("TypeParameterisationInterfaceAuxiliaryModul");
            typeParameterisationInterfaceOnBoard = CreateItem("TypeParameterisationInterfaceOnBoard");
            uSBInterfaceSettingsControlTitle = CreateItem("USBInterfaceSettingsControlTitle");
            uSBInterfaceSettingsIdentify = CreateItem("USBInterfaceSettingsIdentify");
            uSBInterfaceSettingsMessageLinkDetached = CreateItem("USBInterfaceSettingsMessageLinkDetached");
            uSBInterfaceSettingsReleaseLink = CreateItem("USBInterfaceSettingsReleaseLink");
            uSBInterfaceSettingsSearchOtherDevices = CreateItem("USBInterfaceSettingsSearchOtherDevices");
            uSBInterfaceSettingsSerialNumber = CreateItem("USBInterfaceSettingsSerialNumber");
            uSBInterfaceSettingsTitleLinkAttached = CreateItem("USBInterfaceSettingsTitleLinkAttached");
            uSBInterfaceSettingsTitleLinkDetached = CreateItem("USBInterfaceSettingsTitleLinkDetached");
            uSBInterfaceSettingsTitleLinkedDeviceNotFound = CreateItem("USBInterfaceSettingsTitleLinkedDeviceNotFound");
            uSBInterfaceSettingsTitleReadyToAttach = CreateItem("USBInterfaceSettingsTitleReadyToAttach");
            unitDefinitionAcceleration = CreateItem("UnitDefinitionAcceleration");
            unitDefinitionAxisLinear = CreateItem("UnitDefinitionAxisLinear");
            unitDefinitionAxisRotation = CreateItem("UnitDefinitionAxisRotation");
            unitDefinitionDegree = CreateItem("UnitDefinitionDegree");
            unitDefinitionDivision = CreateItem("UnitDefinitionDivision");
            unitDefinitionGroupBoxDigits = CreateItem("UnitDefinitionGroupBoxDigits");
            unitDefinitionImperial = CreateItem("UnitDefinitionImperial");
            unitDefinitionMeasurements = CreateItem("UnitDefinitionMeasurements");
            unitDefinitionMetric = CreateItem("UnitDefinitionMetric");
            unitDefinitionPosition = CreateItem("UnitDefinitionPosition");
            unitDefinitionRevolution = CreateItem("UnitDefinitionRevolution");
            unitDefinitionVelocity = CreateItem("UnitDefinitionVelocity");
            unitVelocityDegree = CreateItem("UnitVelocityDegree");
            unitVoltage = CreateItem("UnitVoltage");
            waitDialogReadDiagnosisMemory = CreateItem("WaitDialogReadDiagnosisMemory");
            warningTextDangerousModificationClosedLoop = CreateItem("WarningTextDangerousModificationClosedLoop");
            warningTextMotorParameter = CreateItem("WarningTextMotorParameter");
            wizardStepsSummaryUserDefinedMotor = CreateItem("WizardStepsSummaryUserDefinedMotor");
            wizardStepsUserDefinedMotorConfigurationBrake = CreateItem("WizardStepsUserDefinedMotorConfigurationBrake");
            wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType = CreateItem("WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType");
            wizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount = CreateItem("WizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount");
            wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack = CreateItem("WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack");
            wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack = CreateItem("WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack");
            wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse = CreateItem("WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse");
            wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track = CreateItem("WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track");
            wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track = CreateItem("WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track");
            wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa = CreateItem("WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa");
            wizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply = CreateItem("WizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply");
            wizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent");
            wizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque");
            wizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance");
            wizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance");
            wizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage");
            wizardStepsUserDefinedMotorConfigurationMotorDataPolePairs = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorDataPolePairs");
            wizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent");
            wizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia");
            wizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant");
            wizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit");
            wizardStepsUserDefinedMotorConfigurationMotorName = CreateItem("WizardStepsUserDefinedMotorConfigurationMotorName");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100 = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25 = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring");
        }

        public TranslationItem Abort
        {
            get { return abort; }
        }

        public TranslationItem AbsoluteDescription
        {
            get { return absoluteDescription; }
        }

        public TranslationItem AnalogueAbsolueContinuousDescription
        {
            get { return analogueAbsolueContinuousDescription; }
        }

        public TranslationItem AnalogueAbsolute
        {
            get { return analogueAbsolute; }
        }

        public TranslationItem AnalogueAbsoluteContinuous
        {
            get { return analogueAbsoluteContinuous; }
        }

        public TranslationItem AnalogueAbsoluteDescription
        {
            get { return analogueAbsoluteDescription; }
        }

        public TranslationItem AnalogueRelativeActual
        {
            get { return analogueRelativeActual; }
        }

        public TranslationItem AnalogueRelativeActualDescription
        {
            get { return analogueRelativeActualDescription; }
        }

        public TranslationItem AnalogueRelativeNominal
        {
            get { return analogueRelativeNominal; }
        }

        public TranslationItem AnalogueRelativeNominalDescription
        {
            get { return analogueRelativeNominalDescription; }
        }

        public TranslationItem ApplicationDataAnalogPositioning
        {
            get { return applicationDataAnalogPositioning; }
        }

        public TranslationItem ApplicationDataAxisType
        {
            get { return applicationDataAxisType; }
        }

        public TranslationItem ApplicationDataCAMFunction
        {
            get { return applicationDataCAMFunction; }
        }

        public TranslationItem ApplicationDataComparableForce
        {
            get { return applicationDataComparableForce; }
        }

        public TranslationItem ApplicationDataComparableForceReachedGroup
        {
            get { return applicationDataComparableForceReachedGroup; }
        }

        public TranslationItem ApplicationDataComparableTorque
        {
            get { return applicationDataComparableTorque; }
        }

        public TranslationItem ApplicationDataComparableTorqueMessageWindow
        {
            get { return applicationDataComparableTorqueMessageWindow; }
        }

        public TranslationItem ApplicationDataComparableTorqueReachedGroup
        {
            get { return applicationDataComparableTorqueReachedGroup; }
        }

        public TranslationItem ApplicationDataControlInterface
        {
            get { return applicationDataControlInterface; }
        }

        public TranslationItem ApplicationDataDeviceHaltedMessageWindow
        {
            get { return applicationDataDeviceHaltedMessageWindow; }
        }

        public TranslationItem ApplicationDataDriveHaltedGroup
        {
            get { return applicationDataDriveHaltedGroup; }
        }

        public TranslationItem ApplicationDataEncoderEmulation
        {
            get { return applicationDataEncoderEmulation; }
        }

        public TranslationItem ApplicationDataEncoderSyncMode
        {
            get { return applicationDataEncoderSyncMode; }
        }

        public TranslationItem ApplicationDataFlyingMeasure
        {
            get { return applicationDataFlyingMeasure; }
        }

        public TranslationItem ApplicationDataFlyingSaw
        {
            get { return applicationDataFlyingSaw; }
        }

        public TranslationItem ApplicationDataFollowingErrorDistanceNegative
        {
            get { return applicationDataFollowingErrorDistanceNegative; }
        }

        public TranslationItem ApplicationDataFollowingErrorDistancePositive
        {
            get { return applicationDataFollowingErrorDistancePositive; }
        }

        public TranslationItem ApplicationDataFollowingErrorGroup
        {
            get { return applicationDataFollowingErrorGroup; }
        }

        public TranslationItem ApplicationDataFollowingErrorMessageDelay
        {
            get { return applicationDataFollowingErrorMessageDelay; }
        }

        public TranslationItem ApplicationDataHomingMode
        {
            get { return applicationDataHomingMode; }
        }

        public TranslationItem ApplicationDataInterpolatedPositionMode
        {
            get { return applicationDataInterpolatedPositionMode; }
        }

        public TranslationItem ApplicationDataLabelRecalcClosedLoopSettings
        {
            get { return applicationDataLabelRecalcClosedLoopSettings; }
        }

        public TranslationItem ApplicationDataMassMoment
        {
            get { return applicationDataMassMoment; }
        }

        public TranslationItem ApplicationDataMessagesIsDifferentPosNeg
        {
            get { return applicationDataMessagesIsDifferentPosNeg; }
        }

        public TranslationItem ApplicationDataModuloPositioning
        {
            get { return applicationDataModuloPositioning; }
        }

        public TranslationItem ApplicationDataMotorSpeedMessage
        {
            get { return applicationDataMotorSpeedMessage; }
        }

        public TranslationItem ApplicationDataMotorSpeedMessageDeclaredVelocity
        {
            get { return applicationDataMotorSpeedMessageDeclaredVelocity; }
        }

        public TranslationItem ApplicationDataMotorSpeedMessageMessageWindow
        {
            get { return applicationDataMotorSpeedMessageMessageWindow; }
        }

        public TranslationItem ApplicationDataMotorSpeedMessageResponseDelay
        {
            get { return applicationDataMotorSpeedMessageResponseDelay; }
        }

        public TranslationItem ApplicationDataPositionTrigger
        {
            get { return applicationDataPositionTrigger; }
        }

        public TranslationItem ApplicationDataProfileForceMode
        {
            get { return applicationDataProfileForceMode; }
        }

        public TranslationItem ApplicationDataProfilePositionMode
        {
            get { return applicationDataProfilePositionMode; }
        }

        public TranslationItem ApplicationDataProfileTorqueMode
        {
            get { return applicationDataProfileTorqueMode; }
        }

        public TranslationItem ApplicationDataProfileVelocityMode
        {
            get { return applicationDataProfileVelocityMode; }
        }

        public TranslationItem ApplicationDataQuietTimeDeviceHaltedDelay
        {
            get { return applicationDataQuietTimeDeviceHaltedDelay; }
        }

        public TranslationItem ApplicationDataQuietTimeTorqueDelay
        {
            get { return applicationDataQuietTimeTorqueDelay; }
        }

        public TranslationItem ApplicationDataRangeLimitNegative
        {
            get { return applicationDataRangeLimitNegative; }
        }

        public TranslationItem ApplicationDataRangeLimitPositive
        {
            get { return applicationDataRangeLimitPositive; }
        }

        public TranslationItem ApplicationDataRecordSequences
        {
            get { return applicationDataRecordSequences; }
        }

        public TranslationItem ApplicationDataRotatingAxisMode
        {
            get { return applicationDataRotatingAxisMode; }
        }

        public TranslationItem ApplicationDataSecondEncoder
        {
            get { return applicationDataSecondEncoder; }
        }

        public TranslationItem ApplicationDataSimulationData
        {
            get { return applicationDataSimulationData; }
        }

        public TranslationItem ApplicationDataToleranceDistanceNegativeValue
        {
            get { return applicationDataToleranceDistanceNegativeValue; }
        }

        public TranslationItem ApplicationDataToleranceDistancePositiveValue
        {
            get { return applicationDataToleranceDistancePositiveValue; }
        }

        public TranslationItem ApplicationDataToleranceGroup
        {
            get { return applicationDataToleranceGroup; }
        }

        public TranslationItem ApplicationDataToleranceMessageDelay
        {
            get { return applicationDataToleranceMessageDelay; }
        }

        public TranslationItem ApplicationDataTotalLoad
        {
            get { return applicationDataTotalLoad; }
        }

        public TranslationItem ApplicationDataUsedFunctionsGroup
        {
            get { return applicationDataUsedFunctionsGroup; }
        }

        public TranslationItem ApplicationDataUsedOperatingModesGroup
        {
            get { return applicationDataUsedOperatingModesGroup; }
        }

        public TranslationItem AskUserDialogCancel
        {
            get { return askUserDialogCancel; }
        }

        public TranslationItem AskUserDialogOk
        {
            get { return askUserDialogOk; }
        }

        public TranslationItem AskUserDialogText
        {
            get { return askUserDialogText; }
        }

        public TranslationItem AskUserOperationModesDialogTitle
        {
            get { return askUserOperationModesDialogTitle; }
        }

        public TranslationItem AxisAxisSelector
        {
            get { return axisAxisSelector; }
        }

        public TranslationItem AxisAxisZeroPoint
        {
            get { return axisAxisZeroPoint; }
        }

        public TranslationItem AxisFeedFactor
        {
            get { return axisFeedFactor; }
        }

        public TranslationItem AxisFeedFactorChangedText
        {
            get { return axisFeedFactorChangedText; }
        }

        public TranslationItem AxisFeedFactorChangedTitle
        {
            get { return axisFeedFactorChangedTitle; }
        }

        public TranslationItem AxisFeedFactorNominal
        {
            get { return axisFeedFactorNominal; }
        }

        public TranslationItem AxisFeedFactorReal
        {
            get { return axisFeedFactorReal; }
        }

        public TranslationItem AxisGearFactorExt
        {
            get { return axisGearFactorExt; }
        }

        public TranslationItem AxisGearFactorInt
        {
            get { return axisGearFactorInt; }
        }

        public TranslationItem AxisGeneralLimitations
        {
            get { return axisGeneralLimitations; }
        }

        public TranslationItem AxisHomingSwitchType
        {
            get { return axisHomingSwitchType; }
        }

        public TranslationItem AxisInfoAdress
        {
            get { return axisInfoAdress; }
        }

        public TranslationItem AxisInfoMaxAcceleration
        {
            get { return axisInfoMaxAcceleration; }
        }

        public TranslationItem AxisInfoMaxPos
        {
            get { return axisInfoMaxPos; }
        }

        public TranslationItem AxisInfoMaxSmooth
        {
            get { return axisInfoMaxSmooth; }
        }

        public TranslationItem AxisInfoMaxVelocity
        {
            get { return axisInfoMaxVelocity; }
        }

        public TranslationItem AxisInfoMinPos
        {
            get { return axisInfoMinPos; }
        }

        public TranslationItem AxisInfoName
        {
            get { return axisInfoName; }
        }

        public TranslationItem AxisInfoUnit
        {
            get { return axisInfoUnit; }
        }

        public TranslationItem AxisInfoValue
        {
            get { return axisInfoValue; }
        }

        public TranslationItem AxisLimitSwitch
        {
            get { return axisLimitSwitch; }
        }

        public TranslationItem AxisLimitSwitchType
        {
            get { return axisLimitSwitchType; }
        }

        public TranslationItem AxisLimitThreadSpeed
        {
            get { return axisLimitThreadSpeed; }
        }

        public TranslationItem AxisLimitVelocityDifferent
        {
            get { return axisLimitVelocityDifferent; }
        }

        public TranslationItem AxisLimitVelocityNegative
        {
            get { return axisLimitVelocityNegative; }
        }

        public TranslationItem AxisLimitVelocityPositive
        {
            get { return axisLimitVelocityPositive; }
        }

        public TranslationItem AxisMiscOverride
        {
            get { return axisMiscOverride; }
        }

        public TranslationItem AxisMiscOverspeedProtection
        {
            get { return axisMiscOverspeedProtection; }
        }

        public TranslationItem AxisPositionRange
        {
            get { return axisPositionRange; }
        }

        public TranslationItem AxisProjectZeroPoint
        {
            get { return axisProjectZeroPoint; }
        }

        public TranslationItem AxisQuickStop
        {
            get { return axisQuickStop; }
        }

        public TranslationItem AxisSWEndNeg
        {
            get { return axisSWEndNeg; }
        }

        public TranslationItem AxisSWEndPos
        {
            get { return axisSWEndPos; }
        }

        public TranslationItem AxisSelectedAxis
        {
            get { return axisSelectedAxis; }
        }

        public TranslationItem AxisShutdownLevelFollowingError
        {
            get { return axisShutdownLevelFollowingError; }
        }

        public TranslationItem AxisStopDecelerations
        {
            get { return axisStopDecelerations; }
        }

        public TranslationItem AxisStopDecelerationsPositionRange
        {
            get { return axisStopDecelerationsPositionRange; }
        }

        public TranslationItem AxisSwitchTypes
        {
            get { return axisSwitchTypes; }
        }

        public TranslationItem AxisUsableStroke
        {
            get { return axisUsableStroke; }
        }

        public TranslationItem AxisWorkingStroke
        {
            get { return axisWorkingStroke; }
        }

        public TranslationItem CamAcceleration
        {
            get { return camAcceleration; }
        }

        public TranslationItem CamActivate
        {
            get { return camActivate; }
        }

        public TranslationItem CamActivateList
        {
            get { return camActivateList; }
        }

        public TranslationItem CamActiveDisc
        {
            get { return camActiveDisc; }
        }

        public TranslationItem CamAsymmetric
        {
            get { return camAsymmetric; }
        }

        public TranslationItem CamChangeMeasurementsIndexDialog
        {
            get { return camChangeMeasurementsIndexDialog; }
        }

        public TranslationItem CamChangePointsDialog
        {
            get { return camChangePointsDialog; }
        }

        public TranslationItem CamChangePositionDialog
        {
            get { return camChangePositionDialog; }
        }

        public TranslationItem CamCourve
        {
            get { return camCourve; }
        }

        public TranslationItem CamCourveNumber
        {
            get { return camCourveNumber; }
        }

        public TranslationItem CamCourveTitle
        {
            get { return camCourveTitle; }
        }

        public TranslationItem CamCycleTime
        {
            get { return camCycleTime; }
        }

        public TranslationItem CamCycleTimeDetails
        {
            get { return camCycleTimeDetails; }
        }

        public TranslationItem CamDiscActivate
        {
            get { return camDiscActivate; }
        }

        public TranslationItem CamDiscChoice
        {
            get { return camDiscChoice; }
        }

        public TranslationItem CamDiscCurrentPointLabel
        {
            get { return camDiscCurrentPointLabel; }
        }

        public TranslationItem CamDiscSetpointLabel
        {
            get { return camDiscSetpointLabel; }
        }

        public TranslationItem CamDiscStatus
        {
            get { return camDiscStatus; }
        }

        public TranslationItem CamDownload
        {
            get { return camDownload; }
        }

        public TranslationItem CamDownloadDialog
        {
            get { return camDownloadDialog; }
        }

        public TranslationItem CamIn
        {
            get { return camIn; }
        }

        public TranslationItem CamInAcceleration
        {
            get { return camInAcceleration; }
        }

        public TranslationItem CamInDeceleration
        {
            get { return camInDeceleration; }
        }

        public TranslationItem CamInParameter
        {
            get { return camInParameter; }
        }

        public TranslationItem CamInVelocity
        {
            get { return camInVelocity; }
        }

        public TranslationItem CamLobe
        {
            get { return camLobe; }
        }

        public TranslationItem CamMasterAutoResetSetpoint
        {
            get { return camMasterAutoResetSetpoint; }
        }

        public TranslationItem CamMasterFeedConstant
        {
            get { return camMasterFeedConstant; }
        }

        public TranslationItem CamMasterGroupBox
        {
            get { return camMasterGroupBox; }
        }

        public TranslationItem CamMasterLinear
        {
            get { return camMasterLinear; }
        }

        public TranslationItem CamMasterNominalValue
        {
            get { return camMasterNominalValue; }
        }

        public TranslationItem CamMasterNominalValueDetails
        {
            get { return camMasterNominalValueDetails; }
        }

        public TranslationItem CamMasterRotative
        {
            get { return camMasterRotative; }
        }

        public TranslationItem CamMasterSelection
        {
            get { return camMasterSelection; }
        }

        public TranslationItem CamMasterSelectionLabel
        {
            get { return camMasterSelectionLabel; }
        }

        public TranslationItem CamMasterSetpointLabel
        {
            get { return camMasterSetpointLabel; }
        }

        public TranslationItem CamMasterSettings
        {
            get { return camMasterSettings; }
        }

        public TranslationItem CamMaxAcceleration
        {
            get { return camMaxAcceleration; }
        }

        public TranslationItem CamMaxAccelerationDetails
        {
            get { return camMaxAccelerationDetails; }
        }

        public TranslationItem CamMaxPosition
        {
            get { return camMaxPosition; }
        }

        public TranslationItem CamMaxPositionDetails
        {
            get { return camMaxPositionDetails; }
        }

        public TranslationItem CamMaxVelocity
        {
            get { return camMaxVelocity; }
        }

        public TranslationItem CamMaxVelocityDetails
        {
            get { return camMaxVelocityDetails; }
        }

        public TranslationItem CamMinAcceleration
        {
            get { return camMinAcceleration; }
        }

        public TranslationItem CamMinAccelerationDetails
        {
            get { return camMinAccelerationDetails; }
        }

        public TranslationItem CamMinPosition
        {
            get { return camMinPosition; }
        }

        public TranslationItem CamMinPositionDetails
        {
            get { return camMinPositionDetails; }
        }

        public TranslationItem CamMinVelocity
        {
            get { return camMinVelocity; }
        }

        public TranslationItem CamMinVelocityDetails
        {
            get { return camMinVelocityDetails; }
        }

        public TranslationItem CamModuloPositioning
        {
            get { return camModuloPositioning; }
        }

        public TranslationItem CamModuloPositioningMode
        {
            get { return camModuloPositioningMode; }
        }

        public TranslationItem CamModuloPositioningRangeLimitNegative
        {
            get { return camModuloPositioningRangeLimitNegative; }
        }

        public TranslationItem CamModuloPositioningRangeLimitPositive
        {
            get { return camModuloPositioningRangeLimitPositive; }
        }

        public TranslationItem CamName
        {
            get { return camName; }
        }

        public TranslationItem CamNameDetails
        {
            get { return camNameDetails; }
        }

        public TranslationItem CamNotFound
        {
            get { return camNotFound; }
        }

        public TranslationItem CamNumber
        {
            get { return camNumber; }
        }

        public TranslationItem CamOffset
        {
            get { return camOffset; }
        }

        public TranslationItem CamOffsetDetails
        {
            get { return camOffsetDetails; }
        }

        public TranslationItem CamPeriod
        {
            get { return camPeriod; }
        }

        public TranslationItem CamPeriodDetails
        {
            get { return camPeriodDetails; }
        }

        public TranslationItem CamPhysical
        {
            get { return camPhysical; }
        }

        public TranslationItem CamPoints
        {
            get { return camPoints; }
        }

        public TranslationItem CamPointsDetails
        {
            get { return camPointsDetails; }
        }

        public TranslationItem CamSettings
        {
            get { return camSettings; }
        }

        public TranslationItem CamStillActive
        {
            get { return camStillActive; }
        }

        public TranslationItem CamTraceCamSwitch
        {
            get { return camTraceCamSwitch; }
        }

        public TranslationItem CamTraceCamSwitch1
        {
            get { return camTraceCamSwitch1; }
        }

        public TranslationItem CamTraceCamSwitch2
        {
            get { return camTraceCamSwitch2; }
        }

        public TranslationItem CamTraceCamSwitch3
        {
            get { return camTraceCamSwitch3; }
        }

        public TranslationItem CamTraceCamSwitch4
        {
            get { return camTraceCamSwitch4; }
        }

        public TranslationItem CamValidCourse
        {
            get { return camValidCourse; }
        }

        public TranslationItem CamValidPointOverflow
        {
            get { return camValidPointOverflow; }
        }

        public TranslationItem CamVelocity
        {
            get { return camVelocity; }
        }

        public TranslationItem CamVirtual
        {
            get { return camVirtual; }
        }

        public TranslationItem ClosedLoopCalculation
        {
            get { return closedLoopCalculation; }
        }

        public TranslationItem ClosedLoopCurrentControl
        {
            get { return closedLoopCurrentControl; }
        }

        public TranslationItem ClosedLoopCurrentControlGain
        {
            get { return closedLoopCurrentControlGain; }
        }

        public TranslationItem ClosedLoopCurrentControlTimeConstant
        {
            get { return closedLoopCurrentControlTimeConstant; }
        }

        public TranslationItem ClosedLoopCycleTimeCurrent
        {
            get { return closedLoopCycleTimeCurrent; }
        }

        public TranslationItem ClosedLoopCycleTimePosition
        {
            get { return closedLoopCycleTimePosition; }
        }

        public TranslationItem ClosedLoopCycleTimeVelocity
        {
            get { return closedLoopCycleTimeVelocity; }
        }

        public TranslationItem ClosedLoopCycleTimes
        {
            get { return closedLoopCycleTimes; }
        }

        public TranslationItem ClosedLoopHard
        {
            get { return closedLoopHard; }
        }

        public TranslationItem ClosedLoopHintDefaultValues
        {
            get { return closedLoopHintDefaultValues; }
        }

        public TranslationItem ClosedLoopInertiaRatio
        {
            get { return closedLoopInertiaRatio; }
        }

        public TranslationItem ClosedLoopMiddle
        {
            get { return closedLoopMiddle; }
        }

        public TranslationItem ClosedLoopPositionControl
        {
            get { return closedLoopPositionControl; }
        }

        public TranslationItem ClosedLoopPositionControlCorrectionSpeed
        {
            get { return closedLoopPositionControlCorrectionSpeed; }
        }

        public TranslationItem ClosedLoopPositionControlDeadRange
        {
            get { return closedLoopPositionControlDeadRange; }
        }

        public TranslationItem ClosedLoopPositionControlGain
        {
            get { return closedLoopPositionControlGain; }
        }

        public TranslationItem ClosedLoopSoft
        {
            get { return closedLoopSoft; }
        }

        public TranslationItem ClosedLoopSpeedControl
        {
            get { return closedLoopSpeedControl; }
        }

        public TranslationItem ClosedLoopSpeedControlFilter
        {
            get { return closedLoopSpeedControlFilter; }
        }

        public TranslationItem ClosedLoopSpeedControlGain
        {
            get { return closedLoopSpeedControlGain; }
        }

        public TranslationItem ClosedLoopSpeedControlTimeConstant
        {
            get { return closedLoopSpeedControlTimeConstant; }
        }

        public TranslationItem CommunicationSettingsDialogButtonCancel
        {
            get { return communicationSettingsDialogButtonCancel; }
        }

        public TranslationItem CommunicationSettingsDialogTitle
        {
            get { return communicationSettingsDialogTitle; }
        }

        public TranslationItem CompatibilityModeEnabled
        {
            get { return compatibilityModeEnabled; }
        }

        public TranslationItem ConfigurationAxisType
        {
            get { return configurationAxisType; }
        }

        public TranslationItem ConfigurationChangeControllerType
        {
            get { return configurationChangeControllerType; }
        }

        public TranslationItem ConfigurationController
        {
            get { return configurationController; }
        }

        public TranslationItem ConfigurationControllerOptionSlot1ErrorMessage
        {
            get { return configurationControllerOptionSlot1ErrorMessage; }
        }

        public TranslationItem ConfigurationControllerOptionSlot2ErrorMessage
        {
            get { return configurationControllerOptionSlot2ErrorMessage; }
        }

        public TranslationItem ConfigurationNoController
        {
            get { return configurationNoController; }
        }

        public TranslationItem ConfigurationOptionSlot1
        {
            get { return configurationOptionSlot1; }
        }

        public TranslationItem ConfigurationOptionSlot2
        {
            get { return configurationOptionSlot2; }
        }

        public TranslationItem ConfigurationOptionSlot3
        {
            get { return configurationOptionSlot3; }
        }

        public TranslationItem ConfigurationPowerSupply
        {
            get { return configurationPowerSupply; }
        }

        public TranslationItem ConfigurationResetAllDataWarning
        {
            get { return configurationResetAllDataWarning; }
        }

        public TranslationItem ConfigurationResetAllDataWarningCaption
        {
            get { return configurationResetAllDataWarningCaption; }
        }

        public TranslationItem ConfigurationTypeSelect
        {
            get { return configurationTypeSelect; }
        }

        public TranslationItem ControllerConfigurationTitle
        {
            get { return controllerConfigurationTitle; }
        }

        public TranslationItem ControllerCycleTimeCurrent
        {
            get { return controllerCycleTimeCurrent; }
        }

        public TranslationItem ControllerEnableLogic
        {
            get { return controllerEnableLogic; }
        }

        public TranslationItem ControllerEnhancedSineCommutation
        {
            get { return controllerEnhancedSineCommutation; }
        }

        public TranslationItem ControllerExternalResistor
        {
            get { return controllerExternalResistor; }
        }

        public TranslationItem ControllerHalfPowerStageFrequencyColon
        {
            get { return controllerHalfPowerStageFrequencyColon; }
        }

        public TranslationItem ControllerIntermediateCircuitCouplingNo
        {
            get { return controllerIntermediateCircuitCouplingNo; }
        }

        public TranslationItem ControllerIntermediateCircuitCouplingYes
        {
            get { return controllerIntermediateCircuitCouplingYes; }
        }

        public TranslationItem ControllerLogicEnabledBy
        {
            get { return controllerLogicEnabledBy; }
        }

        public TranslationItem ControllerMessageDiagnosisSettings
        {
            get { return controllerMessageDiagnosisSettings; }
        }

        public TranslationItem ControllerMessageIncludeWarnings
        {
            get { return controllerMessageIncludeWarnings; }
        }

        public TranslationItem ControllerMessagesDefaultValues
        {
            get { return controllerMessagesDefaultValues; }
        }

        public TranslationItem ControllerMessagesDisablePowerStageImmediately
        {
            get { return controllerMessagesDisablePowerStageImmediately; }
        }

        public TranslationItem ControllerMessagesDisableServoController
        {
            get { return controllerMessagesDisableServoController; }
        }

        public TranslationItem ControllerMessagesErrorGroup
        {
            get { return controllerMessagesErrorGroup; }
        }

        public TranslationItem ControllerMessagesIgnore
        {
            get { return controllerMessagesIgnore; }
        }

        public TranslationItem ControllerMessagesNumber
        {
            get { return controllerMessagesNumber; }
        }

        public TranslationItem ControllerMessagesReaction
        {
            get { return controllerMessagesReaction; }
        }

        public TranslationItem ControllerMessagesStopAtMaximumCurrent
        {
            get { return controllerMessagesStopAtMaximumCurrent; }
        }

        public TranslationItem ControllerMessagesWarning
        {
            get { return controllerMessagesWarning; }
        }

        public TranslationItem ControllerOnline
        {
            get { return controllerOnline; }
        }

        public TranslationItem ControllerPowerFactorControl
        {
            get { return controllerPowerFactorControl; }
        }

        public TranslationItem ControllerPowerStateOptions
        {
            get { return controllerPowerStateOptions; }
        }

        public TranslationItem ControllerSelectionDialogControllerFamily
        {
            get { return controllerSelectionDialogControllerFamily; }
        }

        public TranslationItem ControllerSelectionDialogTypeCode
        {
            get { return controllerSelectionDialogTypeCode; }
        }

        public TranslationItem ControllerSwitchingThreshold
        {
            get { return controllerSwitchingThreshold; }
        }

        public TranslationItem ControllerUndervoltageDetection
        {
            get { return controllerUndervoltageDetection; }
        }

        public TranslationItem CourseStartEdit
        {
            get { return courseStartEdit; }
        }

        public TranslationItem DefaultValues
        {
            get { return defaultValues; }
        }

        public TranslationItem DefaultsDialogDefaults
        {
            get { return defaultsDialogDefaults; }
        }

        public TranslationItem DefaultsDialogTitle
        {
            get { return defaultsDialogTitle; }
        }

        public TranslationItem DiagnosisEntryType
        {
            get { return diagnosisEntryType; }
        }

        public TranslationItem DiagnosisMemoryAll
        {
            get { return diagnosisMemoryAll; }
        }

        public TranslationItem DiagnosisMemoryAllEntries
        {
            get { return diagnosisMemoryAllEntries; }
        }

        public TranslationItem DiagnosisMemoryEntries
        {
            get { return diagnosisMemoryEntries; }
        }

        public TranslationItem DiagnosisMemoryError
        {
            get { return diagnosisMemoryError; }
        }

        public TranslationItem DiagnosisMemoryExport
        {
            get { return diagnosisMemoryExport; }
        }

        public TranslationItem DiagnosisMemoryExportFilter
        {
            get { return diagnosisMemoryExportFilter; }
        }

        public TranslationItem DiagnosisMemoryExportTitle
        {
            get { return diagnosisMemoryExportTitle; }
        }

        public TranslationItem DiagnosisMemoryParameter
        {
            get { return diagnosisMemoryParameter; }
        }

        public TranslationItem DiagnosisMemoryWarning
        {
            get { return diagnosisMemoryWarning; }
        }

        public TranslationItem DiagnosisPersistentMemory
        {
            get { return diagnosisPersistentMemory; }
        }

        public TranslationItem DiagnosisTransientMemory
        {
            get { return diagnosisTransientMemory; }
        }

        public TranslationItem DialogButtonHelp
        {
            get { return dialogButtonHelp; }
        }

        public TranslationItem DigitalInputInUseWarningCaption
        {
            get { return digitalInputInUseWarningCaption; }
        }

        public TranslationItem DigitalInputInUseWarningMessage
        {
            get { return digitalInputInUseWarningMessage; }
        }

        public TranslationItem DigitalOutputInUseWarningCaption
        {
            get { return digitalOutputInUseWarningCaption; }
        }

        public TranslationItem DigitalOutputInUseWarningMessage
        {
            get { return digitalOutputInUseWarningMessage; }
        }

        public TranslationItem DirectModeAcceleration
        {
            get { return directModeAcceleration; }
        }

        public TranslationItem DirectModeDeceleration
        {
            get { return directModeDeceleration; }
        }

        public TranslationItem DirectModeSmoothing
        {
            get { return directModeSmoothing; }
        }

        public TranslationItem DirectModeTorqueFF
        {
            get { return directModeTorqueFF; }
        }

        public TranslationItem DirectModeTorqueRampLinear
        {
            get { return directModeTorqueRampLinear; }
        }

        public TranslationItem DirectModeTorqueRampLinearGroupBox
        {
            get { return directModeTorqueRampLinearGroupBox; }
        }

        public TranslationItem DirectModeTorqueRampRotative
        {
            get { return directModeTorqueRampRotative; }
        }

        public TranslationItem DirectModeTorqueRampRotativeGroupBox
        {
            get { return directModeTorqueRampRotativeGroupBox; }
        }

        public TranslationItem DirectModeVelocity
        {
            get { return directModeVelocity; }
        }

        public TranslationItem DirectModeVelocityRamp
        {
            get { return directModeVelocityRamp; }
        }

        public TranslationItem DirectModeVelocityRampGroupBox
        {
            get { return directModeVelocityRampGroupBox; }
        }

        public TranslationItem DisableCompatibilityModeWarningMessage
        {
            get { return disableCompatibilityModeWarningMessage; }
        }

        public TranslationItem DisableCompatibilityModeWarningTitle
        {
            get { return disableCompatibilityModeWarningTitle; }
        }

        public TranslationItem DisableEditing
        {
            get { return disableEditing; }
        }

        public TranslationItem DrivesDiagnosisFaultNumberUnknown
        {
            get { return drivesDiagnosisFaultNumberUnknown; }
        }

        public TranslationItem DrivesDiagnosisMemory
        {
            get { return drivesDiagnosisMemory; }
        }

        public TranslationItem DrivesDiagnosisMemoryCopy
        {
            get { return drivesDiagnosisMemoryCopy; }
        }

        public TranslationItem DrivesDiagnosisMemoryFaultNumber
        {
            get { return drivesDiagnosisMemoryFaultNumber; }
        }

        public TranslationItem DrivesDiagnosisMemoryId
        {
            get { return drivesDiagnosisMemoryId; }
        }

        public TranslationItem DrivesDiagnosisMemoryRead
        {
            get { return drivesDiagnosisMemoryRead; }
        }

        public TranslationItem DrivesDiagnosisMemoryTimestamp
        {
            get { return drivesDiagnosisMemoryTimestamp; }
        }

        public TranslationItem EnableEditing
        {
            get { return enableEditing; }
        }

        public TranslationItem EncoderAbsoluteValueOffset
        {
            get { return encoderAbsoluteValueOffset; }
        }

        public TranslationItem EncoderAbsoluteValueRange
        {
            get { return encoderAbsoluteValueRange; }
        }

        public TranslationItem EncoderAbsoluteValueResultingRange
        {
            get { return encoderAbsoluteValueResultingRange; }
        }

        public TranslationItem EncoderEmulationActualPosition
        {
            get { return encoderEmulationActualPosition; }
        }

        public TranslationItem EncoderEmulationActualSlavePosition
        {
            get { return encoderEmulationActualSlavePosition; }
        }

        public TranslationItem EncoderEmulationDisableTraceAB
        {
            get { return encoderEmulationDisableTraceAB; }
        }

        public TranslationItem EncoderEmulationEncoderData
        {
            get { return encoderEmulationEncoderData; }
        }

        public TranslationItem EncoderEmulationNumberOfIncrements
        {
            get { return encoderEmulationNumberOfIncrements; }
        }

        public TranslationItem EncoderEmulationOffsetAngle
        {
            get { return encoderEmulationOffsetAngle; }
        }

        public TranslationItem EncoderEmulationOptions
        {
            get { return encoderEmulationOptions; }
        }

        public TranslationItem EncoderEmulationOutput
        {
            get { return encoderEmulationOutput; }
        }

        public TranslationItem EncoderEmulationReversalOfRotationAngle
        {
            get { return encoderEmulationReversalOfRotationAngle; }
        }

        public TranslationItem EncoderEmulationSetpointPosition
        {
            get { return encoderEmulationSetpointPosition; }
        }

        public TranslationItem EncoderEmulationSetpointSlavePosition
        {
            get { return encoderEmulationSetpointSlavePosition; }
        }

        public TranslationItem EncoderEmulationSupressZeroPulse
        {
            get { return encoderEmulationSupressZeroPulse; }
        }

        public TranslationItem EncoderEmulationVirtualMasterPosition
        {
            get { return encoderEmulationVirtualMasterPosition; }
        }

        public TranslationItem EncoderX2AGear
        {
            get { return encoderX2AGear; }
        }

        public TranslationItem EncoderX2BOffset
        {
            get { return encoderX2BOffset; }
        }

        public TranslationItem EncoderX2BOptionAB
        {
            get { return encoderX2BOptionAB; }
        }

        public TranslationItem EncoderX2BOptionHall
        {
            get { return encoderX2BOptionHall; }
        }

        public TranslationItem EncoderX2BOptionIndex
        {
            get { return encoderX2BOptionIndex; }
        }

        public TranslationItem EncoderX2BOptionYaskawa
        {
            get { return encoderX2BOptionYaskawa; }
        }

        public TranslationItem EncoderX2BOptionZ0
        {
            get { return encoderX2BOptionZ0; }
        }

        public TranslationItem EncoderX2BOptionZ1
        {
            get { return encoderX2BOptionZ1; }
        }

        public TranslationItem EncoderX2BPhaseSequence
        {
            get { return encoderX2BPhaseSequence; }
        }

        public TranslationItem EncoderX2BSegmentSize
        {
            get { return encoderX2BSegmentSize; }
        }

        public TranslationItem EncoderX2BSettingsHallEncoder
        {
            get { return encoderX2BSettingsHallEncoder; }
        }

        public TranslationItem EncoderX2BSignalSwitch
        {
            get { return encoderX2BSignalSwitch; }
        }

        public TranslationItem EthIpPortConfigConfigMode
        {
            get { return ethIpPortConfigConfigMode; }
        }

        public TranslationItem EthIpPortConfigDuplexMode
        {
            get { return ethIpPortConfigDuplexMode; }
        }

        public TranslationItem EthIpPortConfigSpeed
        {
            get { return ethIpPortConfigSpeed; }
        }

        public TranslationItem EtherCATCurrentSettings
        {
            get { return etherCATCurrentSettings; }
        }

        public TranslationItem EtherCATParameter
        {
            get { return etherCATParameter; }
        }

        public TranslationItem EtherCATProtocol
        {
            get { return etherCATProtocol; }
        }

        public TranslationItem EthernetIpAddressType
        {
            get { return ethernetIpAddressType; }
        }

        public TranslationItem EthernetIpAutoIp
        {
            get { return ethernetIpAutoIp; }
        }

        public TranslationItem EthernetIpCurrentSettings
        {
            get { return ethernetIpCurrentSettings; }
        }

        public TranslationItem EthernetIpCustomIp
        {
            get { return ethernetIpCustomIp; }
        }

        public TranslationItem EthernetIpFieldbusDeviceName
        {
            get { return ethernetIpFieldbusDeviceName; }
        }

        public TranslationItem EthernetIpGateway
        {
            get { return ethernetIpGateway; }
        }

        public TranslationItem EthernetIpIpAddress
        {
            get { return ethernetIpIpAddress; }
        }

        public TranslationItem EthernetIpMacAddress
        {
            get { return ethernetIpMacAddress; }
        }

        public TranslationItem EthernetIpParameter
        {
            get { return ethernetIpParameter; }
        }

        public TranslationItem EthernetIpParameterisationInterface
        {
            get { return ethernetIpParameterisationInterface; }
        }

        public TranslationItem EthernetIpPortConfigurationPanel
        {
            get { return ethernetIpPortConfigurationPanel; }
        }

        public TranslationItem EthernetIpPortConfigurationPort1
        {
            get { return ethernetIpPortConfigurationPort1; }
        }

        public TranslationItem EthernetIpPortConfigurationPort2
        {
            get { return ethernetIpPortConfigurationPort2; }
        }

        public TranslationItem EthernetIpSubnetmask
        {
            get { return ethernetIpSubnetmask; }
        }

        public TranslationItem FHPPPlusMonitorHex
        {
            get { return fHPPPlusMonitorHex; }
        }

        public TranslationItem FHPPPlusMonitorTabPageRequest
        {
            get { return fHPPPlusMonitorTabPageRequest; }
        }

        public TranslationItem FHPPPlusMonitorTabPageResponse
        {
            get { return fHPPPlusMonitorTabPageResponse; }
        }

        public TranslationItem FactorGroupAccelerationExponent
        {
            get { return factorGroupAccelerationExponent; }
        }

        public TranslationItem FactorGroupAccelerationFactor
        {
            get { return factorGroupAccelerationFactor; }
        }

        public TranslationItem FactorGroupEnabled
        {
            get { return factorGroupEnabled; }
        }

        public TranslationItem FactorGroupFeedConstant
        {
            get { return factorGroupFeedConstant; }
        }

        public TranslationItem FactorGroupGear
        {
            get { return factorGroupGear; }
        }

        public TranslationItem FactorGroupPositionExponent
        {
            get { return factorGroupPositionExponent; }
        }

        public TranslationItem FactorGroupPositionFactor
        {
            get { return factorGroupPositionFactor; }
        }

        public TranslationItem FactorGroupTitle
        {
            get { return factorGroupTitle; }
        }

        public TranslationItem FactorGroupUnit
        {
            get { return factorGroupUnit; }
        }

        public TranslationItem FactorGroupVelocityExponent
        {
            get { return factorGroupVelocityExponent; }
        }

        public TranslationItem FactorGroupVelocityFactor
        {
            get { return factorGroupVelocityFactor; }
        }

        public TranslationItem FieldbusCycleTime
        {
            get { return fieldbusCycleTime; }
        }

        public TranslationItem FieldbusFHPPPlusEditorTabPage
        {
            get { return fieldbusFHPPPlusEditorTabPage; }
        }

        public TranslationItem FieldbusFactorGroupTabPage
        {
            get { return fieldbusFactorGroupTabPage; }
        }

        public TranslationItem FieldbusOperationParametersTabPage
        {
            get { return fieldbusOperationParametersTabPage; }
        }

        public TranslationItem FirmwareDialogTitle
        {
            get { return firmwareDialogTitle; }
        }

        public TranslationItem FirmwareDownloadWizardBannerAttention
        {
            get { return firmwareDownloadWizardBannerAttention; }
        }

        public TranslationItem FirmwareDownloadWizardBannerAvailableFirmwareEmptyList
        {
            get { return firmwareDownloadWizardBannerAvailableFirmwareEmptyList; }
        }

        public TranslationItem FirmwareDownloadWizardBannerAvailableFirmwareFirmware
        {
            get { return firmwareDownloadWizardBannerAvailableFirmwareFirmware; }
        }

        public TranslationItem FirmwareDownloadWizardBannerAvailableFirmwareNonemptyList
        {
            get { return firmwareDownloadWizardBannerAvailableFirmwareNonemptyList; }
        }

        public TranslationItem FirmwareDownloadWizardBannerAvailableFirmwareRawDataFile
        {
            get { return firmwareDownloadWizardBannerAvailableFirmwareRawDataFile; }
        }

        public TranslationItem FirmwareDownloadWizardBannerDownload
        {
            get { return firmwareDownloadWizardBannerDownload; }
        }

        public TranslationItem FirmwareDownloadWizardBannerDownloadFailed
        {
            get { return firmwareDownloadWizardBannerDownloadFailed; }
        }

        public TranslationItem FirmwareDownloadWizardBannerDownloadSuccessfull
        {
            get { return firmwareDownloadWizardBannerDownloadSuccessfull; }
        }

        public TranslationItem FirmwareDownloadWizardBannerNoCompatibilityCheck
        {
            get { return firmwareDownloadWizardBannerNoCompatibilityCheck; }
        }

        public TranslationItem FirmwareDownloadWizardBannerReadDeviceDataError
        {
            get { return firmwareDownloadWizardBannerReadDeviceDataError; }
        }

        public TranslationItem FirmwareDownloadWizardBannerWait
        {
            get { return firmwareDownloadWizardBannerWait; }
        }

        public TranslationItem FirmwareDownloadWizardBannerWarning
        {
            get { return firmwareDownloadWizardBannerWarning; }
        }

        public TranslationItem FirmwareDownloadWizardDownloadFailedText
        {
            get { return firmwareDownloadWizardDownloadFailedText; }
        }

        public TranslationItem FirmwareDownloadWizardDownloadMessage
        {
            get { return firmwareDownloadWizardDownloadMessage; }
        }

        public TranslationItem FirmwareDownloadWizardDownloadSucceededText
        {
            get { return firmwareDownloadWizardDownloadSucceededText; }
        }

        public TranslationItem FirmwareDownloadWizardFirmwareAlreadyLoaded
        {
            get { return firmwareDownloadWizardFirmwareAlreadyLoaded; }
        }

        public TranslationItem FirmwareDownloadWizardFirmwareAlreadyLoadedTitle
        {
            get { return firmwareDownloadWizardFirmwareAlreadyLoadedTitle; }
        }

        public TranslationItem FirmwareDownloadWizardMessageControlCheckBoxNoFirmware
        {
            get { return firmwareDownloadWizardMessageControlCheckBoxNoFirmware; }
        }

        public TranslationItem FirmwareDownloadWizardNoCompatibilityCheckText
        {
            get { return firmwareDownloadWizardNoCompatibilityCheckText; }
        }

        public TranslationItem FirmwareDownloadWizardReadDeviceDataErrorText
        {
            get { return firmwareDownloadWizardReadDeviceDataErrorText; }
        }

        public TranslationItem FirmwareDownloadWizardStartText
        {
            get { return firmwareDownloadWizardStartText; }
        }

        public TranslationItem FirmwareDownloadWizardUnknownFirmware
        {
            get { return firmwareDownloadWizardUnknownFirmware; }
        }

        public TranslationItem FirmwareDownloadWizardUnknownHeaderVersion
        {
            get { return firmwareDownloadWizardUnknownHeaderVersion; }
        }

        public TranslationItem FirmwareDownloadWizardWaitForDeviceDataText
        {
            get { return firmwareDownloadWizardWaitForDeviceDataText; }
        }

        public TranslationItem FirmwareDownloadWizardWaitForFirmwareUpdateFinishedText
        {
            get { return firmwareDownloadWizardWaitForFirmwareUpdateFinishedText; }
        }

        public TranslationItem FirmwareDownloadWizardWarningDownloadFirmwareText
        {
            get { return firmwareDownloadWizardWarningDownloadFirmwareText; }
        }

        public TranslationItem FirmwareDownloadWizardWarningReplaceFirmwareText
        {
            get { return firmwareDownloadWizardWarningReplaceFirmwareText; }
        }

        public TranslationItem FirmwareHeaderListControlColumnFirmwareVersion
        {
            get { return firmwareHeaderListControlColumnFirmwareVersion; }
        }

        public TranslationItem FirmwareHeaderListControlColumnHardwareMax
        {
            get { return firmwareHeaderListControlColumnHardwareMax; }
        }

        public TranslationItem FirmwareHeaderListControlColumnHardwareMin
        {
            get { return firmwareHeaderListControlColumnHardwareMin; }
        }

        public TranslationItem FirmwareHeaderListControlColumnPluginMax
        {
            get { return firmwareHeaderListControlColumnPluginMax; }
        }

        public TranslationItem FirmwareHeaderListControlColumnPluginMin
        {
            get { return firmwareHeaderListControlColumnPluginMin; }
        }

        public TranslationItem FirmwareImportDialogButtonClose
        {
            get { return firmwareImportDialogButtonClose; }
        }

        public TranslationItem FirmwareImportDialogButtonHelp
        {
            get { return firmwareImportDialogButtonHelp; }
        }

        public TranslationItem FirmwareImportDialogButtonImport
        {
            get { return firmwareImportDialogButtonImport; }
        }

        public TranslationItem FirmwareImportDialogButtonRemove
        {
            get { return firmwareImportDialogButtonRemove; }
        }

        public TranslationItem FirmwareImportDialogCaption
        {
            get { return firmwareImportDialogCaption; }
        }

        public TranslationItem FirmwareImportDialogGroupFirmwareFiles
        {
            get { return firmwareImportDialogGroupFirmwareFiles; }
        }

        public TranslationItem FirmwareImportDialogInvalidFirmwareFileCaption
        {
            get { return firmwareImportDialogInvalidFirmwareFileCaption; }
        }

        public TranslationItem FirmwareImportDialogInvalidFirmwareFileMessage
        {
            get { return firmwareImportDialogInvalidFirmwareFileMessage; }
        }

        public TranslationItem FirmwareImportDialogRemoveFirmwareQuestionCaption
        {
            get { return firmwareImportDialogRemoveFirmwareQuestionCaption; }
        }

        public TranslationItem FirmwareImportDialogRemoveFirmwareQuestionMessage
        {
            get { return firmwareImportDialogRemoveFirmwareQuestionMessage; }
        }

        public TranslationItem HomingAcceleration
        {
            get { return homingAcceleration; }
        }

        public TranslationItem HomingControlGroup
        {
            get { return homingControlGroup; }
        }

        public TranslationItem HomingCrawl
        {
            get { return homingCrawl; }
        }

        public TranslationItem HomingDestination
        {
            get { return homingDestination; }
        }

        public TranslationItem HomingDestinationZeroPulse
        {
            get { return homingDestinationZeroPulse; }
        }

        public TranslationItem HomingDirection
        {
            get { return homingDirection; }
        }

        public TranslationItem HomingDirectionNegative
        {
            get { return homingDirectionNegative; }
        }

        public TranslationItem HomingDirectionPositive
        {
            get { return homingDirectionPositive; }
        }

        public TranslationItem HomingExtras
        {
            get { return homingExtras; }
        }

        public TranslationItem HomingExtrasNoReversionWhenBlocking
        {
            get { return homingExtrasNoReversionWhenBlocking; }
        }

        public TranslationItem HomingExtrasNone
        {
            get { return homingExtrasNone; }
        }

        public TranslationItem HomingExtrasSearchEnd
        {
            get { return homingExtrasSearchEnd; }
        }

        public TranslationItem HomingGotoZero
        {
            get { return homingGotoZero; }
        }

        public TranslationItem HomingHomingAtEnable
        {
            get { return homingHomingAtEnable; }
        }

        public TranslationItem HomingHomingSwitchAtIndexPulse
        {
            get { return homingHomingSwitchAtIndexPulse; }
        }

        public TranslationItem HomingLimitsGroup
        {
            get { return homingLimitsGroup; }
        }

        public TranslationItem HomingMethod
        {
            get { return homingMethod; }
        }

        public TranslationItem HomingMethodGroup
        {
            get { return homingMethodGroup; }
        }

        public TranslationItem HomingMethodTab
        {
            get { return homingMethodTab; }
        }

        public TranslationItem HomingNoEncoderEmulationDuringHoming
        {
            get { return homingNoEncoderEmulationDuringHoming; }
        }

        public TranslationItem HomingNoHomingAfterCommutation
        {
            get { return homingNoHomingAfterCommutation; }
        }

        public TranslationItem HomingNoSynchronizationDuringHoming
        {
            get { return homingNoSynchronizationDuringHoming; }
        }

        public TranslationItem HomingParametersGroup
        {
            get { return homingParametersGroup; }
        }

        public TranslationItem HomingRunning
        {
            get { return homingRunning; }
        }

        public TranslationItem HomingSaveEncoderSettings
        {
            get { return homingSaveEncoderSettings; }
        }

        public TranslationItem HomingSearch
        {
            get { return homingSearch; }
        }

        public TranslationItem HomingSearchLimitEnabled
        {
            get { return homingSearchLimitEnabled; }
        }

        public TranslationItem HomingSearchLimitValue
        {
            get { return homingSearchLimitValue; }
        }

        public TranslationItem HomingSettingsTab
        {
            get { return homingSettingsTab; }
        }

        public TranslationItem HomingSmoothing
        {
            get { return homingSmoothing; }
        }

        public TranslationItem HomingTimeoutValue
        {
            get { return homingTimeoutValue; }
        }

        public TranslationItem HomingTimeoutWatchEnabled
        {
            get { return homingTimeoutWatchEnabled; }
        }

        public TranslationItem HomingTorque
        {
            get { return homingTorque; }
        }

        public TranslationItem HomingTorqueThreshold
        {
            get { return homingTorqueThreshold; }
        }

        public TranslationItem HomingTorqueTime
        {
            get { return homingTorqueTime; }
        }

        public TranslationItem HomingVelocity
        {
            get { return homingVelocity; }
        }

        public TranslationItem IOConfigurationAnalogInputsAdjustment
        {
            get { return iOConfigurationAnalogInputsAdjustment; }
        }

        public TranslationItem IOConfigurationAnalogInputsAnalogInput0TabPage
        {
            get { return iOConfigurationAnalogInputsAnalogInput0TabPage; }
        }

        public TranslationItem IOConfigurationAnalogInputsAnalogInput1TabPage
        {
            get { return iOConfigurationAnalogInputsAnalogInput1TabPage; }
        }

        public TranslationItem IOConfigurationAnalogInputsAnalogInput2TabPage
        {
            get { return iOConfigurationAnalogInputsAnalogInput2TabPage; }
        }

        public TranslationItem IOConfigurationAnalogInputsAutomaticOffsetCalibrationButton
        {
            get { return iOConfigurationAnalogInputsAutomaticOffsetCalibrationButton; }
        }

        public TranslationItem IOConfigurationAnalogInputsConstantFilterTime
        {
            get { return iOConfigurationAnalogInputsConstantFilterTime; }
        }

        public TranslationItem IOConfigurationAnalogInputsDescriptionLabel
        {
            get { return iOConfigurationAnalogInputsDescriptionLabel; }
        }

        public TranslationItem IOConfigurationAnalogInputsOffset
        {
            get { return iOConfigurationAnalogInputsOffset; }
        }

        public TranslationItem IOConfigurationAnalogInputsSafeZero
        {
            get { return iOConfigurationAnalogInputsSafeZero; }
        }

        public TranslationItem IOConfigurationAnalogInputsScale
        {
            get { return iOConfigurationAnalogInputsScale; }
        }

        public TranslationItem IOConfigurationAnalogInputsSetpointPosition
        {
            get { return iOConfigurationAnalogInputsSetpointPosition; }
        }

        public TranslationItem IOConfigurationAnalogInputsSetpointTorque
        {
            get { return iOConfigurationAnalogInputsSetpointTorque; }
        }

        public TranslationItem IOConfigurationAnalogInputsSetpointVelocity
        {
            get { return iOConfigurationAnalogInputsSetpointVelocity; }
        }

        public TranslationItem IOConfigurationAnalogOutputsAnalogMonitor
        {
            get { return iOConfigurationAnalogOutputsAnalogMonitor; }
        }

        public TranslationItem IOConfigurationAnalogOutputsAnalogMonitorAdditionalSignals
        {
            get { return iOConfigurationAnalogOutputsAnalogMonitorAdditionalSignals; }
        }

        public TranslationItem IOConfigurationAnalogOutputsAnalogMonitorAxisParameters
        {
            get { return iOConfigurationAnalogOutputsAnalogMonitorAxisParameters; }
        }

        public TranslationItem IOConfigurationAnalogOutputsAnalogMonitorCurrentParameters
        {
            get { return iOConfigurationAnalogOutputsAnalogMonitorCurrentParameters; }
        }

        public TranslationItem IOConfigurationAnalogOutputsAnalogOutput0
        {
            get { return iOConfigurationAnalogOutputsAnalogOutput0; }
        }

        public TranslationItem IOConfigurationAnalogOutputsAnalogOutput1
        {
            get { return iOConfigurationAnalogOutputsAnalogOutput1; }
        }

        public TranslationItem IOConfigurationAnalogOutputsFixedVoltageValue
        {
            get { return iOConfigurationAnalogOutputsFixedVoltageValue; }
        }

        public TranslationItem IOConfigurationAnalogOutputsNumericOverflowBound
        {
            get { return iOConfigurationAnalogOutputsNumericOverflowBound; }
        }

        public TranslationItem IOConfigurationAnalogOutputsScale
        {
            get { return iOConfigurationAnalogOutputsScale; }
        }

        public TranslationItem IOConfigurationCommonAnalogInput0
        {
            get { return iOConfigurationCommonAnalogInput0; }
        }

        public TranslationItem IOConfigurationCommonAnalogInput1
        {
            get { return iOConfigurationCommonAnalogInput1; }
        }

        public TranslationItem IOConfigurationCommonAnalogInput2
        {
            get { return iOConfigurationCommonAnalogInput2; }
        }

        public TranslationItem IOConfigurationCommonAnalogInputs
        {
            get { return iOConfigurationCommonAnalogInputs; }
        }

        public TranslationItem IOConfigurationCommonDigitalInputExt1
        {
            get { return iOConfigurationCommonDigitalInputExt1; }
        }

        public TranslationItem IOConfigurationCommonDigitalInputExt2
        {
            get { return iOConfigurationCommonDigitalInputExt2; }
        }

        public TranslationItem IOConfigurationCommonDigitalInputStatus
        {
            get { return iOConfigurationCommonDigitalInputStatus; }
        }

        public TranslationItem IOConfigurationCommonDigitalOutput0
        {
            get { return iOConfigurationCommonDigitalOutput0; }
        }

        public TranslationItem IOConfigurationCommonDigitalOutput1
        {
            get { return iOConfigurationCommonDigitalOutput1; }
        }

        public TranslationItem IOConfigurationCommonDigitalOutput2
        {
            get { return iOConfigurationCommonDigitalOutput2; }
        }

        public TranslationItem IOConfigurationCommonDigitalOutput3
        {
            get { return iOConfigurationCommonDigitalOutput3; }
        }

        public TranslationItem IOConfigurationCommonDigitalOutputExt1
        {
            get { return iOConfigurationCommonDigitalOutputExt1; }
        }

        public TranslationItem IOConfigurationCommonDigitalOutputExt2
        {
            get { return iOConfigurationCommonDigitalOutputExt2; }
        }

        public TranslationItem IOConfigurationCommonDigitalOutputs
        {
            get { return iOConfigurationCommonDigitalOutputs; }
        }

        public TranslationItem IOConfigurationCommonSummary
        {
            get { return iOConfigurationCommonSummary; }
        }

        public TranslationItem IOConfigurationDigitalGroupNodeCamDisc
        {
            get { return iOConfigurationDigitalGroupNodeCamDisc; }
        }

        public TranslationItem IOConfigurationDigitalGroupNodeError
        {
            get { return iOConfigurationDigitalGroupNodeError; }
        }

        public TranslationItem IOConfigurationDigitalGroupNodeFSM
        {
            get { return iOConfigurationDigitalGroupNodeFSM; }
        }

        public TranslationItem IOConfigurationDigitalGroupNodeMovement
        {
            get { return iOConfigurationDigitalGroupNodeMovement; }
        }

        public TranslationItem IOConfigurationDigitalGroupNodePositionTrigger
        {
            get { return iOConfigurationDigitalGroupNodePositionTrigger; }
        }

        public TranslationItem IOConfigurationDigitalGroupNodeReleases
        {
            get { return iOConfigurationDigitalGroupNodeReleases; }
        }

        public TranslationItem IOConfigurationDigitalGroupNodeTeachAndSave
        {
            get { return iOConfigurationDigitalGroupNodeTeachAndSave; }
        }

        public TranslationItem IOConfigurationDigitalInputsAddtionalInputs
        {
            get { return iOConfigurationDigitalInputsAddtionalInputs; }
        }

        public TranslationItem IOConfigurationDigitalInputsAssignmentSavePosition
        {
            get { return iOConfigurationDigitalInputsAssignmentSavePosition; }
        }

        public TranslationItem IOConfigurationDigitalInputsAssignmentTeachPosition
        {
            get { return iOConfigurationDigitalInputsAssignmentTeachPosition; }
        }

        public TranslationItem IOConfigurationDigitalInputsAssignmentsTabPage
        {
            get { return iOConfigurationDigitalInputsAssignmentsTabPage; }
        }

        public TranslationItem IOConfigurationDigitalInputsBitPositionColumn
        {
            get { return iOConfigurationDigitalInputsBitPositionColumn; }
        }

        public TranslationItem IOConfigurationDigitalInputsBrake
        {
            get { return iOConfigurationDigitalInputsBrake; }
        }

        public TranslationItem IOConfigurationDigitalInputsCombinedStartStop
        {
            get { return iOConfigurationDigitalInputsCombinedStartStop; }
        }

        public TranslationItem IOConfigurationDigitalInputsCommonTabPage
        {
            get { return iOConfigurationDigitalInputsCommonTabPage; }
        }

        public TranslationItem IOConfigurationDigitalInputsControl
        {
            get { return iOConfigurationDigitalInputsControl; }
        }

        public TranslationItem IOConfigurationDigitalInputsControllerEnable
        {
            get { return iOConfigurationDigitalInputsControllerEnable; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalHalt
        {
            get { return iOConfigurationDigitalInputsDigitalHalt; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalHaltInput
        {
            get { return iOConfigurationDigitalInputsDigitalHaltInput; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalHaltPolarity
        {
            get { return iOConfigurationDigitalInputsDigitalHaltPolarity; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput010
        {
            get { return iOConfigurationDigitalInputsDigitalInput010; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput011
        {
            get { return iOConfigurationDigitalInputsDigitalInput011; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput012
        {
            get { return iOConfigurationDigitalInputsDigitalInput012; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput013
        {
            get { return iOConfigurationDigitalInputsDigitalInput013; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput014
        {
            get { return iOConfigurationDigitalInputsDigitalInput014; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput015
        {
            get { return iOConfigurationDigitalInputsDigitalInput015; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput016
        {
            get { return iOConfigurationDigitalInputsDigitalInput016; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput017
        {
            get { return iOConfigurationDigitalInputsDigitalInput017; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput020
        {
            get { return iOConfigurationDigitalInputsDigitalInput020; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput021
        {
            get { return iOConfigurationDigitalInputsDigitalInput021; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput022
        {
            get { return iOConfigurationDigitalInputsDigitalInput022; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput023
        {
            get { return iOConfigurationDigitalInputsDigitalInput023; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput024
        {
            get { return iOConfigurationDigitalInputsDigitalInput024; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput025
        {
            get { return iOConfigurationDigitalInputsDigitalInput025; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput026
        {
            get { return iOConfigurationDigitalInputsDigitalInput026; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput027
        {
            get { return iOConfigurationDigitalInputsDigitalInput027; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput0Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput0Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput10Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput10Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput11Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput11Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput12Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput12Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput13Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput13Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput1Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput1Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput2Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput2Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput3Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput3Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput4Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput4Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput5Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput5Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput6Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput6Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput7Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput7Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput8Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput8Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInput9Label
        {
            get { return iOConfigurationDigitalInputsDigitalInput9Label; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalInputColumn
        {
            get { return iOConfigurationDigitalInputsDigitalInputColumn; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput010
        {
            get { return iOConfigurationDigitalInputsDigitalOutput010; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput011
        {
            get { return iOConfigurationDigitalInputsDigitalOutput011; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput012
        {
            get { return iOConfigurationDigitalInputsDigitalOutput012; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput013
        {
            get { return iOConfigurationDigitalInputsDigitalOutput013; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput014
        {
            get { return iOConfigurationDigitalInputsDigitalOutput014; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput015
        {
            get { return iOConfigurationDigitalInputsDigitalOutput015; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput016
        {
            get { return iOConfigurationDigitalInputsDigitalOutput016; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput017
        {
            get { return iOConfigurationDigitalInputsDigitalOutput017; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput020
        {
            get { return iOConfigurationDigitalInputsDigitalOutput020; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput021
        {
            get { return iOConfigurationDigitalInputsDigitalOutput021; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput022
        {
            get { return iOConfigurationDigitalInputsDigitalOutput022; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput023
        {
            get { return iOConfigurationDigitalInputsDigitalOutput023; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput024
        {
            get { return iOConfigurationDigitalInputsDigitalOutput024; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput025
        {
            get { return iOConfigurationDigitalInputsDigitalOutput025; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput026
        {
            get { return iOConfigurationDigitalInputsDigitalOutput026; }
        }

        public TranslationItem IOConfigurationDigitalInputsDigitalOutput027
        {
            get { return iOConfigurationDigitalInputsDigitalOutput027; }
        }

        public TranslationItem IOConfigurationDigitalInputsGoToFollowingPosition1
        {
            get { return iOConfigurationDigitalInputsGoToFollowingPosition1; }
        }

        public TranslationItem IOConfigurationDigitalInputsGoToFollowingPosition2
        {
            get { return iOConfigurationDigitalInputsGoToFollowingPosition2; }
        }

        public TranslationItem IOConfigurationDigitalInputsGoToHOMEPosition
        {
            get { return iOConfigurationDigitalInputsGoToHOMEPosition; }
        }

        public TranslationItem IOConfigurationDigitalInputsGoToSTARTPosition
        {
            get { return iOConfigurationDigitalInputsGoToSTARTPosition; }
        }

        public TranslationItem IOConfigurationDigitalInputsHOMEPosition
        {
            get { return iOConfigurationDigitalInputsHOMEPosition; }
        }

        public TranslationItem IOConfigurationDigitalInputsHoming
        {
            get { return iOConfigurationDigitalInputsHoming; }
        }

        public TranslationItem IOConfigurationDigitalInputsHomingStart
        {
            get { return iOConfigurationDigitalInputsHomingStart; }
        }

        public TranslationItem IOConfigurationDigitalInputsHomingSwitch
        {
            get { return iOConfigurationDigitalInputsHomingSwitch; }
        }

        public TranslationItem IOConfigurationDigitalInputsInitialMode
        {
            get { return iOConfigurationDigitalInputsInitialMode; }
        }

        public TranslationItem IOConfigurationDigitalInputsJogNegative
        {
            get { return iOConfigurationDigitalInputsJogNegative; }
        }

        public TranslationItem IOConfigurationDigitalInputsJogPositive
        {
            get { return iOConfigurationDigitalInputsJogPositive; }
        }

        public TranslationItem IOConfigurationDigitalInputsLimitSwitchLeft
        {
            get { return iOConfigurationDigitalInputsLimitSwitchLeft; }
        }

        public TranslationItem IOConfigurationDigitalInputsLimitSwitchRight
        {
            get { return iOConfigurationDigitalInputsLimitSwitchRight; }
        }

        public TranslationItem IOConfigurationDigitalInputsNegative
        {
            get { return iOConfigurationDigitalInputsNegative; }
        }

        public TranslationItem IOConfigurationDigitalInputsPathProgramTabPage
        {
            get { return iOConfigurationDigitalInputsPathProgramTabPage; }
        }

        public TranslationItem IOConfigurationDigitalInputsPositionSelector
        {
            get { return iOConfigurationDigitalInputsPositionSelector; }
        }

        public TranslationItem IOConfigurationDigitalInputsPositionSelectorBit
        {
            get { return iOConfigurationDigitalInputsPositionSelectorBit; }
        }

        public TranslationItem IOConfigurationDigitalInputsPositionSelectorStart
        {
            get { return iOConfigurationDigitalInputsPositionSelectorStart; }
        }

        public TranslationItem IOConfigurationDigitalInputsPositive
        {
            get { return iOConfigurationDigitalInputsPositive; }
        }

        public TranslationItem IOConfigurationDigitalInputsPowerStageEnable
        {
            get { return iOConfigurationDigitalInputsPowerStageEnable; }
        }

        public TranslationItem IOConfigurationDigitalInputsSTARTPosition
        {
            get { return iOConfigurationDigitalInputsSTARTPosition; }
        }

        public TranslationItem IOConfigurationDigitalInputsSampleInput
        {
            get { return iOConfigurationDigitalInputsSampleInput; }
        }

        public TranslationItem IOConfigurationDigitalInputsSavePosition
        {
            get { return iOConfigurationDigitalInputsSavePosition; }
        }

        public TranslationItem IOConfigurationDigitalInputsSequenceControl
        {
            get { return iOConfigurationDigitalInputsSequenceControl; }
        }

        public TranslationItem IOConfigurationDigitalInputsSequenceStartStop
        {
            get { return iOConfigurationDigitalInputsSequenceStartStop; }
        }

        public TranslationItem IOConfigurationDigitalInputsStandardInputs
        {
            get { return iOConfigurationDigitalInputsStandardInputs; }
        }

        public TranslationItem IOConfigurationDigitalInputsStart
        {
            get { return iOConfigurationDigitalInputsStart; }
        }

        public TranslationItem IOConfigurationDigitalInputsStop
        {
            get { return iOConfigurationDigitalInputsStop; }
        }

        public TranslationItem IOConfigurationDigitalInputsSync
        {
            get { return iOConfigurationDigitalInputsSync; }
        }

        public TranslationItem IOConfigurationDigitalInputsTeachPosition
        {
            get { return iOConfigurationDigitalInputsTeachPosition; }
        }

        public TranslationItem IOConfigurationDigitalInputsTeachSave
        {
            get { return iOConfigurationDigitalInputsTeachSave; }
        }

        public TranslationItem IOConfigurationDigitalOutputsDigitalOutput0
        {
            get { return iOConfigurationDigitalOutputsDigitalOutput0; }
        }

        public TranslationItem IOConfigurationDigitalOutputsDigitalOutput0Label
        {
            get { return iOConfigurationDigitalOutputsDigitalOutput0Label; }
        }

        public TranslationItem IOConfigurationDigitalOutputsDigitalOutput1Label
        {
            get { return iOConfigurationDigitalOutputsDigitalOutput1Label; }
        }

        public TranslationItem IOConfigurationDigitalOutputsDigitalOutput2Label
        {
            get { return iOConfigurationDigitalOutputsDigitalOutput2Label; }
        }

        public TranslationItem IOConfigurationDigitalOutputsDigitalOutput3Label
        {
            get { return iOConfigurationDigitalOutputsDigitalOutput3Label; }
        }

        public TranslationItem IOConfigurationDigitalOutputsOff
        {
            get { return iOConfigurationDigitalOutputsOff; }
        }

        public TranslationItem IOConfigurationDigitalOutputsOn
        {
            get { return iOConfigurationDigitalOutputsOn; }
        }

        public TranslationItem IOConfigurationDigitalOutputsStandardOutputs
        {
            get { return iOConfigurationDigitalOutputsStandardOutputs; }
        }

        public TranslationItem IOConfigurationOptionCard1
        {
            get { return iOConfigurationOptionCard1; }
        }

        public TranslationItem IOConfigurationOptionCard2
        {
            get { return iOConfigurationOptionCard2; }
        }

        public TranslationItem IOConfigurationPositionTriggerActivateLabel
        {
            get { return iOConfigurationPositionTriggerActivateLabel; }
        }

        public TranslationItem IOConfigurationPositionTriggerCamSwitch1
        {
            get { return iOConfigurationPositionTriggerCamSwitch1; }
        }

        public TranslationItem IOConfigurationPositionTriggerCamSwitch2
        {
            get { return iOConfigurationPositionTriggerCamSwitch2; }
        }

        public TranslationItem IOConfigurationPositionTriggerCamSwitch3
        {
            get { return iOConfigurationPositionTriggerCamSwitch3; }
        }

        public TranslationItem IOConfigurationPositionTriggerCamSwitch4
        {
            get { return iOConfigurationPositionTriggerCamSwitch4; }
        }

        public TranslationItem IOConfigurationPositionTriggerHighLabel
        {
            get { return iOConfigurationPositionTriggerHighLabel; }
        }

        public TranslationItem IOConfigurationPositionTriggerInvertSignal
        {
            get { return iOConfigurationPositionTriggerInvertSignal; }
        }

        public TranslationItem IOConfigurationPositionTriggerLowLabel
        {
            get { return iOConfigurationPositionTriggerLowLabel; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionSwitch1
        {
            get { return iOConfigurationPositionTriggerPositionSwitch1; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionSwitch2
        {
            get { return iOConfigurationPositionTriggerPositionSwitch2; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionSwitch3
        {
            get { return iOConfigurationPositionTriggerPositionSwitch3; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionSwitch4
        {
            get { return iOConfigurationPositionTriggerPositionSwitch4; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionTrigger1
        {
            get { return iOConfigurationPositionTriggerPositionTrigger1; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionTrigger1Label
        {
            get { return iOConfigurationPositionTriggerPositionTrigger1Label; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionTrigger2
        {
            get { return iOConfigurationPositionTriggerPositionTrigger2; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionTrigger2Label
        {
            get { return iOConfigurationPositionTriggerPositionTrigger2Label; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionTrigger3
        {
            get { return iOConfigurationPositionTriggerPositionTrigger3; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionTrigger3Label
        {
            get { return iOConfigurationPositionTriggerPositionTrigger3Label; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionTrigger4
        {
            get { return iOConfigurationPositionTriggerPositionTrigger4; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionTrigger4Label
        {
            get { return iOConfigurationPositionTriggerPositionTrigger4Label; }
        }

        public TranslationItem IOConfigurationPositionTriggerPositionTriggerLabel
        {
            get { return iOConfigurationPositionTriggerPositionTriggerLabel; }
        }

        public TranslationItem IOConfigurationPositionTriggerRotorPositionSwitch1
        {
            get { return iOConfigurationPositionTriggerRotorPositionSwitch1; }
        }

        public TranslationItem IOConfigurationPositionTriggerRotorPositionSwitch2
        {
            get { return iOConfigurationPositionTriggerRotorPositionSwitch2; }
        }

        public TranslationItem IOConfigurationPositionTriggerRotorPositionSwitch3
        {
            get { return iOConfigurationPositionTriggerRotorPositionSwitch3; }
        }

        public TranslationItem IOConfigurationPositionTriggerRotorPositionSwitch4
        {
            get { return iOConfigurationPositionTriggerRotorPositionSwitch4; }
        }

        public TranslationItem IOConfigurationSetpointSelectorAccelerationLabel
        {
            get { return iOConfigurationSetpointSelectorAccelerationLabel; }
        }

        public TranslationItem IOConfigurationSetpointSelectorActivate
        {
            get { return iOConfigurationSetpointSelectorActivate; }
        }

        public TranslationItem IOConfigurationSetpointSelectorAddSelectorC
        {
            get { return iOConfigurationSetpointSelectorAddSelectorC; }
        }

        public TranslationItem IOConfigurationSetpointSelectorAnalogInput0
        {
            get { return iOConfigurationSetpointSelectorAnalogInput0; }
        }

        public TranslationItem IOConfigurationSetpointSelectorAnalogInput1
        {
            get { return iOConfigurationSetpointSelectorAnalogInput1; }
        }

        public TranslationItem IOConfigurationSetpointSelectorAnalogInput2
        {
            get { return iOConfigurationSetpointSelectorAnalogInput2; }
        }

        public TranslationItem IOConfigurationSetpointSelectorDecelerationLabel
        {
            get { return iOConfigurationSetpointSelectorDecelerationLabel; }
        }

        public TranslationItem IOConfigurationSetpointSelectorFieldbus
        {
            get { return iOConfigurationSetpointSelectorFieldbus; }
        }

        public TranslationItem IOConfigurationSetpointSelectorFixedValue1
        {
            get { return iOConfigurationSetpointSelectorFixedValue1; }
        }

        public TranslationItem IOConfigurationSetpointSelectorFixedValue2
        {
            get { return iOConfigurationSetpointSelectorFixedValue2; }
        }

        public TranslationItem IOConfigurationSetpointSelectorFixedValue3
        {
            get { return iOConfigurationSetpointSelectorFixedValue3; }
        }

        public TranslationItem IOConfigurationSetpointSelectorNegativeDirectionLabel
        {
            get { return iOConfigurationSetpointSelectorNegativeDirectionLabel; }
        }

        public TranslationItem IOConfigurationSetpointSelectorPositiveDirectionLabel
        {
            get { return iOConfigurationSetpointSelectorPositiveDirectionLabel; }
        }

        public TranslationItem IOConfigurationSetpointSelectorRampType
        {
            get { return iOConfigurationSetpointSelectorRampType; }
        }

        public TranslationItem IOConfigurationSetpointSelectorSelectorALabel
        {
            get { return iOConfigurationSetpointSelectorSelectorALabel; }
        }

        public TranslationItem IOConfigurationSetpointSelectorSelectorBLabel
        {
            get { return iOConfigurationSetpointSelectorSelectorBLabel; }
        }

        public TranslationItem IOConfigurationSetpointSelectorSelectorCLabel
        {
            get { return iOConfigurationSetpointSelectorSelectorCLabel; }
        }

        public TranslationItem IOConfigurationSetpointSelectorSelectorsLabel
        {
            get { return iOConfigurationSetpointSelectorSelectorsLabel; }
        }

        public TranslationItem IOConfigurationSetpointSelectorSetpointRamp
        {
            get { return iOConfigurationSetpointSelectorSetpointRamp; }
        }

        public TranslationItem IOConfigurationSetpointSelectorSynchronRevolution
        {
            get { return iOConfigurationSetpointSelectorSynchronRevolution; }
        }

        public TranslationItem IOConfigurationSetpointSelectorTorqueLimitation
        {
            get { return iOConfigurationSetpointSelectorTorqueLimitation; }
        }

        public TranslationItem IOConfigurationSetpointSelectorTorqueRegulationTabPage
        {
            get { return iOConfigurationSetpointSelectorTorqueRegulationTabPage; }
        }

        public TranslationItem IOConfigurationSetpointSelectorTorqueSetpoint
        {
            get { return iOConfigurationSetpointSelectorTorqueSetpoint; }
        }

        public TranslationItem IOConfigurationSetpointSelectorVelocityLimitation
        {
            get { return iOConfigurationSetpointSelectorVelocityLimitation; }
        }

        public TranslationItem IOConfigurationSetpointSelectorVelocityRegulationTabPage
        {
            get { return iOConfigurationSetpointSelectorVelocityRegulationTabPage; }
        }

        public TranslationItem IOConfigurationSetpointSelectorVelocitySetpoint
        {
            get { return iOConfigurationSetpointSelectorVelocitySetpoint; }
        }

        public TranslationItem InvalidSelection
        {
            get { return invalidSelection; }
        }

        public TranslationItem JogModeAcceleration
        {
            get { return jogModeAcceleration; }
        }

        public TranslationItem JogModeDeceleration
        {
            get { return jogModeDeceleration; }
        }

        public TranslationItem JogModeGroupBoxJogMode
        {
            get { return jogModeGroupBoxJogMode; }
        }

        public TranslationItem JogModeMaxVelocity
        {
            get { return jogModeMaxVelocity; }
        }

        public TranslationItem JogModeNegative
        {
            get { return jogModeNegative; }
        }

        public TranslationItem JogModePositive
        {
            get { return jogModePositive; }
        }

        public TranslationItem JogModeSlowMotionTime
        {
            get { return jogModeSlowMotionTime; }
        }

        public TranslationItem JogModeSmoothing
        {
            get { return jogModeSmoothing; }
        }

        public TranslationItem JogModeUseSameParameters
        {
            get { return jogModeUseSameParameters; }
        }

        public TranslationItem JogModeVelocity
        {
            get { return jogModeVelocity; }
        }

        public TranslationItem LabelDockingDock
        {
            get { return labelDockingDock; }
        }

        public TranslationItem LabelDockingUndock
        {
            get { return labelDockingUndock; }
        }

        public TranslationItem LimitFollowingErrorNegativeMinMax
        {
            get { return limitFollowingErrorNegativeMinMax; }
        }

        public TranslationItem LimitFollowingErrorPositiveMinMax
        {
            get { return limitFollowingErrorPositiveMinMax; }
        }

        public TranslationItem LimitX11NumberOfIncrements
        {
            get { return limitX11NumberOfIncrements; }
        }

        public TranslationItem MeasurementsSettingsCancel
        {
            get { return measurementsSettingsCancel; }
        }

        public TranslationItem MeasurementsSettingsHelp
        {
            get { return measurementsSettingsHelp; }
        }

        public TranslationItem MeasurementsSettingsOk
        {
            get { return measurementsSettingsOk; }
        }

        public TranslationItem MeasurementsSettingsTitle
        {
            get { return measurementsSettingsTitle; }
        }

        public TranslationItem MessageDialogCaptionWarning
        {
            get { return messageDialogCaptionWarning; }
        }

        public TranslationItem MessageDialogFirmwareFileMissing
        {
            get { return messageDialogFirmwareFileMissing; }
        }

        public TranslationItem MessageDialogPleaseWait
        {
            get { return messageDialogPleaseWait; }
        }

        public TranslationItem MessageDialogReleaseBrake
        {
            get { return messageDialogReleaseBrake; }
        }

        public TranslationItem MessageDialogWarningTitle
        {
            get { return messageDialogWarningTitle; }
        }

        public TranslationItem MessageDialogX10AlreadyUsedBySecondEncoder
        {
            get { return messageDialogX10AlreadyUsedBySecondEncoder; }
        }

        public TranslationItem MotorBasics
        {
            get { return motorBasics; }
        }

        public TranslationItem MotorBrake
        {
            get { return motorBrake; }
        }

        public TranslationItem MotorCheckThreshold
        {
            get { return motorCheckThreshold; }
        }

        public TranslationItem MotorCommutationParameter
        {
            get { return motorCommutationParameter; }
        }

        public TranslationItem MotorCommutationType
        {
            get { return motorCommutationType; }
        }

        public TranslationItem MotorEncoder
        {
            get { return motorEncoder; }
        }

        public TranslationItem MotorEncoderAdjustment
        {
            get { return motorEncoderAdjustment; }
        }

        public TranslationItem MotorEncoderAutoDetect
        {
            get { return motorEncoderAutoDetect; }
        }

        public TranslationItem MotorEncoderOffsetAngle
        {
            get { return motorEncoderOffsetAngle; }
        }

        public TranslationItem MotorEncoderPhaseSequence
        {
            get { return motorEncoderPhaseSequence; }
        }

        public TranslationItem MotorEncoderPolePairs
        {
            get { return motorEncoderPolePairs; }
        }

        public TranslationItem MotorGroupCurrent
        {
            get { return motorGroupCurrent; }
        }

        public TranslationItem MotorI2tTime
        {
            get { return motorI2tTime; }
        }

        public TranslationItem MotorMaximumCurrent
        {
            get { return motorMaximumCurrent; }
        }

        public TranslationItem MotorMaximumCurrentExceeded
        {
            get { return motorMaximumCurrentExceeded; }
        }

        public TranslationItem MotorMotorType
        {
            get { return motorMotorType; }
        }

        public TranslationItem MotorPositionEncoder
        {
            get { return motorPositionEncoder; }
        }

        public TranslationItem MotorRatedCurrent
        {
            get { return motorRatedCurrent; }
        }

        public TranslationItem MotorRatedCurrentExceeded
        {
            get { return motorRatedCurrentExceeded; }
        }

        public TranslationItem MotorRotateProtection
        {
            get { return motorRotateProtection; }
        }

        public TranslationItem MotorScalingTestCurrent
        {
            get { return motorScalingTestCurrent; }
        }

        public TranslationItem MotorSearchRange
        {
            get { return motorSearchRange; }
        }

        public TranslationItem MotorSearchSpeed
        {
            get { return motorSearchSpeed; }
        }

        public TranslationItem MotorSettlingTime
        {
            get { return motorSettlingTime; }
        }

        public TranslationItem OnlineControllerType
        {
            get { return onlineControllerType; }
        }

        public TranslationItem OnlineFWVersion
        {
            get { return onlineFWVersion; }
        }

        public TranslationItem OnlineHWVersion
        {
            get { return onlineHWVersion; }
        }

        public TranslationItem OnlinePagesCurrentTargetPosition
        {
            get { return onlinePagesCurrentTargetPosition; }
        }

        public TranslationItem OnlinePagesFlyingMeasureFalling
        {
            get { return onlinePagesFlyingMeasureFalling; }
        }

        public TranslationItem OnlinePagesFlyingMeasureRising
        {
            get { return onlinePagesFlyingMeasureRising; }
        }

        public TranslationItem OnlinePagesI2tMotor
        {
            get { return onlinePagesI2tMotor; }
        }

        public TranslationItem OnlinePagesI2tPowerStage
        {
            get { return onlinePagesI2tPowerStage; }
        }

        public TranslationItem OnlineSerialNumber
        {
            get { return onlineSerialNumber; }
        }

        public TranslationItem OperateModeDirectValues
        {
            get { return operateModeDirectValues; }
        }

        public TranslationItem OperateModeProcessValues
        {
            get { return operateModeProcessValues; }
        }

        public TranslationItem OutputPageMemoryCardFileNameChange
        {
            get { return outputPageMemoryCardFileNameChange; }
        }

        public TranslationItem OutputPageMemoryCardLocked
        {
            get { return outputPageMemoryCardLocked; }
        }

        public TranslationItem OutputPageMemoryCardMemoryCard
        {
            get { return outputPageMemoryCardMemoryCard; }
        }

        public TranslationItem OutputPageMemoryCardOperations
        {
            get { return outputPageMemoryCardOperations; }
        }

        public TranslationItem OutputPageMemoryCardRead
        {
            get { return outputPageMemoryCardRead; }
        }

        public TranslationItem OutputPageMemoryCardReadMemoryCardOnReset
        {
            get { return outputPageMemoryCardReadMemoryCardOnReset; }
        }

        public TranslationItem OutputPageMemoryCardReadMemoryCardOnResetNote
        {
            get { return outputPageMemoryCardReadMemoryCardOnResetNote; }
        }

        public TranslationItem OutputPageMemoryCardReadNamed
        {
            get { return outputPageMemoryCardReadNamed; }
        }

        public TranslationItem OutputPageMemoryCardReadNewest
        {
            get { return outputPageMemoryCardReadNewest; }
        }

        public TranslationItem OutputPageMemoryCardStatus
        {
            get { return outputPageMemoryCardStatus; }
        }

        public TranslationItem OutputPageMemoryCardWrite
        {
            get { return outputPageMemoryCardWrite; }
        }

        public TranslationItem OutputPageOperateAdditionalStates
        {
            get { return outputPageOperateAdditionalStates; }
        }

        public TranslationItem OutputPageOperateAdditionalStatesExternalResistor
        {
            get { return outputPageOperateAdditionalStatesExternalResistor; }
        }

        public TranslationItem OutputPageOperateAdditionalStatesHomingValid
        {
            get { return outputPageOperateAdditionalStatesHomingValid; }
        }

        public TranslationItem OutputPageOperateAdditionalStatesLimitSwitchHigh
        {
            get { return outputPageOperateAdditionalStatesLimitSwitchHigh; }
        }

        public TranslationItem OutputPageOperateAdditionalStatesLimitSwitchLow
        {
            get { return outputPageOperateAdditionalStatesLimitSwitchLow; }
        }

        public TranslationItem OutputPageOperateAdditionalStatesPowerStageActive
        {
            get { return outputPageOperateAdditionalStatesPowerStageActive; }
        }

        public TranslationItem OutputPageOperateAdditionalStatesSafeHalt
        {
            get { return outputPageOperateAdditionalStatesSafeHalt; }
        }

        public TranslationItem OutputPageOperateDigitals
        {
            get { return outputPageOperateDigitals; }
        }

        public TranslationItem OutputPageOperateDigitalsI00
        {
            get { return outputPageOperateDigitalsI00; }
        }

        public TranslationItem OutputPageOperateDigitalsI01
        {
            get { return outputPageOperateDigitalsI01; }
        }

        public TranslationItem OutputPageOperateDigitalsI02
        {
            get { return outputPageOperateDigitalsI02; }
        }

        public TranslationItem OutputPageOperateDigitalsI03
        {
            get { return outputPageOperateDigitalsI03; }
        }

        public TranslationItem OutputPageOperateDigitalsI04
        {
            get { return outputPageOperateDigitalsI04; }
        }

        public TranslationItem OutputPageOperateDigitalsI05
        {
            get { return outputPageOperateDigitalsI05; }
        }

        public TranslationItem OutputPageOperateDigitalsI06
        {
            get { return outputPageOperateDigitalsI06; }
        }

        public TranslationItem OutputPageOperateDigitalsI07
        {
            get { return outputPageOperateDigitalsI07; }
        }

        public TranslationItem OutputPageOperateDigitalsI08
        {
            get { return outputPageOperateDigitalsI08; }
        }

        public TranslationItem OutputPageOperateDigitalsI09
        {
            get { return outputPageOperateDigitalsI09; }
        }

        public TranslationItem OutputPageOperateDigitalsI10
        {
            get { return outputPageOperateDigitalsI10; }
        }

        public TranslationItem OutputPageOperateDigitalsI11
        {
            get { return outputPageOperateDigitalsI11; }
        }

        public TranslationItem OutputPageOperateDigitalsI12
        {
            get { return outputPageOperateDigitalsI12; }
        }

        public TranslationItem OutputPageOperateDigitalsI13
        {
            get { return outputPageOperateDigitalsI13; }
        }

        public TranslationItem OutputPageOperateDigitalsO00
        {
            get { return outputPageOperateDigitalsO00; }
        }

        public TranslationItem OutputPageOperateDigitalsO01
        {
            get { return outputPageOperateDigitalsO01; }
        }

        public TranslationItem OutputPageOperateDigitalsO02
        {
            get { return outputPageOperateDigitalsO02; }
        }

        public TranslationItem OutputPageOperateDigitalsO03
        {
            get { return outputPageOperateDigitalsO03; }
        }

        public TranslationItem OutputPageOperateDynamicDataDcBusVoltage
        {
            get { return outputPageOperateDynamicDataDcBusVoltage; }
        }

        public TranslationItem OutputPageOperateDynamicDataMotorCurrent
        {
            get { return outputPageOperateDynamicDataMotorCurrent; }
        }

        public TranslationItem OutputPageOperateDynamicDataTemperaturePowerStage
        {
            get { return outputPageOperateDynamicDataTemperaturePowerStage; }
        }

        public TranslationItem OutputPageOperateDynamicDataX10Input
        {
            get { return outputPageOperateDynamicDataX10Input; }
        }

        public TranslationItem OutputPageOptimizeAccept
        {
            get { return outputPageOptimizeAccept; }
        }

        public TranslationItem OutputPageOptimizeAutoDetect
        {
            get { return outputPageOptimizeAutoDetect; }
        }

        public TranslationItem OutputPageOptimizeDefault
        {
            get { return outputPageOptimizeDefault; }
        }

        public TranslationItem OutputPageOptimizeHeader
        {
            get { return outputPageOptimizeHeader; }
        }

        public TranslationItem OutputPageTorqueRegulationActualTorque
        {
            get { return outputPageTorqueRegulationActualTorque; }
        }

        public TranslationItem OutputPageTorqueRegulationActualVelocity
        {
            get { return outputPageTorqueRegulationActualVelocity; }
        }

        public TranslationItem OutputPageTorqueRegulationAnalogInput0
        {
            get { return outputPageTorqueRegulationAnalogInput0; }
        }

        public TranslationItem OutputPageTorqueRegulationAnalogInput1
        {
            get { return outputPageTorqueRegulationAnalogInput1; }
        }

        public TranslationItem OutputPageTorqueRegulationAnalogInput2
        {
            get { return outputPageTorqueRegulationAnalogInput2; }
        }

        public TranslationItem OutputPageTorqueRegulationDirectSetpointTorque
        {
            get { return outputPageTorqueRegulationDirectSetpointTorque; }
        }

        public TranslationItem OutputPageTorqueRegulationDirectVelocityLimitation
        {
            get { return outputPageTorqueRegulationDirectVelocityLimitation; }
        }

        public TranslationItem OutputPageTorqueRegulationDynamicData
        {
            get { return outputPageTorqueRegulationDynamicData; }
        }

        public TranslationItem OutputPageTorqueRegulationFieldbusValue
        {
            get { return outputPageTorqueRegulationFieldbusValue; }
        }

        public TranslationItem OutputPageTorqueRegulationOperate
        {
            get { return outputPageTorqueRegulationOperate; }
        }

        public TranslationItem OutputPageTorqueRegulationSetpointSelectors
        {
            get { return outputPageTorqueRegulationSetpointSelectors; }
        }

        public TranslationItem OutputPageTorqueRegulationSetpointTorque
        {
            get { return outputPageTorqueRegulationSetpointTorque; }
        }

        public TranslationItem OutputPageVelocityRegulationActualTorque
        {
            get { return outputPageVelocityRegulationActualTorque; }
        }

        public TranslationItem OutputPageVelocityRegulationActualVelocity
        {
            get { return outputPageVelocityRegulationActualVelocity; }
        }

        public TranslationItem OutputPageVelocityRegulationAnalogInput0
        {
            get { return outputPageVelocityRegulationAnalogInput0; }
        }

        public TranslationItem OutputPageVelocityRegulationAnalogInput1
        {
            get { return outputPageVelocityRegulationAnalogInput1; }
        }

        public TranslationItem OutputPageVelocityRegulationAnalogInput2
        {
            get { return outputPageVelocityRegulationAnalogInput2; }
        }

        public TranslationItem OutputPageVelocityRegulationDirectSetpointVelocity
        {
            get { return outputPageVelocityRegulationDirectSetpointVelocity; }
        }

        public TranslationItem OutputPageVelocityRegulationDirectTorqueLimitation
        {
            get { return outputPageVelocityRegulationDirectTorqueLimitation; }
        }

        public TranslationItem OutputPageVelocityRegulationDynamicData
        {
            get { return outputPageVelocityRegulationDynamicData; }
        }

        public TranslationItem OutputPageVelocityRegulationFieldbusValue
        {
            get { return outputPageVelocityRegulationFieldbusValue; }
        }

        public TranslationItem OutputPageVelocityRegulationOperate
        {
            get { return outputPageVelocityRegulationOperate; }
        }

        public TranslationItem OutputPageVelocityRegulationSetpointSelectors
        {
            get { return outputPageVelocityRegulationSetpointSelectors; }
        }

        public TranslationItem OutputPageVelocityRegulationSetpointVelocity
        {
            get { return outputPageVelocityRegulationSetpointVelocity; }
        }

        public TranslationItem PhaseSequenceLeft
        {
            get { return phaseSequenceLeft; }
        }

        public TranslationItem PhaseSequenceRight
        {
            get { return phaseSequenceRight; }
        }

        public TranslationItem PluginName
        {
            get { return pluginName; }
        }

        public TranslationItem PositionDetailsActionNotPossible
        {
            get { return positionDetailsActionNotPossible; }
        }

        public TranslationItem PositionDetailsActionNotPossibleTitle
        {
            get { return positionDetailsActionNotPossibleTitle; }
        }

        public TranslationItem PositionDetailsApply
        {
            get { return positionDetailsApply; }
        }

        public TranslationItem PositionDetailsAskApplyChanges
        {
            get { return positionDetailsAskApplyChanges; }
        }

        public TranslationItem PositionDetailsAskApplyChangesTitle
        {
            get { return positionDetailsAskApplyChangesTitle; }
        }

        public TranslationItem PositionDetailsAskDiscardData
        {
            get { return positionDetailsAskDiscardData; }
        }

        public TranslationItem PositionDetailsAskDiscardDataTitle
        {
            get { return positionDetailsAskDiscardDataTitle; }
        }

        public TranslationItem PositionDetailsCancel
        {
            get { return positionDetailsCancel; }
        }

        public TranslationItem PositionDetailsHelp
        {
            get { return positionDetailsHelp; }
        }

        public TranslationItem PositionDetailsNext
        {
            get { return positionDetailsNext; }
        }

        public TranslationItem PositionDetailsNumber
        {
            get { return positionDetailsNumber; }
        }

        public TranslationItem PositionDetailsOkay
        {
            get { return positionDetailsOkay; }
        }

        public TranslationItem PositionDetailsPrevious
        {
            get { return positionDetailsPrevious; }
        }

        public TranslationItem PositionDialogAcceleration
        {
            get { return positionDialogAcceleration; }
        }

        public TranslationItem PositionDialogComment
        {
            get { return positionDialogComment; }
        }

        public TranslationItem PositionDialogDeceleration
        {
            get { return positionDialogDeceleration; }
        }

        public TranslationItem PositionDialogDefEditButton
        {
            get { return positionDialogDefEditButton; }
        }

        public TranslationItem PositionDialogDefGroup
        {
            get { return positionDialogDefGroup; }
        }

        public TranslationItem PositionDialogDefSetButton
        {
            get { return positionDialogDefSetButton; }
        }

        public TranslationItem PositionDialogDirection
        {
            get { return positionDialogDirection; }
        }

        public TranslationItem PositionDialogEndVelocity
        {
            get { return positionDialogEndVelocity; }
        }

        public TranslationItem PositionDialogJerk
        {
            get { return positionDialogJerk; }
        }

        public TranslationItem PositionDialogPosition
        {
            get { return positionDialogPosition; }
        }

        public TranslationItem PositionDialogRemainingDistance
        {
            get { return positionDialogRemainingDistance; }
        }

        public TranslationItem PositionDialogSeqControl
        {
            get { return positionDialogSeqControl; }
        }

        public TranslationItem PositionDialogSeqIgnoreStop
        {
            get { return positionDialogSeqIgnoreStop; }
        }

        public TranslationItem PositionDialogSeqNext1
        {
            get { return positionDialogSeqNext1; }
        }

        public TranslationItem PositionDialogSeqNext2
        {
            get { return positionDialogSeqNext2; }
        }

        public TranslationItem PositionDialogSequenceGroup
        {
            get { return positionDialogSequenceGroup; }
        }

        public TranslationItem PositionDialogSmoothing
        {
            get { return positionDialogSmoothing; }
        }

        public TranslationItem PositionDialogStartDelay
        {
            get { return positionDialogStartDelay; }
        }

        public TranslationItem PositionDialogStartOption
        {
            get { return positionDialogStartOption; }
        }

        public TranslationItem PositionDialogSynchronisation
        {
            get { return positionDialogSynchronisation; }
        }

        public TranslationItem PositionDialogTorqueFeedForward
        {
            get { return positionDialogTorqueFeedForward; }
        }

        public TranslationItem PositionDialogTorqueLimitation
        {
            get { return positionDialogTorqueLimitation; }
        }

        public TranslationItem PositionDialogVelocity
        {
            get { return positionDialogVelocity; }
        }

        public TranslationItem PositionTableAcceleration
        {
            get { return positionTableAcceleration; }
        }

        public TranslationItem PositionTableAnalogPositioning
        {
            get { return positionTableAnalogPositioning; }
        }

        public TranslationItem PositionTableComment
        {
            get { return positionTableComment; }
        }

        public TranslationItem PositionTableDeceleration
        {
            get { return positionTableDeceleration; }
        }

        public TranslationItem PositionTableEndVelocity
        {
            get { return positionTableEndVelocity; }
        }

        public TranslationItem PositionTableIgnoreStop
        {
            get { return positionTableIgnoreStop; }
        }

        public TranslationItem PositionTableMode
        {
            get { return positionTableMode; }
        }

        public TranslationItem PositionTableNumber
        {
            get { return positionTableNumber; }
        }

        public TranslationItem PositionTableRemainingDist
        {
            get { return positionTableRemainingDist; }
        }

        public TranslationItem PositionTableSeqControl
        {
            get { return positionTableSeqControl; }
        }

        public TranslationItem PositionTableSetAtNext1
        {
            get { return positionTableSetAtNext1; }
        }

        public TranslationItem PositionTableSetAtNext2
        {
            get { return positionTableSetAtNext2; }
        }

        public TranslationItem PositionTableSmooth
        {
            get { return positionTableSmooth; }
        }

        public TranslationItem PositionTableStartDelay
        {
            get { return positionTableStartDelay; }
        }

        public TranslationItem PositionTableStartOption
        {
            get { return positionTableStartOption; }
        }

        public TranslationItem PositionTableSynchronized
        {
            get { return positionTableSynchronized; }
        }

        public TranslationItem PositionTableTorqueFF
        {
            get { return positionTableTorqueFF; }
        }

        public TranslationItem PositionTableTorqueLim
        {
            get { return positionTableTorqueLim; }
        }

        public TranslationItem PositionTableValue
        {
            get { return positionTableValue; }
        }

        public TranslationItem PositionTableVelocity
        {
            get { return positionTableVelocity; }
        }

        public TranslationItem PrintActive
        {
            get { return printActive; }
        }

        public TranslationItem PrintInactive
        {
            get { return printInactive; }
        }

        public TranslationItem PrintNo
        {
            get { return printNo; }
        }

        public TranslationItem PrintNotPresent
        {
            get { return printNotPresent; }
        }

        public TranslationItem PrintPresent
        {
            get { return printPresent; }
        }

        public TranslationItem PrintYes
        {
            get { return printYes; }
        }

        public TranslationItem ProfiNetCurrentSettings
        {
            get { return profiNetCurrentSettings; }
        }

        public TranslationItem ProfiNetFieldbusDeviceName
        {
            get { return profiNetFieldbusDeviceName; }
        }

        public TranslationItem ProfiNetFieldbusParameterisationInterface
        {
            get { return profiNetFieldbusParameterisationInterface; }
        }

        public TranslationItem ProfiNetGateway
        {
            get { return profiNetGateway; }
        }

        public TranslationItem ProfiNetIpAddress
        {
            get { return profiNetIpAddress; }
        }

        public TranslationItem ProfiNetMacAddress0
        {
            get { return profiNetMacAddress0; }
        }

        public TranslationItem ProfiNetMacAddress1
        {
            get { return profiNetMacAddress1; }
        }

        public TranslationItem ProfiNetMacAddress2
        {
            get { return profiNetMacAddress2; }
        }

        public TranslationItem ProfiNetParameter
        {
            get { return profiNetParameter; }
        }

        public TranslationItem ProfiNetProfiEnergy
        {
            get { return profiNetProfiEnergy; }
        }

        public TranslationItem ProfiNetProfiEnergyModeActive
        {
            get { return profiNetProfiEnergyModeActive; }
        }

        public TranslationItem ProfiNetSubnetmask
        {
            get { return profiNetSubnetmask; }
        }

        public TranslationItem RS485BaudRate
        {
            get { return rS485BaudRate; }
        }

        public TranslationItem RS485BusAddress
        {
            get { return rS485BusAddress; }
        }

        public TranslationItem RS485CtrlInterface
        {
            get { return rS485CtrlInterface; }
        }

        public TranslationItem RS485CurrentSettings
        {
            get { return rS485CurrentSettings; }
        }

        public TranslationItem RS485Parameter
        {
            get { return rS485Parameter; }
        }

        public TranslationItem RelativeActualDescription
        {
            get { return relativeActualDescription; }
        }

        public TranslationItem RelativeNominalDescription
        {
            get { return relativeNominalDescription; }
        }

        public TranslationItem ResetDataAnalogIo
        {
            get { return resetDataAnalogIo; }
        }

        public TranslationItem ResetDataAxis
        {
            get { return resetDataAxis; }
        }

        public TranslationItem ResetDataClosedLoopSettings
        {
            get { return resetDataClosedLoopSettings; }
        }

        public TranslationItem ResetDataControlInterface
        {
            get { return resetDataControlInterface; }
        }

        public TranslationItem ResetDataDigitalOutputs
        {
            get { return resetDataDigitalOutputs; }
        }

        public TranslationItem ResetDataDigitalOutputsSafety
        {
            get { return resetDataDigitalOutputsSafety; }
        }

        public TranslationItem ResetDataDirectMode
        {
            get { return resetDataDirectMode; }
        }

        public TranslationItem ResetDataFieldBus
        {
            get { return resetDataFieldBus; }
        }

        public TranslationItem ResetDataHoming
        {
            get { return resetDataHoming; }
        }

        public TranslationItem ResetDataHomingMethod
        {
            get { return resetDataHomingMethod; }
        }

        public TranslationItem ResetDataIoDigitalMode
        {
            get { return resetDataIoDigitalMode; }
        }

        public TranslationItem ResetDataJogMode
        {
            get { return resetDataJogMode; }
        }

        public TranslationItem ResetDataLimits
        {
            get { return resetDataLimits; }
        }

        public TranslationItem ResetDataMeasure
        {
            get { return resetDataMeasure; }
        }

        public TranslationItem ResetDataMotorData
        {
            get { return resetDataMotorData; }
        }

        public TranslationItem ResetDataOperationModes
        {
            get { return resetDataOperationModes; }
        }

        public TranslationItem ResetDataOperationModesAndDependencies
        {
            get { return resetDataOperationModesAndDependencies; }
        }

        public TranslationItem ResetDataOptionsInPositiontable
        {
            get { return resetDataOptionsInPositiontable; }
        }

        public TranslationItem ResetDataSetpointSelection
        {
            get { return resetDataSetpointSelection; }
        }

        public TranslationItem ResetDataSoftwareLimits
        {
            get { return resetDataSoftwareLimits; }
        }

        public TranslationItem ResetDataSynchronization
        {
            get { return resetDataSynchronization; }
        }

        public TranslationItem RotatingDirection
        {
            get { return rotatingDirection; }
        }

        public TranslationItem SafetyAutoBrakeDelay
        {
            get { return safetyAutoBrakeDelay; }
        }

        public TranslationItem SafetyAutoBrakeEnabledDelay
        {
            get { return safetyAutoBrakeEnabledDelay; }
        }

        public TranslationItem SafetyAutoBrakeGroup
        {
            get { return safetyAutoBrakeGroup; }
        }

        public TranslationItem SafetyBaseDataTabPage
        {
            get { return safetyBaseDataTabPage; }
        }

        public TranslationItem SafetyBrakeControlDisable
        {
            get { return safetyBrakeControlDisable; }
        }

        public TranslationItem SafetyBrakeControlDisableFeature
        {
            get { return safetyBrakeControlDisableFeature; }
        }

        public TranslationItem SafetyBrakeControlEnable
        {
            get { return safetyBrakeControlEnable; }
        }

        public TranslationItem SafetyBrakeControlEnableFeature
        {
            get { return safetyBrakeControlEnableFeature; }
        }

        public TranslationItem SafetyBrakeControlGroup
        {
            get { return safetyBrakeControlGroup; }
        }

        public TranslationItem SafetyBrakeControlWarning
        {
            get { return safetyBrakeControlWarning; }
        }

        public TranslationItem SafetyBrakeGroup
        {
            get { return safetyBrakeGroup; }
        }

        public TranslationItem SafetyConfirmModuleButton
        {
            get { return safetyConfirmModuleButton; }
        }

        public TranslationItem SafetyCurrentStatus
        {
            get { return safetyCurrentStatus; }
        }

        public TranslationItem SafetyCurrentStatusErrorSafetyCircuit
        {
            get { return safetyCurrentStatusErrorSafetyCircuit; }
        }

        public TranslationItem SafetyCurrentStatusFunctionReached
        {
            get { return safetyCurrentStatusFunctionReached; }
        }

        public TranslationItem SafetyCurrentStatusFunctionRequested
        {
            get { return safetyCurrentStatusFunctionRequested; }
        }

        public TranslationItem SafetyCurrentStatusFunctionViolated
        {
            get { return safetyCurrentStatusFunctionViolated; }
        }

        public TranslationItem SafetyCurrentStatusNormal
        {
            get { return safetyCurrentStatusNormal; }
        }

        public TranslationItem SafetyCurrentStatusService
        {
            get { return safetyCurrentStatusService; }
        }

        public TranslationItem SafetyCurrentStatusUndefined
        {
            get { return safetyCurrentStatusUndefined; }
        }

        public TranslationItem SafetyFirmwareVersion
        {
            get { return safetyFirmwareVersion; }
        }

        public TranslationItem SafetyFunctionTabPage
        {
            get { return safetyFunctionTabPage; }
        }

        public TranslationItem SafetyFunctionsStates
        {
            get { return safetyFunctionsStates; }
        }

        public TranslationItem SafetyFunctionsStatesSLI
        {
            get { return safetyFunctionsStatesSLI; }
        }

        public TranslationItem SafetyFunctionsStatesSOS
        {
            get { return safetyFunctionsStatesSOS; }
        }

        public TranslationItem SafetyFunctionsStatesSS1
        {
            get { return safetyFunctionsStatesSS1; }
        }

        public TranslationItem SafetyFunctionsStatesSS2
        {
            get { return safetyFunctionsStatesSS2; }
        }

        public TranslationItem SafetyFunctionsStatesSSR
        {
            get { return safetyFunctionsStatesSSR; }
        }

        public TranslationItem SafetyFunctionsStatesSTM
        {
            get { return safetyFunctionsStatesSTM; }
        }

        public TranslationItem SafetyFunctionsStatesSTO
        {
            get { return safetyFunctionsStatesSTO; }
        }

        public TranslationItem SafetyFunctionsStatusNormal
        {
            get { return safetyFunctionsStatusNormal; }
        }

        public TranslationItem SafetyFunctionsStatusReached
        {
            get { return safetyFunctionsStatusReached; }
        }

        public TranslationItem SafetyFunctionsStatusRequested
        {
            get { return safetyFunctionsStatusRequested; }
        }

        public TranslationItem SafetyFunctionsStatusUndefined
        {
            get { return safetyFunctionsStatusUndefined; }
        }

        public TranslationItem SafetyFunctionsStatusViolated
        {
            get { return safetyFunctionsStatusViolated; }
        }

        public TranslationItem SafetyIODataTabPage
        {
            get { return safetyIODataTabPage; }
        }

        public TranslationItem SafetyInputX40StoA
        {
            get { return safetyInputX40StoA; }
        }

        public TranslationItem SafetyInputX40StoB
        {
            get { return safetyInputX40StoB; }
        }

        public TranslationItem SafetyLockDelay
        {
            get { return safetyLockDelay; }
        }

        public TranslationItem SafetyLogTabPage
        {
            get { return safetyLogTabPage; }
        }

        public TranslationItem SafetyModuleProperties
        {
            get { return safetyModuleProperties; }
        }

        public TranslationItem SafetyModuleRevision
        {
            get { return safetyModuleRevision; }
        }

        public TranslationItem SafetyModuleSerialNumber
        {
            get { return safetyModuleSerialNumber; }
        }

        public TranslationItem SafetyModuleVersion
        {
            get { return safetyModuleVersion; }
        }

        public TranslationItem SafetyOutputX40C1
        {
            get { return safetyOutputX40C1; }
        }

        public TranslationItem SafetyState
        {
            get { return safetyState; }
        }

        public TranslationItem SafetyStoState
        {
            get { return safetyStoState; }
        }

        public TranslationItem SafetyStoStateErrorSafetyCircuit
        {
            get { return safetyStoStateErrorSafetyCircuit; }
        }

        public TranslationItem SafetyStoStateNormal
        {
            get { return safetyStoStateNormal; }
        }

        public TranslationItem SafetyStoStateSafetyFunctionRequested
        {
            get { return safetyStoStateSafetyFunctionRequested; }
        }

        public TranslationItem SafetyStoStateStoReached
        {
            get { return safetyStoStateStoReached; }
        }

        public TranslationItem SafetyStoStateUndefined
        {
            get { return safetyStoStateUndefined; }
        }

        public TranslationItem SafetyToolStartButton
        {
            get { return safetyToolStartButton; }
        }

        public TranslationItem SafetyUnlockDelay
        {
            get { return safetyUnlockDelay; }
        }

        public TranslationItem SecondEncoderConstructionType
        {
            get { return secondEncoderConstructionType; }
        }

        public TranslationItem SecondEncoderEncoderDifference
        {
            get { return secondEncoderEncoderDifference; }
        }

        public TranslationItem SecondEncoderEncoderDifferenceControl
        {
            get { return secondEncoderEncoderDifferenceControl; }
        }

        public TranslationItem SecondEncoderEncoderDifferenceControlActive
        {
            get { return secondEncoderEncoderDifferenceControlActive; }
        }

        public TranslationItem SecondEncoderEncoderInterface
        {
            get { return secondEncoderEncoderInterface; }
        }

        public TranslationItem SecondEncoderEncoderType
        {
            get { return secondEncoderEncoderType; }
        }

        public TranslationItem SecondEncoderErrorControl
        {
            get { return secondEncoderErrorControl; }
        }

        public TranslationItem SecondEncoderErrorControlABTrack
        {
            get { return secondEncoderErrorControlABTrack; }
        }

        public TranslationItem SecondEncoderErrorControlIndexTrack
        {
            get { return secondEncoderErrorControlIndexTrack; }
        }

        public TranslationItem SecondEncoderGear
        {
            get { return secondEncoderGear; }
        }

        public TranslationItem SecondEncoderInput
        {
            get { return secondEncoderInput; }
        }

        public TranslationItem SecondEncoderLineCount
        {
            get { return secondEncoderLineCount; }
        }

        public TranslationItem SecondEncoderOptions
        {
            get { return secondEncoderOptions; }
        }

        public TranslationItem SecondEncoderPowerSupply
        {
            get { return secondEncoderPowerSupply; }
        }

        public TranslationItem SecondEncoderProperties
        {
            get { return secondEncoderProperties; }
        }

        public TranslationItem SecondEncoderReverseDirection
        {
            get { return secondEncoderReverseDirection; }
        }

        public TranslationItem SecondEncoderZeroPulseDistance
        {
            get { return secondEncoderZeroPulseDistance; }
        }

        public TranslationItem Simulate
        {
            get { return simulate; }
        }

        public TranslationItem SyncDialogPositionNr
        {
            get { return syncDialogPositionNr; }
        }

        public TranslationItem SynchronizationDeactiveCounterSignals
        {
            get { return synchronizationDeactiveCounterSignals; }
        }

        public TranslationItem SynchronizationDisableTraceAB
        {
            get { return synchronizationDisableTraceAB; }
        }

        public TranslationItem SynchronizationEncoderData
        {
            get { return synchronizationEncoderData; }
        }

        public TranslationItem SynchronizationGear
        {
            get { return synchronizationGear; }
        }

        public TranslationItem SynchronizationMode
        {
            get { return synchronizationMode; }
        }

        public TranslationItem SynchronizationNumberOfIncrements
        {
            get { return synchronizationNumberOfIncrements; }
        }

        public TranslationItem SynchronizationOptions
        {
            get { return synchronizationOptions; }
        }

        public TranslationItem SynchronizationReverseDirection
        {
            get { return synchronizationReverseDirection; }
        }

        public TranslationItem SynchronizationSpeedFilter
        {
            get { return synchronizationSpeedFilter; }
        }

        public TranslationItem SynchronizationSuppressZeroPulse
        {
            get { return synchronizationSuppressZeroPulse; }
        }

        public TranslationItem TestModeControlLabelUndocked
        {
            get { return testModeControlLabelUndocked; }
        }

        public TranslationItem TooltipApply
        {
            get { return tooltipApply; }
        }

        public TranslationItem TooltipCancel
        {
            get { return tooltipCancel; }
        }

        public TranslationItem TooltipDiagnosisAllEntries
        {
            get { return tooltipDiagnosisAllEntries; }
        }

        public TranslationItem TooltipDiagnosisCopy
        {
            get { return tooltipDiagnosisCopy; }
        }

        public TranslationItem TooltipDiagnosisEntries
        {
            get { return tooltipDiagnosisEntries; }
        }

        public TranslationItem TooltipDiagnosisExport
        {
            get { return tooltipDiagnosisExport; }
        }

        public TranslationItem TooltipDiagnosisRead
        {
            get { return tooltipDiagnosisRead; }
        }

        public TranslationItem TooltipNextPositionTableEntry
        {
            get { return tooltipNextPositionTableEntry; }
        }

        public TranslationItem TooltipOk
        {
            get { return tooltipOk; }
        }

        public TranslationItem TooltipPreviousPositionTableEntry
        {
            get { return tooltipPreviousPositionTableEntry; }
        }

        public TranslationItem TorqueLimitationFunctionAsymmetric
        {
            get { return torqueLimitationFunctionAsymmetric; }
        }

        public TranslationItem TorqueLimitationFunctionSymmetric
        {
            get { return torqueLimitationFunctionSymmetric; }
        }

        public TranslationItem TraceConfigurationChannel1
        {
            get { return traceConfigurationChannel1; }
        }

        public TranslationItem TraceConfigurationChannel2
        {
            get { return traceConfigurationChannel2; }
        }

        public TranslationItem TraceConfigurationChannel3
        {
            get { return traceConfigurationChannel3; }
        }

        public TranslationItem TraceConfigurationChannel4
        {
            get { return traceConfigurationChannel4; }
        }

        public TranslationItem TraceConfigurationControl
        {
            get { return traceConfigurationControl; }
        }

        public TranslationItem TraceConfigurationDelay
        {
            get { return traceConfigurationDelay; }
        }

        public TranslationItem TraceConfigurationDigitalData
        {
            get { return traceConfigurationDigitalData; }
        }

        public TranslationItem TraceConfigurationDisplayMode
        {
            get { return traceConfigurationDisplayMode; }
        }

        public TranslationItem TraceConfigurationDisplayModeNewPage
        {
            get { return traceConfigurationDisplayModeNewPage; }
        }

        public TranslationItem TraceConfigurationDisplayModeSameViewOverlay
        {
            get { return traceConfigurationDisplayModeSameViewOverlay; }
        }

        public TranslationItem TraceConfigurationDisplayModeSameViewReplace
        {
            get { return traceConfigurationDisplayModeSameViewReplace; }
        }

        public TranslationItem TraceConfigurationEdge
        {
            get { return traceConfigurationEdge; }
        }

        public TranslationItem TraceConfigurationNumericData
        {
            get { return traceConfigurationNumericData; }
        }

        public TranslationItem TraceConfigurationSource
        {
            get { return traceConfigurationSource; }
        }

        public TranslationItem TraceConfigurationThreshold
        {
            get { return traceConfigurationThreshold; }
        }

        public TranslationItem TraceConfigurationTimeBase
        {
            get { return traceConfigurationTimeBase; }
        }

        public TranslationItem TraceConfigurationTrigger
        {
            get { return traceConfigurationTrigger; }
        }

        public TranslationItem TraceConfigurationTriggerMode
        {
            get { return traceConfigurationTriggerMode; }
        }

        public TranslationItem TraceFreeCommunicationObject1
        {
            get { return traceFreeCommunicationObject1; }
        }

        public TranslationItem TraceFreeCommunicationObject2
        {
            get { return traceFreeCommunicationObject2; }
        }

        public TranslationItem TraceFreeCommunicationObject3
        {
            get { return traceFreeCommunicationObject3; }
        }

        public TranslationItem TraceFreeCommunicationObject4
        {
            get { return traceFreeCommunicationObject4; }
        }

        public TranslationItem TraceFreeCommunicationObjectActionNotPossible
        {
            get { return traceFreeCommunicationObjectActionNotPossible; }
        }

        public TranslationItem TraceFreeCommunicationObjectActionNotPossibleTitle
        {
            get { return traceFreeCommunicationObjectActionNotPossibleTitle; }
        }

        public TranslationItem TraceFreeCommunicationObjectDialogCancelButton
        {
            get { return traceFreeCommunicationObjectDialogCancelButton; }
        }

        public TranslationItem TraceFreeCommunicationObjectDialogCo
        {
            get { return traceFreeCommunicationObjectDialogCo; }
        }

        public TranslationItem TraceFreeCommunicationObjectDialogFilter
        {
            get { return traceFreeCommunicationObjectDialogFilter; }
        }

        public TranslationItem TraceFreeCommunicationObjectDialogHelpButton
        {
            get { return traceFreeCommunicationObjectDialogHelpButton; }
        }

        public TranslationItem TraceFreeCommunicationObjectDialogOkButton
        {
            get { return traceFreeCommunicationObjectDialogOkButton; }
        }

        public TranslationItem TraceFreeCommunicationObjectDialogTitle
        {
            get { return traceFreeCommunicationObjectDialogTitle; }
        }

        public TranslationItem TraceSignalDigitalAlternativeTargetReached
        {
            get { return traceSignalDigitalAlternativeTargetReached; }
        }

        public TranslationItem TraceSignalDigitalCommutationPositionFound
        {
            get { return traceSignalDigitalCommutationPositionFound; }
        }

        public TranslationItem TraceSignalDigitalComparableSpeedReached
        {
            get { return traceSignalDigitalComparableSpeedReached; }
        }

        public TranslationItem TraceSignalDigitalComparableTorqueReached
        {
            get { return traceSignalDigitalComparableTorqueReached; }
        }

        public TranslationItem TraceSignalDigitalControllerEnable
        {
            get { return traceSignalDigitalControllerEnable; }
        }

        public TranslationItem TraceSignalDigitalFollowingError
        {
            get { return traceSignalDigitalFollowingError; }
        }

        public TranslationItem TraceSignalDigitalHomingRunActive
        {
            get { return traceSignalDigitalHomingRunActive; }
        }

        public TranslationItem TraceSignalDigitalI2TBreakResistor
        {
            get { return traceSignalDigitalI2TBreakResistor; }
        }

        public TranslationItem TraceSignalDigitalI2TMotor
        {
            get { return traceSignalDigitalI2TMotor; }
        }

        public TranslationItem TraceSignalDigitalI2TPFC
        {
            get { return traceSignalDigitalI2TPFC; }
        }

        public TranslationItem TraceSignalDigitalInputLimitSwitch0
        {
            get { return traceSignalDigitalInputLimitSwitch0; }
        }

        public TranslationItem TraceSignalDigitalInputLimitSwitch1
        {
            get { return traceSignalDigitalInputLimitSwitch1; }
        }

        public TranslationItem TraceSignalDigitalIntermediateCircuitLoaded
        {
            get { return traceSignalDigitalIntermediateCircuitLoaded; }
        }

        public TranslationItem TraceSignalDigitalPositioningStarted
        {
            get { return traceSignalDigitalPositioningStarted; }
        }

        public TranslationItem TraceSignalDigitalPowerStageActive
        {
            get { return traceSignalDigitalPowerStageActive; }
        }

        public TranslationItem TraceSignalDigitalTargetReached
        {
            get { return traceSignalDigitalTargetReached; }
        }

        public TranslationItem TraceSignalForce
        {
            get { return traceSignalForce; }
        }

        public TranslationItem TraceSignalNumericAnalogInput0
        {
            get { return traceSignalNumericAnalogInput0; }
        }

        public TranslationItem TraceSignalNumericAnalogInput1
        {
            get { return traceSignalNumericAnalogInput1; }
        }

        public TranslationItem TraceSignalNumericAnalogInput2
        {
            get { return traceSignalNumericAnalogInput2; }
        }

        public TranslationItem TraceSignalNumericAnalogOutput0
        {
            get { return traceSignalNumericAnalogOutput0; }
        }

        public TranslationItem TraceSignalNumericAnalogOutput1
        {
            get { return traceSignalNumericAnalogOutput1; }
        }

        public TranslationItem TraceSignalNumericDCBusVoltage
        {
            get { return traceSignalNumericDCBusVoltage; }
        }

        public TranslationItem TraceSignalNumericFollowingDistance
        {
            get { return traceSignalNumericFollowingDistance; }
        }

        public TranslationItem TraceSignalNumericFreelySelectableCommunicationObject
        {
            get { return traceSignalNumericFreelySelectableCommunicationObject; }
        }

        public TranslationItem TraceSignalNumericOperatingMode
        {
            get { return traceSignalNumericOperatingMode; }
        }

        public TranslationItem TraceSignalNumericPhaseCurrent
        {
            get { return traceSignalNumericPhaseCurrent; }
        }

        public TranslationItem TraceSignalNumericPositionActualValue
        {
            get { return traceSignalNumericPositionActualValue; }
        }

        public TranslationItem TraceSignalNumericPositionSetpoint
        {
            get { return traceSignalNumericPositionSetpoint; }
        }

        public TranslationItem TraceSignalNumericReactiveCurrentActualValue
        {
            get { return traceSignalNumericReactiveCurrentActualValue; }
        }

        public TranslationItem TraceSignalNumericReactiveCurrentSetpoint
        {
            get { return traceSignalNumericReactiveCurrentSetpoint; }
        }

        public TranslationItem TraceSignalNumericRealCurrentActualValue
        {
            get { return traceSignalNumericRealCurrentActualValue; }
        }

        public TranslationItem TraceSignalNumericRealCurrentSetpoint
        {
            get { return traceSignalNumericRealCurrentSetpoint; }
        }

        public TranslationItem TraceSignalNumericRotorPosition
        {
            get { return traceSignalNumericRotorPosition; }
        }

        public TranslationItem TraceSignalNumericSpeedActualValue
        {
            get { return traceSignalNumericSpeedActualValue; }
        }

        public TranslationItem TraceSignalNumericSpeedActualValueFiltered
        {
            get { return traceSignalNumericSpeedActualValueFiltered; }
        }

        public TranslationItem TraceSignalNumericSpeedSetpoint
        {
            get { return traceSignalNumericSpeedSetpoint; }
        }

        public TranslationItem TraceSignalNumericStatusDigitalInput
        {
            get { return traceSignalNumericStatusDigitalInput; }
        }

        public TranslationItem TraceSignalNumericStatusDigitalOutput
        {
            get { return traceSignalNumericStatusDigitalOutput; }
        }

        public TranslationItem TraceTriggerEdgeFalling
        {
            get { return traceTriggerEdgeFalling; }
        }

        public TranslationItem TraceTriggerEdgeRising
        {
            get { return traceTriggerEdgeRising; }
        }

        public TranslationItem TraceTriggerModeNormal
        {
            get { return traceTriggerModeNormal; }
        }

        public TranslationItem TraceTriggerModeSingle
        {
            get { return traceTriggerModeSingle; }
        }

        public TranslationItem TreeViewAnalogInputs
        {
            get { return treeViewAnalogInputs; }
        }

        public TranslationItem TreeViewAnalogOutputs
        {
            get { return treeViewAnalogOutputs; }
        }

        public TranslationItem TreeViewApplicationData
        {
            get { return treeViewApplicationData; }
        }

        public TranslationItem TreeViewAxis
        {
            get { return treeViewAxis; }
        }

        public TranslationItem TreeViewCamDisc
        {
            get { return treeViewCamDisc; }
        }

        public TranslationItem TreeViewClosedLoop
        {
            get { return treeViewClosedLoop; }
        }

        public TranslationItem TreeViewConfiguration
        {
            get { return treeViewConfiguration; }
        }

        public TranslationItem TreeViewController
        {
            get { return treeViewController; }
        }

        public TranslationItem TreeViewDigitalInputs
        {
            get { return treeViewDigitalInputs; }
        }

        public TranslationItem TreeViewDigitalOutputs
        {
            get { return treeViewDigitalOutputs; }
        }

        public TranslationItem TreeViewDirectMode
        {
            get { return treeViewDirectMode; }
        }

        public TranslationItem TreeViewEncoderEmulation
        {
            get { return treeViewEncoderEmulation; }
        }

        public TranslationItem TreeViewFieldBus
        {
            get { return treeViewFieldBus; }
        }

        public TranslationItem TreeViewHoming
        {
            get { return treeViewHoming; }
        }

        public TranslationItem TreeViewIOConfiguration
        {
            get { return treeViewIOConfiguration; }
        }

        public TranslationItem TreeViewJogMode
        {
            get { return treeViewJogMode; }
        }

        public TranslationItem TreeViewMeasurements
        {
            get { return treeViewMeasurements; }
        }

        public TranslationItem TreeViewMessages
        {
            get { return treeViewMessages; }
        }

        public TranslationItem TreeViewMotor
        {
            get { return treeViewMotor; }
        }

        public TranslationItem TreeViewPositionTable
        {
            get { return treeViewPositionTable; }
        }

        public TranslationItem TreeViewPositionTrigger
        {
            get { return treeViewPositionTrigger; }
        }

        public TranslationItem TreeViewSafetyFunction
        {
            get { return treeViewSafetyFunction; }
        }

        public TranslationItem TreeViewSecondEncoder
        {
            get { return treeViewSecondEncoder; }
        }

        public TranslationItem TreeViewSetPointSelector
        {
            get { return treeViewSetPointSelector; }
        }

        public TranslationItem TreeViewSynchronization
        {
            get { return treeViewSynchronization; }
        }

        public TranslationItem TypeParameterisationInterfaceAuxiliaryModul
        {
            get { return typeParameterisationInterfaceAuxiliaryModul; }
        }

        public TranslationItem TypeParameterisationInterfaceOnBoard
        {
            get { return typeParameterisationInterfaceOnBoard; }
        }

        public TranslationItem USBInterfaceSettingsControlTitle
        {
            get { return uSBInterfaceSettingsControlTitle; }
        }

        public TranslationItem USBInterfaceSettingsIdentify
        {
            get { return uSBInterfaceSettingsIdentify; }
        }

        public TranslationItem USBInterfaceSettingsMessageLinkDetached
        {
            get { return uSBInterfaceSettingsMessageLinkDetached; }
        }

        public TranslationItem USBInterfaceSettingsReleaseLink
        {
            get { return uSBInterfaceSettingsReleaseLink; }
        }

        public TranslationItem USBInterfaceSettingsSearchOtherDevices
        {
            get { return uSBInterfaceSettingsSearchOtherDevices; }
        }

        public TranslationItem USBInterfaceSettingsSerialNumber
        {
            get { return uSBInterfaceSettingsSerialNumber; }
        }

        public TranslationItem USBInterfaceSettingsTitleLinkAttached
        {
            get { return uSBInterfaceSettingsTitleLinkAttached; }
        }

        public TranslationItem USBInterfaceSettingsTitleLinkDetached
        {
            get { return uSBInterfaceSettingsTitleLinkDetached; }
        }

        public TranslationItem USBInterfaceSettingsTitleLinkedDeviceNotFound
        {
            get { return uSBInterfaceSettingsTitleLinkedDeviceNotFound; }
        }

        public TranslationItem USBInterfaceSettingsTitleReadyToAttach
        {
            get { return uSBInterfaceSettingsTitleReadyToAttach; }
        }

        public TranslationItem UnitDefinitionAcceleration
        {
            get { return unitDefinitionAcceleration; }
        }

        public TranslationItem UnitDefinitionAxisLinear
        {
            get { return unitDefinitionAxisLinear; }
        }

        public TranslationItem UnitDefinitionAxisRotation
        {
            get { return unitDefinitionAxisRotation; }
        }

        public TranslationItem UnitDefinitionDegree
        {
            get { return unitDefinitionDegree; }
        }

        public TranslationItem UnitDefinitionDivision
        {
            get { return unitDefinitionDivision; }
        }

        public TranslationItem UnitDefinitionGroupBoxDigits
        {
            get { return unitDefinitionGroupBoxDigits; }
        }

        public TranslationItem UnitDefinitionImperial
        {
            get { return unitDefinitionImperial; }
        }

        public TranslationItem UnitDefinitionMeasurements
        {
            get { return unitDefinitionMeasurements; }
        }

        public TranslationItem UnitDefinitionMetric
        {
            get { return unitDefinitionMetric; }
        }

        public TranslationItem UnitDefinitionPosition
        {
            get { return unitDefinitionPosition; }
        }

        public TranslationItem UnitDefinitionRevolution
        {
            get { return unitDefinitionRevolution; }
        }

        public TranslationItem UnitDefinitionVelocity
        {
            get { return unitDefinitionVelocity; }
        }

        public TranslationItem UnitVelocityDegree
        {
            get { return unitVelocityDegree; }
        }

        public TranslationItem UnitVoltage
        {
            get { return unitVoltage; }
        }

        public TranslationItem WaitDialogReadDiagnosisMemory
        {
            get { return waitDialogReadDiagnosisMemory; }
        }

        public TranslationItem WarningTextDangerousModificationClosedLoop
        {
            get { return warningTextDangerousModificationClosedLoop; }
        }

        public TranslationItem WarningTextMotorParameter
        {
            get { return warningTextMotorParameter; }
        }

        public TranslationItem WizardStepsSummaryUserDefinedMotor
        {
            get { return wizardStepsSummaryUserDefinedMotor; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationBrake
        {
            get { return wizardStepsUserDefinedMotorConfigurationBrake; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType
        {
            get { return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount
        {
            get { return wizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack
        {
            get { return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack
        {
            get { return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse
        {
            get { return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track
        {
            get { return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track
        {
            get { return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa
        {
            get { return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply
        {
            get { return wizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataPolePairs
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataPolePairs; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorName
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorName; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring; }
        }

        /// <summary>Creates and adds the item of an ID; its text in each language is the ID.</summary>
        private TranslationItem CreateItem(string id)
        {
            string[] messages = new string[Languages.Count];
            for (int i = 0; i < messages.Length; i++) messages[i] = id;
            TranslationItem item = new TranslationItem(messages, id);
            Add(item);
            return item;
        }
    }
}
