#pragma warning disable 1591

namespace Zallevia.Tool.Drives.Localisation {
    
    public partial class Translation {
        
        public static string SynchronousBinaryClientArgumentNullText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientArgumentNullText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientAutotuningFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientAutotuningFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientAutotuningText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientAutotuningText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientBrakeFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientBrakeFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientBrakeText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientBrakeText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientBufferSizeTooSmallText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientBufferSizeTooSmallText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientCallMethodText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientCallMethodText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientClosedLoopSetText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientClosedLoopSetText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientConnectionFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientConnectionFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientConnectionNotEstablishedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientConnectionNotEstablishedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientEndOfStreamText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientEndOfStreamText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientErrorParsingMessageText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientErrorParsingMessageText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientErrorParsingResponseText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientErrorParsingResponseText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientErrorSendingRequestExText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientErrorSendingRequestExText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientErrorSendingRequestMessageText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientErrorSendingRequestMessageText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientErrorSendingRequestsText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientErrorSendingRequestsText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientErrorSendingRequestText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientErrorSendingRequestText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientExecuteFirmwarUpdateFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientExecuteFirmwarUpdateFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientExecuteFirmwarUpdateText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientExecuteFirmwarUpdateText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientGetConnectionIdFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientGetConnectionIdFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientGetConnectionIdText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientGetConnectionIdText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientHomingFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientHomingFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientHomingText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientHomingText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientHostBusyOrNoHostText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientHostBusyOrNoHostText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientHostBusyText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientHostBusyText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientInitialInformationNotAccessable {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientInitialInformationNotAccessable", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientInitialInformationNotAvailable {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientInitialInformationNotAvailable", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientInvalidBufferSizeText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientInvalidBufferSizeText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientInvalidIPAddressText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientInvalidIPAddressText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientInvalidPortText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientInvalidPortText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientJogFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientJogFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientJogText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientJogText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientMethodNotCalledText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientMethodNotCalledText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientNetworkAccessErrorText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientNetworkAccessErrorText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientNetworkStreamReadingErrorText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientNetworkStreamReadingErrorText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientNetworkStreamReadingExText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientNetworkStreamReadingExText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientNetworkStreamWritingErrorText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientNetworkStreamWritingErrorText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientNetworkStreamWritingExText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientNetworkStreamWritingExText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientNoDeviceInformationText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientNoDeviceInformationText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientNoRouteToHostText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientNoRouteToHostText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientNoSupportedENGPFormatText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientNoSupportedENGPFormatText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientNotSupportedDeviceInformationText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientNotSupportedDeviceInformationText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientNotSupportedDeviceInformationVersionText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientNotSupportedDeviceInformationVersionText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientObjectDisposedRequestText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientObjectDisposedRequestText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientObjectDisposedResponseText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientObjectDisposedResponseText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientPositionSetFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientPositionSetFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientPositionSetText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientPositionSetText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientPowerstageAcknowledgeAxisText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientPowerstageAcknowledgeAxisText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientPowerstageAcknowledgeFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientPowerstageAcknowledgeFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientPowerstageAcknowledgeText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientPowerstageAcknowledgeText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientPowerstageOffFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientPowerstageOffFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientPowerstageOffText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientPowerstageOffText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientPowerstageOnFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientPowerstageOnFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientPowerstageOnText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientPowerstageOnText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientReceivedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientReceivedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientReInitFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientReInitFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientReInitText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientReInitText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientRequestFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientRequestFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientRequestText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientRequestText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientResetDeviceFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientResetDeviceFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientResetDeviceText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientResetDeviceText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientResultsInterpretedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientResultsInterpretedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientReturnFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientReturnFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientReturnText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientReturnText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSaveApplicationDataFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSaveApplicationDataFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSaveApplicationDataText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSaveApplicationDataText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSaveEEPROMFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSaveEEPROMFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSaveEEPROMText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSaveEEPROMText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSaveFirmwareSettingsFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSaveFirmwareSettingsFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSaveFirmwareSettingsText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSaveFirmwareSettingsText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSaveParameterSetFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSaveParameterSetFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSaveParameterSetText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSaveParameterSetText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSentAndReceivedMessagesText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSentAndReceivedMessagesText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSentText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSentText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSetClosedLoopSetFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSetClosedLoopSetFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSockedAlreadyClosedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSockedAlreadyClosedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSocketExceptionText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSocketExceptionText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStartRecordFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStartRecordFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStartRecordText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStartRecordText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStartTraceFailedReturnCodeText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStartTraceFailedReturnCodeText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStartTraceFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStartTraceFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStartTraceText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStartTraceText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStopFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStopFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStopText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStopText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStopTraceFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStopTraceFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStopTraceText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStopTraceText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStoreMotorEncoderDataFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStoreMotorEncoderDataFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientStoreMotorEncoderDataText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientStoreMotorEncoderDataText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSynchronizeFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSynchronizeFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientSynchronizeText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSynchronizeText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientTimeoutOfRequestExText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientTimeoutOfRequestExText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientTimeoutOfRequestMessageText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientTimeoutOfRequestMessageText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientTimeoutOfRequestText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientTimeoutOfRequestText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientTimeoutOfResponseExText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientTimeoutOfResponseExText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientTimeoutOfResponseMessageText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientTimeoutOfResponseMessageText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientTimeoutOfResponseText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientTimeoutOfResponseText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientTorqueBrakeSetFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientTorqueBrakeSetFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientTorqueBrakeSetText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientTorqueBrakeSetText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientTorqueSetFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientTorqueSetFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientTorqueSetText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientTorqueSetText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientVelocitySetFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientVelocitySetFailedText", resourceCulture);
            }
        }
        
        public static string SynchronousBinaryClientVelocitySetText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientVelocitySetText", resourceCulture);
            }
        }
        
        public static string TaskExtensionMethodsWaitExExceptionText {
            get {
                return ResourceManager.GetString("TaskExtensionMethodsWaitExExceptionText", resourceCulture);
            }
        }
        
        public static string TeachingApplyToNegativeSwLimitText {
            get {
                return ResourceManager.GetString("TeachingApplyToNegativeSwLimitText", resourceCulture);
            }
        }
        
        public static string TeachingApplyToPositiveSwLimitText {
            get {
                return ResourceManager.GetString("TeachingApplyToPositiveSwLimitText", resourceCulture);
            }
        }
        
        public static string TeachingNegativeQuestionText {
            get {
                return ResourceManager.GetString("TeachingNegativeQuestionText", resourceCulture);
            }
        }
        
        public static string TeachingPositiveQuestionText {
            get {
                return ResourceManager.GetString("TeachingPositiveQuestionText", resourceCulture);
            }
        }
        
        public static string TeachingText {
            get {
                return ResourceManager.GetString("TeachingText", resourceCulture);
            }
        }
        
        public static string TestDatabaseText {
            get {
                return ResourceManager.GetString("TestDatabaseText", resourceCulture);
            }
        }
        
        public static string TestDatabaseTitle {
            get {
                return ResourceManager.GetString("TestDatabaseTitle", resourceCulture);
            }
        }
        
        public static string TimestampText {
            get {
                return ResourceManager.GetString("TimestampText", resourceCulture);
            }
        }
        
        public static string TimeText {
            get {
                return ResourceManager.GetString("TimeText", resourceCulture);
            }
        }
        
        public static string ToolDataServiceParametersNotFullyLoadedMessageText {
            get {
                return ResourceManager.GetString("ToolDataServiceParametersNotFullyLoadedMessageText", resourceCulture);
            }
        }
        
        public static string ToolDataServiceParametersNotFullyLoadedTitleText {
            get {
                return ResourceManager.GetString("ToolDataServiceParametersNotFullyLoadedTitleText", resourceCulture);
            }
        }
        
        public static string ToolDataServicePartNotFullyLoadedAndParametersNotFullyLoadedMessageText {
            get {
                return ResourceManager.GetString("ToolDataServicePartNotFullyLoadedAndParametersNotFullyLoadedMessageText", resourceCulture);
            }
        }
        
        public static string ToolDataServicePartNotFullyLoadedAndParametersNotFullyLoadedTitleText {
            get {
                return ResourceManager.GetString("ToolDataServicePartNotFullyLoadedAndParametersNotFullyLoadedTitleText", resourceCulture);
            }
        }
        
        public static string ToolDataServiceProjectFileFormatNotValidText {
            get {
                return ResourceManager.GetString("ToolDataServiceProjectFileFormatNotValidText", resourceCulture);
            }
        }
        
        public static string ToolDataServiceProjectPartNotFullyLoadedText {
            get {
                return ResourceManager.GetString("ToolDataServiceProjectPartNotFullyLoadedText", resourceCulture);
            }
        }
        
        public static string ToolDataServiceProjectPartNotLoadedText {
            get {
                return ResourceManager.GetString("ToolDataServiceProjectPartNotLoadedText", resourceCulture);
            }
        }
        
        public static string ToolInitialisationDataModelCreation {
            get {
                return ResourceManager.GetString("ToolInitialisationDataModelCreation", resourceCulture);
            }
        }
        
        public static string ToolInitialisationLoadingStoredFiles {
            get {
                return ResourceManager.GetString("ToolInitialisationLoadingStoredFiles", resourceCulture);
            }
        }
        
        public static string ToolInitialisationLoadingStoredTraceFiles {
            get {
                return ResourceManager.GetString("ToolInitialisationLoadingStoredTraceFiles", resourceCulture);
            }
        }
        
        public static string ToolInitialisationSetupInitialValues {
            get {
                return ResourceManager.GetString("ToolInitialisationSetupInitialValues", resourceCulture);
            }
        }
        
        public static string ToolParameterWrapperBaseErrorApplyingValueText {
            get {
                return ResourceManager.GetString("ToolParameterWrapperBaseErrorApplyingValueText", resourceCulture);
            }
        }
        
        public static string ToolParameterWrapperBaseErrorWritingValueText {
            get {
                return ResourceManager.GetString("ToolParameterWrapperBaseErrorWritingValueText", resourceCulture);
            }
        }
        
        public static string ToolParameterWrapperBaseParameterNotAppliedText {
            get {
                return ResourceManager.GetString("ToolParameterWrapperBaseParameterNotAppliedText", resourceCulture);
            }
        }
        
        public static string ToolParameterWrapperBaseParameterNotWrittenText {
            get {
                return ResourceManager.GetString("ToolParameterWrapperBaseParameterNotWrittenText", resourceCulture);
            }
        }
        
        public static string ToolParameterWrapperIsOnlyLiveValueText {
            get {
                return ResourceManager.GetString("ToolParameterWrapperIsOnlyLiveValueText", resourceCulture);
            }
        }
        
        public static string ToolValueApproximatedToolTipContent {
            get {
                return ResourceManager.GetString("ToolValueApproximatedToolTipContent", resourceCulture);
            }
        }
        
        public static string ToolValueApproximatedToolTipHeader {
            get {
                return ResourceManager.GetString("ToolValueApproximatedToolTipHeader", resourceCulture);
            }
        }
        
        public static string ToolViewServiceControlText {
            get {
                return ResourceManager.GetString("ToolViewServiceControlText", resourceCulture);
            }
        }
        
        public static string ToolViewServiceDebugText {
            get {
                return ResourceManager.GetString("ToolViewServiceDebugText", resourceCulture);
            }
        }
        
        public static string ToolViewServiceDiagnosisText {
            get {
                return ResourceManager.GetString("ToolViewServiceDiagnosisText", resourceCulture);
            }
        }
        
        public static string ToolViewServiceParametrisationText {
            get {
                return ResourceManager.GetString("ToolViewServiceParametrisationText", resourceCulture);
            }
        }
        
        public static string TouchProbePageTriggerSourceNoInputWarningText {
            get {
                return ResourceManager.GetString("TouchProbePageTriggerSourceNoInputWarningText", resourceCulture);
            }
        }
        
        public static string TouchProbePositionText {
            get {
                return ResourceManager.GetString("TouchProbePositionText", resourceCulture);
            }
        }
        
        public static string TouchProbeTriggerSourceFormulaSetOnText {
            get {
                return ResourceManager.GetString("TouchProbeTriggerSourceFormulaSetOnText", resourceCulture);
            }
        }
        
        public static string TraceAddComputedChannel {
            get {
                return ResourceManager.GetString("TraceAddComputedChannel", resourceCulture);
            }
        }
        
        public static string TraceAddComputedChannelApplyText {
            get {
                return ResourceManager.GetString("TraceAddComputedChannelApplyText", resourceCulture);
            }
        }
        
        public static string TraceChannelText {
            get {
                return ResourceManager.GetString("TraceChannelText", resourceCulture);
            }
        }
        
        public static string TraceChannelWizardCategorieText {
            get {
                return ResourceManager.GetString("TraceChannelWizardCategorieText", resourceCulture);
            }
        }
        
        public static string TraceChannelWizardSearchResultsText {
            get {
                return ResourceManager.GetString("TraceChannelWizardSearchResultsText", resourceCulture);
            }
        }
        
        public static string TraceChannelWizardSelectCategoryDescriptionText {
            get {
                return ResourceManager.GetString("TraceChannelWizardSelectCategoryDescriptionText", resourceCulture);
            }
        }
        
        public static string TraceChannelWizardSelectSignalDescriptionText {
            get {
                return ResourceManager.GetString("TraceChannelWizardSelectSignalDescriptionText", resourceCulture);
            }
        }
        
        public static string TraceChannelWrapperLabelProviderErrorText {
            get {
                return ResourceManager.GetString("TraceChannelWrapperLabelProviderErrorText", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelBitText {
            get {
                return ResourceManager.GetString("TraceComputedChannelBitText", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelComputationBitMask {
            get {
                return ResourceManager.GetString("TraceComputedChannelComputationBitMask", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelComputationMultiplication {
            get {
                return ResourceManager.GetString("TraceComputedChannelComputationMultiplication", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelComputationTypeDescritpion {
            get {
                return ResourceManager.GetString("TraceComputedChannelComputationTypeDescritpion", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelDefaultName {
            get {
                return ResourceManager.GetString("TraceComputedChannelDefaultName", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelNameText {
            get {
                return ResourceManager.GetString("TraceComputedChannelNameText", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelSelectBitMaskDescription {
            get {
                return ResourceManager.GetString("TraceComputedChannelSelectBitMaskDescription", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelSelectSourceChannelsDescription {
            get {
                return ResourceManager.GetString("TraceComputedChannelSelectSourceChannelsDescription", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelUnitText {
            get {
                return ResourceManager.GetString("TraceComputedChannelUnitText", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelWizardBitMaskSelectionDescriptionText {
            get {
                return ResourceManager.GetString("TraceComputedChannelWizardBitMaskSelectionDescriptionText", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelWizardComputationSelectionDescriptionText {
            get {
                return ResourceManager.GetString("TraceComputedChannelWizardComputationSelectionDescriptionText", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelWizardMultiplicationFactorDescriptionText {
            get {
                return ResourceManager.GetString("TraceComputedChannelWizardMultiplicationFactorDescriptionText", resourceCulture);
            }
        }
        
        public static string TraceComputedChannelWizardSourceChannelSelectionDescriptionText {
            get {
                return ResourceManager.GetString("TraceComputedChannelWizardSourceChannelSelectionDescriptionText", resourceCulture);
            }
        }
        
        public static string TraceComputedMultiplicationFactorText {
            get {
                return ResourceManager.GetString("TraceComputedMultiplicationFactorText", resourceCulture);
            }
        }
        
        public static string TraceEditComputedChannel {
            get {
                return ResourceManager.GetString("TraceEditComputedChannel", resourceCulture);
            }
        }
        
        public static string TraceEditComputedChannelText {
            get {
                return ResourceManager.GetString("TraceEditComputedChannelText", resourceCulture);
            }
        }
        
        public static string TraceRenameAxesGroupHeaderText {
            get {
                return ResourceManager.GetString("TraceRenameAxesGroupHeaderText", resourceCulture);
            }
        }
        
        public static string TraceRenameTraceChannelHeaderText {
            get {
                return ResourceManager.GetString("TraceRenameTraceChannelHeaderText", resourceCulture);
            }
        }
        
        public static string TraceRenameTraceRecordHeaderText {
            get {
                return ResourceManager.GetString("TraceRenameTraceRecordHeaderText", resourceCulture);
            }
        }
        
        public static string TraceResultManagerNotificationActionGotoNewResultText {
            get {
                return ResourceManager.GetString("TraceResultManagerNotificationActionGotoNewResultText", resourceCulture);
            }
        }
        
        public static string TraceResultManagerNotificationNewResultHeaderText {
            get {
                return ResourceManager.GetString("TraceResultManagerNotificationNewResultHeaderText", resourceCulture);
            }
        }
        
        public static string TraceResultManagerNotificationNewResultText {
            get {
                return ResourceManager.GetString("TraceResultManagerNotificationNewResultText", resourceCulture);
            }
        }
        
        public static string TraceResultRenameText {
            get {
                return ResourceManager.GetString("TraceResultRenameText", resourceCulture);
            }
        }
        
        public static string TraceTriggerWizardCategoryText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardCategoryText", resourceCulture);
            }
        }
        
        public static string TraceTriggerWizardSearchResultsText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardSearchResultsText", resourceCulture);
            }
        }
    }
}
