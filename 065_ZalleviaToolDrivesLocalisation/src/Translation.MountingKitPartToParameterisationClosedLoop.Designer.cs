namespace Zallevia.Tool.Drives.Localisation {
    public partial class Translation {
        
        public static string MountingKitPartViewModelFallbackText {
            get {
                return ResourceManager.GetString("MountingKitPartViewModelFallbackText", resourceCulture);
            }
        }
        
        public static string MountingKitPartViewModelInfoText {
            get {
                return ResourceManager.GetString("MountingKitPartViewModelInfoText", resourceCulture);
            }
        }
        
        public static string MountingKitPartViewModelNameText {
            get {
                return ResourceManager.GetString("MountingKitPartViewModelNameText", resourceCulture);
            }
        }
        
        public static string MountingKitWizardApplyText {
            get {
                return ResourceManager.GetString("MountingKitWizardApplyText", resourceCulture);
            }
        }
        
        public static string MountingKitWizardHeaderText {
            get {
                return ResourceManager.GetString("MountingKitWizardHeaderText", resourceCulture);
            }
        }
        
        public static string NavigationServiceCloseOverlayPageMessageBoxHeader {
            get {
                return ResourceManager.GetString("NavigationServiceCloseOverlayPageMessageBoxHeader", resourceCulture);
            }
        }
        
        public static string NavigationServiceCloseOverlayPageMessageBoxText {
            get {
                return ResourceManager.GetString("NavigationServiceCloseOverlayPageMessageBoxText", resourceCulture);
            }
        }
        
        public static string NegativeText {
            get {
                return ResourceManager.GetString("NegativeText", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoAutotuningResultDataText {
            get {
                return ResourceManager.GetString("NoAutotuningResultDataText", resourceCulture);
            }
        }
        
        public static string NoConfigurationText {
            get {
                return ResourceManager.GetString("NoConfigurationText", resourceCulture);
            }
        }
        
        public static string NoneText {
            get {
                return ResourceManager.GetString("NoneText", resourceCulture);
            }
        }
        
        public static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }
        
        public static string NotSupported {
            get {
                return ResourceManager.GetString("NotSupported", resourceCulture);
            }
        }
        
        public static string NumberOfRevolution {
            get {
                return ResourceManager.GetString("NumberOfRevolution", resourceCulture);
            }
        }
        
        public static string NumberOfRevolutionDescription {
            get {
                return ResourceManager.GetString("NumberOfRevolutionDescription", resourceCulture);
            }
        }
        
        public static string OrderCode {
            get {
                return ResourceManager.GetString("OrderCode", resourceCulture);
            }
        }
        
        public static string ParameterBaseIncompatibleTypeText {
            get {
                return ResourceManager.GetString("ParameterBaseIncompatibleTypeText", resourceCulture);
            }
        }
        
        public static string ParameterBaseReadonlyParameterText {
            get {
                return ResourceManager.GetString("ParameterBaseReadonlyParameterText", resourceCulture);
            }
        }
        
        public static string ParameterConflictResetText {
            get {
                return ResourceManager.GetString("ParameterConflictResetText", resourceCulture);
            }
        }
        
        public static string ParameterConflictText {
            get {
                return ResourceManager.GetString("ParameterConflictText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleAnalogIOText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleAnalogIOText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleAutoTuningText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleAutoTuningText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleAutoTuningWizardText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleAutoTuningWizardText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleAxisStringText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleAxisStringText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleAxisText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleAxisText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleCamControllerText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleCamControllerText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleCamSwitch0Text {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleCamSwitch0Text", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleCamSwitch1Text {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleCamSwitch1Text", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleClosedLoopText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleClosedLoopText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleCommonText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleCommonText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleControlModuleHMIText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleControlModuleHMIText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleCustomText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleCustomText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleDevicesSettingsText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleDevicesSettingsText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleDiagnosisManagementText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleDiagnosisManagementText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleDigitalIOText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleDigitalIOText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleDirectModeText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleDirectModeText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleDriveConfigurationText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleDriveConfigurationText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleEncoderInterfaceText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleEncoderInterfaceText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleExtendedProcessDataText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleExtendedProcessDataText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleFeedForwardControlText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleFeedForwardControlText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleFHPP2Text {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleFHPP2Text", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleFieldbusText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleFieldbusText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleFirmwareMaintenanceText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleFirmwareMaintenanceText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleFlyingSawText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleFlyingSawText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleGearboxText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleGearboxText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleGPIOStateText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleGPIOStateText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleHomingText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleHomingText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleInterfaceText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleInterfaceText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleJogModeText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleJogModeText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleModuloText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleModuloText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleMonitoringFunctionsText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleMonitoringFunctionsText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleMotorText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleMotorText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleMountingKitText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleMountingKitText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleOpenLoopText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleOpenLoopText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleOverviewText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleOverviewText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleParameterListText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleParameterListText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleParameterSetMaintenanceText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleParameterSetMaintenanceText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitlePositionTriggerText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitlePositionTriggerText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleRecordTableText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleRecordTableText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleSafetyText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleSafetyText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleSoftMotionText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleSoftMotionText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleStartPageOverviewText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleStartPageOverviewText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleSynchronousProcessingText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleSynchronousProcessingText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleTouchProbe0Text {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleTouchProbe0Text", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleTouchProbe1Text {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleTouchProbe1Text", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleTouchProbeMainText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleTouchProbeMainText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleTraceText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleTraceText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleUnkownTitleText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleUnkownTitleText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEnumToTitleVibrationCompensationText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleVibrationCompensationText", resourceCulture);
            }
        }
        
        public static string ParameterGroupEventualReInitText {
            get {
                return ResourceManager.GetString("ParameterGroupEventualReInitText", resourceCulture);
            }
        }
        
        public static string ParameterisationAnalogueIoPageInputPositionText {
            get {
                return ResourceManager.GetString("ParameterisationAnalogueIoPageInputPositionText", resourceCulture);
            }
        }
        
        public static string ParameterisationAnalogueIoPageInputSpeedText {
            get {
                return ResourceManager.GetString("ParameterisationAnalogueIoPageInputSpeedText", resourceCulture);
            }
        }
        
        public static string ParameterisationAnalogueIoPageInputTorqueText {
            get {
                return ResourceManager.GetString("ParameterisationAnalogueIoPageInputTorqueText", resourceCulture);
            }
        }
        
        public static string ParameterisationAutotuningPageAutotuningText {
            get {
                return ResourceManager.GetString("ParameterisationAutotuningPageAutotuningText", resourceCulture);
            }
        }
        
        public static string ParameterisationAutotuningPageClosedLoopCalculationText {
            get {
                return ResourceManager.GetString("ParameterisationAutotuningPageClosedLoopCalculationText", resourceCulture);
            }
        }
        
        public static string ParameterisationAutotuningPageControllerStartValuesText {
            get {
                return ResourceManager.GetString("ParameterisationAutotuningPageControllerStartValuesText", resourceCulture);
            }
        }
        
        public static string ParameterisationAutotuningPageMeasurementsText {
            get {
                return ResourceManager.GetString("ParameterisationAutotuningPageMeasurementsText", resourceCulture);
            }
        }
        
        public static string ParameterisationAutotuningPageResultsText {
            get {
                return ResourceManager.GetString("ParameterisationAutotuningPageResultsText", resourceCulture);
            }
        }
        
        public static string ParameterisationAutotuningPageTestText {
            get {
                return ResourceManager.GetString("ParameterisationAutotuningPageTestText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageAccelerationText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageAccelerationText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageActiveText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageActiveText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageConfigurationText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageConfigurationText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageCrawlText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageCrawlText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageFeedConstantText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageFeedConstantText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageHomingMethodText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageHomingMethodText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageHomingParametersText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageHomingParametersText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageJerkText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageJerkText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageMethodSelectionText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageMethodSelectionText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageRunningText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageRunningText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageSearchText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageSearchText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageStopDecelerationText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageStopDecelerationText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageTorqueThresholdText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageTorqueThresholdText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageUserControlLimitsText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageUserControlLimitsText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisPageVelocityText {
            get {
                return ResourceManager.GetString("ParameterisationAxisPageVelocityText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageControllerFunctionsText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageControllerFunctionsText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageDriveSettingsText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageDriveSettingsText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoAutotuningText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoAutotuningText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoAxisText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoAxisText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoCamControllerText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoCamControllerText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoClosedLoopCurrentPartText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoClosedLoopCurrentPartText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoClosedLoopPositionPartText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoClosedLoopPositionPartText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoClosedLoopText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoClosedLoopText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoClosedLoopVelocityPartText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoClosedLoopVelocityPartText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoEncoderControlText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoEncoderControlText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoFeedForwardControlText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoFeedForwardControlText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoFlyingSawText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoFlyingSawText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoGearboxText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoGearboxText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoJogModeText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoJogModeText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoMonitoringFunctionsText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoMonitoringFunctionsText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoMotorText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoMotorText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoOpenLoopText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoOpenLoopText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoRecordTableText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoRecordTableText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoTouchProbeMainText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoTouchProbeMainText", resourceCulture);
            }
        }
        
        public static string ParameterisationAxisStringPageGotoVibrationCompensationText {
            get {
                return ResourceManager.GetString("ParameterisationAxisStringPageGotoVibrationCompensationText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamControllerPageGotoCamSwitch0Text {
            get {
                return ResourceManager.GetString("ParameterisationCamControllerPageGotoCamSwitch0Text", resourceCulture);
            }
        }
        
        public static string ParameterisationCamControllerPageGotoCamSwitch1Text {
            get {
                return ResourceManager.GetString("ParameterisationCamControllerPageGotoCamSwitch1Text", resourceCulture);
            }
        }
        
        public static string ParameterisationCamControllerPageText {
            get {
                return ResourceManager.GetString("ParameterisationCamControllerPageText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchActivateValuesText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchActivateValuesText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchActivateValuesToolTip {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchActivateValuesToolTip", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchActiveValuesText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchActiveValuesText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchAddRowDataNewCamSetText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchAddRowDataNewCamSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchCamsText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchCamsText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchChangeCamSetText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchChangeCamSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchDeleteCamSetText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchDeleteCamSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchEditCamSetText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchEditCamSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchGeneralParametersText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchGeneralParametersText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchModifyCamSetText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchModifyCamSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchOnlineFunctionsText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchOnlineFunctionsText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchPageText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchPageText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamSwitchPreparedValuesText {
            get {
                return ResourceManager.GetString("ParameterisationCamSwitchPreparedValuesText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamTableApplyCamSetText {
            get {
                return ResourceManager.GetString("ParameterisationCamTableApplyCamSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationCamTableNewCamSetText {
            get {
                return ResourceManager.GetString("ParameterisationCamTableNewCamSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationCdsbExportDefaultFileName {
            get {
                return ResourceManager.GetString("ParameterisationCdsbExportDefaultFileName", resourceCulture);
            }
        }
        
        public static string ParameterisationCdsbFileNameDescriptionText {
            get {
                return ResourceManager.GetString("ParameterisationCdsbFileNameDescriptionText", resourceCulture);
            }
        }
        
        public static string ParameterisationCdsbFileNameText {
            get {
                return ResourceManager.GetString("ParameterisationCdsbFileNameText", resourceCulture);
            }
        }
        
        public static string ParameterisationCdsbParameterFileNameText {
            get {
                return ResourceManager.GetString("ParameterisationCdsbParameterFileNameText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageActiveParametersText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageActiveParametersText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageActiveToClosedLoopApplyText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageActiveToClosedLoopApplyText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageAplificationGainPositionText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageAplificationGainPositionText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageAplificationGainVelocityText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageAplificationGainVelocityText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageApplicationDataText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageApplicationDataText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageApplicationMassIntertiaText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageApplicationMassIntertiaText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageApplicationMassText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageApplicationMassText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageAutotuningText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageAutotuningText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageAxisMassInertiaText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageAxisMassInertiaText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageAxisMassText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageAxisMassText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageCalculateText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageCalculateText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageCalculateWithOpenShaft {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageCalculateWithOpenShaft", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageClosedLoopCalculationText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageClosedLoopCalculationText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageCurrentControlerHeaderText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageCurrentControlerHeaderText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageFilterTimeConstantVelocityText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageFilterTimeConstantVelocityText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageHardText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageHardText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageIntegrationConstantVelocityText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageIntegrationConstantVelocityText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageIntegrationTimeVelocityText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageIntegrationTimeVelocityText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageMiddleText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageMiddleText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPagePositionControlerHeaderText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPagePositionControlerHeaderText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPagePositionControlText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPagePositionControlText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageReset {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageReset", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageSoftText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageSoftText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageTooltipActiveToClosedLoopSetText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageTooltipActiveToClosedLoopSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageTooltipClosedLoopSetToActiveText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageTooltipClosedLoopSetToActiveText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageTooltipModifySetText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageTooltipModifySetText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageTotalMassInertiaText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageTotalMassInertiaText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageTotalMassText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageTotalMassText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageVelocityControlerHeaderText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageVelocityControlerHeaderText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageVelocityControlText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageVelocityControlText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageWizardActivAssignHeaderText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageWizardActivAssignHeaderText", resourceCulture);
            }
        }
    }
}
