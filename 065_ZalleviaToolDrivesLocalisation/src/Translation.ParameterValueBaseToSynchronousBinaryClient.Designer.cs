namespace Zallevia.Tool.Drives.Localisation {
    
    
    public partial class Translation {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterValueBaseStringEmptyWarning ähnelt.
        /// </summary>
        public static string ParameterValueBaseStringEmptyWarning {
            get {
                return ResourceManager.GetString("ParameterValueBaseStringEmptyWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterValueBaseStringHasIllegalCharacters ähnelt.
        /// </summary>
        public static string ParameterValueBaseStringHasIllegalCharacters {
            get {
                return ResourceManager.GetString("ParameterValueBaseStringHasIllegalCharacters", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterValueBaseStringNotParsable ähnelt.
        /// </summary>
        public static string ParameterValueBaseStringNotParsable {
            get {
                return ResourceManager.GetString("ParameterValueBaseStringNotParsable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterValueBaseStringTooManyCharacters ähnelt.
        /// </summary>
        public static string ParameterValueBaseStringTooManyCharacters {
            get {
                return ResourceManager.GetString("ParameterValueBaseStringTooManyCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterValueBaseValueTooBig ähnelt.
        /// </summary>
        public static string ParameterValueBaseValueTooBig {
            get {
                return ResourceManager.GetString("ParameterValueBaseValueTooBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterValueBaseValueTooBigWarning ähnelt.
        /// </summary>
        public static string ParameterValueBaseValueTooBigWarning {
            get {
                return ResourceManager.GetString("ParameterValueBaseValueTooBigWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterValueBaseValueTooSmall ähnelt.
        /// </summary>
        public static string ParameterValueBaseValueTooSmall {
            get {
                return ResourceManager.GetString("ParameterValueBaseValueTooSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterValueBaseValueTooSmallWarning ähnelt.
        /// </summary>
        public static string ParameterValueBaseValueTooSmallWarning {
            get {
                return ResourceManager.GetString("ParameterValueBaseValueTooSmallWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParametrisationControllerFieldbusPageNoDevicesFound ähnelt.
        /// </summary>
        public static string ParametrisationControllerFieldbusPageNoDevicesFound {
            get {
                return ResourceManager.GetString("ParametrisationControllerFieldbusPageNoDevicesFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParametrisationControllerFieldbusPageNotEditableMasterOnline ähnelt.
        /// </summary>
        public static string ParametrisationControllerFieldbusPageNotEditableMasterOnline {
            get {
                return ResourceManager.GetString("ParametrisationControllerFieldbusPageNotEditableMasterOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PartViewModelDeleteTriggerQuestionText ähnelt.
        /// </summary>
        public static string PartViewModelDeleteTriggerQuestionText {
            get {
                return ResourceManager.GetString("PartViewModelDeleteTriggerQuestionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PartViewModelDeleteTriggerText ähnelt.
        /// </summary>
        public static string PartViewModelDeleteTriggerText {
            get {
                return ResourceManager.GetString("PartViewModelDeleteTriggerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PasswordDescriptionText ähnelt.
        /// </summary>
        public static string PasswordDescriptionText {
            get {
                return ResourceManager.GetString("PasswordDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PasswordInvalidMessageText ähnelt.
        /// </summary>
        public static string PasswordInvalidMessageText {
            get {
                return ResourceManager.GetString("PasswordInvalidMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PasswordInvalidMessageTitleText ähnelt.
        /// </summary>
        public static string PasswordInvalidMessageTitleText {
            get {
                return ResourceManager.GetString("PasswordInvalidMessageTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PasswordText ähnelt.
        /// </summary>
        public static string PasswordText {
            get {
                return ResourceManager.GetString("PasswordText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PhaseText ähnelt.
        /// </summary>
        public static string PhaseText {
            get {
                return ResourceManager.GetString("PhaseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PositionControllerToolTip ähnelt.
        /// </summary>
        public static string PositionControllerToolTip {
            get {
                return ResourceManager.GetString("PositionControllerToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PositionGainWithDSC ähnelt.
        /// </summary>
        public static string PositionGainWithDSC {
            get {
                return ResourceManager.GetString("PositionGainWithDSC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PositionGainWithDSCDescription ähnelt.
        /// </summary>
        public static string PositionGainWithDSCDescription {
            get {
                return ResourceManager.GetString("PositionGainWithDSCDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PositionGainWithoutDSC ähnelt.
        /// </summary>
        public static string PositionGainWithoutDSC {
            get {
                return ResourceManager.GetString("PositionGainWithoutDSC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PositionGainWithoutDSCDescription ähnelt.
        /// </summary>
        public static string PositionGainWithoutDSCDescription {
            get {
                return ResourceManager.GetString("PositionGainWithoutDSCDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PositiveText ähnelt.
        /// </summary>
        public static string PositiveText {
            get {
                return ResourceManager.GetString("PositiveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PowerStageForReInitRequestFailedHeader ähnelt.
        /// </summary>
        public static string PowerStageForReInitRequestFailedHeader {
            get {
                return ResourceManager.GetString("PowerStageForReInitRequestFailedHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PowerStageForReInitRequestFailedText ähnelt.
        /// </summary>
        public static string PowerStageForReInitRequestFailedText {
            get {
                return ResourceManager.GetString("PowerStageForReInitRequestFailedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PowerStageForReInitRequestHeader ähnelt.
        /// </summary>
        public static string PowerStageForReInitRequestHeader {
            get {
                return ResourceManager.GetString("PowerStageForReInitRequestHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PowerStageForReInitRequestHeaderText ähnelt.
        /// </summary>
        public static string PowerStageForReInitRequestHeaderText {
            get {
                return ResourceManager.GetString("PowerStageForReInitRequestHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ProcessChannelWizardCategorieText ähnelt.
        /// </summary>
        public static string ProcessChannelWizardCategorieText {
            get {
                return ResourceManager.GetString("ProcessChannelWizardCategorieText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ProcessChannelWizardSearchResultsText ähnelt.
        /// </summary>
        public static string ProcessChannelWizardSearchResultsText {
            get {
                return ResourceManager.GetString("ProcessChannelWizardSearchResultsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ProcessChannelWizardSelectCategoryDescriptionText ähnelt.
        /// </summary>
        public static string ProcessChannelWizardSelectCategoryDescriptionText {
            get {
                return ResourceManager.GetString("ProcessChannelWizardSelectCategoryDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ProcessChannelWizardSelectParameterDescriptionText ähnelt.
        /// </summary>
        public static string ProcessChannelWizardSelectParameterDescriptionText {
            get {
                return ResourceManager.GetString("ProcessChannelWizardSelectParameterDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ProductKey ähnelt.
        /// </summary>
        public static string ProductKey {
            get {
                return ResourceManager.GetString("ProductKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadArrayParametersFromDeviceBinaryJobReadParameterText ähnelt.
        /// </summary>
        public static string ReadArrayParametersFromDeviceBinaryJobReadParameterText {
            get {
                return ResourceManager.GetString("ReadArrayParametersFromDeviceBinaryJobReadParameterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadArrayParametersFromDeviceBinaryJobTransferText ähnelt.
        /// </summary>
        public static string ReadArrayParametersFromDeviceBinaryJobTransferText {
            get {
                return ResourceManager.GetString("ReadArrayParametersFromDeviceBinaryJobTransferText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadAutoTuningResultText ähnelt.
        /// </summary>
        public static string ReadAutoTuningResultText {
            get {
                return ResourceManager.GetString("ReadAutoTuningResultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadCurrentDiagnosisMessagesBinaryJobReadDiagnosisText ähnelt.
        /// </summary>
        public static string ReadCurrentDiagnosisMessagesBinaryJobReadDiagnosisText {
            get {
                return ResourceManager.GetString("ReadCurrentDiagnosisMessagesBinaryJobReadDiagnosisText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadCurrentDiagnosisMessagesBinaryJobTransferText ähnelt.
        /// </summary>
        public static string ReadCurrentDiagnosisMessagesBinaryJobTransferText {
            get {
                return ResourceManager.GetString("ReadCurrentDiagnosisMessagesBinaryJobTransferText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadDiagnosisCurrentMessageReturnCodeText ähnelt.
        /// </summary>
        public static string ReadDiagnosisCurrentMessageReturnCodeText {
            get {
                return ResourceManager.GetString("ReadDiagnosisCurrentMessageReturnCodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadDiagnosisHistoryMessageReturnCodeText ähnelt.
        /// </summary>
        public static string ReadDiagnosisHistoryMessageReturnCodeText {
            get {
                return ResourceManager.GetString("ReadDiagnosisHistoryMessageReturnCodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileDriveConfigurationFileApplyErrorHeader ähnelt.
        /// </summary>
        public static string ReadFileDriveConfigurationFileApplyErrorHeader {
            get {
                return ResourceManager.GetString("ReadFileDriveConfigurationFileApplyErrorHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileDriveConfigurationFileApplyErrorMessage ähnelt.
        /// </summary>
        public static string ReadFileDriveConfigurationFileApplyErrorMessage {
            get {
                return ResourceManager.GetString("ReadFileDriveConfigurationFileApplyErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileEndMessageHeaderText ähnelt.
        /// </summary>
        public static string ReadFileEndMessageHeaderText {
            get {
                return ResourceManager.GetString("ReadFileEndMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileEndMessageWrongSlotExceptionText ähnelt.
        /// </summary>
        public static string ReadFileEndMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("ReadFileEndMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileEndMessageWrongSlotText ähnelt.
        /// </summary>
        public static string ReadFileEndMessageWrongSlotText {
            get {
                return ResourceManager.GetString("ReadFileEndMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileEndUnifiedMessageHeaderText ähnelt.
        /// </summary>
        public static string ReadFileEndUnifiedMessageHeaderText {
            get {
                return ResourceManager.GetString("ReadFileEndUnifiedMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileEndUnifiedMessageWrongFileTypeExceptionText ähnelt.
        /// </summary>
        public static string ReadFileEndUnifiedMessageWrongFileTypeExceptionText {
            get {
                return ResourceManager.GetString("ReadFileEndUnifiedMessageWrongFileTypeExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileEndUnifiedMessageWrongFileTypeText ähnelt.
        /// </summary>
        public static string ReadFileEndUnifiedMessageWrongFileTypeText {
            get {
                return ResourceManager.GetString("ReadFileEndUnifiedMessageWrongFileTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileEndUnifiedMessageWrongSlotExceptionText ähnelt.
        /// </summary>
        public static string ReadFileEndUnifiedMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("ReadFileEndUnifiedMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileEndUnifiedMessageWrongSlotText ähnelt.
        /// </summary>
        public static string ReadFileEndUnifiedMessageWrongSlotText {
            get {
                return ResourceManager.GetString("ReadFileEndUnifiedMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileMessageHeaderText ähnelt.
        /// </summary>
        public static string ReadFileMessageHeaderText {
            get {
                return ResourceManager.GetString("ReadFileMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileMessageWrongOffsetExceptionText ähnelt.
        /// </summary>
        public static string ReadFileMessageWrongOffsetExceptionText {
            get {
                return ResourceManager.GetString("ReadFileMessageWrongOffsetExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileMessageWrongOffsetText ähnelt.
        /// </summary>
        public static string ReadFileMessageWrongOffsetText {
            get {
                return ResourceManager.GetString("ReadFileMessageWrongOffsetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileMessageWrongSlotExceptionText ähnelt.
        /// </summary>
        public static string ReadFileMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("ReadFileMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileMessageWrongSlotText ähnelt.
        /// </summary>
        public static string ReadFileMessageWrongSlotText {
            get {
                return ResourceManager.GetString("ReadFileMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileStartMessageHeaderText ähnelt.
        /// </summary>
        public static string ReadFileStartMessageHeaderText {
            get {
                return ResourceManager.GetString("ReadFileStartMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileStartMessageWrongSlotExceptionText ähnelt.
        /// </summary>
        public static string ReadFileStartMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("ReadFileStartMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileStartMessageWrongSlotText ähnelt.
        /// </summary>
        public static string ReadFileStartMessageWrongSlotText {
            get {
                return ResourceManager.GetString("ReadFileStartMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileStartUnifiedMessageHeaderText ähnelt.
        /// </summary>
        public static string ReadFileStartUnifiedMessageHeaderText {
            get {
                return ResourceManager.GetString("ReadFileStartUnifiedMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileStartUnifiedMessageWrongFileTypeExceptionText ähnelt.
        /// </summary>
        public static string ReadFileStartUnifiedMessageWrongFileTypeExceptionText {
            get {
                return ResourceManager.GetString("ReadFileStartUnifiedMessageWrongFileTypeExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileStartUnifiedMessageWrongFileTypeText ähnelt.
        /// </summary>
        public static string ReadFileStartUnifiedMessageWrongFileTypeText {
            get {
                return ResourceManager.GetString("ReadFileStartUnifiedMessageWrongFileTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileStartUnifiedMessageWrongSlotExceptionText ähnelt.
        /// </summary>
        public static string ReadFileStartUnifiedMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("ReadFileStartUnifiedMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileStartUnifiedMessageWrongSlotText ähnelt.
        /// </summary>
        public static string ReadFileStartUnifiedMessageWrongSlotText {
            get {
                return ResourceManager.GetString("ReadFileStartUnifiedMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileUnifiedMessageHeaderText ähnelt.
        /// </summary>
        public static string ReadFileUnifiedMessageHeaderText {
            get {
                return ResourceManager.GetString("ReadFileUnifiedMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileUnifiedMessageWrongFileTypeExceptionText ähnelt.
        /// </summary>
        public static string ReadFileUnifiedMessageWrongFileTypeExceptionText {
            get {
                return ResourceManager.GetString("ReadFileUnifiedMessageWrongFileTypeExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileUnifiedMessageWrongFileTypeText ähnelt.
        /// </summary>
        public static string ReadFileUnifiedMessageWrongFileTypeText {
            get {
                return ResourceManager.GetString("ReadFileUnifiedMessageWrongFileTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileUnifiedMessageWrongOffsetExceptionText ähnelt.
        /// </summary>
        public static string ReadFileUnifiedMessageWrongOffsetExceptionText {
            get {
                return ResourceManager.GetString("ReadFileUnifiedMessageWrongOffsetExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileUnifiedMessageWrongOffsetText ähnelt.
        /// </summary>
        public static string ReadFileUnifiedMessageWrongOffsetText {
            get {
                return ResourceManager.GetString("ReadFileUnifiedMessageWrongOffsetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileUnifiedMessageWrongSlotExceptionText ähnelt.
        /// </summary>
        public static string ReadFileUnifiedMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("ReadFileUnifiedMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadFileUnifiedMessageWrongSlotText ähnelt.
        /// </summary>
        public static string ReadFileUnifiedMessageWrongSlotText {
            get {
                return ResourceManager.GetString("ReadFileUnifiedMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadHistoryDiagnosisMessagesBinaryJobReadDiagnosisText ähnelt.
        /// </summary>
        public static string ReadHistoryDiagnosisMessagesBinaryJobReadDiagnosisText {
            get {
                return ResourceManager.GetString("ReadHistoryDiagnosisMessagesBinaryJobReadDiagnosisText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadHistoryDiagnosisMessagesBinaryJobTransferText ähnelt.
        /// </summary>
        public static string ReadHistoryDiagnosisMessagesBinaryJobTransferText {
            get {
                return ResourceManager.GetString("ReadHistoryDiagnosisMessagesBinaryJobTransferText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadParameterArrayMessageReturnCodeText ähnelt.
        /// </summary>
        public static string ReadParameterArrayMessageReturnCodeText {
            get {
                return ResourceManager.GetString("ReadParameterArrayMessageReturnCodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadParameterArrayMessageUnkownRequestExceptionText ähnelt.
        /// </summary>
        public static string ReadParameterArrayMessageUnkownRequestExceptionText {
            get {
                return ResourceManager.GetString("ReadParameterArrayMessageUnkownRequestExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadParameterArrayMessageUnkownRequestText ähnelt.
        /// </summary>
        public static string ReadParameterArrayMessageUnkownRequestText {
            get {
                return ResourceManager.GetString("ReadParameterArrayMessageUnkownRequestText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadParameterMessageReturnCodeText ähnelt.
        /// </summary>
        public static string ReadParameterMessageReturnCodeText {
            get {
                return ResourceManager.GetString("ReadParameterMessageReturnCodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadParameterMessageToolCanNotHandleText ähnelt.
        /// </summary>
        public static string ReadParameterMessageToolCanNotHandleText {
            get {
                return ResourceManager.GetString("ReadParameterMessageToolCanNotHandleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadParametersFromDeviceBinaryJobTransferText ähnelt.
        /// </summary>
        public static string ReadParametersFromDeviceBinaryJobTransferText {
            get {
                return ResourceManager.GetString("ReadParametersFromDeviceBinaryJobTransferText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadParametersFromDeviceBinaryJobUnexpectedResponseText ähnelt.
        /// </summary>
        public static string ReadParametersFromDeviceBinaryJobUnexpectedResponseText {
            get {
                return ResourceManager.GetString("ReadParametersFromDeviceBinaryJobUnexpectedResponseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadStringParametersFromDeviceBinaryJobNotReadableText ähnelt.
        /// </summary>
        public static string ReadStringParametersFromDeviceBinaryJobNotReadableText {
            get {
                return ResourceManager.GetString("ReadStringParametersFromDeviceBinaryJobNotReadableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReadStringParametersFromDeviceBinaryJobUnexpectedResponseText ähnelt.
        /// </summary>
        public static string ReadStringParametersFromDeviceBinaryJobUnexpectedResponseText {
            get {
                return ResourceManager.GetString("ReadStringParametersFromDeviceBinaryJobUnexpectedResponseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordingDateText ähnelt.
        /// </summary>
        public static string RecordingDateText {
            get {
                return ResourceManager.GetString("RecordingDateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordSetWizardRecordTypeText ähnelt.
        /// </summary>
        public static string RecordSetWizardRecordTypeText {
            get {
                return ResourceManager.GetString("RecordSetWizardRecordTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordSetWizardUntitledText ähnelt.
        /// </summary>
        public static string RecordSetWizardUntitledText {
            get {
                return ResourceManager.GetString("RecordSetWizardUntitledText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordSetWrapperAddTransitionText ähnelt.
        /// </summary>
        public static string RecordSetWrapperAddTransitionText {
            get {
                return ResourceManager.GetString("RecordSetWrapperAddTransitionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordSetWrapperDeleteQuestionText ähnelt.
        /// </summary>
        public static string RecordSetWrapperDeleteQuestionText {
            get {
                return ResourceManager.GetString("RecordSetWrapperDeleteQuestionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordSetWrapperDeleteText ähnelt.
        /// </summary>
        public static string RecordSetWrapperDeleteText {
            get {
                return ResourceManager.GetString("RecordSetWrapperDeleteText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTableAddRowDataNewRecordSetText ähnelt.
        /// </summary>
        public static string RecordTableAddRowDataNewRecordSetText {
            get {
                return ResourceManager.GetString("RecordTableAddRowDataNewRecordSetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTablePageRecordTableEnabledText ähnelt.
        /// </summary>
        public static string RecordTablePageRecordTableEnabledText {
            get {
                return ResourceManager.GetString("RecordTablePageRecordTableEnabledText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTablePageViewModelDeleteAllRecordSetsQuestionText ähnelt.
        /// </summary>
        public static string RecordTablePageViewModelDeleteAllRecordSetsQuestionText {
            get {
                return ResourceManager.GetString("RecordTablePageViewModelDeleteAllRecordSetsQuestionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTablePageViewModelDeleteAllRecordSetsText ähnelt.
        /// </summary>
        public static string RecordTablePageViewModelDeleteAllRecordSetsText {
            get {
                return ResourceManager.GetString("RecordTablePageViewModelDeleteAllRecordSetsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTablePageViewModelDeleteAllText ähnelt.
        /// </summary>
        public static string RecordTablePageViewModelDeleteAllText {
            get {
                return ResourceManager.GetString("RecordTablePageViewModelDeleteAllText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTablePageViewModelIncompatibleFirmwareText ähnelt.
        /// </summary>
        public static string RecordTablePageViewModelIncompatibleFirmwareText {
            get {
                return ResourceManager.GetString("RecordTablePageViewModelIncompatibleFirmwareText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTablePageViewModelInconsistentRecordSetText ähnelt.
        /// </summary>
        public static string RecordTablePageViewModelInconsistentRecordSetText {
            get {
                return ResourceManager.GetString("RecordTablePageViewModelInconsistentRecordSetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTablePageViewModelInconsistentRecordTransitionText ähnelt.
        /// </summary>
        public static string RecordTablePageViewModelInconsistentRecordTransitionText {
            get {
                return ResourceManager.GetString("RecordTablePageViewModelInconsistentRecordTransitionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTablePageViewModelPageDisabledText ähnelt.
        /// </summary>
        public static string RecordTablePageViewModelPageDisabledText {
            get {
                return ResourceManager.GetString("RecordTablePageViewModelPageDisabledText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTablePageViewModelTableEmptyText ähnelt.
        /// </summary>
        public static string RecordTablePageViewModelTableEmptyText {
            get {
                return ResourceManager.GetString("RecordTablePageViewModelTableEmptyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTablePageWarningText ähnelt.
        /// </summary>
        public static string RecordTablePageWarningText {
            get {
                return ResourceManager.GetString("RecordTablePageWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTransitionWrapperDeleteQuestionText ähnelt.
        /// </summary>
        public static string RecordTransitionWrapperDeleteQuestionText {
            get {
                return ResourceManager.GetString("RecordTransitionWrapperDeleteQuestionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecordTransitionWrapperDeleteText ähnelt.
        /// </summary>
        public static string RecordTransitionWrapperDeleteText {
            get {
                return ResourceManager.GetString("RecordTransitionWrapperDeleteText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RecoverySystemShutdownText ähnelt.
        /// </summary>
        public static string RecoverySystemShutdownText {
            get {
                return ResourceManager.GetString("RecoverySystemShutdownText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReinitTimeoutText ähnelt.
        /// </summary>
        public static string ReinitTimeoutText {
            get {
                return ResourceManager.GetString("ReinitTimeoutText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReinitTimeoutTitle ähnelt.
        /// </summary>
        public static string ReinitTimeoutTitle {
            get {
                return ResourceManager.GetString("ReinitTimeoutTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RelayCommandNotSupportedText ähnelt.
        /// </summary>
        public static string RelayCommandNotSupportedText {
            get {
                return ResourceManager.GetString("RelayCommandNotSupportedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ResetGearTrainRatio ähnelt.
        /// </summary>
        public static string ResetGearTrainRatio {
            get {
                return ResourceManager.GetString("ResetGearTrainRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RestartWaitDialogErrorHeaderText ähnelt.
        /// </summary>
        public static string RestartWaitDialogErrorHeaderText {
            get {
                return ResourceManager.GetString("RestartWaitDialogErrorHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RestartWaitDialogErrorText ähnelt.
        /// </summary>
        public static string RestartWaitDialogErrorText {
            get {
                return ResourceManager.GetString("RestartWaitDialogErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RestartWaitDialogHeaderText ähnelt.
        /// </summary>
        public static string RestartWaitDialogHeaderText {
            get {
                return ResourceManager.GetString("RestartWaitDialogHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RestartWaitDialogText ähnelt.
        /// </summary>
        public static string RestartWaitDialogText {
            get {
                return ResourceManager.GetString("RestartWaitDialogText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ResultsAutotuningConstraintsMovementsTestRunText ähnelt.
        /// </summary>
        public static string ResultsAutotuningConstraintsMovementsTestRunText {
            get {
                return ResourceManager.GetString("ResultsAutotuningConstraintsMovementsTestRunText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ResultsAutotuningExecuteTestRunText ähnelt.
        /// </summary>
        public static string ResultsAutotuningExecuteTestRunText {
            get {
                return ResourceManager.GetString("ResultsAutotuningExecuteTestRunText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ResultsAutotuningPageCurrentText ähnelt.
        /// </summary>
        public static string ResultsAutotuningPageCurrentText {
            get {
                return ResourceManager.GetString("ResultsAutotuningPageCurrentText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ResultsAutotuningPageNewText ähnelt.
        /// </summary>
        public static string ResultsAutotuningPageNewText {
            get {
                return ResourceManager.GetString("ResultsAutotuningPageNewText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ResultsAutotuningPageVelocityControlText ähnelt.
        /// </summary>
        public static string ResultsAutotuningPageVelocityControlText {
            get {
                return ResourceManager.GetString("ResultsAutotuningPageVelocityControlText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ResultsAutotuningPositionControlText ähnelt.
        /// </summary>
        public static string ResultsAutotuningPositionControlText {
            get {
                return ResourceManager.GetString("ResultsAutotuningPositionControlText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ResultsAutotuningStopTestRunText ähnelt.
        /// </summary>
        public static string ResultsAutotuningStopTestRunText {
            get {
                return ResourceManager.GetString("ResultsAutotuningStopTestRunText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ResultText ähnelt.
        /// </summary>
        public static string ResultText {
            get {
                return ResourceManager.GetString("ResultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SaveEEPROMParameterSetMessageErrorMemoryIdText ähnelt.
        /// </summary>
        public static string SaveEEPROMParameterSetMessageErrorMemoryIdText {
            get {
                return ResourceManager.GetString("SaveEEPROMParameterSetMessageErrorMemoryIdText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SaveEEPROMParameterSetMessageMemoryIdText ähnelt.
        /// </summary>
        public static string SaveEEPROMParameterSetMessageMemoryIdText {
            get {
                return ResourceManager.GetString("SaveEEPROMParameterSetMessageMemoryIdText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveCandidateStepsTitleText ähnelt.
        /// </summary>
        public static string ServoDriveCandidateStepsTitleText {
            get {
                return ResourceManager.GetString("ServoDriveCandidateStepsTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveListStepsTitleText ähnelt.
        /// </summary>
        public static string ServoDriveListStepsTitleText {
            get {
                return ResourceManager.GetString("ServoDriveListStepsTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveMissing ähnelt.
        /// </summary>
        public static string ServoDriveMissing {
            get {
                return ResourceManager.GetString("ServoDriveMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDrivePartViewModelFallbackText ähnelt.
        /// </summary>
        public static string ServoDrivePartViewModelFallbackText {
            get {
                return ResourceManager.GetString("ServoDrivePartViewModelFallbackText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDrivePartViewModelInfoText ähnelt.
        /// </summary>
        public static string ServoDrivePartViewModelInfoText {
            get {
                return ResourceManager.GetString("ServoDrivePartViewModelInfoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDrivePartViewModelNameText ähnelt.
        /// </summary>
        public static string ServoDrivePartViewModelNameText {
            get {
                return ResourceManager.GetString("ServoDrivePartViewModelNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardApplyText ähnelt.
        /// </summary>
        public static string ServoDriveWizardApplyText {
            get {
                return ResourceManager.GetString("ServoDriveWizardApplyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardCandidateCircuitText ähnelt.
        /// </summary>
        public static string ServoDriveWizardCandidateCircuitText {
            get {
                return ResourceManager.GetString("ServoDriveWizardCandidateCircuitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardCandidateEncoderProtocolsText ähnelt.
        /// </summary>
        public static string ServoDriveWizardCandidateEncoderProtocolsText {
            get {
                return ResourceManager.GetString("ServoDriveWizardCandidateEncoderProtocolsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardCandidateEncodersText ähnelt.
        /// </summary>
        public static string ServoDriveWizardCandidateEncodersText {
            get {
                return ResourceManager.GetString("ServoDriveWizardCandidateEncodersText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardCandidateEncoderTypesText ähnelt.
        /// </summary>
        public static string ServoDriveWizardCandidateEncoderTypesText {
            get {
                return ResourceManager.GetString("ServoDriveWizardCandidateEncoderTypesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardCandidateMotorText ähnelt.
        /// </summary>
        public static string ServoDriveWizardCandidateMotorText {
            get {
                return ResourceManager.GetString("ServoDriveWizardCandidateMotorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardCandidateVoltageText ähnelt.
        /// </summary>
        public static string ServoDriveWizardCandidateVoltageText {
            get {
                return ResourceManager.GetString("ServoDriveWizardCandidateVoltageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardClearAxisText ähnelt.
        /// </summary>
        public static string ServoDriveWizardClearAxisText {
            get {
                return ResourceManager.GetString("ServoDriveWizardClearAxisText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardClearDriveText ähnelt.
        /// </summary>
        public static string ServoDriveWizardClearDriveText {
            get {
                return ResourceManager.GetString("ServoDriveWizardClearDriveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardClearGearText ähnelt.
        /// </summary>
        public static string ServoDriveWizardClearGearText {
            get {
                return ResourceManager.GetString("ServoDriveWizardClearGearText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardClearMotorText ähnelt.
        /// </summary>
        public static string ServoDriveWizardClearMotorText {
            get {
                return ResourceManager.GetString("ServoDriveWizardClearMotorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardClearMountingKitText ähnelt.
        /// </summary>
        public static string ServoDriveWizardClearMountingKitText {
            get {
                return ResourceManager.GetString("ServoDriveWizardClearMountingKitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardEditAxisText ähnelt.
        /// </summary>
        public static string ServoDriveWizardEditAxisText {
            get {
                return ResourceManager.GetString("ServoDriveWizardEditAxisText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardEditGearText ähnelt.
        /// </summary>
        public static string ServoDriveWizardEditGearText {
            get {
                return ResourceManager.GetString("ServoDriveWizardEditGearText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardEditMotorText ähnelt.
        /// </summary>
        public static string ServoDriveWizardEditMotorText {
            get {
                return ResourceManager.GetString("ServoDriveWizardEditMotorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardEditMountingKitText ähnelt.
        /// </summary>
        public static string ServoDriveWizardEditMountingKitText {
            get {
                return ResourceManager.GetString("ServoDriveWizardEditMountingKitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardEditServoDriveText ähnelt.
        /// </summary>
        public static string ServoDriveWizardEditServoDriveText {
            get {
                return ResourceManager.GetString("ServoDriveWizardEditServoDriveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardHeaderText ähnelt.
        /// </summary>
        public static string ServoDriveWizardHeaderText {
            get {
                return ResourceManager.GetString("ServoDriveWizardHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardSelectButtonToolTip ähnelt.
        /// </summary>
        public static string ServoDriveWizardSelectButtonToolTip {
            get {
                return ResourceManager.GetString("ServoDriveWizardSelectButtonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ServoDriveWizardUpdateConfigText ähnelt.
        /// </summary>
        public static string ServoDriveWizardUpdateConfigText {
            get {
                return ResourceManager.GetString("ServoDriveWizardUpdateConfigText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ShowDebugContextWarningHeaderText ähnelt.
        /// </summary>
        public static string ShowDebugContextWarningHeaderText {
            get {
                return ResourceManager.GetString("ShowDebugContextWarningHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ShowDebugContextWarningText ähnelt.
        /// </summary>
        public static string ShowDebugContextWarningText {
            get {
                return ResourceManager.GetString("ShowDebugContextWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ShowDeveloperComponentsHeaderWarningText ähnelt.
        /// </summary>
        public static string ShowDeveloperComponentsHeaderWarningText {
            get {
                return ResourceManager.GetString("ShowDeveloperComponentsHeaderWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ShowDeveloperComponentsWarningText ähnelt.
        /// </summary>
        public static string ShowDeveloperComponentsWarningText {
            get {
                return ResourceManager.GetString("ShowDeveloperComponentsWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SignalGroupIDColumnText ähnelt.
        /// </summary>
        public static string SignalGroupIDColumnText {
            get {
                return ResourceManager.GetString("SignalGroupIDColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SignalGroupNameColumnText ähnelt.
        /// </summary>
        public static string SignalGroupNameColumnText {
            get {
                return ResourceManager.GetString("SignalGroupNameColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SignalGroupUnitColumnText ähnelt.
        /// </summary>
        public static string SignalGroupUnitColumnText {
            get {
                return ResourceManager.GetString("SignalGroupUnitColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SoftwareLimitsConfigurationPageViewActiveText ähnelt.
        /// </summary>
        public static string SoftwareLimitsConfigurationPageViewActiveText {
            get {
                return ResourceManager.GetString("SoftwareLimitsConfigurationPageViewActiveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SoftwareLimitsConfigurationPageViewSoftwareLimitsEnabledText ähnelt.
        /// </summary>
        public static string SoftwareLimitsConfigurationPageViewSoftwareLimitsEnabledText {
            get {
                return ResourceManager.GetString("SoftwareLimitsConfigurationPageViewSoftwareLimitsEnabledText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SoftwareLimitsConfigurationPageViewSoftwareLimitsText ähnelt.
        /// </summary>
        public static string SoftwareLimitsConfigurationPageViewSoftwareLimitsText {
            get {
                return ResourceManager.GetString("SoftwareLimitsConfigurationPageViewSoftwareLimitsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SoftwareLimitsConfigurationPageViewWarningText ähnelt.
        /// </summary>
        public static string SoftwareLimitsConfigurationPageViewWarningText {
            get {
                return ResourceManager.GetString("SoftwareLimitsConfigurationPageViewWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SoftwareLimitsConfigurationViewModelConfigureText ähnelt.
        /// </summary>
        public static string SoftwareLimitsConfigurationViewModelConfigureText {
            get {
                return ResourceManager.GetString("SoftwareLimitsConfigurationViewModelConfigureText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SoftwareLimitsConfigurationViewModelUsableStrokeText ähnelt.
        /// </summary>
        public static string SoftwareLimitsConfigurationViewModelUsableStrokeText {
            get {
                return ResourceManager.GetString("SoftwareLimitsConfigurationViewModelUsableStrokeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SoftwareLimitsConfigurationViewModelWokringStrokeText ähnelt.
        /// </summary>
        public static string SoftwareLimitsConfigurationViewModelWokringStrokeText {
            get {
                return ResourceManager.GetString("SoftwareLimitsConfigurationViewModelWokringStrokeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SoftwareLimitsTitle ähnelt.
        /// </summary>
        public static string SoftwareLimitsTitle {
            get {
                return ResourceManager.GetString("SoftwareLimitsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StartAutotuningPageClosedLoopAdjustmentText ähnelt.
        /// </summary>
        public static string StartAutotuningPageClosedLoopAdjustmentText {
            get {
                return ResourceManager.GetString("StartAutotuningPageClosedLoopAdjustmentText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StartAutotuningPageHardText ähnelt.
        /// </summary>
        public static string StartAutotuningPageHardText {
            get {
                return ResourceManager.GetString("StartAutotuningPageHardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StartAutotuningPageMiddleText ähnelt.
        /// </summary>
        public static string StartAutotuningPageMiddleText {
            get {
                return ResourceManager.GetString("StartAutotuningPageMiddleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StartAutotuningPageSoftText ähnelt.
        /// </summary>
        public static string StartAutotuningPageSoftText {
            get {
                return ResourceManager.GetString("StartAutotuningPageSoftText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StartAutotuningPageStartText ähnelt.
        /// </summary>
        public static string StartAutotuningPageStartText {
            get {
                return ResourceManager.GetString("StartAutotuningPageStartText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StartAutotuningPageViewModelHighStiffnessText ähnelt.
        /// </summary>
        public static string StartAutotuningPageViewModelHighStiffnessText {
            get {
                return ResourceManager.GetString("StartAutotuningPageViewModelHighStiffnessText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StartAutotuningPageViewModelLowStiffnessText ähnelt.
        /// </summary>
        public static string StartAutotuningPageViewModelLowStiffnessText {
            get {
                return ResourceManager.GetString("StartAutotuningPageViewModelLowStiffnessText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StartAutotuningPageViewModelRecommendedText ähnelt.
        /// </summary>
        public static string StartAutotuningPageViewModelRecommendedText {
            get {
                return ResourceManager.GetString("StartAutotuningPageViewModelRecommendedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StartAutotuningPageViewModelRigidBodyText ähnelt.
        /// </summary>
        public static string StartAutotuningPageViewModelRigidBodyText {
            get {
                return ResourceManager.GetString("StartAutotuningPageViewModelRigidBodyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StartAutotuningStiffnessText ähnelt.
        /// </summary>
        public static string StartAutotuningStiffnessText {
            get {
                return ResourceManager.GetString("StartAutotuningStiffnessText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StatusAutotuningPageCompletedText ähnelt.
        /// </summary>
        public static string StatusAutotuningPageCompletedText {
            get {
                return ResourceManager.GetString("StatusAutotuningPageCompletedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StatusAutotuningPageErrorText ähnelt.
        /// </summary>
        public static string StatusAutotuningPageErrorText {
            get {
                return ResourceManager.GetString("StatusAutotuningPageErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StatusAutotuningPageExecutingText ähnelt.
        /// </summary>
        public static string StatusAutotuningPageExecutingText {
            get {
                return ResourceManager.GetString("StatusAutotuningPageExecutingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StatusAutotuningPageHeaderText ähnelt.
        /// </summary>
        public static string StatusAutotuningPageHeaderText {
            get {
                return ResourceManager.GetString("StatusAutotuningPageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StatusAutotuningPageWarningText ähnelt.
        /// </summary>
        public static string StatusAutotuningPageWarningText {
            get {
                return ResourceManager.GetString("StatusAutotuningPageWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SynchronousBinaryClientActivateCamTableParametersFailedText ähnelt.
        /// </summary>
        public static string SynchronousBinaryClientActivateCamTableParametersFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientActivateCamTableParametersFailedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SynchronousBinaryClientActivateCamTableParametersText ähnelt.
        /// </summary>
        public static string SynchronousBinaryClientActivateCamTableParametersText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientActivateCamTableParametersText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SynchronousBinaryClientArgumentNullOnResponseText ähnelt.
        /// </summary>
        public static string SynchronousBinaryClientArgumentNullOnResponseText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientArgumentNullOnResponseText", resourceCulture);
            }
        }
    }
}
