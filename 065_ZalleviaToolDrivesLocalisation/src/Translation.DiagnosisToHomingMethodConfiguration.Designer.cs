namespace Zallevia.Tool.Drives.Localisation
{
    public partial class Translation {
        
        public static string DiagnosisWorkSpaceTraceRecordingText {
            get {
                return ResourceManager.GetString("DiagnosisWorkSpaceTraceRecordingText", resourceCulture);
            }
        }
        
        public static string DialogPasswordIsinvalidMessageText {
            get {
                return ResourceManager.GetString("DialogPasswordIsinvalidMessageText", resourceCulture);
            }
        }
        
        public static string DialogUserUnknownMessageText {
            get {
                return ResourceManager.GetString("DialogUserUnknownMessageText", resourceCulture);
            }
        }
        
        public static string DisabledControlInfoBoxHeaderText {
            get {
                return ResourceManager.GetString("DisabledControlInfoBoxHeaderText", resourceCulture);
            }
        }
        
        public static string DriveConfigurationLicenseButtonText {
            get {
                return ResourceManager.GetString("DriveConfigurationLicenseButtonText", resourceCulture);
            }
        }
        
        public static string DriveConfigurationOpenFileViewBrowseText {
            get {
                return ResourceManager.GetString("DriveConfigurationOpenFileViewBrowseText", resourceCulture);
            }
        }
        
        public static string DriveConfigurationOpenFileViewSelectDriveConfigurationFileText {
            get {
                return ResourceManager.GetString("DriveConfigurationOpenFileViewSelectDriveConfigurationFileText", resourceCulture);
            }
        }
        
        public static string DriveConfigurationOverlayOptionDescriptionFirstSetup {
            get {
                return ResourceManager.GetString("DriveConfigurationOverlayOptionDescriptionFirstSetup", resourceCulture);
            }
        }
        
        public static string DriveConfigurationOverlayOptionDescriptionManualSetup {
            get {
                return ResourceManager.GetString("DriveConfigurationOverlayOptionDescriptionManualSetup", resourceCulture);
            }
        }
        
        public static string DriveConfigurationOverlayOptionTitleFirstSetup {
            get {
                return ResourceManager.GetString("DriveConfigurationOverlayOptionTitleFirstSetup", resourceCulture);
            }
        }
        
        public static string DriveConfigurationOverlayOptionTitleManualSetup {
            get {
                return ResourceManager.GetString("DriveConfigurationOverlayOptionTitleManualSetup", resourceCulture);
            }
        }
        
        public static string DriveConfigurationToolTipAutoApplyComponentGear {
            get {
                return ResourceManager.GetString("DriveConfigurationToolTipAutoApplyComponentGear", resourceCulture);
            }
        }
        
        public static string DriveConfigurationToolTipAutoApplyComponentMotor {
            get {
                return ResourceManager.GetString("DriveConfigurationToolTipAutoApplyComponentMotor", resourceCulture);
            }
        }
        
        public static string DriveConfigurationToolTipAutoApplyComponentMountingKit {
            get {
                return ResourceManager.GetString("DriveConfigurationToolTipAutoApplyComponentMountingKit", resourceCulture);
            }
        }
        
        public static string DriveConfiguratorIncrementalRelativeText {
            get {
                return ResourceManager.GetString("DriveConfiguratorIncrementalRelativeText", resourceCulture);
            }
        }
        
        public static string DriveConfiguratorViewAddGearText {
            get {
                return ResourceManager.GetString("DriveConfiguratorViewAddGearText", resourceCulture);
            }
        }
        
        public static string DriveConfiguratorViewModelGearTrainText {
            get {
                return ResourceManager.GetString("DriveConfiguratorViewModelGearTrainText", resourceCulture);
            }
        }
        
        public static string DriveConfiguratorViewModelTitleText {
            get {
                return ResourceManager.GetString("DriveConfiguratorViewModelTitleText", resourceCulture);
            }
        }
        
        public static string DriveConfiguratorViewWizardTitleText {
            get {
                return ResourceManager.GetString("DriveConfiguratorViewWizardTitleText", resourceCulture);
            }
        }
        
        public static string DriveConfiguratorViewWizardWatermarkText {
            get {
                return ResourceManager.GetString("DriveConfiguratorViewWizardWatermarkText", resourceCulture);
            }
        }
        
        public static string Drives_Database_ClutchType_ConnectingShaft {
            get {
                return ResourceManager.GetString("Drives_Database_ClutchType_ConnectingShaft", resourceCulture);
            }
        }
        
        public static string Drives_Database_ClutchType_Parallel {
            get {
                return ResourceManager.GetString("Drives_Database_ClutchType_Parallel", resourceCulture);
            }
        }
        
        public static string Drives_Database_ClutchType_Standard {
            get {
                return ResourceManager.GetString("Drives_Database_ClutchType_Standard", resourceCulture);
            }
        }
        
        public static string Drives_Database_ForceTransferPrinciple_AxisDirect {
            get {
                return ResourceManager.GetString("Drives_Database_ForceTransferPrinciple_AxisDirect", resourceCulture);
            }
        }
        
        public static string Drives_Database_ForceTransferPrinciple_Cogwheel {
            get {
                return ResourceManager.GetString("Drives_Database_ForceTransferPrinciple_Cogwheel", resourceCulture);
            }
        }
        
        public static string Drives_Database_ForceTransferPrinciple_Pneumatical {
            get {
                return ResourceManager.GetString("Drives_Database_ForceTransferPrinciple_Pneumatical", resourceCulture);
            }
        }
        
        public static string Drives_Database_ForceTransferPrinciple_SpindleBall {
            get {
                return ResourceManager.GetString("Drives_Database_ForceTransferPrinciple_SpindleBall", resourceCulture);
            }
        }
        
        public static string Drives_Database_ForceTransferPrinciple_SpindleBallCentralSupport {
            get {
                return ResourceManager.GetString("Drives_Database_ForceTransferPrinciple_SpindleBallCentralSupport", resourceCulture);
            }
        }
        
        public static string Drives_Database_ForceTransferPrinciple_SpindleBallRace {
            get {
                return ResourceManager.GetString("Drives_Database_ForceTransferPrinciple_SpindleBallRace", resourceCulture);
            }
        }
        
        public static string Drives_Database_ForceTransferPrinciple_SpindleLead {
            get {
                return ResourceManager.GetString("Drives_Database_ForceTransferPrinciple_SpindleLead", resourceCulture);
            }
        }
        
        public static string Drives_Database_ForceTransferPrinciple_Toothbelt {
            get {
                return ResourceManager.GetString("Drives_Database_ForceTransferPrinciple_Toothbelt", resourceCulture);
            }
        }
        
        public static string Drives_Database_ForceTransferPrinciple_Unkown {
            get {
                return ResourceManager.GetString("Drives_Database_ForceTransferPrinciple_Unkown", resourceCulture);
            }
        }
        
        public static string DynamicMessageAnswerFromDeviceNotCorrectText {
            get {
                return ResourceManager.GetString("DynamicMessageAnswerFromDeviceNotCorrectText", resourceCulture);
            }
        }
        
        public static string DynamicMessageAnswerNotCorrectText {
            get {
                return ResourceManager.GetString("DynamicMessageAnswerNotCorrectText", resourceCulture);
            }
        }
        
        public static string EepromCompareDialogPageWriteToDeviceExplanationText {
            get {
                return ResourceManager.GetString("EepromCompareDialogPageWriteToDeviceExplanationText", resourceCulture);
            }
        }
        
        public static string EepromComparisonDialogControllerFallbackText {
            get {
                return ResourceManager.GetString("EepromComparisonDialogControllerFallbackText", resourceCulture);
            }
        }
        
        public static string EepromComparisonDialogControllerText {
            get {
                return ResourceManager.GetString("EepromComparisonDialogControllerText", resourceCulture);
            }
        }
        
        public static string EepromComparisonDialogDeviceDataHeaerText {
            get {
                return ResourceManager.GetString("EepromComparisonDialogDeviceDataHeaerText", resourceCulture);
            }
        }
        
        public static string EepromComparisonDialogEepromDataUnknwownWarningMessage {
            get {
                return ResourceManager.GetString("EepromComparisonDialogEepromDataUnknwownWarningMessage", resourceCulture);
            }
        }
        
        public static string EepromComparisonDialogMotorFallbackText {
            get {
                return ResourceManager.GetString("EepromComparisonDialogMotorFallbackText", resourceCulture);
            }
        }
        
        public static string EepromComparisonDialogMotorText {
            get {
                return ResourceManager.GetString("EepromComparisonDialogMotorText", resourceCulture);
            }
        }
        
        public static string EepromComparisonDialogProjectDataHeaderText {
            get {
                return ResourceManager.GetString("EepromComparisonDialogProjectDataHeaderText", resourceCulture);
            }
        }
        
        public static string EepromComparisonDialogTitle {
            get {
                return ResourceManager.GetString("EepromComparisonDialogTitle", resourceCulture);
            }
        }
        
        public static string EmptyDiagnosisResultNoMessagesText {
            get {
                return ResourceManager.GetString("EmptyDiagnosisResultNoMessagesText", resourceCulture);
            }
        }
        
        public static string EncoderToolTip {
            get {
                return ResourceManager.GetString("EncoderToolTip", resourceCulture);
            }
        }
        
        public static string EnteredTextContainsIllegalCharactersText {
            get {
                return ResourceManager.GetString("EnteredTextContainsIllegalCharactersText", resourceCulture);
            }
        }
        
        public static string EnteredTextIsTooLongText {
            get {
                return ResourceManager.GetString("EnteredTextIsTooLongText", resourceCulture);
            }
        }
        
        public static string ExecuteRecordSetPageStartToolTipText {
            get {
                return ResourceManager.GetString("ExecuteRecordSetPageStartToolTipText", resourceCulture);
            }
        }
        
        public static string ExecuteRecordSetPageStopToolTipText {
            get {
                return ResourceManager.GetString("ExecuteRecordSetPageStopToolTipText", resourceCulture);
            }
        }
        
        public static string ExecuteRecordSetPageViewModelPageCloseText {
            get {
                return ResourceManager.GetString("ExecuteRecordSetPageViewModelPageCloseText", resourceCulture);
            }
        }
        
        public static string ExecuteRecordSetPageViewModelPageLinkNotFoundText {
            get {
                return ResourceManager.GetString("ExecuteRecordSetPageViewModelPageLinkNotFoundText", resourceCulture);
            }
        }
        
        public static string ExecuteRecordSetPageViewModelRecordTableEmptyText {
            get {
                return ResourceManager.GetString("ExecuteRecordSetPageViewModelRecordTableEmptyText", resourceCulture);
            }
        }
        
        public static string ExportingText {
            get {
                return ResourceManager.GetString("ExportingText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessChannelPageViewModelDeleteAllReceivedDataProcessChannelsQuestionText {
            get {
                return ResourceManager.GetString("ExtendedProcessChannelPageViewModelDeleteAllReceivedDataProcessChannelsQuestionText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessChannelPageViewModelDeleteAllReceivedDataProcessChannelsText {
            get {
                return ResourceManager.GetString("ExtendedProcessChannelPageViewModelDeleteAllReceivedDataProcessChannelsText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessChannelPageViewModelDeleteAllSentDataProcessChannelsQuestionText {
            get {
                return ResourceManager.GetString("ExtendedProcessChannelPageViewModelDeleteAllSentDataProcessChannelsQuestionText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessChannelPageViewModelDeleteAllSentDataProcessChannelsText {
            get {
                return ResourceManager.GetString("ExtendedProcessChannelPageViewModelDeleteAllSentDataProcessChannelsText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessChannelPageViewModelNumberOfBytesRxCustomText {
            get {
                return ResourceManager.GetString("ExtendedProcessChannelPageViewModelNumberOfBytesRxCustomText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessChannelPageViewModelNumberOfBytesTxCustomText {
            get {
                return ResourceManager.GetString("ExtendedProcessChannelPageViewModelNumberOfBytesTxCustomText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessChannelPageViewModelOfflineText {
            get {
                return ResourceManager.GetString("ExtendedProcessChannelPageViewModelOfflineText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataApplyText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataApplyText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataBytePositionText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataBytePositionText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataChangeText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataChangeText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataConfigureReceivedDataChannels {
            get {
                return ResourceManager.GetString("ExtendedProcessDataConfigureReceivedDataChannels", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataConfigureSentDataChannels {
            get {
                return ResourceManager.GetString("ExtendedProcessDataConfigureSentDataChannels", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataDataTypeText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataDataTypeText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataDeleteChannelQuestionText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataDeleteChannelQuestionText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataDeleteWatermarkText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataDeleteWatermarkText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataEditIfDisabledText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataEditIfDisabledText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataEditText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataEditText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataIDColumnText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataIDColumnText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataNewText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataNewText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataParameterText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataParameterText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataTooltipDeleteProcessChannelText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataTooltipDeleteProcessChannelText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataTooltipModifyTraceProcessText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataTooltipModifyTraceProcessText", resourceCulture);
            }
        }
        
        public static string ExtendedProcessDataViewModelDeleteChannelText {
            get {
                return ResourceManager.GetString("ExtendedProcessDataViewModelDeleteChannelText", resourceCulture);
            }
        }
        
        public static string FeedForwardToolTip {
            get {
                return ResourceManager.GetString("FeedForwardToolTip", resourceCulture);
            }
        }
        
        public static string FieldWeakeningText {
            get {
                return ResourceManager.GetString("FieldWeakeningText", resourceCulture);
            }
        }
        
        public static string FileReadFromDeviceBinaryJobFailedOnStartText {
            get {
                return ResourceManager.GetString("FileReadFromDeviceBinaryJobFailedOnStartText", resourceCulture);
            }
        }
        
        public static string FileReadFromDeviceBinaryJobFailedOnTransferText {
            get {
                return ResourceManager.GetString("FileReadFromDeviceBinaryJobFailedOnTransferText", resourceCulture);
            }
        }
        
        public static string FileReadFromDeviceBinaryJobFinishingTransferText {
            get {
                return ResourceManager.GetString("FileReadFromDeviceBinaryJobFinishingTransferText", resourceCulture);
            }
        }
        
        public static string FileReadFromDeviceBinaryJobReadParameterText {
            get {
                return ResourceManager.GetString("FileReadFromDeviceBinaryJobReadParameterText", resourceCulture);
            }
        }
        
        public static string FileReadFromDeviceUnifiedBinaryJobFailedOnStartText {
            get {
                return ResourceManager.GetString("FileReadFromDeviceUnifiedBinaryJobFailedOnStartText", resourceCulture);
            }
        }
        
        public static string FileReadFromDeviceUnifiedBinaryJobFailedOnTransferText {
            get {
                return ResourceManager.GetString("FileReadFromDeviceUnifiedBinaryJobFailedOnTransferText", resourceCulture);
            }
        }
        
        public static string FileReadFromDeviceUnifiedBinaryJobFinishingTransferText {
            get {
                return ResourceManager.GetString("FileReadFromDeviceUnifiedBinaryJobFinishingTransferText", resourceCulture);
            }
        }
        
        public static string FileReadFromDeviceUnifiedBinaryJobReadParameterText {
            get {
                return ResourceManager.GetString("FileReadFromDeviceUnifiedBinaryJobReadParameterText", resourceCulture);
            }
        }
        
        public static string FileWriteDeviceBinaryJobFailedOnStartText {
            get {
                return ResourceManager.GetString("FileWriteDeviceBinaryJobFailedOnStartText", resourceCulture);
            }
        }
        
        public static string FileWriteDeviceUnifiedBinaryJobFailedOnStartText {
            get {
                return ResourceManager.GetString("FileWriteDeviceUnifiedBinaryJobFailedOnStartText", resourceCulture);
            }
        }
        
        public static string FileWriteToDeviceBinaryJobFailedOnTransferText {
            get {
                return ResourceManager.GetString("FileWriteToDeviceBinaryJobFailedOnTransferText", resourceCulture);
            }
        }
        
        public static string FileWriteToDeviceBinaryJobFinishingTransferText {
            get {
                return ResourceManager.GetString("FileWriteToDeviceBinaryJobFinishingTransferText", resourceCulture);
            }
        }
        
        public static string FileWriteToDeviceBinaryJobWriteParameterText {
            get {
                return ResourceManager.GetString("FileWriteToDeviceBinaryJobWriteParameterText", resourceCulture);
            }
        }
        
        public static string FileWriteToDeviceUnifiedBinaryJobFailedOnTransferText {
            get {
                return ResourceManager.GetString("FileWriteToDeviceUnifiedBinaryJobFailedOnTransferText", resourceCulture);
            }
        }
        
        public static string FileWriteToDeviceUnifiedBinaryJobFinishingTransferText {
            get {
                return ResourceManager.GetString("FileWriteToDeviceUnifiedBinaryJobFinishingTransferText", resourceCulture);
            }
        }
        
        public static string FileWriteToDeviceUnifiedBinaryJobWriteParameterText {
            get {
                return ResourceManager.GetString("FileWriteToDeviceUnifiedBinaryJobWriteParameterText", resourceCulture);
            }
        }
        
        public static string FilterControlApplyText {
            get {
                return ResourceManager.GetString("FilterControlApplyText", resourceCulture);
            }
        }
        
        public static string FilterControlCancelText {
            get {
                return ResourceManager.GetString("FilterControlCancelText", resourceCulture);
            }
        }
        
        public static string FilterControlResetText {
            get {
                return ResourceManager.GetString("FilterControlResetText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryBooleanValuesText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryBooleanValuesText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryCriticalText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryCriticalText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryDefaultText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryDefaultText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryDescriptionText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryDescriptionText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryDirtyText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryDirtyText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryErrorText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryErrorText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryNumericSmallerGreaterValueText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryNumericSmallerGreaterValueText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryNumericValuesText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryNumericValuesText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryNumericValueText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryNumericValueText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryParameterStateText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryParameterStateText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionarySearchText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionarySearchText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryTextualValuesText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryTextualValuesText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryUnionValuesText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryUnionValuesText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryValueTypesText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryValueTypesText", resourceCulture);
            }
        }
        
        public static string FilterDataTemplatesDictionaryVarietyValuesText {
            get {
                return ResourceManager.GetString("FilterDataTemplatesDictionaryVarietyValuesText", resourceCulture);
            }
        }
        
        public static string FirstSetupWizardFinishText {
            get {
                return ResourceManager.GetString("FirstSetupWizardFinishText", resourceCulture);
            }
        }
        
        public static string FirstSetupWizardPageLazyLoadingWrapperFirstSetupText {
            get {
                return ResourceManager.GetString("FirstSetupWizardPageLazyLoadingWrapperFirstSetupText", resourceCulture);
            }
        }
        
        public static string FrequencyText {
            get {
                return ResourceManager.GetString("FrequencyText", resourceCulture);
            }
        }
        
        public static string FrictionWizardTitleText {
            get {
                return ResourceManager.GetString("FrictionWizardTitleText", resourceCulture);
            }
        }
        
        public static string GearMissing {
            get {
                return ResourceManager.GetString("GearMissing", resourceCulture);
            }
        }
        
        public static string GearPartViewModelAxisExternalFallbackText {
            get {
                return ResourceManager.GetString("GearPartViewModelAxisExternalFallbackText", resourceCulture);
            }
        }
        
        public static string GearPartViewModelAxisExternalText {
            get {
                return ResourceManager.GetString("GearPartViewModelAxisExternalText", resourceCulture);
            }
        }
        
        public static string GearPartViewModelAxisInternalText {
            get {
                return ResourceManager.GetString("GearPartViewModelAxisInternalText", resourceCulture);
            }
        }
        
        public static string GearPartViewModelFallbackText {
            get {
                return ResourceManager.GetString("GearPartViewModelFallbackText", resourceCulture);
            }
        }
        
        public static string GearPartViewModelInfoText {
            get {
                return ResourceManager.GetString("GearPartViewModelInfoText", resourceCulture);
            }
        }
        
        public static string GearPartViewModelNameText {
            get {
                return ResourceManager.GetString("GearPartViewModelNameText", resourceCulture);
            }
        }
        
        public static string GearWizardApplyText {
            get {
                return ResourceManager.GetString("GearWizardApplyText", resourceCulture);
            }
        }
        
        public static string GearWizardCandidateRatioText {
            get {
                return ResourceManager.GetString("GearWizardCandidateRatioText", resourceCulture);
            }
        }
        
        public static string GearWizardHeaderText {
            get {
                return ResourceManager.GetString("GearWizardHeaderText", resourceCulture);
            }
        }
        
        public static string GetDataTraceSamplesBinaryJobReadTraceChannelResultText {
            get {
                return ResourceManager.GetString("GetDataTraceSamplesBinaryJobReadTraceChannelResultText", resourceCulture);
            }
        }
        
        public static string GetDataTraceSamplesBinaryJobTransferTraceText {
            get {
                return ResourceManager.GetString("GetDataTraceSamplesBinaryJobTransferTraceText", resourceCulture);
            }
        }
        
        public static string GetDataTraceSamplesMessageChannelNumberWrongExceptionText {
            get {
                return ResourceManager.GetString("GetDataTraceSamplesMessageChannelNumberWrongExceptionText", resourceCulture);
            }
        }
        
        public static string GetDataTraceSamplesMessageChannelNumberWrongText {
            get {
                return ResourceManager.GetString("GetDataTraceSamplesMessageChannelNumberWrongText", resourceCulture);
            }
        }
        
        public static string GetDataTraceSamplesMessageChannelShouldBeText {
            get {
                return ResourceManager.GetString("GetDataTraceSamplesMessageChannelShouldBeText", resourceCulture);
            }
        }
        
        public static string GetDataTraceSamplesMessageReturnCodeText {
            get {
                return ResourceManager.GetString("GetDataTraceSamplesMessageReturnCodeText", resourceCulture);
            }
        }
        
        public static string GetDataTraceSamplesMessageUnkownDataTypeExceptionText {
            get {
                return ResourceManager.GetString("GetDataTraceSamplesMessageUnkownDataTypeExceptionText", resourceCulture);
            }
        }
        
        public static string GetDataTraceSamplesMessageUnkownRequestedDataTypeText {
            get {
                return ResourceManager.GetString("GetDataTraceSamplesMessageUnkownRequestedDataTypeText", resourceCulture);
            }
        }
        
        public static string GetDataTraceSamplesMessageUnkownTraceParameterExceptionText {
            get {
                return ResourceManager.GetString("GetDataTraceSamplesMessageUnkownTraceParameterExceptionText", resourceCulture);
            }
        }
        
        public static string GetTimingTraceSamplesMessageShouldBeText {
            get {
                return ResourceManager.GetString("GetTimingTraceSamplesMessageShouldBeText", resourceCulture);
            }
        }
        
        public static string GetTimingTraceSamplesMessageWrongStartIndexExceptionText {
            get {
                return ResourceManager.GetString("GetTimingTraceSamplesMessageWrongStartIndexExceptionText", resourceCulture);
            }
        }
        
        public static string GetTimingTraceSamplesMessageWrongStartIndexText {
            get {
                return ResourceManager.GetString("GetTimingTraceSamplesMessageWrongStartIndexText", resourceCulture);
            }
        }
        
        public static string HardwareSwitchesConfigurationPageViewHardwareSwitchesText {
            get {
                return ResourceManager.GetString("HardwareSwitchesConfigurationPageViewHardwareSwitchesText", resourceCulture);
            }
        }
        
        public static string HardwareSwitchesConfigurationPageViewHomingSwitchAvailableText {
            get {
                return ResourceManager.GetString("HardwareSwitchesConfigurationPageViewHomingSwitchAvailableText", resourceCulture);
            }
        }
        
        public static string HardwareSwitchesConfigurationPageViewLimitSwitchesAvailableText {
            get {
                return ResourceManager.GetString("HardwareSwitchesConfigurationPageViewLimitSwitchesAvailableText", resourceCulture);
            }
        }
        
        public static string HardwareSwitchesConfigurationPageViewModelSelectText {
            get {
                return ResourceManager.GetString("HardwareSwitchesConfigurationPageViewModelSelectText", resourceCulture);
            }
        }
        
        public static string HardwareSwitchesConfigurationPageViewNormallyClosedText {
            get {
                return ResourceManager.GetString("HardwareSwitchesConfigurationPageViewNormallyClosedText", resourceCulture);
            }
        }
        
        public static string HardwareSwitchesConfigurationPageViewNormallyNotUsed {
            get {
                return ResourceManager.GetString("HardwareSwitchesConfigurationPageViewNormallyNotUsed", resourceCulture);
            }
        }
        
        public static string HardwareSwitchesConfigurationPageViewNormallyOpenText {
            get {
                return ResourceManager.GetString("HardwareSwitchesConfigurationPageViewNormallyOpenText", resourceCulture);
            }
        }
        
        public static string HardwareSwitchesConfigurationPageViewWarningText {
            get {
                return ResourceManager.GetString("HardwareSwitchesConfigurationPageViewWarningText", resourceCulture);
            }
        }
        
        public static string HardwareSwitchTitle {
            get {
                return ResourceManager.GetString("HardwareSwitchTitle", resourceCulture);
            }
        }
        
        public static string HeaderParseExceptionMessageText {
            get {
                return ResourceManager.GetString("HeaderParseExceptionMessageText", resourceCulture);
            }
        }
        
        public static string HoldingCurrentReductionBrakeOneText {
            get {
                return ResourceManager.GetString("HoldingCurrentReductionBrakeOneText", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_1 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_1", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_11 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_11", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_17 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_17", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_18 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_18", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_2 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_2", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_23 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_23", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_27 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_27", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_33 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_33", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_34 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_34", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_37 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_37", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_7 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_7", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_MINUS_1 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_MINUS_1", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_MINUS_17 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_MINUS_17", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_MINUS_18 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_MINUS_18", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_MINUS_2 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_MINUS_2", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_MINUS_23 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_MINUS_23", resourceCulture);
            }
        }
        
        public static string HOMINGMETHOD_MINUS_27 {
            get {
                return ResourceManager.GetString("HOMINGMETHOD_MINUS_27", resourceCulture);
            }
        }
        
        public static string HomingMethodConfigurationPageViewActiveText {
            get {
                return ResourceManager.GetString("HomingMethodConfigurationPageViewActiveText", resourceCulture);
            }
        }
    }
}
