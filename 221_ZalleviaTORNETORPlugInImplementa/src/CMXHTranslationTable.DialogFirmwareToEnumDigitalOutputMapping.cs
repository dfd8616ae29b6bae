using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{   
    /// <summary>
    /// CMXH Translation Table
    /// </summary>
    public partial class CMXHTranslationTable : Zallevia.TORNETOR.PlugInBase.Drives.DrivesTranslationTable
    {
        /// <summary>
        /// Gets the DialogFirmwareReadFileErrorPluginCompatibility
        /// </summary>
        public TranslationItem DialogFirmwareReadFileErrorPluginCompatibility { get { return this.dialogFirmwareReadFileErrorPluginCompatibility; } }
		
        /// <summary>
        /// Gets the DialogFirmwareReadFileErrorFirmwareNotValid
        /// </summary>
        public TranslationItem DialogFirmwareReadFileErrorFirmwareNotValid { get { return this.dialogFirmwareReadFileErrorFirmwareNotValid; } }

        /// <summary>
        /// Gets the DialogFirmwareReadFileErrorReadingDocumentFailed
        /// </summary>
        public TranslationItem DialogFirmwareReadFileErrorReadingDocumentFailed { get { return this.dialogFirmwareReadFileErrorReadingDocumentFailed; } }

        /// <summary>
        /// Gets the DialogFirmwareSearch
        /// </summary>
        public TranslationItem DialogFirmwareSearch { get { return this.dialogFirmwareSearch; } }

        /// <summary>
        /// Gets the DialogFirmwareLoadText
        /// </summary>
        public TranslationItem DialogFirmwareLoadText { get { return this.dialogFirmwareLoadText; } }

        /// <summary>
        /// Gets the DialogFirmwareFileInformation
        /// </summary>
        public TranslationItem DialogFirmwareFileInformation { get { return this.dialogFirmwareFileInformation; } }
		
        /// <summary>
        /// Gets the DialogFirmwareFileInformationFirmwareVersion
        /// </summary>
        public TranslationItem DialogFirmwareFileInformationFirmwareVersion { get { return this.dialogFirmwareFileInformationFirmwareVersion; } }
		
        /// <summary>
        /// Gets the DialogFirmwareFirmwareVersionCurrent
        /// </summary>
        public TranslationItem DialogFirmwareFirmwareVersionCurrent { get { return this.dialogFirmwareFirmwareVersionCurrent; } }

        /// <summary>
        /// Gets the DialogFirmwareFirmwareVersionNew
        /// </summary>
        public TranslationItem DialogFirmwareFirmwareVersionNew { get { return this.dialogFirmwareFirmwareVersionNew; } }

        /// <summary>
        /// Gets the DialogFirmwareFileInformationFirmwareCreationDate
        /// </summary>
        public TranslationItem DialogFirmwareFileInformationFirmwareCreationDate { get { return this.dialogFirmwareFileInformationFirmwareCreationDate; } }
		
        /// <summary>
        /// Gets the DialogFirmwareWarningDownload
        /// </summary>
        public TranslationItem DialogFirmwareWarningDownload { get { return this.dialogFirmwareWarningDownload; } }
		
        /// <summary>
        /// Gets the DialogFirmwareImportError
        /// </summary>
        public TranslationItem DialogFirmwareImportError { get { return this.dialogFirmwareImportError; } }

        /// <summary>
        /// Gets the DialogFirmwareImportErrorMessage
        /// </summary>
        public TranslationItem DialogFirmwareImportErrorMessage { get { return this.dialogFirmwareImportErrorMessage; } }

        /// <summary>
        /// Gets the DialogFirmwareFirmwareAlreadyLoaded
        /// </summary>
        public TranslationItem DialogFirmwareFirmwareAlreadyLoaded { get { return this.dialogFirmwareFirmwareAlreadyLoaded; } }
		
        /// <summary>
        /// Gets the DialogFirmwareOverviewFirmwareAlreadyLoadedTitle
        /// </summary>
        public TranslationItem DialogFirmwareOverviewFirmwareAlreadyLoadedTitle { get { return this.dialogFirmwareOverviewFirmwareAlreadyLoadedTitle; } }
		
        /// <summary>
        /// Gets the DialogFirmwareDownloadTitle
        /// </summary>
        public TranslationItem DialogFirmwareDownloadTitle { get { return this.dialogFirmwareDownloadTitle; } }

        /// <summary>
        /// Gets the DialogFirmwareDownloadMessage
        /// </summary>
        public TranslationItem DialogFirmwareDownloadMessage { get { return this.dialogFirmwareDownloadMessage; } }

        /// <summary>
        /// Gets the DialogFirmwareDownloadStart
        /// </summary>
        public TranslationItem DialogFirmwareDownloadStart { get { return this.dialogFirmwareDownloadStart; } }
		
        /// <summary>
        /// Gets the DialogFirmwareDownloadWarningMessage
        /// </summary>
        public TranslationItem DialogFirmwareDownloadWarningMessage { get { return this.dialogFirmwareDownloadWarningMessage; } }
		
        /// <summary>
        /// Gets the DialogFirmwareHintRecovery
        /// </summary>
        public TranslationItem DialogFirmwareHintRecovery { get { return this.dialogFirmwareHintRecovery; } }
        
        /// <summary>
        /// Gets the DialogFirmwareVersionConflict
        /// </summary>
        public TranslationItem DialogFirmwareVersionConflict { get { return this.dialogFirmwareVersionConflict; } }
		
        /// <summary>
        /// Gets the DialogFirmwareDownloadFailed
        /// </summary>
        public TranslationItem DialogFirmwareDownloadFailed { get { return this.dialogFirmwareDownloadFailed; } }
		
        /// <summary>
        /// Gets the DialogFirmwareDownloadSuccessfull
        /// </summary>
        public TranslationItem DialogFirmwareDownloadSuccessfull { get { return this.dialogFirmwareDownloadSuccessfull; } }
		
        /// <summary>
        /// Gets the DialogFirmwareDownloadFailedText
        /// </summary>
        public TranslationItem DialogFirmwareDownloadFailedText { get { return this.dialogFirmwareDownloadFailedText; } }
		
        /// <summary>
        /// Gets the DialogFirmwareDownloadSucceededText
        /// </summary>
        public TranslationItem DialogFirmwareDownloadSucceededText { get { return this.dialogFirmwareDownloadSucceededText; } }
		
        /// <summary>
        /// Gets the DialogFirmwareDownloadFileNotExist
        /// </summary>
        public TranslationItem DialogFirmwareDownloadFileNotExist { get { return this.dialogFirmwareDownloadFileNotExist; } }
		
        /// <summary>
        /// Gets the DialogFirmwareDownloadNotPossibleInPassiveConnectionStatus
        /// </summary>
        public TranslationItem DialogFirmwareDownloadNotPossibleInPassiveConnectionStatus { get { return this.dialogFirmwareDownloadNotPossibleInPassiveConnectionStatus; } }
		
        /// <summary>
        /// Gets the DialogFirmwareDownloadNotPossible
        /// </summary>
        public TranslationItem DialogFirmwareDownloadNotPossible { get { return this.dialogFirmwareDownloadNotPossible; } }
		
        /// <summary>
        /// Gets the DialogBrakeTitle
        /// </summary>
        public TranslationItem DialogBrakeTitle { get { return this.dialogBrakeTitle; } }

        /// <summary>
        /// Gets the DialogBrakeReleaseBrake
        /// </summary>
        public TranslationItem DialogBrakeReleaseBrake { get { return this.dialogBrakeReleaseBrake; } }

        /// <summary>
        /// Gets the DialogDeleteTraceTitle
        /// </summary>
        public TranslationItem DialogDeleteTraceTitle { get { return this.dialogDeleteTraceTitle; } }

        /// <summary>
        /// Gets the DialogDeleteTraceMessage
        /// </summary>
        public TranslationItem DialogDeleteTraceMessage { get { return this.dialogDeleteTraceMessage; } }

        /// <summary>
        /// Gets the DialogFirmwareOutdatedTitle
        /// </summary>
        public TranslationItem DialogFirmwareOutdatedTitle { get { return this.dialogFirmwareOutdatedTitle; } }

        /// <summary>
        /// Gets the DialogFirmwareOutdatedMessage
        /// </summary>
        public TranslationItem DialogFirmwareOutdatedMessage { get { return this.dialogFirmwareOutdatedMessage; } }
		
        /// <summary>
        /// Gets the DialogLogExportSucceededCaption
        /// </summary>
        public TranslationItem DialogLogExportSucceededCaption { get { return this.dialogLogExportSucceededCaption; } }

        /// <summary>
        /// Gets the DialogLogExportSucceededMessage
        /// </summary>
        public TranslationItem DialogLogExportSucceededMessage { get { return this.dialogLogExportSucceededMessage; } }

        /// <summary>
        /// Gets the DialogLogExportChooseFiles
        /// </summary>
        public TranslationItem DialogLogExportChooseFiles { get { return this.dialogLogExportChooseFiles; } }

        /// <summary>
        /// Gets the DialogLogExportSave
        /// </summary>
        public TranslationItem DialogLogExportSave { get { return this.dialogLogExportSave; } }

        /// <summary>
        /// Gets the DialogLogExportFilter
        /// </summary>
        public TranslationItem DialogLogExportFilter { get { return this.dialogLogExportFilter; } }

        /// <summary>
        /// Gets the DialogBackupDeviceDataSuccessTitle
        /// </summary>
        public TranslationItem DialogBackupDeviceDataSuccessTitle { get { return this.dialogBackupDeviceDataSuccessTitle; } }

        /// <summary>
        /// Gets the DialogBackupDeviceDataSuccessMessage
        /// </summary>
        public TranslationItem DialogBackupDeviceDataSuccessMessage { get { return this.dialogBackupDeviceDataSuccessMessage; } }

        /// <summary>
        /// Gets the DialogBackupDeviceDataFaultTitle
        /// </summary>
        public TranslationItem DialogBackupDeviceDataFaultTitle { get { return this.dialogBackupDeviceDataFaultTitle; } }

        /// <summary>
        /// Gets the DialogBackupDeviceDataFaultMessage
        /// </summary>
        public TranslationItem DialogBackupDeviceDataFaultMessage { get { return this.dialogBackupDeviceDataFaultMessage; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataSuccessTitle
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataSuccessTitle { get { return this.dialogRestoreDeviceDataSuccessTitle; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataSuccessMessage
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataSuccessMessage { get { return this.dialogRestoreDeviceDataSuccessMessage; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataSuccessRestore
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataSuccessRestore { get { return this.dialogRestoreDeviceDataSuccessRestore; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataSuccessRestoreUpload
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataSuccessRestoreUpload { get { return this.dialogRestoreDeviceDataSuccessRestoreUpload; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataUpload
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataUpload { get { return this.dialogRestoreDeviceDataUpload; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataCancel
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataCancel { get { return this.dialogRestoreDeviceDataCancel; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataFaultTitle
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataFaultTitle { get { return this.dialogRestoreDeviceDataFaultTitle; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataFaultUploadTitle
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataFaultUploadTitle { get { return this.dialogRestoreDeviceDataFaultUploadTitle; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataFaultMessage
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataFaultMessage { get { return this.dialogRestoreDeviceDataFaultMessage; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataFaultMessageError
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataFaultMessageError { get { return this.dialogRestoreDeviceDataFaultMessageError; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataFaultMessageTimeout
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataFaultMessageTimeout { get { return this.dialogRestoreDeviceDataFaultMessageTimeout; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataFaultMessageAckError
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataFaultMessageAckError { get { return this.dialogRestoreDeviceDataFaultMessageAckError; } }

        /// <summary>
        /// Gets the DialogRestoreDeviceDataFaultUploadMessage
        /// </summary>
        public TranslationItem DialogRestoreDeviceDataFaultUploadMessage { get { return this.dialogRestoreDeviceDataFaultUploadMessage; } }

        /// <summary>
        /// Gets the DialogErrorMessagesTitle
        /// </summary>
        public TranslationItem DialogErrorMessagesTitle { get { return this.dialogErrorMessagesTitle; } }

        /// <summary>
        /// Gets the DialogErrorMessagesAcknowledgeError
        /// </summary>
        public TranslationItem DialogErrorMessagesAcknowledgeError { get { return this.dialogErrorMessagesAcknowledgeError; } }

        /// <summary>
        /// Gets the DialogErrorMessagesStartHoming
        /// </summary>
        public TranslationItem DialogErrorMessagesStartHoming { get { return this.dialogErrorMessagesStartHoming; } }

        /// <summary>
        /// Gets the DialogErrorMessagesStartPositioning
        /// </summary>
        public TranslationItem DialogErrorMessagesStartPositioning { get { return this.dialogErrorMessagesStartPositioning; } }

        /// <summary>
        /// Gets the DialogErrorMessagesStartTestMode
        /// </summary>
        public TranslationItem DialogErrorMessagesStartTestMode { get { return this.dialogErrorMessagesStartTestMode; } }

        /// <summary>
        /// Gets the DialogErrorMessagesStartTestModePositioning
        /// </summary>
        public TranslationItem DialogErrorMessagesStartTestModePositioning { get { return this.dialogErrorMessagesStartTestModePositioning; } }

        /// <summary>
        /// Gets the DialogErrorMessagesStartJog
        /// </summary>
        public TranslationItem DialogErrorMessagesStartJog { get { return this.dialogErrorMessagesStartJog; } }

        /// <summary>
        /// Gets the DialogErrorMessagesStartSingleStep
        /// </summary>
        public TranslationItem DialogErrorMessagesStartSingleStep { get { return this.dialogErrorMessagesStartSingleStep; } }

        /// <summary>
        /// Gets the DialogErrorMessagesStop
        /// </summary>
        public TranslationItem DialogErrorMessagesStop { get { return this.dialogErrorMessagesStop; } }

        /// <summary>
        /// Gets the DialogErrorMessagesRestartController
        /// </summary>
        public TranslationItem DialogErrorMessagesRestartController { get { return this.dialogErrorMessagesRestartController; } }

        /// <summary>
        /// Gets the DialogErrorMessagesRestoreFactorySettings
        /// </summary>
        public TranslationItem DialogErrorMessagesRestoreFactorySettings { get { return this.dialogErrorMessagesRestoreFactorySettings; } }

        /// <summary>
        /// Gets the DialogErrorMessagesExportDeviceData
        /// </summary>
        public TranslationItem DialogErrorMessagesExportDeviceData { get { return this.dialogErrorMessagesExportDeviceData; } }

        /// <summary>
        /// Gets the DialogErrorMessagesExportDeviceDataEmptyProject
        /// </summary>
        public TranslationItem DialogErrorMessagesExportDeviceDataEmptyProject { get { return this.dialogErrorMessagesExportDeviceDataEmptyProject; } }

        /// <summary>
        /// Gets the DialogErrorMessagesExportDeviceDataInvalidData
        /// </summary>
        public TranslationItem DialogErrorMessagesExportDeviceDataInvalidData { get { return this.dialogErrorMessagesExportDeviceDataInvalidData; } }

        /// <summary>
        /// Gets the DialogErrorMessagesErrorNotAcknowlegeable
        /// </summary>
        public TranslationItem DialogErrorMessagesErrorNotAcknowlegeable { get { return this.dialogErrorMessagesErrorNotAcknowlegeable; } }

        /// <summary>
        /// Gets the DialogErrorMessagesUnknownDevice
        /// </summary>
        public TranslationItem DialogErrorMessagesUnknownDevice { get { return this.dialogErrorMessagesUnknownDevice; } }

        /// <summary>
        /// Gets the DeviceTypeEmca
        /// </summary>
        public TranslationItem DeviceTypeEmca { get { return this.deviceTypeEmca; } }
		
        /// <summary>
        /// Gets the DeviceTypeCmmoSt
        /// </summary>
        public TranslationItem DeviceTypeCmmoSt { get { return this.deviceTypeCmmoSt; } }

        /// <summary>
        /// Gets the DeviceTypeExcm
        /// </summary>
        public TranslationItem DeviceTypeExcm { get { return this.deviceTypeExcm; } }
        
        /// <summary>
        /// Gets the DeviceTypeCmxh
        /// </summary>
        public TranslationItem DeviceTypeCmxh { get { return this.deviceTypeCmxh; } }

        /// <summary>
        /// Gets the DeviceTypeUnknown
        /// </summary>
        public TranslationItem DeviceTypeUnknown { get { return this.deviceTypeUnknown; } }

        /// <summary>
        /// Gets the MessageDialogWrongDeviceTitle
        /// </summary>
        public TranslationItem MessageDialogWrongDeviceTitle { get { return this.messageDialogWrongDeviceTitle; } }

        /// <summary>
        /// Gets the MessageDialogWrongDevice
        /// </summary>
        public TranslationItem MessageDialogWrongDevice { get { return this.messageDialogWrongDevice; } }
		
        /// <summary>
        /// Gets the DialogSynchronizationDialogTitle
        /// </summary>
        public TranslationItem DialogSynchronizationDialogTitle { get { return this.dialogSynchronizationDialogTitle; } }

        /// <summary>
        /// Gets the DialogSynchronizationDialogHeader
        /// </summary>
        public TranslationItem DialogSynchronizationDialogHeader { get { return this.dialogSynchronizationDialogHeader; } }

        /// <summary>
        /// Gets the DialogSynchronizationDialogInformation
        /// </summary>
        public TranslationItem DialogSynchronizationDialogInformation { get { return this.dialogSynchronizationDialogInformation; } }

        /// <summary>
        /// Gets the DialogSynchronizationDialogUpload
        /// </summary>
        public TranslationItem DialogSynchronizationDialogUpload { get { return this.dialogSynchronizationDialogUpload; } }

        /// <summary>
        /// Gets the DialogSynchronizationDialogDownload
        /// </summary>
        public TranslationItem DialogSynchronizationDialogDownload { get { return this.dialogSynchronizationDialogDownload; } }

        /// <summary>
        /// Gets the DialogSynchronizationDialogSync
        /// </summary>
        public TranslationItem DialogSynchronizationDialogSync { get { return this.dialogSynchronizationDialogSync; } }

        /// <summary>
        /// Gets the DialogSynchronizationDialogCancel
        /// </summary>
        public TranslationItem DialogSynchronizationDialogCancel { get { return this.dialogSynchronizationDialogCancel; } }

        /// <summary>
        /// Gets the DialogAutomaticDownloadWarningDialogTitle
        /// </summary>
        public TranslationItem DialogAutomaticDownloadWarningDialogTitle { get { return this.dialogAutomaticDownloadWarningDialogTitle; } }

        /// <summary>
        /// Gets the DialogAutomaticDownloadWarningDialogHeader
        /// </summary>
        public TranslationItem DialogAutomaticDownloadWarningDialogHeader { get { return this.dialogAutomaticDownloadWarningDialogHeader; } }

        /// <summary>
        /// Gets the DialogAutomaticDownloadWarningDialogInformation
        /// </summary>
        public TranslationItem DialogAutomaticDownloadWarningDialogInformation { get { return this.dialogAutomaticDownloadWarningDialogInformation; } }

        /// <summary>
        /// Gets the DialogAutomaticDownloadWarningDialogSupressThisDialog
        /// </summary>
        public TranslationItem DialogAutomaticDownloadWarningDialogSupressThisDialog { get { return this.dialogAutomaticDownloadWarningDialogSupressThisDialog; } }

        /// <summary>
        /// Gets the DialogAutomaticDownloadWarningDialogOK
        /// </summary>
        public TranslationItem DialogAutomaticDownloadWarningDialogOK { get { return this.dialogAutomaticDownloadWarningDialogOK; } }

        /// <summary>
        /// Gets the DialogAutomaticDownloadWarningDialogCancel
        /// </summary>
        public TranslationItem DialogAutomaticDownloadWarningDialogCancel { get { return this.dialogAutomaticDownloadWarningDialogCancel; } }

        /// <summary>
        /// Gets the DialogWaitDialogPleaseWait
        /// </summary>
        public TranslationItem DialogWaitDialogPleaseWait { get { return this.dialogWaitDialogPleaseWait; } }

        /// <summary>
        /// Gets the DialogWaitDialogCalculateClosedLoopSettings
        /// </summary>
        public TranslationItem DialogWaitDialogCalculateClosedLoopSettings { get { return this.dialogWaitDialogCalculateClosedLoopSettings; } }

        /// <summary>
        /// Gets the DialogWaitDialogRestoreDeviceData
        /// </summary>
        public TranslationItem DialogWaitDialogRestoreDeviceData { get { return this.dialogWaitDialogRestoreDeviceData; } }

        /// <summary>
        /// Gets the DialogErrormanagementChangedTitle
        /// </summary>
        public TranslationItem DialogErrormanagementChangedTitle { get { return this.dialogErrormanagementChangedTitle; } }

        /// <summary>
        /// Gets the DialogErrormanagementChangedMessage
        /// </summary>
        public TranslationItem DialogErrormanagementChangedMessage { get { return this.dialogErrormanagementChangedMessage; } }

        /// <summary>
        /// Gets the DialogControlInterfaceChangedTitle
        /// </summary>
        public TranslationItem DialogControlInterfaceChangedTitle { get { return this.dialogControlInterfaceChangedTitle; } }

        /// <summary>
        /// Gets the DialogControlInterfaceChangedMessage
        /// </summary>
        public TranslationItem DialogControlInterfaceChangedMessage { get { return this.dialogControlInterfaceChangedMessage; } }
        
        /// <summary>
        /// Gets the DialogPointOfOriginChangedTitle
        /// </summary>
        public TranslationItem DialogPointOfOriginChangedTitle { get { return this.dialogPointOfOriginChangedTitle; } }

        /// <summary>
        /// Gets the DialogPointOfOriginChangedMessage
        /// </summary>
        public TranslationItem DialogPointOfOriginChangedMessage { get { return this.dialogPointOfOriginChangedMessage; } }

        /// <summary>
        /// gets the DialogDeviceControlTitle
        /// </summary>
        public TranslationItem DialogDeviceControlTitle { get { return this.dialogDeviceControlTitle; } }

        /// <summary>
        /// gets the DialogDeviceControlMessage
        /// </summary>
        public TranslationItem DialogDeviceControlMessage { get { return this.dialogDeviceControlMessage; } }

        /// <summary>
        /// Gets the DialogPluginVersionNotCompatibleEx
        /// </summary>
        public TranslationItem DialogPluginVersionNotCompatibleEx { get { return this.dialogPluginVersionNotCompatibleEx; } }

        /// <summary>
        /// Gets the translation text for the UserControl undoked warning.
        /// </summary>
        public TranslationItem UserControlCmmoBaseTestModeUserControlUndockedMessage { get { return this.userControlCmmoBaseTestModeUserControlUndockedMessage; } }

        // General
        /// <summary>
        /// Gets the CommonController
        /// </summary>
        public TranslationItem CommonController { get { return this.commonController; } }

        /// <summary>
        /// Gets the CommonMotor
        /// </summary>
        public TranslationItem CommonMotor { get { return this.commonMotor; } }

        /// <summary>
        /// Gets the CommonAxis
        /// </summary>
        public TranslationItem CommonAxis { get { return this.commonAxis; } }

        /// <summary>
        /// Gets the CommonAxisMotorUnit
        /// </summary>
        public TranslationItem CommonAxisMotorUnit { get { return this.commonAxisMotorUnit; } }

        /// <summary>
        /// Gets the CommonDirectDrive
        /// </summary>
        public TranslationItem CommonDirectDrive { get { return this.commonDirectDrive; } }

        /// <summary>
        /// Gets the CommonSpecialDrive
        /// </summary>
        public TranslationItem CommonSpecialDrive { get { return this.commonSpecialDrive; } }

        /// <summary>
        /// Gets the CommonMotorUnit
        /// </summary>
        public TranslationItem CommonMotorUnit { get { return this.commonMotorUnit; } }

        /// <summary>
        /// Gets the CommonSelectedMotor
        /// </summary>
        public TranslationItem CommonSelectedMotor { get { return this.commonSelectedMotor; } }

        /// <summary>
        /// Gets the CommonSelectedAxis
        /// </summary>
        public TranslationItem CommonSelectedAxis { get { return this.commonSelectedAxis;}}

        // Units
        /// <summary>
        /// Gets the UnitAccelerationMetric
        /// </summary>
        public TranslationItem UnitAccelerationMetric { get { return this.unitAccelerationMetric; } }

        /// <summary>
        /// Gets the UnitAccelerationInch
        /// </summary>
        public TranslationItem UnitAccelerationInch { get { return this.unitAccelerationInch; } }

        /// <summary>
        /// Gets the UnitAccelerationRevolution
        /// </summary>
        public TranslationItem UnitAccelerationRevolution { get { return this.unitAccelerationRevolution; } }

        /// <summary>
        /// Gets the UnitAccelerationDegree
        /// </summary>
        public TranslationItem UnitAccelerationDegree { get { return this.unitAccelerationDegree; } }

        /// <summary>
        /// Gets the UnitCurrent
        /// </summary>
        public TranslationItem UnitCurrent { get { return this.unitCurrent; } }

        /// <summary>
        /// Gets the UnitEmpty
        /// </summary>
        public TranslationItem UnitEmpty { get { return this.unitEmpty; } }

        /// <summary>
        /// Gets the UnitFeedConstantMetric
        /// </summary>
        public TranslationItem UnitFeedConstantMetric { get { return this.unitFeedConstantMetric; } }

        /// <summary>
        /// Gets the UnitFeedConstantInch
        /// </summary>
        public TranslationItem UnitFeedConstantInch { get { return this.unitFeedConstantInch; } }

        /// <summary>
        /// Gets the UnitFeedConstantRevolution
        /// </summary>
        public TranslationItem UnitFeedConstantRevolution { get { return this.unitFeedConstantRevolution; } }

        /// <summary>
        /// Gets the UnitFeedConstantDegree
        /// </summary>
        public TranslationItem UnitFeedConstantDegree { get { return this.unitFeedConstantDegree; } }

        /// <summary>
        /// Gets the UnitForcePercent
        /// </summary>
        public TranslationItem UnitForcePercent { get { return this.unitForcePercent; } }

        /// <summary>
        /// Gets the UnitMass
        /// </summary>
        public TranslationItem UnitMass { get { return this.unitMass; } }

        /// <summary>
        /// Gets the UnitGain
        /// </summary>
        public TranslationItem UnitGain { get { return this.unitGain; } }

        /// <summary>
        /// Gets the UnitMassMomentOfInertia
        /// </summary>
        public TranslationItem UnitMassMomentOfInertia { get { return this.unitMassMomentOfInertia;}}

        /// <summary>
        /// Gets the UnitPositionMetric
        /// </summary>
        public TranslationItem UnitPositionMetric { get { return this.unitPositionMetric; } }

        /// <summary>
        /// Gets the UnitPositionInch
        /// </summary>
        public TranslationItem UnitPositionInch { get { return this.unitPositionInch; } }

        /// <summary>
        /// Gets the UnitPositionRevolution
        /// </summary>
        public TranslationItem UnitPositionRevolution { get { return this.unitPositionRevolution; } }

        /// <summary>
        /// Gets the UnitPositionDegree
        /// </summary>
        public TranslationItem UnitPositionDegree { get { return this.unitPositionDegree; } }

        /// <summary>
        /// Gets the UnitPositionMicro
        /// </summary>
        public TranslationItem UnitPositionMicro { get { return this.unitPositionMicro; } }

        /// <summary>
        /// Gets the UnitPositionMicroInch
        /// </summary>
        public TranslationItem UnitPositionMicroInch { get { return this.unitPositionMicroInch; } }

        /// <summary>
        /// Gets the UnitPositionMeter
        /// </summary>
        public TranslationItem UnitPositionMeter { get { return this.unitPositionMeter; } }

        /// <summary>
        /// Gets the UnitStrokeMetric
        /// </summary>
        public TranslationItem UnitStrokeMetric { get { return this.unitStrokeMetric; } }

        /// <summary>
        /// Gets the UnitStrokeInch
        /// </summary>
        public TranslationItem UnitStrokeInch { get { return this.unitStrokeInch; } }

        /// <summary>
        /// Gets the UnitStrokeRevolution
        /// </summary>
        public TranslationItem UnitStrokeRevolution { get { return this.unitStrokeRevolution; } }

        /// <summary>
        /// Gets the UnitStrokeDegree
        /// </summary>
        public TranslationItem UnitStrokeDegree { get { return this.unitStrokeDegree; } }

        /// <summary>
        /// Gets the UnitJerkMetric
        /// </summary>
        public TranslationItem UnitJerkMetric { get { return this.unitJerkMetric; } }

        /// <summary>
        /// Gets the UnitJerkInch
        /// </summary>
        public TranslationItem UnitJerkInch { get { return this.unitJerkInch; } }

        /// <summary>
        /// Gets the UnitJerkRevolution
        /// </summary>
        public TranslationItem UnitJerkRevolution { get { return this.unitJerkRevolution; } }

        /// <summary>
        /// Gets the UnitJerkDegree
        /// </summary>
        public TranslationItem UnitJerkDegree { get { return this.unitJerkDegree; } }

        /// <summary>
        /// Gets the UnitTemperatureCelcius
        /// </summary>
        public TranslationItem UnitTemperatureCelcius { get { return this.unitTemperatureCelcius; } }

        /// <summary>
        /// Gets the UnitTimeSeconds
        /// </summary>
        public TranslationItem UnitTimeSeconds { get { return this.unitTimeSeconds; } }

        /// <summary>
        /// Gets the UnitTimeMilliSeconds
        /// </summary>
        public TranslationItem UnitTimeMilliSeconds { get { return this.unitTimeMilliSeconds; } }

        /// <summary>
        /// Gets the UnitVelocityMetric
        /// </summary>
        public TranslationItem UnitVelocityMetric { get { return this.unitVelocityMetric; } }

        /// <summary>
        /// Gets the UnitVelocityInch
        /// </summary>
        public TranslationItem UnitVelocityInch { get { return this.unitVelocityInch; } }

        /// <summary>
        /// Gets the UnitVelocityRevolution
        /// </summary>
        public TranslationItem UnitVelocityRevolution { get { return this.unitVelocityRevolution; } }

        /// <summary>
        /// Gets the UnitVelocityDegree
        /// </summary>
        public TranslationItem UnitVelocityDegree { get { return this.unitVelocityDegree; } }

        /// <summary>
        /// Gets the UnitVoltage
        /// </summary>
        public TranslationItem UnitVoltage { get { return this.unitVoltage; } }

        /// <summary>
        /// Gets the UnitTorque
        /// </summary>
        public TranslationItem UnitTorque { get { return this.unitTorque; } }

        /// <summary>
        /// Gets the UnitTorqueConstant
        /// </summary>
        public TranslationItem UnitTorqueConstant { get { return this.unitTorqueConstant; } }

        /// <summary>
        /// Gets the UnitResistance
        /// </summary>
        public TranslationItem UnitResistance { get { return this.unitResistance; } }

        /// <summary>
        /// Gets the UnitInductance
        /// </summary>
        public TranslationItem UnitInductance { get { return this.unitInductance; } }

        /// <summary>
        /// Gets the UnitI2TLevelPercent
        /// </summary>
        public TranslationItem UnitI2TLevelPercent { get { return this.unitI2TLevelPercent; } }

        /// <summary>
        /// Gets the UnitTorqueFeedForward
        /// </summary>
        public TranslationItem UnitTorqueFeedForward { get { return this.unitTorqueFeedForward; } }
        
        /// <summary>
        /// Gets the UnitIpAdress
        /// </summary>
        public TranslationItem UnitIpAdress { get { return this.unitIpAdress; } }

        // Enums
		
        /// <summary>
        /// Gets the EnumBrakeChopperThresholds90V
        /// </summary>
        public TranslationItem EnumBrakeChopperThresholds90V { get { return this.enumBrakeChopperThresholds90V; } }

        /// <summary>
        /// Gets the EnumCanOpenBaudrates1MBaud
        /// </summary>
        public TranslationItem EnumCanOpenBaudrates1MBaud { get { return this.enumCanOpenBaudrates1MBaud; } }

        /// <summary>
        /// Gets the EnumCanOpenBaudrates800kBaud
        /// </summary>
        public TranslationItem EnumCanOpenBaudrates800kBaud { get { return this.enumCanOpenBaudrates800kBaud; } }

        /// <summary>
        /// Gets the EnumCanOpenBaudrates500kBaud
        /// </summary>
        public TranslationItem EnumCanOpenBaudrates500kBaud { get { return this.enumCanOpenBaudrates500kBaud; } }

        /// <summary>
        /// Gets the EnumCanOpenBaudrates250kBaud
        /// </summary>
        public TranslationItem EnumCanOpenBaudrates250kBaud { get { return this.enumCanOpenBaudrates250kBaud; } }

        /// <summary>
        /// Gets the EnumCanOpenBaudrates125kBaud
        /// </summary>
        public TranslationItem EnumCanOpenBaudrates125kBaud { get { return this.enumCanOpenBaudrates125kBaud; } }

        /// <summary>
        /// Gets the EnumCanOpenBaudrates100kBaud
        /// </summary>
        public TranslationItem EnumCanOpenBaudrates100kBaud { get { return this.enumCanOpenBaudrates100kBaud; } }

        /// <summary>
        /// Gets the EnumCanOpenBaudrates50kBaud
        /// </summary>
        public TranslationItem EnumCanOpenBaudrates50kBaud { get { return this.enumCanOpenBaudrates50kBaud; } }

        /// <summary>
        /// Gets the EnumCanOpenBaudrates20kBaud
        /// </summary>
        public TranslationItem EnumCanOpenBaudrates20kBaud { get { return this.enumCanOpenBaudrates20kBaud; } }

        /// <summary>
        /// Gets the EnumCanOpenBaudratesInvalid
        /// </summary>
        public TranslationItem EnumCanOpenBaudratesInvalid { get { return this.enumCanOpenBaudratesInvalid; } }

        /// <summary>
        /// Gets the EnumFhppProfiles0FHPP
        /// </summary>
        public TranslationItem EnumFhppProfiles0FHPP { get { return this.enumFhppProfiles0FHPP; } }

        /// <summary>
        /// Gets the EnumFhppProfiles1FHPPEFPC
        /// </summary>
        public TranslationItem EnumFhppProfiles1FHPPEFPC { get { return this.enumFhppProfiles1FHPPEFPC; } }

        /// <summary>
        /// Gets the EnumClosedLoopDataModesDefault
        /// </summary>
        public TranslationItem EnumClosedLoopDataModesDefault { get { return this.enumClosedLoopDataModesDefault; } }
		
        /// <summary>
        /// Gets the EnumClosedLoopDataModesCalculated
        /// </summary>
        public TranslationItem EnumClosedLoopDataModesCalculated { get { return this.enumClosedLoopDataModesCalculated; } }

        /// <summary>
        /// Gets the EnumClosedLoopDataModesNotSupported
        /// </summary>
        public TranslationItem EnumClosedLoopDataModesNotSupported { get { return this.enumClosedLoopDataModesNotSupported; } }

        /// <summary>
        /// Gets the EnumClosedLoopDataModesOptimized
        /// </summary>
        public TranslationItem EnumClosedLoopDataModesOptimized { get { return this.enumClosedLoopDataModesOptimized; } }

        /// <summary>
        /// Gets the EnumClosedLoopDataModesUploaded
        /// </summary>
        public TranslationItem EnumClosedLoopDataModesUploaded { get { return this.enumClosedLoopDataModesUploaded; } }

        /// <summary>
        /// Gets the EnumClosedLoopDataModesInvalidValues
        /// </summary>
        public TranslationItem EnumClosedLoopDataModesInvalidValues { get { return this.enumClosedLoopDataModesInvalidValues; } }

        /// <summary>
        /// Gets the EnumControlProfilesValveType
        /// </summary>
        public TranslationItem EnumControlProfilesValveType { get { return this.enumControlProfilesValveType; } }

        /// <summary>
        /// Gets the EnumControlProfilesBCD
        /// </summary>
        public TranslationItem EnumControlProfilesBCD { get { return this.enumControlProfilesBCD; } }

        /// <summary>
        /// Gets the EnumControlInterfacesIoLink
        /// </summary>
        public TranslationItem EnumControlInterfacesIoLink { get { return this.enumControlInterfacesIoLink; } }

        /// <summary>
        /// Gets the EnumControlInterfacesIport
        /// </summary>
        public TranslationItem EnumControlInterfacesIport { get { return this.enumControlInterfacesIport; } }

        /// <summary>
        /// Gets the EnumControlInterfacesModbus
        /// </summary>
        public TranslationItem EnumControlInterfacesModbus { get { return this.enumControlInterfacesModbus; } }

        /// <summary>
        /// Gets the EnumControlInterfacesDigitalIo
        /// </summary>
        public TranslationItem EnumControlInterfacesDigitalIo { get { return this.enumControlInterfacesDigitalIo; } }

        /// <summary>
        /// Gets the EnumControlInterfacesCANopen
        /// </summary>
        public TranslationItem EnumControlInterfacesCANopen { get { return this.enumControlInterfacesCANopen; } }

        /// <summary>
        /// Gets the EnumDigitalOutputMappingInactive
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingInactive { get { return this.enumDigitalOutputMappingInactive; } }

        /// <summary>
        /// Gets the EnumDigitalOutputMappingMotionCompleteActualValue
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingMotionCompleteActualValue { get { return this.enumDigitalOutputMappingMotionCompleteActualValue; } }

        /// <summary>
        /// Gets the EnumDigitalOutputMappingMotionCompleteSetpoint
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingMotionCompleteSetpoint { get { return this.enumDigitalOutputMappingMotionCompleteSetpoint; } }

        /// <summary>
        /// Gets the EnumDigitalOutputMappingHomingActive
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingHomingActive { get { return this.enumDigitalOutputMappingHomingActive; } }

        /// <summary>
        /// Gets the EnumDigitalOutputMappingHomingPositionValid
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingHomingPositionValid { get { return this.enumDigitalOutputMappingHomingPositionValid; } }

        /// <summary>
        /// Gets the EnumDigitalOutputMappingAxisInMotion
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingAxisInMotion { get { return this.enumDigitalOutputMappingAxisInMotion; } }

        /// <summary>
        /// Gets the EnumDigitalOutputMappingConstantSpeedReached
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingConstantSpeedReached { get { return this.enumDigitalOutputMappingConstantSpeedReached; } }

        /// <summary>
        /// Gets the EnumDigitalOutputMappingCollectError
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingCollectError { get { return this.enumDigitalOutputMappingCollectError; } }

        /// <summary>
        /// Gets the EnumDigitalOutputMappingFollowingError
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingFollowingError { get { return this.enumDigitalOutputMappingFollowingError; } }
    }
}
