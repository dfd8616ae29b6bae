/*
 * Exposes a fixed set of localized text entries as read-only properties of type TranslationItem,
 * covering dialog captions and messages, one user control message, general drive labels and
 * physical unit labels. Each property is a get-only accessor that returns a matching camel-case
 * private field, so the properties add no logic and reflect whatever those fields hold at the
 * moment they are read. Callers reach an entry by property name rather than by a lookup key. The
 * using alias below makes TranslationItem resolve to the EditorSDK translation type whatever the
 * other imported namespaces contain.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Translation;
using TranslationItem = Zallevia.EditorSDK.Translation.TranslationItem;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
  public partial class CMMOSTTranslationTable : DrivesTranslationTable
  {

    #region Properties loaded form resource file

    #region Dialog strings

    #region DialogConfigurationWizardController
    /// <summary>
    /// There is no setter, so outside code can only read this entry and the value changes only
    /// through its backing field inside the class. Reading before that field is assigned returns
    /// the field's default value and does not throw.
    /// </summary>
    public TranslationItem DialogConfigurationWizardControllerConfigurationTitle
    {
      get { return dialogConfigurationWizardControllerConfigurationTitle; }
    }
    #endregion

    #region Dialog DialogFirmware
    /// <summary>
    /// The firmware entries below follow the same pattern as every property in this list: a direct
    /// field read with no lookup, caching or null check. Each call returns the field's value at
    /// that moment, and any formatting of the text is left to the caller.
    /// </summary>
    public TranslationItem DialogFirmwareTitle
    {
      get { return dialogFirmwareTitle; }
    }

    public TranslationItem DialogFirmwareFirmwareFileLoad
    {
      get { return dialogFirmwareFirmwareFileLoad; }
    }

    /// <summary>
    /// The caption and each of the following ReadFileError entries are separate items. The caller
    /// pairs the caption with whichever message fits the failure, because nothing in these getters
    /// links one to the other.
    /// </summary>
    public TranslationItem DialogFirmwareReadFileErrorCaption
    {
      get { return dialogFirmwareReadFileErrorCaption; }
    }

    public TranslationItem DialogFirmwareReadFileErrorMessage
    {
      get { return dialogFirmwareReadFileErrorMessage; }
    }

    public TranslationItem DialogFirmwareReadFileErrorOpenDocumentFailed
    {
      get { return dialogFirmwareReadFileErrorOpenDocumentFailed; }
    }

    public TranslationItem DialogFirmwareReadFileErrorInvalidFwVersion
    {
      get { return dialogFirmwareReadFileErrorInvalidFwVersion; }
    }

    public TranslationItem DialogFirmwareReadFileErrorInvalidDevicePartNumber
    {
      get { return dialogFirmwareReadFileErrorInvalidDevicePartNumber; }
    }

    public TranslationItem DialogFirmwareReadFileErrorHardwareCompatibility
    {
      get { return dialogFirmwareReadFileErrorHardwareCompatibility; }
    }

    public TranslationItem DialogFirmwareReadFileErrorPluginCompatibility
    {
      get { return dialogFirmwareReadFileErrorPluginCompatibility; }
    }

    public TranslationItem DialogFirmwareReadFileErrorFirmwareNotValid
    {
      get { return dialogFirmwareReadFileErrorFirmwareNotValid; }
    }

    public TranslationItem DialogFirmwareReadFileErrorReadingDocumentFailed
    {
      get { return dialogFirmwareReadFileErrorReadingDocumentFailed; }
    }

    public TranslationItem DialogFirmwareSearch
    {
      get { return dialogFirmwareSearch; }
    }

    public TranslationItem DialogFirmwareLoadText
    {
      get { return dialogFirmwareLoadText; }
    }

    public TranslationItem DialogFirmwareFileInformation
    {
      get { return dialogFirmwareFileInformation; }
    }

    public TranslationItem DialogFirmwareFileInformationFirmwareVersion
    {
      get { return dialogFirmwareFileInformationFirmwareVersion; }
    }

    /// <summary>
    /// Current and New are backed by different fields, so the two version labels are kept apart.
    /// Swapping the returned fields would mislabel the versions without any compile error, because
    /// both have the same type.
    /// </summary>
    public TranslationItem DialogFirmwareFirmwareVersionCurrent
    {
      get { return dialogFirmwareFirmwareVersionCurrent; }
    }

    public TranslationItem DialogFirmwareFirmwareVersionNew
    {
      get { return dialogFirmwareFirmwareVersionNew; }
    }

    public TranslationItem DialogFirmwareFileInformationFirmwareCreationDate
    {
      get { return dialogFirmwareFileInformationFirmwareCreationDate; }
    }

    public TranslationItem DialogFirmwareWarningDownload
    {
      get { return dialogFirmwareWarningDownload; }
    }

    public TranslationItem DialogFirmwareImportError
    {
      get { return dialogFirmwareImportError; }
    }

    public TranslationItem DialogFirmwareImportErrorMessage
    {
      get { return dialogFirmwareImportErrorMessage; }
    }

    public TranslationItem DialogFirmwareFirmwareAlreadyLoaded
    {
      get { return dialogFirmwareFirmwareAlreadyLoaded; }
    }

    public TranslationItem DialogFirmwareOverviewFirmwareAlreadyLoadedTitle
    {
      get { return dialogFirmwareOverviewFirmwareAlreadyLoadedTitle; }
    }

    public TranslationItem DialogFirmwareDownloadTitle
    {
      get { return dialogFirmwareDownloadTitle; }
    }

    public TranslationItem DialogFirmwareDownloadMessage
    {
      get { return dialogFirmwareDownloadMessage; }
    }

    public TranslationItem DialogFirmwareDownloadStart
    {
      get { return dialogFirmwareDownloadStart; }
    }

    public TranslationItem DialogFirmwareDownloadWarningMessage
    {
      get { return dialogFirmwareDownloadWarningMessage; }
    }

    public TranslationItem DialogFirmwareHintRecovery
    {
      get { return dialogFirmwareHintRecovery; }
    }

    public TranslationItem DialogFirmwareVersionConflict
    {
      get { return dialogFirmwareVersionConflict; }
    }

    /// <summary>
    /// The Failed and Successfull captions and their Text bodies below are four independent items.
    /// The caller chooses the caption and body for each outcome, and the names must be used exactly
    /// as spelled because they are the only identifiers callers see.
    /// </summary>
    public TranslationItem DialogFirmwareDownloadFailed
    {
      get { return dialogFirmwareDownloadFailed; }
    }

    public TranslationItem DialogFirmwareDownloadSuccessfull
    {
      get { return dialogFirmwareDownloadSuccessfull; }
    }

    public TranslationItem DialogFirmwareDownloadFailedText
    {
      get { return dialogFirmwareDownloadFailedText; }
    }

    public TranslationItem DialogFirmwareDownloadSucceededText
    {
      get { return dialogFirmwareDownloadSucceededText; }
    }

    public TranslationItem DialogFirmwareDownloadFileNotExist
    {
      get { return dialogFirmwareDownloadFileNotExist; }
    }

    /// <summary>
    /// This entry and the next one are distinct fields, so a caller can report the
    /// passive-connection case with its own message instead of the general one.
    /// </summary>
    public TranslationItem DialogFirmwareDownloadNotPossibleInPassiveConnectionStatus
    {
      get { return dialogFirmwareDownloadNotPossibleInPassiveConnectionStatus; }
    }

    public TranslationItem DialogFirmwareDownloadNotPossible
    {
      get { return dialogFirmwareDownloadNotPossible; }
    }
    #endregion

    #region DialogBrake
    /// <summary>
    /// As elsewhere, each property name is its field name with the first letter capitalised.
    /// Renaming either side alone stops this getter from compiling, which keeps each pair in step.
    /// </summary>
    public TranslationItem DialogBrakeTitle
    {
      get { return dialogBrakeTitle; }
    }

    public TranslationItem DialogBrakeReleaseBrake
    {
      get { return dialogBrakeReleaseBrake; }
    }
    #endregion

    #region Dialog delete trace
    /// <summary>
    /// The title and the message are separate items, so a confirmation caption and its body can be
    /// set or translated independently.
    /// </summary>
    public TranslationItem DialogDeleteTraceTitle
    {
      get { return dialogDeleteTraceTitle; }
    }

    public TranslationItem DialogDeleteTraceMessage
    {
      get { return dialogDeleteTraceMessage; }
    }
    #endregion

    #region DialogOutdatedFirmware
    /// <summary>
    /// Callers must use the DialogFirmwareOutdated prefix of these property names. The region label
    /// orders its words differently, but it has no effect on the identifiers.
    /// </summary>
    public TranslationItem DialogFirmwareOutdatedTitle
    {
      get { return dialogFirmwareOutdatedTitle; }
    }

    public TranslationItem DialogFirmwareOutdatedMessage
    {
      get { return dialogFirmwareOutdatedMessage; }
    }
    #endregion

    #region DialogLogfileExport
    /// <summary>
    /// The succeeded and failed captions are separate items, and only the succeeded case has a
    /// matching message entry in this group.
    /// </summary>
    public TranslationItem DialogLogExportSucceededCaption
    {
      get { return dialogLogExportSucceededCaption; }
    }

    public TranslationItem DialogLogExportFailedCaption
    {
      get { return dialogLogExportFailedCaption; }
    }

    public TranslationItem DialogLogExportSucceededMessage
    {
      get { return dialogLogExportSucceededMessage; }
    }

    public TranslationItem DialogLogExportChooseFiles
    {
      get { return dialogLogExportChooseFiles; }
    }

    public TranslationItem DialogLogExportSave
    {
      get { return dialogLogExportSave; }
    }

    /// <summary>
    /// The getter returns this entry unchanged, like all the others. If its text is used in a file
    /// dialog, the format that dialog expects has to be kept in the translation itself, because
    /// nothing here checks it.
    /// </summary>
    public TranslationItem DialogLogExportFilter
    {
      get { return dialogLogExportFilter; }
    }
    #endregion

    #region DialogBackupDeviceData
    /// <summary>
    /// Backup entries come as a success pair and a fault pair, each made of a title and a message.
    /// The blank line inside the next getter is only whitespace and does not change its behaviour.
    /// </summary>
    public TranslationItem DialogBackupDeviceDataSuccessTitle
    {
      get { return dialogBackupDeviceDataSuccessTitle; }
    }

    public TranslationItem DialogBackupDeviceDataSuccessMessage
    {
      get { return dialogBackupDeviceDataSuccessMessage; }

    }

    public TranslationItem DialogBackupDeviceDataFaultTitle
    {
      get { return dialogBackupDeviceDataFaultTitle; }
    }

    public TranslationItem DialogBackupDeviceDataFaultMessage
    {
      get { return dialogBackupDeviceDataFaultMessage; }
    }
    #endregion

    #region DialogRestoreDeviceData
    /// <summary>
    /// Restore entries separate a plain restore outcome from the variants that mention an upload.
    /// The caller selects among them, because these getters hold no state about what happened.
    /// </summary>
    public TranslationItem DialogRestoreDeviceDataSuccessTitle
    {
      get { return dialogRestoreDeviceDataSuccessTitle; }
    }

    public TranslationItem DialogRestoreDeviceDataSuccessMessage
    {
      get { return dialogRestoreDeviceDataSuccessMessage; }
    }

    public TranslationItem DialogRestoreDeviceDataSuccessRestore
    {
      get { return dialogRestoreDeviceDataSuccessRestore; }
    }

    public TranslationItem DialogRestoreDeviceDataSuccessRestoreUpload
    {
      get { return dialogRestoreDeviceDataSuccessRestoreUpload; }

    }

    public TranslationItem DialogRestoreDeviceDataUpload
    {
      get { return dialogRestoreDeviceDataUpload; }
    }

    public TranslationItem DialogRestoreDeviceDataCancel
    {
      get { return dialogRestoreDeviceDataCancel; }
    }

    public TranslationItem DialogRestoreDeviceDataFaultTitle
    {
      get { return dialogRestoreDeviceDataFaultTitle; }
    }

    public TranslationItem DialogRestoreDeviceDataFaultUploadTitle
    {
      get { return dialogRestoreDeviceDataFaultUploadTitle; }
    }

    public TranslationItem DialogRestoreDeviceDataFaultMessage
    {
      get { return dialogRestoreDeviceDataFaultMessage; }
    }

    /// <summary>
    /// The Error, Timeout and AckError messages are distinct items, so each failure kind gets its
    /// own text. Supporting a new kind requires a new field and a new property here.
    /// </summary>
    public TranslationItem DialogRestoreDeviceDataFaultMessageError
    {
      get { return dialogRestoreDeviceDataFaultMessageError; }
    }

    public TranslationItem DialogRestoreDeviceDataFaultMessageTimeout
    {
      get { return dialogRestoreDeviceDataFaultMessageTimeout; }
    }

    public TranslationItem DialogRestoreDeviceDataFaultMessageAckError
    {
      get { return dialogRestoreDeviceDataFaultMessageAckError; }
    }

    public TranslationItem DialogRestoreDeviceDataFaultUploadMessage
    {
      get { return dialogRestoreDeviceDataFaultUploadMessage; }
    }
    #endregion


    #region DialogErrorMessages
    /// <summary>
    /// These entries pair a title with one item per action that can fail, such as homing,
    /// positioning, jog or restart. Reading any of them has no side effect on the device or on the
    /// dialog.
    /// </summary>
    public TranslationItem DialogErrorMessagesTitle
    {
      get { return dialogErrorMessagesTitle; }
    }

    public TranslationItem DialogErrorMessagesAcknowledgeError
    {
      get { return dialogErrorMessagesAcknowledgeError; }
    }

    public TranslationItem DialogErrorMessagesStartHoming
    {
      get { return dialogErrorMessagesStartHoming; }
    }

    public TranslationItem DialogErrorMessagesStartPositioning
    {
      get { return dialogErrorMessagesStartPositioning; }
    }

    public TranslationItem DialogErrorMessagesStartTestMode
    {
      get { return dialogErrorMessagesStartTestMode; }
    }

    public TranslationItem DialogErrorMessagesStartTestModePositioning
    {
      get { return dialogErrorMessagesStartTestModePositioning; }
    }

    public TranslationItem DialogErrorMessagesStartJog
    {
      get { return dialogErrorMessagesStartJog; }
    }

    public TranslationItem DialogErrorMessagesStartSingleStep
    {
      get { return dialogErrorMessagesStartSingleStep; }
    }

    public TranslationItem DialogErrorMessagesStop
    {
      get { return dialogErrorMessagesStop; }
    }

    public TranslationItem DialogErrorMessagesRestartController
    {
      get { return dialogErrorMessagesRestartController; }
    }

    public TranslationItem DialogErrorMessagesRestoreFactorySettings
    {
      get { return dialogErrorMessagesRestoreFactorySettings; }
    }

    public TranslationItem DialogErrorMessagesExportDeviceData
    {
      get { return dialogErrorMessagesExportDeviceData; }
    }

    /// <summary>
    /// EmptyProject and InvalidData are separate from the general export message, so a caller can
    /// give a more specific reason when one applies.
    /// </summary>
    public TranslationItem DialogErrorMessagesExportDeviceDataEmptyProject
    {
      get { return dialogErrorMessagesExportDeviceDataEmptyProject; }
    }

    public TranslationItem DialogErrorMessagesExportDeviceDataInvalidData
    {
      get { return dialogErrorMessagesExportDeviceDataInvalidData; }
    }

    public TranslationItem DialogErrorMessagesErrorNotAcknowlegeable
    {
      get { return dialogErrorMessagesErrorNotAcknowlegeable; }
    }

    public TranslationItem DialogErrorMessagesDeviceIdentificationFailed
    {
      get { return dialogErrorMessagesDeviceIdentificationFailed; }
    }

    public TranslationItem DialogErrorMessagesUnknownDevice
    {
      get { return dialogErrorMessagesUnknownDevice; }
    }
    #endregion

    #region DialogSynchronizationDialog
    /// <summary>
    /// The synchronization entries cover title, header, information text and the four button
    /// labels. Each is read on its own, and the getters impose no order in which they must be used.
    /// </summary>
    public TranslationItem DialogSynchronizationDialogTitle
    {
      get { return dialogSynchronizationDialogTitle; }
    }

    public TranslationItem DialogSynchronizationDialogHeader
    {
      get { return dialogSynchronizationDialogHeader; }
    }

    public TranslationItem DialogSynchronizationDialogInformation
    {
      get { return dialogSynchronizationDialogInformation; }
    }

    public TranslationItem DialogSynchronizationDialogUpload
    {
      get { return dialogSynchronizationDialogUpload; }
    }

    public TranslationItem DialogSynchronizationDialogDownload
    {
      get { return dialogSynchronizationDialogDownload; }
    }

    public TranslationItem DialogSynchronizationDialogSync
    {
      get { return dialogSynchronizationDialogSync; }
    }

    public TranslationItem DialogSynchronizationDialogCancel
    {
      get { return dialogSynchronizationDialogCancel; }
    }
    #endregion

    #region Dialog AutomaticDownloadWarningDialog
    public TranslationItem DialogAutomaticDownloadWarningDialogTitle
    {
      get { return dialogAutomaticDownloadWarningDialogTitle; }
    }

    public TranslationItem DialogAutomaticDownloadWarningDialogHeader
    {
      get { return dialogAutomaticDownloadWarningDialogHeader; }
    }

    /// <summary>
    /// InformationBase, Information and InformationBeforeDetailStart are three independent items.
    /// Any joining of them into one message happens at the caller, not in these getters.
    /// </summary>
    public TranslationItem DialogAutomaticDownloadWarningDialogInformationBase
    {
      get { return dialogAutomaticDownloadWarningDialogInformationBase; }
    }

    public TranslationItem DialogAutomaticDownloadWarningDialogInformation
    {
      get { return dialogAutomaticDownloadWarningDialogInformation; }
    }

    public TranslationItem DialogAutomaticDownloadWarningDialogInformationBeforeDetailStart
    {
      get { return dialogAutomaticDownloadWarningDialogInformationBeforeDetailStart; }
    }

    /// <summary>
    /// This entry supplies only the label text. Whether the dialog is actually suppressed is not
    /// decided by this getter.
    /// </summary>
    public TranslationItem DialogAutomaticDownloadWarningDialogSupressThisDialog
    {
      get { return dialogAutomaticDownloadWarningDialogSupressThisDialog; }
    }

    public TranslationItem DialogAutomaticDownloadWarningDialogOK
    {
      get { return dialogAutomaticDownloadWarningDialogOK; }
    }

    public TranslationItem DialogAutomaticDownloadWarningDialogCancel
    {
      get { return dialogAutomaticDownloadWarningDialogCancel; }
    }
    #endregion

    #region DialogWaitDialog  
    /// <summary>
    /// The wait-dialog entries are a generic please-wait text plus two operation-specific texts,
    /// and the caller picks the one matching the running operation.
    /// </summary>
    public TranslationItem DialogWaitDialogPleaseWait
    {
      get { return dialogWaitDialogPleaseWait; }
    }

    public TranslationItem DialogWaitDialogCalculateClosedLoopSettings
    {
      get { return dialogWaitDialogCalculateClosedLoopSettings; }
    }

    public TranslationItem DialogWaitDialogRestoreDeviceData
    {
      get { return dialogWaitDialogRestoreDeviceData; }
    }
    #endregion
    #region Dialog RestartAndStore
    /// <summary>
    /// This group holds a single title entry with no matching message entry.
    /// </summary>
    public TranslationItem DialogRestartAndStoreTitle
    {
      get { return dialogRestartAndStoreTitle; }
    }
    #endregion

    #region DialogErrormanagementChanged
    /// <summary>
    /// The three change-notification groups that start here each hold one message entry and no
    /// title. Each message is a separate field, so their texts can differ freely.
    /// </summary>
    public TranslationItem DialogErrormanagementChangedMessage
    {
      get { return dialogErrormanagementChangedMessage; }
    }
    #endregion

    #region DialogControlInterfaceChanged
    public TranslationItem DialogControlInterfaceChangedMessage
    {
      get { return dialogControlInterfaceChangedMessage; }
    }
    #endregion

    #region DialogFhppSettingsChanged
    public TranslationItem DialogFhppSettingsChangedMessage
    {
      get { return dialogFhppSettingsChangedMessage; }
    }
    #endregion

    #region DialogDeviceControl
    /// <summary>
    /// The device-control entries consist of one title and one message.
    /// </summary>
    public TranslationItem DialogDeviceControlTitle
    {
      get { return dialogDeviceControlTitle; }
    }

    public TranslationItem DialogDeviceControlMessage
    {
      get { return dialogDeviceControlMessage; }
    }
    #endregion

    #region DialogParameterFileCreatorStart
    /// <summary>
    /// The Epco, Elgr and Ermo titles are separate entries used as spelled. These getters do not
    /// choose between them, so the caller has to pick the right one.
    /// </summary>
    public TranslationItem DialogParameterFileCreatorEpcoTitle
    {
      get { return dialogParameterFileCreatorEpcoTitle; }
    }

    public TranslationItem DialogParameterFileCreatorElgrTitle
    {
      get { return dialogParameterFileCreatorElgrTitle; }
    }

    public TranslationItem DialogParameterFileCreatorErmoTitle
    {
      get { return dialogParameterFileCreatorErmoTitle; }
    }

    public TranslationItem DialogParameterFileCreatorPathParameterFiles
    {
      get { return dialogParameterFileCreatorPathParameterFiles; }
    }

    public TranslationItem DialogParameterFileCreatorSearch
    {
      get { return dialogParameterFileCreatorSearch; }
    }

    public TranslationItem DialogParameterFileCreatorCancel
    {
      get { return dialogParameterFileCreatorCancel; }
    }

    public TranslationItem DialogParameterFileCreatorComment
    {
      get { return dialogParameterFileCreatorComment; }
    }

    /// <summary>
    /// This label and the current-configuration label below are plain text items. Any filtering or
    /// selection behaviour behind them is outside these getters.
    /// </summary>
    public TranslationItem DialogParameterFileCreatorOnlyReleased
    {
      get { return dialogParameterFileCreatorOnlyReleased; }
    }

    public TranslationItem DialogParameterFileCreatorCurrentConfiguration
    {
      get { return dialogParameterFileCreatorCurrentConfiguration; }
    }

    public TranslationItem DialogParameterFileCreatorGenerateParameterFiles
    {
      get { return dialogParameterFileCreatorGenerateParameterFiles; }
    }

    public TranslationItem DialogParameterFileCreatorImportSuccessMessage
    {
      get { return dialogParameterFileCreatorImportSuccessMessage; }
    }

    public TranslationItem DialogParameterFileCreatorImportErrorMessage
    {
      get { return dialogParameterFileCreatorImportErrorMessage; }
    }
    #endregion

    #region DialogClosedLoopCalculationNecessary
    /// <summary>
    /// The closed-loop entries form a caption and a message, read separately in the same way as the
    /// other dialog pairs.
    /// </summary>
    public TranslationItem DialogClosedLoopCalculationNecessaryCaption
    {
      get { return dialogClosedLoopCalculationNecessaryCaption; }
    }

    public TranslationItem DialogClosedLoopCalculationNecessaryMessage
    {
      get { return dialogClosedLoopCalculationNecessaryMessage; }
    }
    #endregion

    #region DialogPasswordReset
    /// <summary>
    /// The password reset entries form a title and a message. Like the rest, they return stored
    /// text and perform no action themselves.
    /// </summary>
    public TranslationItem DialogPasswordPasswordResetTitle
    {
      get { return dialogPasswordPasswordResetTitle; }
    }

    public TranslationItem DialogPasswordPasswordResetMessage
    {
      get { return dialogPasswordPasswordResetMessage; }
    }
    #endregion

    #region DialogTeachPositionWarning
    /// <summary>
    /// The teach-position warning has the same title and message shape as the groups above.
    /// </summary>
    public TranslationItem DialogTeachPositionWarningTitle
    {
      get { return dialogTeachPositionWarningTitle; }
    }

    public TranslationItem DialogTeachPositionWarningMessage
    {
      get { return dialogTeachPositionWarningMessage; }
    }
    #endregion


    #endregion

    #region UserControl strings

    #region UserControlCmmoBaseTestModeUserControl

    /// <summary>
    /// This is the only user-control entry in this list, and it is read in the same way as the
    /// dialog entries.
    /// </summary>
    public TranslationItem UserControlCmmoBaseTestModeUserControlUndockedMessage
    {
      get { return userControlCmmoBaseTestModeUserControlUndockedMessage; }
    }

    #endregion

    #endregion

    #region Unit strings

    /// <summary>
    /// The unit strings begin with general labels for controller, motor, axis and related parts
    /// before the measurement units. Regions only shape the editor outline, so this grouping has no
    /// effect on lookup or run-time behaviour.
    /// </summary>
    public TranslationItem CommonController
    {
      get { return commonController; }
    }

    public TranslationItem CommonMotor
    {
      get { return commonMotor; }
    }

    public TranslationItem CommonAxis
    {
      get { return commonAxis; }
    }

    public TranslationItem CommonAxisMotorUnit
    {
      get { return commonAxisMotorUnit; }
    }

    public TranslationItem CommonDirectDrive
    {
      get { return commonDirectDrive; }
    }

    public TranslationItem CommonSpecialDrive
    {
      get { return commonSpecialDrive; }
    }

    public TranslationItem CommonMotorUnit
    {
      get { return commonMotorUnit; }
    }

    public TranslationItem CommonSelectedMotor
    {
      get { return commonSelectedMotor; }
    }

    public TranslationItem CommonSelectedAxis
    {
      get { return commonSelectedAxis; }
    }

    public TranslationItem CommonGear
    {
      get { return commonGear; }
    }

    /// <summary>
    /// Acceleration, like position, smoothing, velocity and feed constant, has Metric, Inch,
    /// Revolution and Degree variants. Apart from feed constant, each also has a FactorGroup set.
    /// The getters never convert values or choose a variant, so the caller must pick the one that
    /// matches the active unit system.
    /// </summary>
    public TranslationItem UnitAccelerationMetric
    {
        get { return unitAccelerationMetric; }
    }

    public TranslationItem UnitAccelerationInch
    {
        get { return unitAccelerationInch; }
    }

    public TranslationItem UnitAccelerationRevolution
    {
        get { return unitAccelerationRevolution; }
    }

    public TranslationItem UnitAccelerationDegree
    {
      get { return unitAccelerationDegree; }
    }

    public TranslationItem UnitAccelerationFactorGroupMetric
    {
        get { return unitAccelerationFactorGroupMetric; }
    }

    public TranslationItem UnitAccelerationFactorGroupInch
    {
        get { return unitAccelerationFactorGroupInch; }
    }

    public TranslationItem UnitAccelerationFactorGroupRevolution
    {
        get { return unitAccelerationFactorGroupRevolution; }
    }

    public TranslationItem UnitAccelerationFactorGroupDegree
    {
      get { return unitAccelerationFactorGroupDegree; }
    }

    /// <summary>
    /// This quantity has a single entry with no Metric, Inch, Revolution or Degree siblings to
    /// choose from.
    /// </summary>
    public TranslationItem UnitCurrent
    {
        get { return unitCurrent; }
    }

    public TranslationItem UnitEmpty
    {
      get { return unitEmpty; }
    }

    /// <summary>
    /// Feed constant has the four variants but, unlike acceleration, position, smoothing and
    /// velocity, has no FactorGroup set here.
    /// </summary>
    public TranslationItem UnitFeedConstantMetric
    {
        get { return unitFeedConstantMetric; }
    }

    public TranslationItem UnitFeedConstantInch
    {
        get { return unitFeedConstantInch; }
    }

    public TranslationItem UnitFeedConstantRevolution
    {
        get { return unitFeedConstantRevolution; }
    }

    public TranslationItem UnitFeedConstantDegree
    {
        get { return unitFeedConstantDegree; }
    }

    public TranslationItem UnitForcePercent
    {
      get { return unitForcePercent; }
    }

    public TranslationItem UnitMass
    {
        get { return unitMass; }
    }

    public TranslationItem UnitGain
    {
      get { return unitGain; }
    }

    public TranslationItem UnitMassMomentOfInertia
    {
        get { return unitMassMomentOfInertia; }
    }

    public TranslationItem UnitPositionMetric
    {
        get { return unitPositionMetric; }
    }

    public TranslationItem UnitPositionInch
    {
        get { return unitPositionInch; }
    }

    public TranslationItem UnitPositionRevolution
    {
        get { return unitPositionRevolution; }
    }

    public TranslationItem UnitPositionDegree
    {
        get { return unitPositionDegree; }
    }

    /// <summary>
    /// Micro and MicroInch appear only for position. No other quantity in this list has such
    /// finer-scale variants.
    /// </summary>
    public TranslationItem UnitPositionMicro
    {
        get { return unitPositionMicro; }
    }

    public TranslationItem UnitPositionMicroInch
    {
        get { return unitPositionMicroInch; }
    }

    public TranslationItem UnitPositionFactorGroupMetric
    {
        get { return unitPositionFactorGroupMetric; }
    }

    public TranslationItem UnitPositionFactorGroupInch
    {
        get { return unitPositionFactorGroupInch; }
    }

    public TranslationItem UnitPositionFactorGroupRevolution
    {
        get { return unitPositionFactorGroupRevolution; }
    }

    public TranslationItem UnitPositionFactorGroupDegree
    {
      get { return unitPositionFactorGroupDegree; }
    }

    public TranslationItem UnitSmoothingMetric
    {
        get { return unitSmoothingMetric; }
    }

    public TranslationItem UnitSmoothingInch
    {
        get { return unitSmoothingInch; }
    }

    public TranslationItem UnitSmoothingRevolution
    {
        get { return unitSmoothingRevolution; }
    }

    public TranslationItem UnitSmoothingDegree
    {
        get { return unitSmoothingDegree; }
    }

    public TranslationItem UnitSmoothingFactorGroupMetric
    {
        get { return unitSmoothingFactorGroupMetric; }
    }

    public TranslationItem UnitSmoothingFactorGroupInch
    {
        get { return unitSmoothingFactorGroupInch; }
    }

    public TranslationItem UnitSmoothingFactorGroupRevolution
    {
        get { return unitSmoothingFactorGroupRevolution; }
    }

    public TranslationItem UnitSmoothingFactorGroupDegree
    {
      get { return unitSmoothingFactorGroupDegree; }
    }

    /// <summary>
    /// The temperature entry is used exactly as named, because callers bind to this identifier.
    /// </summary>
    public TranslationItem UnitTemperatureCelcius
    {
        get { return unitTemperatureCelcius; }
    }

    /// <summary>
    /// Seconds and milliseconds are separate items. Which one is shown depends on the scale the
    /// caller displays, not on anything in these getters.
    /// </summary>
    public TranslationItem UnitTimeSeconds
    {
        get { return unitTimeSeconds; }
    }

    public TranslationItem UnitTimeMilliSeconds
    {
        get { return unitTimeMilliSeconds; }
    }

    public TranslationItem UnitVelocityMetric
    {
        get { return unitVelocityMetric; }
    }

    public TranslationItem UnitVelocityInch
    {
        get { return unitVelocityInch; }
    }

    public TranslationItem UnitVelocityRevolution
    {
        get { return unitVelocityRevolution; }
    }

    public TranslationItem UnitVelocityDegree
    {
        get { return unitVelocityDegree; }
    }

    public TranslationItem UnitVelocityFactorGroupMetric
    {
        get { return unitVelocityFactorGroupMetric; }
    }

    public TranslationItem UnitVelocityFactorGroupInch
    {
        get { return unitVelocityFactorGroupInch; }
    }

    public TranslationItem UnitVelocityFactorGroupRevolution
    {
        get { return unitVelocityFactorGroupRevolution; }
    }

    public TranslationItem UnitVelocityFactorGroupDegree
    {
      get { return unitVelocityFactorGroupDegree; }
    }

    /// <summary>
    /// Voltage, torque, torque constant, resistance and inductance each have one entry with no
    /// unit-system variants.
    /// </summary>
    public TranslationItem UnitVoltage
    {
        get { return unitVoltage; }
    }

    public TranslationItem UnitTorque
    {
        get { return unitTorque; }
    }

    public TranslationItem UnitTorqueConstant
    {
        get { return unitTorqueConstant; }
    }

    public TranslationItem UnitResistance
    {
        get { return unitResistance; }
    }

    /// <summary>
    /// This is the last unit entry. Adding a unit means declaring its field and a matching get-only
    /// property that follows the same name pairing, so that the getter compiles.
    /// </summary>
    public TranslationItem UnitInductance
    {
        get { return unitInductance; }
    }

    #endregion

    #endregion

  }
}
