namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    #region using

    using Zallevia.EditorSDK.Translation;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    #endregion

    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
        #region public translations

        /// <summary>
        /// Gets the dialog restart controller success not on line.
        /// </summary>
        /// <returns>The message with which to inform user about that the restart controller successfully not occured.</returns>
        public TranslationItem DialogRestartControllerSuccessNotOnline
        {
            get
            {
                // The getter adds no lookup, fallback or null check. Callers get the field exactly
                // as this partial class set it, so a missing entry shows up at the caller, not
                // here.
                return this.dialogRestartControllerSuccessNotOnline;
            }
        }

        /// <summary>
        /// Gets the dialog restart controller not possible if connection status is passive.
        /// </summary>
        /// <returns>The message if perform controller restart is not possible in current connection status</returns>
        public TranslationItem DialogRestartControllerNotPossibleInPassiveConnectionStatus
        {
            get
            {
                // This passive-connection text and the general one returned at 50 are separate
                // items. The caller has to check the connection status to pick one; neither getter
                // chooses for it.
                return this.dialogRestartControllerNotPossibleInPassiveConnectionStatus;
            }
        }

        /// <summary>
        /// Gets the dialog restart controller not possible.
        /// </summary>
        /// <returns>Inform user that the request for a controller restart is not possible.</returns>
        public TranslationItem DialogRestartControllerNotPossible
        {
            get
            {
                // This is the general "not possible" text. The passive-connection case has its own
                // item, so changing the wording here leaves that case as it is.
                return this.dialogRestartControllerNotPossible;
            }
        }

        /// <summary>
        /// Gets the dialog store data in device title.
        /// </summary>
        /// <returns>The message with which to inform user about a successful store.</returns>
        public TranslationItem DialogStoreDataInDeviceTitle
        {
            get
            {
                // The dialog takes its caption from this property and its body from
                // DialogStoreDataInDeviceError. Renaming one without the other splits the pair
                // that callers use together.
                return this.dialogStoreDataInDeviceTitle;
            }
        }

        /// <summary>
        /// Gets the dialog restart controller if an error occured.
        /// </summary>
        /// <returns>The message with which to inform user about that the store not successfully occurred because of errors on online connections.</returns>
        public TranslationItem DialogStoreDataInDeviceError
        {
            get
            {
                return this.dialogStoreDataInDeviceError;
            }
        }

        /// <summary>
        /// Gets the dialog restore factory settings title.
        /// </summary>
        /// <returns>The message window title with which to inform user about restore factory settings will be performed after this dialog is closed.</returns>
        public TranslationItem DialogRestoreFactorySettingsTitle
        {
            get
            {
                // The caption and the question text returned at 98 are separate items. A caller
                // building the confirmation box reads both, so keep them in step when adding a
                // language.
                return this.dialogRestoreFactorySettingsTitle;
            }
        }

        /// <summary>
        /// Gets the dialog restore factory settings question.
        /// </summary>
        /// <returns>The message box text with which to ask user whether the factory settings shall be restored.</returns>
        public TranslationItem DialogRestoreFactorySettingsQuestion
        {
            get
            {
                return this.dialogRestoreFactorySettingsQuestion;
            }
        }

        /// <summary>
        /// Gets the Dialog restore factory settings success.
        /// </summary>
        /// <returns>The message with which to inform user about a successful restore factory settings.</returns>
        public TranslationItem DialogRestoreFactorySettingsSuccess
        {
            get
            {
                return this.dialogRestoreFactorySettingsSuccess;
            }
        }

        /// <summary>
        /// Gets the dialog restore factory settings error.
        /// </summary>
        /// <returns>The message with which to inform user about that the restore factory settings not successfully occurred because of errors on online connections.</returns>
        public TranslationItem DialogRestoreFactorySettingsError
        {
            get
            {
                return this.dialogRestoreFactorySettingsError;
            }
        }

        /// <summary>
        /// Gets the restore Factory settings not possible if connection status is passive.
        /// </summary>
        /// <returns>The message if perform restore factory settings is not possible in current connection status</returns>
        public TranslationItem DialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus
        {
            get
            {
                // Restore factory settings follows the same split as restart: one
                // passive-connection item and one general item at 146. Both must exist for every
                // language the table supports.
                return this.dialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus;
            }
        }

        /// <summary>
        /// Gets the dialog restore factory settings not possible.
        /// </summary>
        /// <returns>Inform user that the request for a  restore factory settings is not possible.</returns>
        public TranslationItem DialogRestoreFactorySettingsNotPossible
        {
            get
            {
                return this.dialogRestoreFactorySettingsNotPossible;
            }
        }

        /// <summary>
        /// Gets the dialog message title for base load changed dialog.
        /// </summary>
        /// <returns>The message title with which to inform user that the base load has changed.</returns>
        public TranslationItem DialogBaseLoadChangedTitle
        {
            get
            {
                // The title and the message at 170 are read as a pair for one dialog. Keep their
                // names parallel so the pairing stays easy to find.
                return this.dialogBaseLoadChangedTitle;
            }
        }

        /// <summary>
        /// Gets the dialog message for base load changed dialog.
        /// </summary>
        /// <returns>The message with which to inform user that the base load has changed.</returns>
        public TranslationItem DialogBaseLoadChangedMessage
        {
            get
            {
                return this.dialogBaseLoadChangedMessage;
            }
        }
        
        /// <summary>
        /// Gets the dialog firmware enable tornetor control restart controller.
        /// </summary>
        /// <returns>The message with which to inform user, that tornetor control not supports restart controller.</returns>
        public TranslationItem DialogEnableTornetorControlRestartController
        {
            get
            {
                // The five DialogEnableTornetorControl items cover restart, firmware update, restore
                // factory settings, restore device data and acknowledge error. An operation added
                // to that set needs a new item here as well.
                return this.dialogEnableTornetorControlRestartController;
            }
        }

        /// <summary>
        /// Gets the dialog firmware enable tornetor control firmware update.
        /// </summary>
        /// <returns>The message with which to inform user, that tornetor control not support firmware update.</returns>
        public TranslationItem DialogEnableTornetorControlFirmwareUpdate
        {
            get
            {
                return this.dialogEnableTornetorControlFirmwareUpdate;
            }
        }

        /// <summary>
        /// Gets the dialog firmware enable tornetor control restore factory settings.
        /// </summary>
        /// <returns>The message with which to inform user, that tornetor control not support restore factory settings.</returns>
        public TranslationItem DialogEnableTornetorControlRestoreFactorySettings
        {
            get
            {
                return this.dialogEnableTornetorControlRestoreFactorySettings;
            }
        }

        /// <summary>
        /// Gets the dialog firmware enable tornetor control restore device data.
        /// </summary>
        /// <returns>The message with which to inform user, that tornetor control not support restore device data.</returns>
        public TranslationItem DialogEnableTornetorControlRestoreDeviceData
        {
            get
            {
                return this.dialogEnableTornetorControlRestoreDeviceData;
            }
        }

        /// <summary>
        /// Gets the dialog firmware enable tornetor control acknowledge error.
        /// </summary>
        /// <returns>The message with which to inform user, that tornetor control not support acknowledge error.</returns>
        public TranslationItem DialogEnableTornetorControlAcknowledgeError
        {
            get
            {
                return this.dialogEnableTornetorControlAcknowledgeError;
            }
        }

        /// <summary>
        /// Gets the dialog firmware disable enable operation title.
        /// </summary>
        /// <returns>The message with which to inform user, that some functions are disabled because the motion task is running.</returns>
        public TranslationItem DialogDisableEnableOperationTitle
        {
            get
            {
                // This title goes with the operation-specific texts that follow (download, store,
                // sync, restart, firmware update, restore factory settings, restore device data,
                // failed). Each operation has its own item, so a new operation needs both a field
                // and a getter.
                return this.dialogDisableEnableOperationTitle;
            }
        }

        /// <summary>
        /// Gets the dialog disable enable operation download.
        /// </summary>
        /// <returns>The message with which to inform user, that download is not enabled because the motion task is running.</returns>
        public TranslationItem DialogDisableEnableOperationDownload
        {
            get
            {
                return this.dialogDisableEnableOperationDownload;
            }
        }

        /// <summary>
        /// Gets the dialog disable enable operation store.
        /// </summary>
        /// <returns>The message with which to inform user, that store is not enabled because the motion task is running.</returns>
        public TranslationItem DialogDisableEnableOperationStore
        {
            get
            {
                return this.dialogDisableEnableOperationStore;
            }
        }

        /// <summary>
        /// Gets the dialog disable enable operation sync.
        /// </summary>
        /// <returns>The message with which to inform user, that sync is not enabled because the motion task is running.</returns>
        public TranslationItem DialogDisableEnableOperationSync
        {
            get
            {
                return this.dialogDisableEnableOperationSync;
            }
        }

        /// <summary>
        /// Gets the dialog disable enable operation restart controller.
        /// </summary>
        /// <returns>The message with which to inform user, that restart controller is not enabled because the motion task is running.</returns>
        public TranslationItem DialogDisableEnableOperationRestartController
        {
            get
            {
                return this.dialogDisableEnableOperationRestartController;
            }
        }

        /// <summary>
        /// Gets the dialog disable enable operation firmware update.
        /// </summary>
        /// <returns>The message with which to inform user, that firmware update is not enabled because the motion task is running.</returns>
        public TranslationItem DialogDisableEnableOperationFirmwareUpdate
        {
            get
            {
                return this.dialogDisableEnableOperationFirmwareUpdate;
            }
        }

        /// <summary>
        /// Gets the dialog disable enable operation restore factory settings.
        /// </summary>
        /// <returns>The message with which to inform user, that restore factory settings is not enabled because the motion task is running.</returns>
        public TranslationItem DialogDisableEnableOperationRestoreFactorySettings
        {
            get
            {
                return this.dialogDisableEnableOperationRestoreFactorySettings;
            }
        }

        /// <summary>
        /// Gets the dialog disable enable operation restore device data.
        /// </summary>
        /// <returns>The message with which to inform user, that restore device data is not supported by tornetor control.</returns>
        public TranslationItem DialogDisableEnableOperationRestoreDeviceData
        {
            get
            {
                return this.dialogDisableEnableOperationRestoreDeviceData;
            }
        }

        /// <summary>
        /// Gets the dialog disable enable operation failed.
        /// </summary>
        /// <returns>The message with which to inform user, that the operation failed.</returns>
        public TranslationItem DialogDisableEnableOperationFailed
        {
            get
            {
                return this.dialogDisableEnableOperationFailed;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs device not initialized description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Initialized" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersDeviceNotInitializedDescription
        {
            get
            {
                // The DialogDeviceDataSyncDialogDiffers items come in Description and Message
                // pairs per checked property. A property without its partner leaves a caller with
                // only half of a row.
                return this.dialogDeviceDataSyncDialogDiffersDeviceNotInitializedDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs device not initialized motor axis not selected message.
        /// </summary>
        /// <returns>The message with which to inform user, that "Not available in firmware version x" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersDeviceNotInitializedMotorAxisNotSelectedMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersDeviceNotInitializedMotorAxisNotSelectedMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs device not initialized wrong controller message.
        /// </summary>
        /// <returns>The message with which to inform user, that "Wrong Controller! Controller selected in project is <CONTROLLER>." was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersDeviceNotInitializedWrongControllerMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersDeviceNotInitializedWrongControllerMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs device not initialized wrong motor message.
        /// </summary>
        /// <returns>The message with which to inform user, that "Wrong Motor! Motor selected in project is <MOTOR>." was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersDeviceNotInitializedWrongMotorMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersDeviceNotInitializedWrongMotorMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs device not initialized wrong motor unit message.
        /// </summary>
        /// <returns>The message with which to inform user, that "Wrong Motor Cartridge! Motor Cartridge <MOTORUNIT> does not fit the motor <MOTOR> ." was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersDeviceNotInitializedWrongMotorUnitMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersDeviceNotInitializedWrongMotorUnitMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs device not initialized message.
        /// </summary>
        /// <returns>The message with which to inform user, that "Device not initialized." was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersDeviceNotInitializedMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersDeviceNotInitializedMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs plug in not initialized description.
        /// </summary>
        /// <returns>The message with which to inform user, that "No Description available." was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersPlugInNotInitializedDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersPlugInNotInitializedDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs plug in not initialized message.
        /// </summary>
        /// <returns>The message with which to inform user, that "Error while reading data." was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersPlugInNotInitializedMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersPlugInNotInitializedMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs firmware outdated message.
        /// </summary>
        /// <returns>The message with which to inform user, that selected firmware version is not supported.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersFirmwareOutdatedMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersFirmwareOutdatedMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs error controller message.
        /// </summary>
        /// <returns>The message with which to inform user, that wrong controller was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersErrorWrongControllerMessage
        {
            get
            {
                // The Error-variant items parallel the NotInitialized messages above (wrong
                // controller, motor, motor unit, device or plug-in not initialized, motor and axis
                // not selected). Both sets are separate fields, so wording changes have to be made
                // in each.
                return this.dialogDeviceDataSyncDialogDiffersErrorWrongControllerMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs error motor message.
        /// </summary>
        /// <returns>The message with which to inform user, that wrong Motor was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersErrorWrongMotorMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersErrorWrongMotorMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs error motor unit message.
        /// </summary>
        /// <returns>The message with which to inform user, that wrong Motor Cartridge was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersErrorWrongMotorUnitMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersErrorWrongMotorUnitMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs error device not initialized message.
        /// </summary>
        /// <returns>The message with which to inform user, that device not initialized was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersErrorDeviceNotInitializedMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersErrorDeviceNotInitializedMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs error plug in not initialized message.
        /// </summary>
        /// <returns>The message with which to inform user, that plug in not initialized was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersErrorPlugInNotInitializedMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersErrorPlugInNotInitializedMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs error motor axis not selected message.
        /// </summary>
        /// <returns>The message with which to inform user, that motor and Axis not selected was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersErrorMotorAxisNotSelectedMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersErrorMotorAxisNotSelectedMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs system of measurements description.
        /// </summary>
        /// <returns>The message with which to inform user, that "System of measurements" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersSystemOfMeasurementsDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersSystemOfMeasurementsDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs system of measurements message.
        /// </summary>
        /// <returns>The message with which to inform user, thate either "Metrics" or "Imperial" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersSystemOfMeasurementsMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersSystemOfMeasurementsMessage;
            }
        }

        /// <summary>
        ///  Gets the dialog device data sync dialog differs controller description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Controller" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersControllerDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersControllerDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs controller message.
        /// </summary>
        /// <returns>The message with which to inform user, that the Controller is a CMMO-ST-C4.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersControllerMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersControllerMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs motor description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Motor Cartrdige" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMotorDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersMotorDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs motor message.
        /// </summary>
        /// <returns>The message with which to inform user, that the Motor Cartrdige is a EMMS-ST-28-M.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMotorMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersMotorMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs axis description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Axis" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersAxisDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersAxisDescription;
            }
        }

        /// <summary>
        ///  Gets the dialog device data sync dialog differs axis.
        /// </summary>
        /// <returns>The message with which to inform user, that the Axis is a ELGA-TB-KF-32.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersAxisMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersAxisMessage;
            }
        }

         /// <summary>
         /// Gets the dialog device data sync dialog differs axis axis type customer specified linear.
         /// </summary>
         /// <returns>The message with which to inform user, that the Axis Type is Customer Specified Type and Linear.</returns>
         public TranslationItem DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear
         {
             get
             {
                 // Linear and rotation are separate items for the customer-specified axis type.
                 // Callers choose by axis type; this getter does no selection.
                 return this.dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear;
             }
         }

         /// <summary>
         ///  Gets the dialog device data sync dialog differs axis axis type customer specified rotation.
         /// </summary>
         /// <returns>The message with which to inform user, that the Axis Type is Customer Specified Type and Rotation .</returns>
         public TranslationItem DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation
         {
             get
             {
                 return this.dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation;
             }
         }

         /// <summary>
         /// Gets the dialog device data sync dialog differs axis unlimited.
         /// </summary>
         /// <returns>The message with which to inform user, that the working stroke is Unlimited.</returns>
         public TranslationItem DialogDeviceDataSyncDialogDiffersAxisUnlimited
         {
             get
             {
                 return this.dialogDeviceDataSyncDialogDiffersAxisUnlimited;
             }
         }

        /// <summary>
        /// Gets the dialog device data sync dialog differs feed constant description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Feed Constant" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersFeedConstantDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersFeedConstantDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs feed constant message.
        /// </summary>
        /// <returns>The message with which to inform user, that the Feed Constant = 20.00 mm/rev.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersFeedConstantMessage
        {
            get
            {
                return  this.dialogDeviceDataSyncDialogDiffersFeedConstantMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs motor gear description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Motor Gear" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMotorGearDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersMotorGearDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs motor gear message.
        /// </summary>
        /// <returns>The message with which to inform user, that the Motor Gear = i=1.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMotorGearMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersMotorGearMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs mounting kit description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Mounting Kit" was checked."</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMountingKitDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersMountingKitDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs mounting kit message.
        /// </summary>
        /// <returns>The message with which to inform user, that the Mounting Kit = -78-10-0.1727</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMountingKitMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersMountingKitMessage;
            }
        }

        /// <summary>
        ///  Gets the dialog device data sync dialog differs mounting kit not present.
        /// </summary>
        /// <returns>The message with which to inform user, that the Mounting Kit = Not Present.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMountingKitNotPresent
        {
            get
            {
                // "Not present" has its own item next to the mounting kit message at 722. A caller
                // shows one or the other depending on whether a kit is present.
                return this.dialogDeviceDataSyncDialogDiffersMountingKitNotPresent;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs is unlimited description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Is Unlimited - Value not relevant for current Axis Type" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersIsUnlimitedDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersIsUnlimitedDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs is unlimited message.
        /// </summary>
        /// <returns>The message with which to inform user, that the "Is Unlimited - Value not relevant for current Axis Type" = False was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersIsUnlimitedMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersIsUnlimitedMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs working stroke description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Working Stroke" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersWorkingStrokeDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersWorkingStrokeDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs external gear ratio description.
        /// </summary>
        /// <returns>The message with which to inform user, that "External Gear Ratio" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersExtGearRatioDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersExtGearRatioDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog device data sync message.
        /// </summary>
        /// <returns>The message with which to inform user about the device data synchronistation declaration.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDeviceDataSyncMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDeviceDataSyncMessage;
            }
        }

        /// <summary>
        ///  Gets the dialog device data sync dialog differs device name identifier.
        /// </summary>
        /// <returns>The message with which to inform user, that "Device Name Identifier was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersDeviceNameDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersDeviceNameDescription;
            }
        }
          
        /// <summary>
        /// Gets the dialog device data sync dialog differs limit switch type description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Limit Switch Type" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersLimitSwitchTypeDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersLimitSwitchTypeDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs homing switch type description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Homing Switch Type" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersHomingSwitchTypeDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersHomingSwitchTypeDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs control profile description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Control Profile" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersControlProfileDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersControlProfileDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs control Interface description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Control Interface " was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersControlInterfaceDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersControlInterfaceDescription;
            }
        }

        /// <summary>
        ///  Gets the dialog device data sync dialog differs motor operation mode.
        /// </summary>
        /// <returns>The message with which to inform user, that "Motor Operation Mode " was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMotorOperationModeDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersMotorOperationModeDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs can open profile description.
        /// </summary>
        /// <returns>The message with which to inform user, that "CANopen Profile " was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersCanOpenProfileDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersCanOpenProfileDescription;
            }
        }

        /// <summary>
        ///  Gets the dialog device data sync dialog differs limit switch negativ description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Limit Switch Polarity [D226] " was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersLimitSwitchNegativeDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersLimitSwitchNegativeDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs limit switch positive description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Limit Switch Polarity [D225]" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersLimitSwitchPositiveDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersLimitSwitchPositiveDescription;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data sync dialog differs homing switch description.
        /// </summary>
        /// <returns>The message with which to inform user, that "Homing Switch Polarity [D221]" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersHomingSwitchDescription
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersHomingSwitchDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs axis io input 1 description.
        /// </summary>
        /// <returns>The message with which to inform user, that "IO Function for Input 1" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersAxisOptionsInput1Description
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersAxisOptionsInput1Description;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs axis options input 2 seccription.
        /// </summary>
        /// <returns>The message with which to inform user, that "IO Function for Input 2" was checked.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersAxisOptionsInput2Description
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersAxisOptionsInput2Description;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs incompatible.
        /// </summary>
        /// <returns>The message with which to inform user, that the Project is incompatible with the switched firmware version.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersIncompatible
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersIncompatible;
            }
        }

        /// <summary>
        ///  Gets the dialog device data sync dialog differs incompatible message.
        /// </summary>
        /// <returns>The message with which to inform user, that incompatible message.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersIncompatibleMessage
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersIncompatibleMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs invalid configuration.
        /// </summary>
        /// <returns>The message with which to inform user, that nInvalid configuration.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersInvalidConfiguration
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersInvalidConfiguration;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog differs configured.
        /// </summary>
        /// <returns>The message with which to inform user, that "Controlled" message.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersConfigured
        {
            get
            {
                // Configured, not configured and configured with an incompatible plug-in are three
                // distinct items. A caller mapping a status to text needs one of them for each
                // status.
                return this.dialogDeviceDataSyncDialogDiffersConfigured;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog device data differs not configured.
        /// </summary>
        /// <returns>The message with which to inform user, that "Not Controlled" message.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersNotConfigured
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersNotConfigured;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog device data differs configured with incompatible plug in.
        /// </summary>
        /// <returns>The message with which to inform user, that "Controlled with an incompatible plug-in" message.</returns>
        public TranslationItem DialogDeviceDataSyncDialogDiffersConfiguredWithIncompatiblePlugin
        {
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersConfiguredWithIncompatiblePlugin;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog device data set.
        /// </summary>
        /// <returns>The message with which to inform user, that set value [Gear:Enabled/Disabled].</returns>
        public TranslationItem DialogDeviceDataSyncDialogSet
        {
            get
            {
                // This item is the set-value text. The gear state words come from
                // DiffersGearEnabled and DiffersGearDisabled rather than from this item.
                return this.dialogDeviceDataSyncDialogSet;
            }
        }

        /// <summary>
        /// Gets the dialog device data sync dialog error.
        /// </summary>
        /// <returns>The message with which to inform user, that "Error while reading data."</returns>
        public TranslationItem DialogDeviceDataSyncDialogError
        {
            get
            {
                return this.dialogDeviceDataSyncDialogError;
            }
        }

        /// <summary>
        /// Gets the differs gear disabled.
        /// </summary>
        /// <returns>The message with which to inform user, that Disabled.</returns>
        public TranslationItem DiffersGearDisabled
        {
            get
            {
                // Disabled and enabled (at 1058) form a pair of words for the gear state. Both
                // must be present for each language so that either state can be shown.
                return this.differsGearDisabled;
            }
        }

        /// <summary>
        /// Gets the differs gear enabled.
        /// </summary>
        /// <returns>The message with which to inform user, that Enabled.</returns>
        public TranslationItem DiffersGearEnabled
        {
            get
            {
                return this.differsGearEnabled;
            }
        }

        /// <summary>
        /// Gets the dialog message title for backup recovery.
        /// </summary>
        /// <returns>The message title with which to inform user about backup recovery.</returns>
        public TranslationItem DialogBackupRecoveryTitle
        {
            get
            {
                // The backup recovery dialog draws its title, subtitle, tab pages, info texts and
                // buttons from the items that follow. Each control reads its own item, so a new
                // control needs a new item.
                return this.dialogBackupRecoveryTitle;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery sub title.
        /// </summary>
        /// <returns>The message subtitle with which to inform user about backup recovery.</returns>
        public TranslationItem DialogBackupRecoverySubTitle
        {
            get
            {
                return this.dialogBackupRecoverySubTitle;
            }
        }

         /// <summary>
        /// Gets the dialog backup recovery tab page save.
        /// </summary>
        /// <returns>The message with which to inform user about backup recovery.</returns>
        public TranslationItem DialogBackupRecoveryTabPageSave
        {
            get
            {
                return this.dialogBackupRecoveryTabPageSave;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery tab page recovery.
        /// </summary>
        /// <returns>The message with which to inform user about backup recovery.</returns>
        public TranslationItem DialogBackupRecoveryTabPageRecovery
        {
            get
            {
                return this.dialogBackupRecoveryTabPageRecovery;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery save info.
        /// </summary>
        /// <returns>The message with which to inform user about backup recovery.</returns>
        public TranslationItem DialogBackupRecoverySaveInfo
        {
            get
            {
                return this.dialogBackupRecoverySaveInfo;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery recovery info.
        /// </summary>
        /// <returns>The message with which to inform user about backup recovery.</returns>
        public TranslationItem DialogBackupRecoveryRecoveryInfo
        {
            get
            {
                return this.dialogBackupRecoveryRecoveryInfo;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery recovery info2.
        /// </summary>
        /// <returns>The message with which to inform user about backup recovery.</returns>
        public TranslationItem DialogBackupRecoveryRecoveryInfo2
        {
            get
            {
                // A second recovery info item exists beside the one at 1130. Callers that show
                // both read them separately, so each must be filled for every language.
                return this.dialogBackupRecoveryRecoveryInfo2;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery button save.
        /// </summary>
        /// <returns>The caption title with which to inform user about backup recovery save.</returns>
        public TranslationItem DialogBackupRecoveryButtonSave
        {
            get
            {
                return this.dialogBackupRecoveryButtonSave;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery button recovery.
        /// </summary>
        /// <returns>The caption title with which to inform user about backup recovery recover.</returns>
        public TranslationItem DialogBackupRecoveryButtonRecovery
        {
            get
            {
                return this.dialogBackupRecoveryButtonRecovery;
            }
        }

         /// <summary>
        /// Gets the dialog backup recovery button search backup file.
        /// </summary>
        /// <returns>The caption title with which to inform user about backup recovery search backup file.</returns>
        public TranslationItem DialogBackupRecoveryButtonSearchFile
        {
            get
            {
                return this.dialogBackupRecoveryButtonSearchFile;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery button help.
        /// </summary>
        /// <returns>The caption title with which to inform user about backup recovery help.</returns>
        public TranslationItem DialogBackupRecoveryButtonHelp
        {
            get
            {
                return this.dialogBackupRecoveryButtonHelp;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery button cancel.
        /// </summary>
        /// <returns>The caption title with which to inform user about backup recovery cancel.</returns>
        public TranslationItem DialogBackupRecoveryButtonCancel
        {
            get
            {
                return this.dialogBackupRecoveryButtonCancel;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery recover not possible if connection status is passive.
        /// </summary>
        /// <returns>The message if perform backup recover is not possible in current connection status.</returns>
        public TranslationItem DialogBackupRecoveryRecoverNotPossibleInPassiveConnectionStatus
        {
            get
            {
                // Recovery follows the same split as restart and factory reset: one
                // passive-connection item and one general item at 1226.
                return this.dialogBackupRecoveryRecoverNotPossibleInPassiveConnectionStatus;
            }
        }

        /// <summary>
        /// Gets the dialog backup recovery recover not possible.
        /// </summary>
        /// <returns>Inform user that the request for a backup recover is not possible.</returns>
        public TranslationItem DialogBackupRecoveryRecoverNotPossible
        {
            get
            {
                return this.dialogBackupRecoveryRecoverNotPossible;
            }
        }

        /// <summary>
        /// Gets the dialog recovery success title.
        /// </summary>
        /// <returns>The message with which to inform user about a successful recovery.</returns>
        public TranslationItem DialogRecoverySuccessTitle
        {
            get
            {
                return this.dialogRecoverySuccessTitle;
            }
        }

        /// <summary>
        /// Gets the diealog recovery success message.
        /// </summary>
        /// <returns>The message with which to inform user about a successful recovery.</returns>
        public TranslationItem DialogRecoverySuccessMessage
        {
            get
            {
                return this.dialogRecoverySuccessMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data import title.
        /// </summary>
        /// <returns>The message with which to inform user about device data import.</returns>
        public TranslationItem DialogDeviceDataImportTitle
        {
            get
            {
                return this.dialogDeviceDataImportTitle;
            }
        }

        /// <summary>
        /// Gets the dialog device data import sub title.
        /// </summary>
        /// <returns>The message sub title with which to inform user about device data import.</returns>
        public TranslationItem DialogDeviceDataImportSubTitle
        {
            get
            {
                return this.dialogDeviceDataImportSubTitle;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data import import file.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import file.</returns>
        public TranslationItem DialogDeviceDataImportImportFile
        {
            get
            {
                return this.dialogDeviceDataImportImportFile;
            }
        }

        /// <summary>
        /// Gets the dialog device data import search.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import search.</returns>
        public TranslationItem DialogDeviceDataImportSearch
        {
            get
            {
                return this.dialogDeviceDataImportSearch;
            }
        }

        /// <summary>
        /// Gets the dialog device data import file information.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import file information.</returns>
        public TranslationItem DialogDeviceDataImportFileInformation
        {
            get
            {
                return this.dialogDeviceDataImportFileInformation;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data import controller.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import controller.</returns>
        public TranslationItem DialogDeviceDataImportController
        {
            get
            {
                return this.dialogDeviceDataImportController;
            }
        }

        /// <summary>
        /// Gets the dialog device data import motor.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import motor.</returns>
        public TranslationItem DialogDeviceDataImportMotor
        {
            get
            {
                return this.dialogDeviceDataImportMotor;
            }
        }

        /// <summary>
        /// Gets the dialog device data import motor unit.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import motor unit.</returns>
        public TranslationItem DialogDeviceDataImportMotorUnit
        {
            get
            {
                return this.dialogDeviceDataImportMotorUnit;
            }
        }

        /// <summary>
        /// Gets the dialog device data import axis.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import axis.</returns>
        public TranslationItem DialogDeviceDataImportAxis
        {
            get
            {
                return this.dialogDeviceDataImportAxis;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data import measurement system.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import measurement system unit.</returns>
        public TranslationItem DialogDeviceDataImportMeasurementSystem
        {
            get
            {
                return this.dialogDeviceDataImportMeasurementSystem;
            }
        }

        /// <summary>
        /// Gets the dialog device data import comment.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import comment.</returns>
        public TranslationItem DialogDeviceDataImportComment
        {
            get
            {
                return this.dialogDeviceDataImportComment;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data import button import.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import button import.</returns>
        public TranslationItem DialogDeviceDataImportImport
        {
            get
            {
                return this.dialogDeviceDataImportImport;
            }
        }

        /// <summary>
        /// Gets the dialog device data import button cancel.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import button cancel.</returns>
        public TranslationItem DialogDeviceDataImportCancel
        {
            get
            {
                return this.dialogDeviceDataImportCancel;
            }
        }

        /// <summary>
        /// Gets the dialog device data import button help.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import help.</returns>
        public TranslationItem DialogDeviceDataImportHelp
        {
            get
            {
                return this.dialogDeviceDataImportHelp;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data import read error caption.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import read file error.</returns>
        public TranslationItem DialogDeviceDataImportReadFileErrorCaption
        {
            get
            {
                // The read-file error caption and message at 1442 are a pair. The specific causes
                // (open failed, reading failed, invalid definition, firmware version not
                // supported) are separate items that follow.
                return this.dialogDeviceDataImportReadFileErrorCaption;
            }
        }

        /// <summary>
        /// Gets the dialog device data import read error message.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import read file error.</returns>
        public TranslationItem DialogDeviceDataImportReadFileErrorMessage
        {
            get
            {
                return this.dialogDeviceDataImportReadFileErrorMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data import read error open document failed.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import error.</returns>
        public TranslationItem DialogDeviceDataImportReadFileErrorOpenDocumentFailed
        {
            get
            {
                return this.dialogDeviceDataImportReadFileErrorOpenDocumentFailed;
            }
        }

        /// <summary>
        /// Gets the dialog device data import read file error reading document failed.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import read file error.</returns>
        public TranslationItem DialogDeviceDataImportReadFileErrorReadingDocumentFailed
        {
            get
            {
                return this.dialogDeviceDataImportReadFileErrorReadingDocumentFailed;
            }
        }

        /// <summary>
        /// Gets the dialog device data import read file error invalid definition.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import read file error.</returns>
        public TranslationItem DialogDeviceDataImportReadFileErrorInvalidDefinition
        {
            get
            {
                return this.dialogDeviceDataImportReadFileErrorInvalidDefinition;
            }
        }

        /// <summary>
        /// Gets the dialog device data import read file error firmware not supported.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import file not supported.</returns>
        public TranslationItem DialogDeviceDataImportReadFileErrorFirmwareVersionNotSupported
        {
            get
            {
                return this.dialogDeviceDataImportReadFileErrorFirmwareVersionNotSupported;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data import import error caption.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import read file error caption.</returns>
        public TranslationItem DialogDeviceDataImportImportErrorCaption
        {
            get
            {
                return this.dialogDeviceDataImportImportErrorCaption;
            }
        }

        /// <summary>
        /// Gets the dialog device data import import error message.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import read file error message.</returns>
        public TranslationItem DialogDeviceDataImportImportErrorMessage
        {
            get
            {
                return this.dialogDeviceDataImportImportErrorMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data import import success caption.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import success caption.</returns>
        public TranslationItem DialogDeviceDataImportImportSuccessCaption
        {
            get
            {
                return this.dialogDeviceDataImportImportSuccessCaption;
            }
        }

        /// <summary>
        /// Gets the dialog device data import import success message.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import success message.</returns>
        public TranslationItem DialogDeviceDataImportImportSuccessMessage
        {
            get
            {
                return this.dialogDeviceDataImportImportSuccessMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data import import success closed loop calculation necessary.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import success closed loop calculation necessary.</returns>
        public TranslationItem DialogDeviceDataImportImportSuccessClosedLoopCalculationNecessary
        {
            get
            {
                // This closed-loop item is separate from the plain success message at 1538. A
                // caller showing the import result picks between the two.
                return this.dialogDeviceDataImportImportSuccessClosedLoopCalculationNecessary;
            }
        }

        /// <summary>
        /// Gets the dialog device data export title.
        /// </summary>
        /// <returns>The message title with which to inform user about device data export.</returns>
        public TranslationItem DialogDeviceDataExportTitle
        {
            get
            {
                return this.dialogDeviceDataExportTitle;
            }
        }

        /// <summary>
        /// Gets the dialog device data export sub title.
        /// </summary>
        /// <returns>The message subtitle with which to inform user about device data export.</returns>
        public TranslationItem DialogDeviceDataExportSubTitle
        {
            get
            {
                return this.dialogDeviceDataExportSubTitle;
            }
        }

        /// <summary>
        /// Gets the dialog device data export group box description
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export group box description.</returns>
        public TranslationItem DialogDeviceDataExportGroupBoxDescription
        {
            get
            {
                return this.dialogDeviceDataExportGroupBoxDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data export lable choose export format.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export.</returns>
        public TranslationItem DialogDeviceDataExportLabelChooseExportFormat
        {
            get
            {
                return this.dialogDeviceDataExportLabelChooseExportFormat;
            }
        }

        /// <summary>
        /// Gets the dialog device data export lable comment.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export.</returns>
        public TranslationItem DialogDeviceDataExportLabelComment
        {
            get
            {
                return this.dialogDeviceDataExportLabelComment;
            }
        }

        /// <summary>
        /// Gets the dialog device data export example.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export example.</returns>
        public TranslationItem DialogDeviceDataExportExample
        {
            get
            {
                return this.dialogDeviceDataExportExample;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data export FPF.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export FPF.</returns>
        public TranslationItem DialogDeviceDataExportFPF
        {
            get
            {
                // Each export format has a name item and a description item (FPF, CSV, text, XML,
                // PRN). A new format needs both, or its entry in the list has no explanation.
                return this.dialogDeviceDataExportFPF;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data export FPF-description.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export FPF.</returns>
        public TranslationItem DialogDeviceDataExportFPFDescription
        {
            get
            {
                return this.dialogDeviceDataExportFPFDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data export CSV.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export CSV.</returns>
        public TranslationItem DialogDeviceDataExportCSV
        {
            get
            {
                return this.dialogDeviceDataExportCSV;
            }
        }

        /// <summary>
        /// Gets the dialog device data export CSV-description.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export CSV.</returns>
        public TranslationItem DialogDeviceDataExportCSVDescription
        {
            get
            {
                return this.dialogDeviceDataExportCSVDescription;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data export text.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export text.</returns>
        public TranslationItem DialogDeviceDataExportText
        {
            get
            {
                return this.dialogDeviceDataExportText;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data export text-description.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export text.</returns>
        public TranslationItem DialogDeviceDataExportTextDescription
        {
            get
            {
                return this.dialogDeviceDataExportTextDescription;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data export XML.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export XML.</returns>
        public TranslationItem DialogDeviceDataExportXML
        {
            get
            {
                return this.dialogDeviceDataExportXML;
            }
        }

        /// <summary>
        /// Gets the dialog device data export XML-description.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export XML.</returns>
        public TranslationItem DialogDeviceDataExportXMLDescription
        {
            get
            {
                return this.dialogDeviceDataExportXMLDescription;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data export PRN.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export PRN.</returns>
        public TranslationItem DialogDeviceDataExportPRN
        {
            get
            {
                return this.dialogDeviceDataExportPRN;
            }
        }
        
        /// <summary>
        /// Gets the dialog device data export PRN-description.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export PRN.</returns>
        public TranslationItem DialogDeviceDataExportPRNDescription
        {
            get
            {
                return this.dialogDeviceDataExportPRNDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data export button export.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data export button export.</returns>
        public TranslationItem DialogDeviceDataExportButtonExport
        {
            get
            {
                return this.dialogDeviceDataExportButtonExport;
            }
        }

        /// <summary>
        /// Gets the dialog device data export button cancel.
        /// </summary>
        /// <returns>The caption tiltle with which to inform user about device data export button cancel.</returns>
        public TranslationItem DialogDeviceDataExportButtonCancel
        {
            get
            {
                return this.dialogDeviceDataExportButtonCancel;
            }
        }

        /// <summary>
        /// Gets the dialog device data export button help.
        /// </summary>
        /// <returns>The caption tiltle with which to inform user about device data export button help.</returns>
        public TranslationItem DialogDeviceDataExportButtonHelp
        {
            get
            {
                return this.dialogDeviceDataExportButtonHelp;
            }
        }

        /// <summary>
        /// Gets the dialog device data export invalid characters (e.g. German Umlauts) in device description.
        /// </summary>
        /// <returns>The caption title with which to inform user about invalid characters in device description.</returns>
        public TranslationItem DialogDeviceDataExportInvalidCharacters
        {
            get
            {
                // This text covers device descriptions that contain characters the export cannot
                // take. It is separate from the export format and button items.
                return this.dialogDeviceDataExportInvalidCharacters;
            }
        }

        /// <summary>
        /// Gets the dialog device data invalid title.
        /// </summary>
        /// <returns>The caption tiltle with which to inform user about device data import invalid title.</returns>
        public TranslationItem DialogDeviceDataInvalidTitle
        {
            get
            {
                // The invalid-device-data dialog reads its title, description, message, hint and
                // button texts from the items that follow. Each is a distinct field.
                return this.dialogDeviceDataInvalidTitle;
            }
        }

        /// <summary>
        /// Gets Internal Device Data is different to Device Data in Device.
        /// </summary>
        /// <returns>The caption title with which to inform user about internal device data import invalid description.</returns>
        public TranslationItem DialogDeviceDataInvalidDescription
        {
            get
            {
                return this.dialogDeviceDataInvalidDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data invalid message.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import invalid message.</returns>
        public TranslationItem DialogDeviceDataInvalidMessage
        {
            get
            {
                return this.dialogDeviceDataInvalidMessage;
            }
        }

        /// <summary>
        /// Gets the dialog device data invalid hint.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import invalid hint.</returns>
        public TranslationItem DialogDeviceDataInvalidHint
        {
            get
            {
                return this.dialogDeviceDataInvalidHint;
            }
        }

        /// <summary>
        /// Gets the dialog device data invalid button download title.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data invalid button download title.</returns>
        public TranslationItem DialogDeviceDataInvalidButtonDownloadTitle
        {
            get
            {
                return this.dialogDeviceDataInvalidButtonDownloadTitle;
            }
        }

        /// <summary>
        /// Gets the dialog device data invalid button download description.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data invalid button download description.</returns>
        public TranslationItem DialogDeviceDataInvalidButtonDownloadDescription
        {
            get
            {
                return this.dialogDeviceDataInvalidButtonDownloadDescription;
            }
        }

        /// <summary>
        /// Gets the dialog device data invalid button help.
        /// </summary>
        /// <returns>The caption title with which to inform user about device data import invalid button help.</returns>
        public TranslationItem DialogDeviceDataInvalidButtonHelp
        {
            get
            {
                return this.dialogDeviceDataInvalidButtonHelp;
            }
        }

        /// <summary>
        /// Gets the dialog device data invalid button cancel.
        /// </summary>
        /// <returns>The caption tiltle with which to inform user about device data import invalid button cancel.</returns>
        public TranslationItem DialogDeviceDataInvalidButtonCancel
        {
            get
            {
                return this.dialogDeviceDataInvalidButtonCancel;
            }
        }

        /// <summary>
        /// Gets the dialog connection configuration store and disconnect for all ip-addresses question caption.
        /// </summary>
        /// <returns>The caption title with which to inform user about dialog connection configuration store and disconnect caption.</returns>
        public TranslationItem DialogIPConfigurationStoreAndResetQuestionCaption
        {
            get
            {
                // The caption and the question at 1910 go together in one confirmation box, so
                // keep both in step when adding a language.
                return this.dialogIPConfigurationStoreAndResetQuestionCaption;
            }
        }

        /// <summary>
        /// Gets the dialog connection configuration store and disconnect for all ip-addresses question.
        /// </summary>
        /// <returns>The caption title with which to inform user about dialog connection configuration store and disconnect for all ip-addresses question.</returns>
        public TranslationItem DialogIPConfigurationStoreAndResetQuestion
        {
            get
            {
                return this.dialogIPConfigurationStoreAndResetQuestion;
            }
        }
        
        #endregion
    }
}
