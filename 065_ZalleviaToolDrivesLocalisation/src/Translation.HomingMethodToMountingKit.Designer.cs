namespace Zallevia.Tool.Drives.Localisation {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde automatisch von der StronglyTypedResourceBuilder
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Translation {
        
        public static string HomingMethodConfigurationPageViewGoToZeroPointText {
            get {
                return ResourceManager.GetString("HomingMethodConfigurationPageViewGoToZeroPointText", resourceCulture);
            }
        }
        
        public static string HomingMethodConfigurationPageViewHomingMethodText {
            get {
                return ResourceManager.GetString("HomingMethodConfigurationPageViewHomingMethodText", resourceCulture);
            }
        }
        
        public static string HomingMethodConfigurationPageViewMethodText {
            get {
                return ResourceManager.GetString("HomingMethodConfigurationPageViewMethodText", resourceCulture);
            }
        }
        
        public static string HomingMethodConfigurationPageViewModelSelectText {
            get {
                return ResourceManager.GetString("HomingMethodConfigurationPageViewModelSelectText", resourceCulture);
            }
        }
        
        public static string HomingMethodConfigurationPageViewTorqueLimitText {
            get {
                return ResourceManager.GetString("HomingMethodConfigurationPageViewTorqueLimitText", resourceCulture);
            }
        }
        
        public static string HomingMethodConfigurationPageViewWarningText {
            get {
                return ResourceManager.GetString("HomingMethodConfigurationPageViewWarningText", resourceCulture);
            }
        }
        
        public static string HomingMethodFormulaEditHomingMethod {
            get {
                return ResourceManager.GetString("HomingMethodFormulaEditHomingMethod", resourceCulture);
            }
        }
        
        public static string HomingMethodFormulaEditLimitSwitches {
            get {
                return ResourceManager.GetString("HomingMethodFormulaEditLimitSwitches", resourceCulture);
            }
        }
        
        public static string HomingMethodFormulaLimitNegativeOrLimitSwitchActiveOrOtherHomingMethod {
            get {
                return ResourceManager.GetString("HomingMethodFormulaLimitNegativeOrLimitSwitchActiveOrOtherHomingMethod", resourceCulture);
            }
        }
        
        public static string HomingMethodFormulaLimitNegativeOrOtherHomingMethod {
            get {
                return ResourceManager.GetString("HomingMethodFormulaLimitNegativeOrOtherHomingMethod", resourceCulture);
            }
        }
        
        public static string HomingMethodFormulaLimitPositiveOrLimitSwitchActiveOrOtherHomingMethod {
            get {
                return ResourceManager.GetString("HomingMethodFormulaLimitPositiveOrLimitSwitchActiveOrOtherHomingMethod", resourceCulture);
            }
        }
        
        public static string HomingMethodFormulaLimitPositiveOrOtherHomingMethod {
            get {
                return ResourceManager.GetString("HomingMethodFormulaLimitPositiveOrOtherHomingMethod", resourceCulture);
            }
        }
        
        public static string HomingMethodFormulaNotNoFunctionOrOtherHomingMethod {
            get {
                return ResourceManager.GetString("HomingMethodFormulaNotNoFunctionOrOtherHomingMethod", resourceCulture);
            }
        }
        
        public static string HomingMethodFormulaNotSwitchDisabledOrOtherHomingMethod {
            get {
                return ResourceManager.GetString("HomingMethodFormulaNotSwitchDisabledOrOtherHomingMethod", resourceCulture);
            }
        }
        
        public static string HomingMethodTitle {
            get {
                return ResourceManager.GetString("HomingMethodTitle", resourceCulture);
            }
        }
        
        public static string IgnoredText {
            get {
                return ResourceManager.GetString("IgnoredText", resourceCulture);
            }
        }
        
        public static string InitiatedText {
            get {
                return ResourceManager.GetString("InitiatedText", resourceCulture);
            }
        }
        
        public static string InputControlVersionText {
            get {
                return ResourceManager.GetString("InputControlVersionText", resourceCulture);
            }
        }
        
        public static string InstallationDamagedMessageText {
            get {
                return ResourceManager.GetString("InstallationDamagedMessageText", resourceCulture);
            }
        }
        
        public static string IntegratedMotor {
            get {
                return ResourceManager.GetString("IntegratedMotor", resourceCulture);
            }
        }
        
        public static string IntegratedMotorWithBrake {
            get {
                return ResourceManager.GetString("IntegratedMotorWithBrake", resourceCulture);
            }
        }
        
        public static string InternalCopyPasteCsvHandlerNotSupportedText {
            get {
                return ResourceManager.GetString("InternalCopyPasteCsvHandlerNotSupportedText", resourceCulture);
            }
        }
        
        public static string InternalCopyPasteCsvHandlerTypeText {
            get {
                return ResourceManager.GetString("InternalCopyPasteCsvHandlerTypeText", resourceCulture);
            }
        }
        
        public static string InternalCsvFileHandlerNotSupportedText {
            get {
                return ResourceManager.GetString("InternalCsvFileHandlerNotSupportedText", resourceCulture);
            }
        }
        
        public static string InternalCsvFileHandlerTypeText {
            get {
                return ResourceManager.GetString("InternalCsvFileHandlerTypeText", resourceCulture);
            }
        }
        
        public static string InternalParametersOnDeviceCsvFileHandlerTypeNotSupportedText {
            get {
                return ResourceManager.GetString("InternalParametersOnDeviceCsvFileHandlerTypeNotSupportedText", resourceCulture);
            }
        }
        
        public static string InvalidStateText {
            get {
                return ResourceManager.GetString("InvalidStateText", resourceCulture);
            }
        }
        
        public static string IssueCorrectionAssistantViewUpdateText {
            get {
                return ResourceManager.GetString("IssueCorrectionAssistantViewUpdateText", resourceCulture);
            }
        }
        
        public static string IssueCorrectionAssistentViewCorrectParametersText {
            get {
                return ResourceManager.GetString("IssueCorrectionAssistentViewCorrectParametersText", resourceCulture);
            }
        }
        
        public static string IssueCorrectionAssistentViewErrorAndWarningToolTipText {
            get {
                return ResourceManager.GetString("IssueCorrectionAssistentViewErrorAndWarningToolTipText", resourceCulture);
            }
        }
        
        public static string IssueCorrectionAssistentViewErrorToolTipText {
            get {
                return ResourceManager.GetString("IssueCorrectionAssistentViewErrorToolTipText", resourceCulture);
            }
        }
        
        public static string IssueCorrectionAssistentViewWarningToolTipText {
            get {
                return ResourceManager.GetString("IssueCorrectionAssistentViewWarningToolTipText", resourceCulture);
            }
        }
        
        public static string ItemDetailSidbarHeader {
            get {
                return ResourceManager.GetString("ItemDetailSidbarHeader", resourceCulture);
            }
        }
        
        public static string LogicBaseEepromComparisonMotorUnknownMessage {
            get {
                return ResourceManager.GetString("LogicBaseEepromComparisonMotorUnknownMessage", resourceCulture);
            }
        }
        
        public static string LogicBaseEepromComparisonMotorUnknownPossibleHeader {
            get {
                return ResourceManager.GetString("LogicBaseEepromComparisonMotorUnknownPossibleHeader", resourceCulture);
            }
        }
        
        public static string LogicOtherClientsConnectedHeader {
            get {
                return ResourceManager.GetString("LogicOtherClientsConnectedHeader", resourceCulture);
            }
        }
        
        public static string LogicOtherClientsConnectedMasterControl {
            get {
                return ResourceManager.GetString("LogicOtherClientsConnectedMasterControl", resourceCulture);
            }
        }
        
        public static string LogicOtherClientsConnectedText1 {
            get {
                return ResourceManager.GetString("LogicOtherClientsConnectedText1", resourceCulture);
            }
        }
        
        public static string LogicOtherClientsConnectedText2 {
            get {
                return ResourceManager.GetString("LogicOtherClientsConnectedText2", resourceCulture);
            }
        }
        
        public static string LogicWaitForFirmwareApplyHeader {
            get {
                return ResourceManager.GetString("LogicWaitForFirmwareApplyHeader", resourceCulture);
            }
        }
        
        public static string LogicWaitForFirmwareFileHeader {
            get {
                return ResourceManager.GetString("LogicWaitForFirmwareFileHeader", resourceCulture);
            }
        }
        
        public static string LoginDataInvalidMessageText {
            get {
                return ResourceManager.GetString("LoginDataInvalidMessageText", resourceCulture);
            }
        }
        
        public static string LoginDataInvalidMessageTitleText {
            get {
                return ResourceManager.GetString("LoginDataInvalidMessageTitleText", resourceCulture);
            }
        }
        
        public static string MagnitudeText {
            get {
                return ResourceManager.GetString("MagnitudeText", resourceCulture);
            }
        }
        
        public static string ManualMovementPageActivateClosedLoopToolTip {
            get {
                return ResourceManager.GetString("ManualMovementPageActivateClosedLoopToolTip", resourceCulture);
            }
        }
        
        public static string ManualMovementPageExecuteToolTip {
            get {
                return ResourceManager.GetString("ManualMovementPageExecuteToolTip", resourceCulture);
            }
        }
        
        public static string ManualMovementPageHoldingBrakeToolTip {
            get {
                return ResourceManager.GetString("ManualMovementPageHoldingBrakeToolTip", resourceCulture);
            }
        }
        
        public static string ManualMovementPageJogLeftToolTip {
            get {
                return ResourceManager.GetString("ManualMovementPageJogLeftToolTip", resourceCulture);
            }
        }
        
        public static string ManualMovementPageJogRightToolTip {
            get {
                return ResourceManager.GetString("ManualMovementPageJogRightToolTip", resourceCulture);
            }
        }
        
        public static string ManualMovementPageSafeOffsetToolTip {
            get {
                return ResourceManager.GetString("ManualMovementPageSafeOffsetToolTip", resourceCulture);
            }
        }
        
        public static string ManualMovementPageSingleStepLeftToolTip {
            get {
                return ResourceManager.GetString("ManualMovementPageSingleStepLeftToolTip", resourceCulture);
            }
        }
        
        public static string ManualMovementPageSingleStepRightToolTip {
            get {
                return ResourceManager.GetString("ManualMovementPageSingleStepRightToolTip", resourceCulture);
            }
        }
        
        public static string ManualMovementPageStartHomingToolTip {
            get {
                return ResourceManager.GetString("ManualMovementPageStartHomingToolTip", resourceCulture);
            }
        }
        
        public static string ManualMovementPageStopMovementToolTip {
            get {
                return ResourceManager.GetString("ManualMovementPageStopMovementToolTip", resourceCulture);
            }
        }
        
        public static string ManualMovementPageTransitionTimeText {
            get {
                return ResourceManager.GetString("ManualMovementPageTransitionTimeText", resourceCulture);
            }
        }
        
        public static string ManualMovementsAskIfActivateClosedLoopSetMessageCaption {
            get {
                return ResourceManager.GetString("ManualMovementsAskIfActivateClosedLoopSetMessageCaption", resourceCulture);
            }
        }
        
        public static string ManualMovementsAskIfActivateClosedLoopSetMessageText {
            get {
                return ResourceManager.GetString("ManualMovementsAskIfActivateClosedLoopSetMessageText", resourceCulture);
            }
        }
        
        public static string ManualMovementsBrakeOneDisengagedText {
            get {
                return ResourceManager.GetString("ManualMovementsBrakeOneDisengagedText", resourceCulture);
            }
        }
        
        public static string ManualMovementsBrakeOneEngagedText {
            get {
                return ResourceManager.GetString("ManualMovementsBrakeOneEngagedText", resourceCulture);
            }
        }
        
        public static string ManualMovementsBrakeOneUnknown {
            get {
                return ResourceManager.GetString("ManualMovementsBrakeOneUnknown", resourceCulture);
            }
        }
        
        public static string ManualMovementsBrakeTwoDisengagedText {
            get {
                return ResourceManager.GetString("ManualMovementsBrakeTwoDisengagedText", resourceCulture);
            }
        }
        
        public static string ManualMovementsBrakeTwoEngagedText {
            get {
                return ResourceManager.GetString("ManualMovementsBrakeTwoEngagedText", resourceCulture);
            }
        }
        
        public static string ManualMovementsBrakeTwoUnknown {
            get {
                return ResourceManager.GetString("ManualMovementsBrakeTwoUnknown", resourceCulture);
            }
        }
        
        public static string ManualMovementsClosedLoopSetText {
            get {
                return ResourceManager.GetString("ManualMovementsClosedLoopSetText", resourceCulture);
            }
        }
        
        public static string ManualMovementsExecuteText {
            get {
                return ResourceManager.GetString("ManualMovementsExecuteText", resourceCulture);
            }
        }
        
        public static string ManualMovementsHoldingBrakeConnectText {
            get {
                return ResourceManager.GetString("ManualMovementsHoldingBrakeConnectText", resourceCulture);
            }
        }
        
        public static string ManualMovementsHoldingBrakeDisabledInfoText {
            get {
                return ResourceManager.GetString("ManualMovementsHoldingBrakeDisabledInfoText", resourceCulture);
            }
        }
        
        public static string ManualMovementsHoldingBrakeDisengagedText {
            get {
                return ResourceManager.GetString("ManualMovementsHoldingBrakeDisengagedText", resourceCulture);
            }
        }
        
        public static string ManualMovementsHoldingBrakeEngagedText {
            get {
                return ResourceManager.GetString("ManualMovementsHoldingBrakeEngagedText", resourceCulture);
            }
        }
        
        public static string ManualMovementsHoldingBrakeStatusIndeterminateText {
            get {
                return ResourceManager.GetString("ManualMovementsHoldingBrakeStatusIndeterminateText", resourceCulture);
            }
        }
        
        public static string ManualMovementsHoldingBrakeText {
            get {
                return ResourceManager.GetString("ManualMovementsHoldingBrakeText", resourceCulture);
            }
        }
        
        public static string ManualMovementsHomingInvalidText {
            get {
                return ResourceManager.GetString("ManualMovementsHomingInvalidText", resourceCulture);
            }
        }
        
        public static string ManualMovementsHomingMethodText {
            get {
                return ResourceManager.GetString("ManualMovementsHomingMethodText", resourceCulture);
            }
        }
        
        public static string ManualMovementsHomingText {
            get {
                return ResourceManager.GetString("ManualMovementsHomingText", resourceCulture);
            }
        }
        
        public static string ManualMovementsHomingValidText {
            get {
                return ResourceManager.GetString("ManualMovementsHomingValidText", resourceCulture);
            }
        }
        
        public static string ManualMovementsJogText {
            get {
                return ResourceManager.GetString("ManualMovementsJogText", resourceCulture);
            }
        }
        
        public static string ManualMovementsManualMovementText {
            get {
                return ResourceManager.GetString("ManualMovementsManualMovementText", resourceCulture);
            }
        }
        
        public static string ManualMovementsNoificationDuringSavingHeaderText {
            get {
                return ResourceManager.GetString("ManualMovementsNoificationDuringSavingHeaderText", resourceCulture);
            }
        }
        
        public static string ManualMovementsNoificationDuringSavingMessageText {
            get {
                return ResourceManager.GetString("ManualMovementsNoificationDuringSavingMessageText", resourceCulture);
            }
        }
        
        public static string ManualMovementsPageActivateClosedLoopSetText {
            get {
                return ResourceManager.GetString("ManualMovementsPageActivateClosedLoopSetText", resourceCulture);
            }
        }
        
        public static string ManualMovementsPositioningText {
            get {
                return ResourceManager.GetString("ManualMovementsPositioningText", resourceCulture);
            }
        }
        
        public static string ManualMovementsResetToDefaultValuesText {
            get {
                return ResourceManager.GetString("ManualMovementsResetToDefaultValuesText", resourceCulture);
            }
        }
        
        public static string ManualMovementsSaveToEncoderFailText {
            get {
                return ResourceManager.GetString("ManualMovementsSaveToEncoderFailText", resourceCulture);
            }
        }
        
        public static string ManualMovementsSaveToEncoderFailTitleText {
            get {
                return ResourceManager.GetString("ManualMovementsSaveToEncoderFailTitleText", resourceCulture);
            }
        }
        
        public static string ManualMovementsSaveToEncoderMessageText {
            get {
                return ResourceManager.GetString("ManualMovementsSaveToEncoderMessageText", resourceCulture);
            }
        }
        
        public static string ManualMovementsSaveToEncoderSuccessText {
            get {
                return ResourceManager.GetString("ManualMovementsSaveToEncoderSuccessText", resourceCulture);
            }
        }
        
        public static string ManualMovementsSaveToEncoderSuccessTitleText {
            get {
                return ResourceManager.GetString("ManualMovementsSaveToEncoderSuccessTitleText", resourceCulture);
            }
        }
        
        public static string ManualMovementsSaveToEncoderText {
            get {
                return ResourceManager.GetString("ManualMovementsSaveToEncoderText", resourceCulture);
            }
        }
        
        public static string ManualMovementsSaveToEncoderTitleText {
            get {
                return ResourceManager.GetString("ManualMovementsSaveToEncoderTitleText", resourceCulture);
            }
        }
        
        public static string ManualMovementsSaveZeroPointOffsetAfterHomingMessageText {
            get {
                return ResourceManager.GetString("ManualMovementsSaveZeroPointOffsetAfterHomingMessageText", resourceCulture);
            }
        }
        
        public static string ManualMovementsSaveZeroPointOffsetAfterHomingTitleText {
            get {
                return ResourceManager.GetString("ManualMovementsSaveZeroPointOffsetAfterHomingTitleText", resourceCulture);
            }
        }
        
        public static string ManualMovementsSingleStepText {
            get {
                return ResourceManager.GetString("ManualMovementsSingleStepText", resourceCulture);
            }
        }
        
        public static string ManualMovementsStartHomingText {
            get {
                return ResourceManager.GetString("ManualMovementsStartHomingText", resourceCulture);
            }
        }
        
        public static string ManualMovementsStopMovementText {
            get {
                return ResourceManager.GetString("ManualMovementsStopMovementText", resourceCulture);
            }
        }
        
        public static string ManualMovementsTargetPositionText {
            get {
                return ResourceManager.GetString("ManualMovementsTargetPositionText", resourceCulture);
            }
        }
        
        public static string MasterSlavePageActiveValuesParameterGroupHeaderText {
            get {
                return ResourceManager.GetString("MasterSlavePageActiveValuesParameterGroupHeaderText", resourceCulture);
            }
        }
        
        public static string MasterSlavePageGearInToleranceParameterGroupHeaderText {
            get {
                return ResourceManager.GetString("MasterSlavePageGearInToleranceParameterGroupHeaderText", resourceCulture);
            }
        }
        
        public static string MasterSlavePageGeneralParametersParameterGroupHeaderText {
            get {
                return ResourceManager.GetString("MasterSlavePageGeneralParametersParameterGroupHeaderText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramAccelerationShortText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramAccelerationShortText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramEndSyncPositionText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramEndSyncPositionText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramGearInText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramGearInText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramGearOutText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramGearOutText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramJerkShortText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramJerkShortText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramMasterAxisPositionText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramMasterAxisPositionText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramMasterStopPositionText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramMasterStopPositionText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramMasterSyncPositionText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramMasterSyncPositionText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramModeShortText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramModeShortText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramOffsetPositionText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramOffsetPositionText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramParameterGroupHeaderText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramParameterGroupHeaderText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramSlaveAxisPositionText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramSlaveAxisPositionText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramStartSyncPositionText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramStartSyncPositionText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramSynchText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramSynchText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePositionDiagramVelocityShortText {
            get {
                return ResourceManager.GetString("MasterSlavePagePositionDiagramVelocityShortText", resourceCulture);
            }
        }
        
        public static string MasterSlavePagePreparedValuesParameterGroupHeaderText {
            get {
                return ResourceManager.GetString("MasterSlavePagePreparedValuesParameterGroupHeaderText", resourceCulture);
            }
        }
        
        public static string MaximumVelocityDescription {
            get {
                return ResourceManager.GetString("MaximumVelocityDescription", resourceCulture);
            }
        }
        
        public static string MaximumVelocityName {
            get {
                return ResourceManager.GetString("MaximumVelocityName", resourceCulture);
            }
        }
        
        public static string MenuViewTraceIsActiveTraceText {
            get {
                return ResourceManager.GetString("MenuViewTraceIsActiveTraceText", resourceCulture);
            }
        }
        
        public static string MessageAcknowledgeCodeErrorText {
            get {
                return ResourceManager.GetString("MessageAcknowledgeCodeErrorText", resourceCulture);
            }
        }
        
        public static string MessageAcknowledgeCodeNotValidExceptionText {
            get {
                return ResourceManager.GetString("MessageAcknowledgeCodeNotValidExceptionText", resourceCulture);
            }
        }
        
        public static string MessageControlClearText {
            get {
                return ResourceManager.GetString("MessageControlClearText", resourceCulture);
            }
        }
        
        public static string MessageControlErrorText {
            get {
                return ResourceManager.GetString("MessageControlErrorText", resourceCulture);
            }
        }
        
        public static string MessageControlInformationText {
            get {
                return ResourceManager.GetString("MessageControlInformationText", resourceCulture);
            }
        }
        
        public static string MessageControlWarningText {
            get {
                return ResourceManager.GetString("MessageControlWarningText", resourceCulture);
            }
        }
        
        public static string MessageDataLengthNotCorrectText {
            get {
                return ResourceManager.GetString("MessageDataLengthNotCorrectText", resourceCulture);
            }
        }
        
        public static string MessageExpectedButWasText {
            get {
                return ResourceManager.GetString("MessageExpectedButWasText", resourceCulture);
            }
        }
        
        public static string MessageInvalidResponseLengthExceptionText {
            get {
                return ResourceManager.GetString("MessageInvalidResponseLengthExceptionText", resourceCulture);
            }
        }
        
        public static string MessageInvalidResponseReceivedText {
            get {
                return ResourceManager.GetString("MessageInvalidResponseReceivedText", resourceCulture);
            }
        }
        
        public static string MessageOperationFailedText {
            get {
                return ResourceManager.GetString("MessageOperationFailedText", resourceCulture);
            }
        }
        
        public static string MessageParameterCouldNotBeReadText {
            get {
                return ResourceManager.GetString("MessageParameterCouldNotBeReadText", resourceCulture);
            }
        }
        
        public static string MessageTooLittleDataText {
            get {
                return ResourceManager.GetString("MessageTooLittleDataText", resourceCulture);
            }
        }
        
        public static string MessageTooLittleValueDataText {
            get {
                return ResourceManager.GetString("MessageTooLittleValueDataText", resourceCulture);
            }
        }
        
        public static string MessageTooMuchDataText {
            get {
                return ResourceManager.GetString("MessageTooMuchDataText", resourceCulture);
            }
        }
        
        public static string MessageTooMuchValueDataText {
            get {
                return ResourceManager.GetString("MessageTooMuchValueDataText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedAcknowledgeCodeText {
            get {
                return ResourceManager.GetString("MessageUnexpectedAcknowledgeCodeText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedAxisSelectorText {
            get {
                return ResourceManager.GetString("MessageUnexpectedAxisSelectorText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedBlockCountText {
            get {
                return ResourceManager.GetString("MessageUnexpectedBlockCountText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedDataTypeText {
            get {
                return ResourceManager.GetString("MessageUnexpectedDataTypeText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedMethodAddressText {
            get {
                return ResourceManager.GetString("MessageUnexpectedMethodAddressText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedParameterAddressText {
            get {
                return ResourceManager.GetString("MessageUnexpectedParameterAddressText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedReceiveMessageLengthText {
            get {
                return ResourceManager.GetString("MessageUnexpectedReceiveMessageLengthText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedResponseText {
            get {
                return ResourceManager.GetString("MessageUnexpectedResponseText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedReturnCodeText {
            get {
                return ResourceManager.GetString("MessageUnexpectedReturnCodeText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedStartIndexText {
            get {
                return ResourceManager.GetString("MessageUnexpectedStartIndexText", resourceCulture);
            }
        }
        
        public static string MessageUnexpectedValueLengthText {
            get {
                return ResourceManager.GetString("MessageUnexpectedValueLengthText", resourceCulture);
            }
        }
        
        public static string MessageUnknownAcknowledgeCodeExceptionText {
            get {
                return ResourceManager.GetString("MessageUnknownAcknowledgeCodeExceptionText", resourceCulture);
            }
        }
        
        public static string MessageUnknownErrorText {
            get {
                return ResourceManager.GetString("MessageUnknownErrorText", resourceCulture);
            }
        }
        
        public static string MessageUnknownMessageIdText {
            get {
                return ResourceManager.GetString("MessageUnknownMessageIdText", resourceCulture);
            }
        }
        
        public static string MessageUnkownMessageFormatText {
            get {
                return ResourceManager.GetString("MessageUnkownMessageFormatText", resourceCulture);
            }
        }
        
        public static string MessageValueLengthAndCountNotCompatibleText {
            get {
                return ResourceManager.GetString("MessageValueLengthAndCountNotCompatibleText", resourceCulture);
            }
        }
        
        public static string MessageWrongBlockCountExceptionText {
            get {
                return ResourceManager.GetString("MessageWrongBlockCountExceptionText", resourceCulture);
            }
        }
        
        public static string MessageWrongHeaderLengthExceptionText {
            get {
                return ResourceManager.GetString("MessageWrongHeaderLengthExceptionText", resourceCulture);
            }
        }
        
        public static string MessageWrongMessageIDExceptionText {
            get {
                return ResourceManager.GetString("MessageWrongMessageIDExceptionText", resourceCulture);
            }
        }
        
        public static string MessageWrongMessageStateExceptionText {
            get {
                return ResourceManager.GetString("MessageWrongMessageStateExceptionText", resourceCulture);
            }
        }
        
        public static string MessageWrongMethodAddressExceptionText {
            get {
                return ResourceManager.GetString("MessageWrongMethodAddressExceptionText", resourceCulture);
            }
        }
        
        public static string MessageWrongReceiveMessageLengthExceptionText {
            get {
                return ResourceManager.GetString("MessageWrongReceiveMessageLengthExceptionText", resourceCulture);
            }
        }
        
        public static string MethodListIDColumnText {
            get {
                return ResourceManager.GetString("MethodListIDColumnText", resourceCulture);
            }
        }
        
        public static string MethodListNameColumnText {
            get {
                return ResourceManager.GetString("MethodListNameColumnText", resourceCulture);
            }
        }
        
        public static string MethodListParametersColumnText {
            get {
                return ResourceManager.GetString("MethodListParametersColumnText", resourceCulture);
            }
        }
        
        public static string MethodListViewModelAcknowledgeText {
            get {
                return ResourceManager.GetString("MethodListViewModelAcknowledgeText", resourceCulture);
            }
        }
        
        public static string MethodListViewModelAnswerElementsText {
            get {
                return ResourceManager.GetString("MethodListViewModelAnswerElementsText", resourceCulture);
            }
        }
        
        public static string MethodListViewModelButWasText {
            get {
                return ResourceManager.GetString("MethodListViewModelButWasText", resourceCulture);
            }
        }
        
        public static string MkPartViewModelAxisExternalFallbackText {
            get {
                return ResourceManager.GetString("MkPartViewModelAxisExternalFallbackText", resourceCulture);
            }
        }
        
        public static string MkPartViewModelAxisExternalText {
            get {
                return ResourceManager.GetString("MkPartViewModelAxisExternalText", resourceCulture);
            }
        }
        
        public static string MotorEncoderProtocol {
            get {
                return ResourceManager.GetString("MotorEncoderProtocol", resourceCulture);
            }
        }
        
        public static string MotorEncoderType {
            get {
                return ResourceManager.GetString("MotorEncoderType", resourceCulture);
            }
        }
        
        public static string MotorMeasuringUnit {
            get {
                return ResourceManager.GetString("MotorMeasuringUnit", resourceCulture);
            }
        }
        
        public static string MotorMissing {
            get {
                return ResourceManager.GetString("MotorMissing", resourceCulture);
            }
        }
        
        public static string MotorPartViewModelFallbackText {
            get {
                return ResourceManager.GetString("MotorPartViewModelFallbackText", resourceCulture);
            }
        }
        
        public static string MotorPartViewModelInfoText {
            get {
                return ResourceManager.GetString("MotorPartViewModelInfoText", resourceCulture);
            }
        }
        
        public static string MotorPartViewModelNameText {
            get {
                return ResourceManager.GetString("MotorPartViewModelNameText", resourceCulture);
            }
        }
        
        public static string MotorToolTip {
            get {
                return ResourceManager.GetString("MotorToolTip", resourceCulture);
            }
        }
        
        public static string MotorTypServo {
            get {
                return ResourceManager.GetString("MotorTypServo", resourceCulture);
            }
        }
        
        public static string MotorTypStepper {
            get {
                return ResourceManager.GetString("MotorTypStepper", resourceCulture);
            }
        }
        
        public static string MotorTypUnknown {
            get {
                return ResourceManager.GetString("MotorTypUnknown", resourceCulture);
            }
        }
        
        public static string MotorWizardApplyText {
            get {
                return ResourceManager.GetString("MotorWizardApplyText", resourceCulture);
            }
        }
        
        public static string MotorWizardCandidateBrakeText {
            get {
                return ResourceManager.GetString("MotorWizardCandidateBrakeText", resourceCulture);
            }
        }
        
        public static string MotorWizardCandidateTypeText {
            get {
                return ResourceManager.GetString("MotorWizardCandidateTypeText", resourceCulture);
            }
        }
        
        public static string MotorWizardCandidateVoltageText {
            get {
                return ResourceManager.GetString("MotorWizardCandidateVoltageText", resourceCulture);
            }
        }
        
        public static string MotorWizardHeaderText {
            get {
                return ResourceManager.GetString("MotorWizardHeaderText", resourceCulture);
            }
        }
        
        public static string MountingKitIntegrated {
            get {
                return ResourceManager.GetString("MountingKitIntegrated", resourceCulture);
            }
        }
        
        public static string MountingKitMissing {
            get {
                return ResourceManager.GetString("MountingKitMissing", resourceCulture);
            }
        }
    }
}
