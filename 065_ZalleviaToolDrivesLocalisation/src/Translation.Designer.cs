namespace Zallevia.Tool.Drives.Localisation {
    public partial class Translation {

        public static string CmmtAsAxisConfigurationPageViewUserUnitsDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsAxisConfigurationPageViewUserUnitsDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsAxisConfigurationPageViewUserUnitsParameterText {
            get {
                return ResourceManager.GetString("CmmtAsAxisConfigurationPageViewUserUnitsParameterText", resourceCulture);
            }
        }
        
        public static string CmmtAsAxisConfigurationPageViewVariantDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsAxisConfigurationPageViewVariantDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsAxisConfigurationPageViewVariantParameterText {
            get {
                return ResourceManager.GetString("CmmtAsAxisConfigurationPageViewVariantParameterText", resourceCulture);
            }
        }
        
        public static string CmmtAsAxisConfigurationPageViewWorkingStrokeParameterText {
            get {
                return ResourceManager.GetString("CmmtAsAxisConfigurationPageViewWorkingStrokeParameterText", resourceCulture);
            }
        }
        
        public static string CmmtAsAxisConfigurationPageViewWorkingStrokeUserUnitParameterText {
            get {
                return ResourceManager.GetString("CmmtAsAxisConfigurationPageViewWorkingStrokeUserUnitParameterText", resourceCulture);
            }
        }
        
        public static string CmmtAsControllerComponentViewModelBusProtocolText {
            get {
                return ResourceManager.GetString("CmmtAsControllerComponentViewModelBusProtocolText", resourceCulture);
            }
        }
        
        public static string CmmtAsControllerComponentViewModelCategoryText {
            get {
                return ResourceManager.GetString("CmmtAsControllerComponentViewModelCategoryText", resourceCulture);
            }
        }
        
        public static string CmmtAsControllerComponentViewModelLoadVoltageText {
            get {
                return ResourceManager.GetString("CmmtAsControllerComponentViewModelLoadVoltageText", resourceCulture);
            }
        }
        
        public static string CmmtAsControllerComponentViewModelMaximumCurrentText {
            get {
                return ResourceManager.GetString("CmmtAsControllerComponentViewModelMaximumCurrentText", resourceCulture);
            }
        }
        
        public static string CmmtAsControllerComponentViewModelPartNoProductKeyText {
            get {
                return ResourceManager.GetString("CmmtAsControllerComponentViewModelPartNoProductKeyText", resourceCulture);
            }
        }
        
        public static string CmmtAsControllerConfigurationViewIntermCircuitCouplingDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsControllerConfigurationViewIntermCircuitCouplingDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsControllerConfigurationViewIntermCircuitCouplingText {
            get {
                return ResourceManager.GetString("CmmtAsControllerConfigurationViewIntermCircuitCouplingText", resourceCulture);
            }
        }
        
        public static string CmmtAsControllerConfigurationViewSupportedEncoderProtocolsText {
            get {
                return ResourceManager.GetString("CmmtAsControllerConfigurationViewSupportedEncoderProtocolsText", resourceCulture);
            }
        }
        
        public static string CmmtAsControllerConfigurationViewSupportedMotorsText {
            get {
                return ResourceManager.GetString("CmmtAsControllerConfigurationViewSupportedMotorsText", resourceCulture);
            }
        }
        
        public static string CmmtAsControllerConfigurationViewWarningText {
            get {
                return ResourceManager.GetString("CmmtAsControllerConfigurationViewWarningText", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a01Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a01Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a01Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a01Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a02Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a02Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a02Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a02Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a03Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a03Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a03Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a03Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a04Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a04Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a04Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a04Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a05Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a05Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a05Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a05Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a06Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a06Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a06Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a06Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a07Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a07Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a07Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a07Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a08Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a08Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a08Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a08Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a09Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a09Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a09Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a09Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a10Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a10Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a10Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a10Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a11Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a11Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a11Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a11Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a12Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a12Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a12Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a12Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a13Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a13Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a13Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a13Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a14Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a14Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a14Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a14Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a15Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a15Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a15Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a15Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a16Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a16Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a16Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a16Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a17Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a17Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a17Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a17Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a18Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a18Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a18Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a18Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a19Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a19Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a19Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a19Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a20Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a20Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a20Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a20Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a21Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a21Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a21Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a21Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a22Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a22Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a22Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a22Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a23Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a23Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a23Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a23Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a24Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a24Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1a24Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1a24Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c01Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c01Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c01Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c01Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c02Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c02Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c02Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c02Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c03Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c03Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c03Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c03Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c04Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c04Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c04Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c04Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c05Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c05Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c05Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c05Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c06Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c06Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c06Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c06Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c07Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c07Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c07Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c07Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c08Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c08Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c08Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c08Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c09Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c09Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c09Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c09Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c10Name {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c10Name", resourceCulture);
            }
        }
        
        public static string CmmtAsDiagnosisIoStatePageX1c10Text {
            get {
                return ResourceManager.GetString("CmmtAsDiagnosisIoStatePageX1c10Text", resourceCulture);
            }
        }
        
        public static string CmmtAsDriveConfigurationApplicationMassIntertiaText {
            get {
                return ResourceManager.GetString("CmmtAsDriveConfigurationApplicationMassIntertiaText", resourceCulture);
            }
        }
        
        public static string CmmtAsDriveConfigurationApplicationMassText {
            get {
                return ResourceManager.GetString("CmmtAsDriveConfigurationApplicationMassText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicAbortConnectingText {
            get {
                return ResourceManager.GetString("CmmtAsLogicAbortConnectingText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicCannotInterpretDeviceInfoText {
            get {
                return ResourceManager.GetString("CmmtAsLogicCannotInterpretDeviceInfoText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicCollectingDeviceText {
            get {
                return ResourceManager.GetString("CmmtAsLogicCollectingDeviceText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicConnectingToDeviceText {
            get {
                return ResourceManager.GetString("CmmtAsLogicConnectingToDeviceText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicConnectionLostDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsLogicConnectionLostDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicConnectionLostText {
            get {
                return ResourceManager.GetString("CmmtAsLogicConnectionLostText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicConnectionNotEstablishedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicConnectionNotEstablishedText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicConnectWithLimitationsText {
            get {
                return ResourceManager.GetString("CmmtAsLogicConnectWithLimitationsText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicDetectingComponentsText {
            get {
                return ResourceManager.GetString("CmmtAsLogicDetectingComponentsText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicFirmwareNotFullySupportedDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsLogicFirmwareNotFullySupportedDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicFirmwareNotFullySupportedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicFirmwareNotFullySupportedText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicIsMissingText {
            get {
                return ResourceManager.GetString("CmmtAsLogicIsMissingText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicNumberParametersNotWrittenText {
            get {
                return ResourceManager.GetString("CmmtAsLogicNumberParametersNotWrittenText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicOnlineStateChangedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicOnlineStateChangedText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicParametersText {
            get {
                return ResourceManager.GetString("CmmtAsLogicParametersText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicPleaseWaitText {
            get {
                return ResourceManager.GetString("CmmtAsLogicPleaseWaitText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicReInitFailedContentText {
            get {
                return ResourceManager.GetString("CmmtAsLogicReInitFailedContentText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicReInitFailedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicReInitFailedText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicResetDeviceFailedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicResetDeviceFailedText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicReturnCodeText {
            get {
                return ResourceManager.GetString("CmmtAsLogicReturnCodeText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicSaveNetworkSettingsFailedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicSaveNetworkSettingsFailedText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicSaveParameterSetFailedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicSaveParameterSetFailedText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicStartTraceFailedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicStartTraceFailedText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicStayOfflineText {
            get {
                return ResourceManager.GetString("CmmtAsLogicStayOfflineText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicStopTraceFailedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicStopTraceFailedText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicStoreMotorEncoderDataFailedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicStoreMotorEncoderDataFailedText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicSynchronizingWithDefice {
            get {
                return ResourceManager.GetString("CmmtAsLogicSynchronizingWithDefice", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicTransferringParametersToDeviceText {
            get {
                return ResourceManager.GetString("CmmtAsLogicTransferringParametersToDeviceText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicTransferringParametersToProjectText {
            get {
                return ResourceManager.GetString("CmmtAsLogicTransferringParametersToProjectText", resourceCulture);
            }
        }
        
        public static string CmmtAsLogicUpdateFWFailedText {
            get {
                return ResourceManager.GetString("CmmtAsLogicUpdateFWFailedText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorComponentViewModelAxisLengthDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsMotorComponentViewModelAxisLengthDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorComponentViewModelBrakeText {
            get {
                return ResourceManager.GetString("CmmtAsMotorComponentViewModelBrakeText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorComponentViewModelCategoryText {
            get {
                return ResourceManager.GetString("CmmtAsMotorComponentViewModelCategoryText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorComponentViewModelMeasuringUnitText {
            get {
                return ResourceManager.GetString("CmmtAsMotorComponentViewModelMeasuringUnitText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorComponentViewModelNoText {
            get {
                return ResourceManager.GetString("CmmtAsMotorComponentViewModelNoText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorComponentViewModelPartNoProductKeyText {
            get {
                return ResourceManager.GetString("CmmtAsMotorComponentViewModelPartNoProductKeyText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorComponentViewModelTypeText {
            get {
                return ResourceManager.GetString("CmmtAsMotorComponentViewModelTypeText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorComponentViewModelVoltageText {
            get {
                return ResourceManager.GetString("CmmtAsMotorComponentViewModelVoltageText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorComponentViewModelYesText {
            get {
                return ResourceManager.GetString("CmmtAsMotorComponentViewModelYesText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewBrakeDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewBrakeDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewBrakeText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewBrakeText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewMeasuringUnitText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewMeasuringUnitText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewMotorFamilyDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewMotorFamilyDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewMotorFamilyText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewMotorFamilyText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewMotorSizeDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewMotorSizeDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewMotorSizeText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewMotorSizeText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewTypeText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewTypeText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewVariantDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewVariantDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewVariantText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewVariantText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewVoltageText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewVoltageText", resourceCulture);
            }
        }
        
        public static string CmmtAsMotorConfigurationViewWarningText {
            get {
                return ResourceManager.GetString("CmmtAsMotorConfigurationViewWarningText", resourceCulture);
            }
        }
        
        public static string CmmtAsParameterisationNumParamsNotReadText {
            get {
                return ResourceManager.GetString("CmmtAsParameterisationNumParamsNotReadText", resourceCulture);
            }
        }
        
        public static string CmmtAsParameterisationReadFinishedText {
            get {
                return ResourceManager.GetString("CmmtAsParameterisationReadFinishedText", resourceCulture);
            }
        }
        
        public static string CmmtAsServoDriveConfigurationViewIntermCircuitCouplingText {
            get {
                return ResourceManager.GetString("CmmtAsServoDriveConfigurationViewIntermCircuitCouplingText", resourceCulture);
            }
        }
        
        public static string CmmtAsSummaryViewChangeText {
            get {
                return ResourceManager.GetString("CmmtAsSummaryViewChangeText", resourceCulture);
            }
        }
        
        public static string CmmtAsSummaryViewConfiguredComponentsText {
            get {
                return ResourceManager.GetString("CmmtAsSummaryViewConfiguredComponentsText", resourceCulture);
            }
        }
        
        public static string CmmtAsSummaryViewConfiguringDriveInfoText {
            get {
                return ResourceManager.GetString("CmmtAsSummaryViewConfiguringDriveInfoText", resourceCulture);
            }
        }
        
        public static string CmmtAsSummaryViewConfiguringDriveText {
            get {
                return ResourceManager.GetString("CmmtAsSummaryViewConfiguringDriveText", resourceCulture);
            }
        }
        
        public static string CmmtAsSummaryViewCreateNewDriveConfigurationText {
            get {
                return ResourceManager.GetString("CmmtAsSummaryViewCreateNewDriveConfigurationText", resourceCulture);
            }
        }
        
        public static string CmmtAsSummaryViewDeleteText {
            get {
                return ResourceManager.GetString("CmmtAsSummaryViewDeleteText", resourceCulture);
            }
        }
        
        public static string CmmtAsSummaryViewFirstSetupWizardText {
            get {
                return ResourceManager.GetString("CmmtAsSummaryViewFirstSetupWizardText", resourceCulture);
            }
        }
        
        public static string CmmtAsTraceRecordingServiceConfigDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsTraceRecordingServiceConfigDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsTraceRecordingServiceFailedDescriptionText {
            get {
                return ResourceManager.GetString("CmmtAsTraceRecordingServiceFailedDescriptionText", resourceCulture);
            }
        }
        
        public static string CmmtAsTraceRecordingServiceFailedNameText {
            get {
                return ResourceManager.GetString("CmmtAsTraceRecordingServiceFailedNameText", resourceCulture);
            }
        }
        
        public static string CmmtAsTraceRecordingServiceRecordedNameText {
            get {
                return ResourceManager.GetString("CmmtAsTraceRecordingServiceRecordedNameText", resourceCulture);
            }
        }
        
        public static string CmmtAsUserDefinedAxisConfigurationPageViewAcceptText {
            get {
                return ResourceManager.GetString("CmmtAsUserDefinedAxisConfigurationPageViewAcceptText", resourceCulture);
            }
        }
        
        public static string CmmtAsUserDefinedAxisConfigurationPageViewActiveText {
            get {
                return ResourceManager.GetString("CmmtAsUserDefinedAxisConfigurationPageViewActiveText", resourceCulture);
            }
        }
        
        public static string CmmtAsUserDefinedAxisConfigurationPageViewColonText {
            get {
                return ResourceManager.GetString("CmmtAsUserDefinedAxisConfigurationPageViewColonText", resourceCulture);
            }
        }
        
        public static string CmmtAsUserDefinedAxisConfigurationPageViewConfirmText {
            get {
                return ResourceManager.GetString("CmmtAsUserDefinedAxisConfigurationPageViewConfirmText", resourceCulture);
            }
        }
    }
}
