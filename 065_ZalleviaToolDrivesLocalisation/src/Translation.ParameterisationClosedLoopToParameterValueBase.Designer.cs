namespace Zallevia.Tool.Drives.Localisation {
    public partial class Translation {
        
        public static string ParameterisationClosedLoopPageWizardActivateApplyText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageWizardActivateApplyText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageWizardActivateHeaderText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageWizardActivateHeaderText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageWizardApplyText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageWizardApplyText", resourceCulture);
            }
        }
        
        public static string ParameterisationClosedLoopPageWizardHeaderText {
            get {
                return ResourceManager.GetString("ParameterisationClosedLoopPageWizardHeaderText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageActiveText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageActiveText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageCoDeSysIsNotAvailableText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageCoDeSysIsNotAvailableText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageConfigurationText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageConfigurationText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageConnectionParametersText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageConnectionParametersText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageConnectionPropertiesText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageConnectionPropertiesText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageDeviceVersionDescription {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageDeviceVersionDescription", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageDeviceVersionText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageDeviceVersionText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageDynamicValuesText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageDynamicValuesText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageEtherNetIpInterfaceText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageEtherNetIpInterfaceText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageFactorGroupText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageFactorGroupText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageInterpolatedText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageInterpolatedText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageIsNotAvailableHeader {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageIsNotAvailableHeader", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageLoadingDeviceInformationText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageLoadingDeviceInformationText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageModeDescription {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageModeDescription", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageModeText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageModeText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageOnlyPointToPointModeSupported {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageOnlyPointToPointModeSupported", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageOperatingModeText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageOperatingModeText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPagePointToPointText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPagePointToPointText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageProfiNetInterfaceText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageProfiNetInterfaceText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageReferenceValuesText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageReferenceValuesText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerFieldbusPageWaitingForCodesysText {
            get {
                return ResourceManager.GetString("ParameterisationControllerFieldbusPageWaitingForCodesysText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerInterfaceConfigPageEncoder1IncrText {
            get {
                return ResourceManager.GetString("ParameterisationControllerInterfaceConfigPageEncoder1IncrText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerInterfaceConfigPageEncoder2IncrText {
            get {
                return ResourceManager.GetString("ParameterisationControllerInterfaceConfigPageEncoder2IncrText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerInterfaceConfigPageEncoder2SinCosText {
            get {
                return ResourceManager.GetString("ParameterisationControllerInterfaceConfigPageEncoder2SinCosText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerInterfaceConfigPageEncoderBissCText {
            get {
                return ResourceManager.GetString("ParameterisationControllerInterfaceConfigPageEncoderBissCText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerInterfacePageEncoder1Text {
            get {
                return ResourceManager.GetString("ParameterisationControllerInterfacePageEncoder1Text", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerInterfacePageEncoder2Text {
            get {
                return ResourceManager.GetString("ParameterisationControllerInterfacePageEncoder2Text", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerInterfacePageEncoderSelectionText {
            get {
                return ResourceManager.GetString("ParameterisationControllerInterfacePageEncoderSelectionText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerInterfacePageEncoderX10Text {
            get {
                return ResourceManager.GetString("ParameterisationControllerInterfacePageEncoderX10Text", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerPageGoToAnalogIOText {
            get {
                return ResourceManager.GetString("ParameterisationControllerPageGoToAnalogIOText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerPageGoToDeviceSettingsText {
            get {
                return ResourceManager.GetString("ParameterisationControllerPageGoToDeviceSettingsText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerPageGoToDigitalIOText {
            get {
                return ResourceManager.GetString("ParameterisationControllerPageGoToDigitalIOText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerPageGoToEncoderInterfaceText {
            get {
                return ResourceManager.GetString("ParameterisationControllerPageGoToEncoderInterfaceText", resourceCulture);
            }
        }
        
        public static string ParameterisationControllerPageGoToFieldbusText {
            get {
                return ResourceManager.GetString("ParameterisationControllerPageGoToFieldbusText", resourceCulture);
            }
        }
        
        public static string ParameterisationDeviceSettingsPageControllerEnableText {
            get {
                return ResourceManager.GetString("ParameterisationDeviceSettingsPageControllerEnableText", resourceCulture);
            }
        }
        
        public static string ParameterisationDeviceSettingsPageExternalBrakeResistorText {
            get {
                return ResourceManager.GetString("ParameterisationDeviceSettingsPageExternalBrakeResistorText", resourceCulture);
            }
        }
        
        public static string ParameterisationDeviceSettingsPageIntermediateCircuitVoltageText {
            get {
                return ResourceManager.GetString("ParameterisationDeviceSettingsPageIntermediateCircuitVoltageText", resourceCulture);
            }
        }
        
        public static string ParameterisationDeviceSettingsPageIntermediateSupplyVoltageText {
            get {
                return ResourceManager.GetString("ParameterisationDeviceSettingsPageIntermediateSupplyVoltageText", resourceCulture);
            }
        }
        
        public static string ParameterisationDigitalIoPageGeneralSettingsText {
            get {
                return ResourceManager.GetString("ParameterisationDigitalIoPageGeneralSettingsText", resourceCulture);
            }
        }
        
        public static string ParameterisationDigitalIoPageX1AText {
            get {
                return ResourceManager.GetString("ParameterisationDigitalIoPageX1AText", resourceCulture);
            }
        }
        
        public static string ParameterisationDigitalIoPageX1C02Description {
            get {
                return ResourceManager.GetString("ParameterisationDigitalIoPageX1C02Description", resourceCulture);
            }
        }
        
        public static string ParameterisationDigitalIoPageX1C02Name {
            get {
                return ResourceManager.GetString("ParameterisationDigitalIoPageX1C02Name", resourceCulture);
            }
        }
        
        public static string ParameterisationDigitalIoPageX1CText {
            get {
                return ResourceManager.GetString("ParameterisationDigitalIoPageX1CText", resourceCulture);
            }
        }
        
        public static string ParameterisationExtendedProcessDataPageAddNewProcessChannelText {
            get {
                return ResourceManager.GetString("ParameterisationExtendedProcessDataPageAddNewProcessChannelText", resourceCulture);
            }
        }
        
        public static string ParameterisationExtendedProcessDataReceivedDataAdditionalDescription {
            get {
                return ResourceManager.GetString("ParameterisationExtendedProcessDataReceivedDataAdditionalDescription", resourceCulture);
            }
        }
        
        public static string ParameterisationExtendedProcessDataReceivedDataDescription {
            get {
                return ResourceManager.GetString("ParameterisationExtendedProcessDataReceivedDataDescription", resourceCulture);
            }
        }
        
        public static string ParameterisationExtendedProcessDataReceivedDataWarningDescription {
            get {
                return ResourceManager.GetString("ParameterisationExtendedProcessDataReceivedDataWarningDescription", resourceCulture);
            }
        }
        
        public static string ParameterisationExtendedProcessDataSentDataAdditionalDescription {
            get {
                return ResourceManager.GetString("ParameterisationExtendedProcessDataSentDataAdditionalDescription", resourceCulture);
            }
        }
        
        public static string ParameterisationExtendedProcessDataSentDataDescription {
            get {
                return ResourceManager.GetString("ParameterisationExtendedProcessDataSentDataDescription", resourceCulture);
            }
        }
        
        public static string ParameterisationExtendedProcessDataSentDataWarningDescription {
            get {
                return ResourceManager.GetString("ParameterisationExtendedProcessDataSentDataWarningDescription", resourceCulture);
            }
        }
        
        public static string ParameterisationFeedForwadControlPageEditFrictionTooltipText {
            get {
                return ResourceManager.GetString("ParameterisationFeedForwadControlPageEditFrictionTooltipText", resourceCulture);
            }
        }
        
        public static string ParameterisationFeedForwardControlPageAccelerationInputText {
            get {
                return ResourceManager.GetString("ParameterisationFeedForwardControlPageAccelerationInputText", resourceCulture);
            }
        }
        
        public static string ParameterisationFeedForwardControlPageFrictionTorqueText {
            get {
                return ResourceManager.GetString("ParameterisationFeedForwardControlPageFrictionTorqueText", resourceCulture);
            }
        }
        
        public static string ParameterisationFeedForwardControlPageFrictionWizardApplyText {
            get {
                return ResourceManager.GetString("ParameterisationFeedForwardControlPageFrictionWizardApplyText", resourceCulture);
            }
        }
        
        public static string ParameterisationFeedForwardControlPageFrictionWizardTitleText {
            get {
                return ResourceManager.GetString("ParameterisationFeedForwardControlPageFrictionWizardTitleText", resourceCulture);
            }
        }
        
        public static string ParameterisationFeedForwardControlPagePositionInputText {
            get {
                return ResourceManager.GetString("ParameterisationFeedForwardControlPagePositionInputText", resourceCulture);
            }
        }
        
        public static string ParameterisationFeedForwardControlPageVelocityInputText {
            get {
                return ResourceManager.GetString("ParameterisationFeedForwardControlPageVelocityInputText", resourceCulture);
            }
        }
        
        public static string ParameterisationFeedForwardPageHeaderText {
            get {
                return ResourceManager.GetString("ParameterisationFeedForwardPageHeaderText", resourceCulture);
            }
        }
        
        public static string ParameterisationGearboxPageGear1Text {
            get {
                return ResourceManager.GetString("ParameterisationGearboxPageGear1Text", resourceCulture);
            }
        }
        
        public static string ParameterisationGearboxPageGear2Text {
            get {
                return ResourceManager.GetString("ParameterisationGearboxPageGear2Text", resourceCulture);
            }
        }
        
        public static string ParameterisationGearboxPageGear3Text {
            get {
                return ResourceManager.GetString("ParameterisationGearboxPageGear3Text", resourceCulture);
            }
        }
        
        public static string ParameterisationGearboxPageRatioText {
            get {
                return ResourceManager.GetString("ParameterisationGearboxPageRatioText", resourceCulture);
            }
        }
        
        public static string ParameterisationGroupFunctionHasBeenDisabledShortText {
            get {
                return ResourceManager.GetString("ParameterisationGroupFunctionHasBeenDisabledShortText", resourceCulture);
            }
        }
        
        public static string ParameterisationGroupFunctionHasBeenDisabledText {
            get {
                return ResourceManager.GetString("ParameterisationGroupFunctionHasBeenDisabledText", resourceCulture);
            }
        }
        
        public static string ParameterisationGroupFunctionHasBeenDisabledTitle {
            get {
                return ResourceManager.GetString("ParameterisationGroupFunctionHasBeenDisabledTitle", resourceCulture);
            }
        }
        
        public static string ParameterisationJogModePageMovementParametersText {
            get {
                return ResourceManager.GetString("ParameterisationJogModePageMovementParametersText", resourceCulture);
            }
        }
        
        public static string ParameterisationListPageSearchText {
            get {
                return ResourceManager.GetString("ParameterisationListPageSearchText", resourceCulture);
            }
        }
        
        public static string ParameterisationLoadDefaultParameterSetFailText {
            get {
                return ResourceManager.GetString("ParameterisationLoadDefaultParameterSetFailText", resourceCulture);
            }
        }
        
        public static string ParameterisationLoadDefaultParameterSetFailTitleText {
            get {
                return ResourceManager.GetString("ParameterisationLoadDefaultParameterSetFailTitleText", resourceCulture);
            }
        }
        
        public static string ParameterisationLoadDefaultParameterSetMessageText {
            get {
                return ResourceManager.GetString("ParameterisationLoadDefaultParameterSetMessageText", resourceCulture);
            }
        }
        
        public static string ParameterisationLoadDefaultParameterSetNoSlotsFoundErrorText {
            get {
                return ResourceManager.GetString("ParameterisationLoadDefaultParameterSetNoSlotsFoundErrorText", resourceCulture);
            }
        }
        
        public static string ParameterisationLoadDefaultParameterSetNoSlotsFoundErrorTitleText {
            get {
                return ResourceManager.GetString("ParameterisationLoadDefaultParameterSetNoSlotsFoundErrorTitleText", resourceCulture);
            }
        }
        
        public static string ParameterisationLoadDefaultParameterSetSuccessText {
            get {
                return ResourceManager.GetString("ParameterisationLoadDefaultParameterSetSuccessText", resourceCulture);
            }
        }
        
        public static string ParameterisationLoadDefaultParameterSetSuccessTitleText {
            get {
                return ResourceManager.GetString("ParameterisationLoadDefaultParameterSetSuccessTitleText", resourceCulture);
            }
        }
        
        public static string ParameterisationLoadDefaultParameterSetTitleText {
            get {
                return ResourceManager.GetString("ParameterisationLoadDefaultParameterSetTitleText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageDCBusMonitoringText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageDCBusMonitoringText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageFollowingErrorPositionText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageFollowingErrorPositionText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageFollowingErrorVelocityText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageFollowingErrorVelocityText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageI2TMonitoringText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageI2TMonitoringText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageLimitBlockText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageLimitBlockText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageLimitVelocityText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageLimitVelocityText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPagePushbackText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPagePushbackText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageRelativeMotorTemperatureText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageRelativeMotorTemperatureText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageRemainingDistText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageRemainingDistText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageStandstillText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageStandstillText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageTargetAreaLeftText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageTargetAreaLeftText", resourceCulture);
            }
        }
        
        public static string ParameterisationMonitoringFunctionsPageTargetReachedText {
            get {
                return ResourceManager.GetString("ParameterisationMonitoringFunctionsPageTargetReachedText", resourceCulture);
            }
        }
        
        public static string ParameterisationMotorPageBrake1ActiveText {
            get {
                return ResourceManager.GetString("ParameterisationMotorPageBrake1ActiveText", resourceCulture);
            }
        }
        
        public static string ParameterisationMotorPageBrake1EEPROMText {
            get {
                return ResourceManager.GetString("ParameterisationMotorPageBrake1EEPROMText", resourceCulture);
            }
        }
        
        public static string ParameterisationMotorPageBrake1UserText {
            get {
                return ResourceManager.GetString("ParameterisationMotorPageBrake1UserText", resourceCulture);
            }
        }
        
        public static string ParameterisationMotorPageBrake2Text {
            get {
                return ResourceManager.GetString("ParameterisationMotorPageBrake2Text", resourceCulture);
            }
        }
        
        public static string ParameterisationMotorPageMotorActiveText {
            get {
                return ResourceManager.GetString("ParameterisationMotorPageMotorActiveText", resourceCulture);
            }
        }
        
        public static string ParameterisationMotorPageMotorUserText {
            get {
                return ResourceManager.GetString("ParameterisationMotorPageMotorUserText", resourceCulture);
            }
        }
        
        public static string ParameterisationOpenLoopPageCurrentForOpenLoopText {
            get {
                return ResourceManager.GetString("ParameterisationOpenLoopPageCurrentForOpenLoopText", resourceCulture);
            }
        }
        
        public static string ParameterisationOpenLoopPageModeText {
            get {
                return ResourceManager.GetString("ParameterisationOpenLoopPageModeText", resourceCulture);
            }
        }
        
        public static string ParameterisationPageDriveConfigurationUpdateText {
            get {
                return ResourceManager.GetString("ParameterisationPageDriveConfigurationUpdateText", resourceCulture);
            }
        }
        
        public static string ParameterisationPageInvalidConfigurationText {
            get {
                return ResourceManager.GetString("ParameterisationPageInvalidConfigurationText", resourceCulture);
            }
        }
        
        public static string ParameterisationPageReadOnlyHeaderText {
            get {
                return ResourceManager.GetString("ParameterisationPageReadOnlyHeaderText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableApplyRecordSetText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableApplyRecordSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableApplyTransitionText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableApplyTransitionText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableChangeRecordSetText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableChangeRecordSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableChangeTransitionText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableChangeTransitionText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableConditionText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableConditionText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableDisabledTooltipAddTransitionText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableDisabledTooltipAddTransitionText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableDuplicateIDEntryText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableDuplicateIDEntryText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableEditRecordSetText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableEditRecordSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableEditTransitionText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableEditTransitionText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableNewRecordSetText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableNewRecordSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableNewTransitionText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableNewTransitionText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTablePageNameText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTablePageNameText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTablePageNumberText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTablePageNumberText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableRecordTypeText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableRecordTypeText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableReferenceText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableReferenceText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableTargetNotExistsText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableTargetNotExistsText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableTooltipAddTransitionText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableTooltipAddTransitionText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableTooltipDeleteRecordSetText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableTooltipDeleteRecordSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableTooltipDeleteTransitionText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableTooltipDeleteTransitionText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableTooltipModifyRecordSetText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableTooltipModifyRecordSetText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableTooltipModifyTransitionText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableTooltipModifyTransitionText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableUnknownRecordSetTypeText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableUnknownRecordSetTypeText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableUnknownRecordTransitionTypeText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableUnknownRecordTransitionTypeText", resourceCulture);
            }
        }
        
        public static string ParameterisationRecordTableUnknownTargetRecordSetTypeText {
            get {
                return ResourceManager.GetString("ParameterisationRecordTableUnknownTargetRecordSetTypeText", resourceCulture);
            }
        }
        
        public static string ParameterisationStartPageGoToDriveConfigurationText {
            get {
                return ResourceManager.GetString("ParameterisationStartPageGoToDriveConfigurationText", resourceCulture);
            }
        }
        
        public static string ParameterisationSummaryPageViewModelApplyDriveConfigurationText {
            get {
                return ResourceManager.GetString("ParameterisationSummaryPageViewModelApplyDriveConfigurationText", resourceCulture);
            }
        }
        
        public static string ParameterisationSummaryPageViewModelApplyFirstSetupText {
            get {
                return ResourceManager.GetString("ParameterisationSummaryPageViewModelApplyFirstSetupText", resourceCulture);
            }
        }
        
        public static string ParameterisationSummaryPageViewModelLoadingText {
            get {
                return ResourceManager.GetString("ParameterisationSummaryPageViewModelLoadingText", resourceCulture);
            }
        }
        
        public static string ParameterisationSummaryPageViewModelWaitText {
            get {
                return ResourceManager.GetString("ParameterisationSummaryPageViewModelWaitText", resourceCulture);
            }
        }
        
        public static string ParameterisationToolContextMenuViewCorrectParametersText {
            get {
                return ResourceManager.GetString("ParameterisationToolContextMenuViewCorrectParametersText", resourceCulture);
            }
        }
        
        public static string ParameterisationToolContextMenuViewFirstSetupWizardText {
            get {
                return ResourceManager.GetString("ParameterisationToolContextMenuViewFirstSetupWizardText", resourceCulture);
            }
        }
        
        public static string ParameterisationTouchProbeMainPageGotoTouchProbe0Text {
            get {
                return ResourceManager.GetString("ParameterisationTouchProbeMainPageGotoTouchProbe0Text", resourceCulture);
            }
        }
        
        public static string ParameterisationTouchProbeMainPageGotoTouchProbe1Text {
            get {
                return ResourceManager.GetString("ParameterisationTouchProbeMainPageGotoTouchProbe1Text", resourceCulture);
            }
        }
        
        public static string ParameterisationTouchProbePageText {
            get {
                return ResourceManager.GetString("ParameterisationTouchProbePageText", resourceCulture);
            }
        }
        
        public static string ParameterisationVibrationCompensationPageNotchFilter1Text {
            get {
                return ResourceManager.GetString("ParameterisationVibrationCompensationPageNotchFilter1Text", resourceCulture);
            }
        }
        
        public static string ParameterisationVibrationCompensationPageNotchFilter2Text {
            get {
                return ResourceManager.GetString("ParameterisationVibrationCompensationPageNotchFilter2Text", resourceCulture);
            }
        }
        
        public static string ParameterisationVibrationCompensationPageNotchFilter3Text {
            get {
                return ResourceManager.GetString("ParameterisationVibrationCompensationPageNotchFilter3Text", resourceCulture);
            }
        }
        
        public static string ParameterisationVibrationCompensationPageVibrationFrequency1Test {
            get {
                return ResourceManager.GetString("ParameterisationVibrationCompensationPageVibrationFrequency1Test", resourceCulture);
            }
        }
        
        public static string ParameterisationVibrationCompensationPageVibrationFrequency2Test {
            get {
                return ResourceManager.GetString("ParameterisationVibrationCompensationPageVibrationFrequency2Test", resourceCulture);
            }
        }
        
        public static string ParameterisationWorkspaceParameterPagesText {
            get {
                return ResourceManager.GetString("ParameterisationWorkspaceParameterPagesText", resourceCulture);
            }
        }
        
        public static string ParameterisationWorkspaceRealTimeValuesText {
            get {
                return ResourceManager.GetString("ParameterisationWorkspaceRealTimeValuesText", resourceCulture);
            }
        }
        
        public static string ParameterListIDColumnText {
            get {
                return ResourceManager.GetString("ParameterListIDColumnText", resourceCulture);
            }
        }
        
        public static string ParameterListNameColumnText {
            get {
                return ResourceManager.GetString("ParameterListNameColumnText", resourceCulture);
            }
        }
        
        public static string ParameterListRecommendedValueColumnText {
            get {
                return ResourceManager.GetString("ParameterListRecommendedValueColumnText", resourceCulture);
            }
        }
        
        public static string ParameterListUnitColumnText {
            get {
                return ResourceManager.GetString("ParameterListUnitColumnText", resourceCulture);
            }
        }
        
        public static string ParameterListValueColumnText {
            get {
                return ResourceManager.GetString("ParameterListValueColumnText", resourceCulture);
            }
        }
        
        public static string ParameterListValueWithIssueColumnText {
            get {
                return ResourceManager.GetString("ParameterListValueWithIssueColumnText", resourceCulture);
            }
        }
        
        public static string ParameterOutOfSync {
            get {
                return ResourceManager.GetString("ParameterOutOfSync", resourceCulture);
            }
        }
        
        public static string ParameterPageViewModelIdFilterText {
            get {
                return ResourceManager.GetString("ParameterPageViewModelIdFilterText", resourceCulture);
            }
        }
        
        public static string ParameterPageViewModelNameFilterText {
            get {
                return ResourceManager.GetString("ParameterPageViewModelNameFilterText", resourceCulture);
            }
        }
        
        public static string ParameterPageViewModelUnitFilterText {
            get {
                return ResourceManager.GetString("ParameterPageViewModelUnitFilterText", resourceCulture);
            }
        }
        
        public static string ParameterPageViewModelValidFilterText {
            get {
                return ResourceManager.GetString("ParameterPageViewModelValidFilterText", resourceCulture);
            }
        }
        
        public static string ParameterPageViewModelValueFilterText {
            get {
                return ResourceManager.GetString("ParameterPageViewModelValueFilterText", resourceCulture);
            }
        }
        
        public static string ParametersNotAvailable {
            get {
                return ResourceManager.GetString("ParametersNotAvailable", resourceCulture);
            }
        }
        
        public static string ParameterValueBaseNoTextPossibilityWarning {
            get {
                return ResourceManager.GetString("ParameterValueBaseNoTextPossibilityWarning", resourceCulture);
            }
        }
        
        public static string ParameterValueBasePossibilityWarning {
            get {
                return ResourceManager.GetString("ParameterValueBasePossibilityWarning", resourceCulture);
            }
        }

        public static string ParameterValueBaseStringEmpty {
            get {
                return ResourceManager.GetString("ParameterValueBaseStringEmpty", resourceCulture);
            }
        }
    }
}
