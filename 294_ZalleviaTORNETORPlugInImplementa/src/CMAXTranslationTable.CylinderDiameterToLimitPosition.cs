/*
 * Exposes the CMAX plug-in's localizable texts as read-only TranslationItem properties on the
 * translation table. They are grouped as labels for cylinder diameters, lengths and sensor types,
 * tooltips, message-box titles and texts, error-dialog captions, firmware-header and trace errors,
 * motion exceptions and limit messages. Each getter hands back the field with the same name and a
 * lowered first letter, and builds, caches or checks nothing, so a caller gets exactly what that
 * field holds when read. No property has a setter, so callers can read the items but cannot
 * replace them through these properties, and the getters impose no call order.
 */
using System.Text;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>
    /// The translation table defines strings, which are extracted by the TORNETOR automatically to the translation files. 
    /// This way a plug-in can be easy translated into many languages.
    /// </summary>
    public partial class CMAXTranslationTable : DrivesTranslationTable
    {
        #region Public Properties

        /// <summary>
        /// The numbered diameter entries from 18 up to 125, plus CylinderDiameterCustom, form one
        /// set of labels. The properties carry no index or ordering, so any list built from them
        /// gets its order from the code that builds it. Adding a diameter means adding a property
        /// and a field with the matching lowered name, or the return statement does not compile.
        /// </summary>
        public TranslationItem CylinderDiameter18
        {
            get
            {
                return cylinderDiameter18;
            }
        }

        public TranslationItem CylinderDiameter25
        {
            get
            {
                return cylinderDiameter25;
            }
        }

        public TranslationItem CylinderDiameter32
        {
            get
            {
                return cylinderDiameter32;
            }
        }

        public TranslationItem CylinderDiameter40
        {
            get
            {
                return cylinderDiameter40;
            }
        }

        public TranslationItem CylinderDiameter50
        {
            get
            {
                return cylinderDiameter50;
            }
        }

        public TranslationItem CylinderDiameter63
        {
            get
            {
                return cylinderDiameter63;
            }
        }

        public TranslationItem CylinderDiameter80
        {
            get
            {
                return cylinderDiameter80;
            }
        }

        public TranslationItem CylinderDiameter100
        {
            get
            {
                return cylinderDiameter100;
            }
        }

        public TranslationItem CylinderDiameter125
        {
            get
            {
                return cylinderDiameter125;
            }
        }

        /// <summary>
        /// The Custom entry belongs with the numbered diameters but has no number in its name, so
        /// code that maps a numeric value to a property needs a separate branch to reach it.
        /// </summary>
        public TranslationItem CylinderDiameterCustom
        {
            get
            {
                return cylinderDiameterCustom;
            }
        }

        /// <summary>
        /// These four items label sensor kinds: DigitalSensorDGCI, DigitalSensorExternal,
        /// Potentiometer and Encoder. Each is a separate property with no shared index, so a
        /// selector must list all four explicitly.
        /// </summary>
        public TranslationItem DigitalSensorDGCI
        {
            get
            {
                return digitalSensorDGCI;
            }
        }

        public TranslationItem DigitalSensorExternal
        {
            get
            {
                return digitalSensorExternal;
            }
        }

        public TranslationItem Potentiometer
        {
            get
            {
                return potentiometer;
            }
        }

        public TranslationItem Encoder
        {
            get
            {
                return encoder;
            }
        }

        /// <summary>
        /// The numbered lengths are not evenly spaced. For example, 100 to 150 is a step of 50, 150
        /// to 160 is a step of 10, and 1000 to 1250 is a step of 250. So code that walks from one
        /// length property to the next cannot use a fixed increment and must name each property.
        /// LengthCustom closes the set, like CylinderDiameterCustom does for diameters.
        /// </summary>
        public TranslationItem Length100
        {
            get
            {
                return length100;
            }
        }

        public TranslationItem Length150
        {
            get
            {
                return length150;
            }
        }

        public TranslationItem Length160
        {
            get
            {
                return length160;
            }
        }

        public TranslationItem Length225
        {
            get
            {
                return length225;
            }
        }

        public TranslationItem Length300
        {
            get
            {
                return length300;
            }
        }

        public TranslationItem Length360
        {
            get
            {
                return length360;
            }
        }

        public TranslationItem Length450
        {
            get
            {
                return length450;
            }
        }

        public TranslationItem Length500
        {
            get
            {
                return length500;
            }
        }

        public TranslationItem Length600
        {
            get
            {
                return length600;
            }
        }

        public TranslationItem Length750
        {
            get
            {
                return length750;
            }
        }

        public TranslationItem Length850
        {
            get
            {
                return length850;
            }
        }

        public TranslationItem Length1000
        {
            get
            {
                return length1000;
            }
        }

        public TranslationItem Length1250
        {
            get
            {
                return length1250;
            }
        }

        public TranslationItem Length1500
        {
            get
            {
                return length1500;
            }
        }

        public TranslationItem Length1750
        {
            get
            {
                return length1750;
            }
        }

        public TranslationItem Length2000
        {
            get
            {
                return length2000;
            }
        }

        public TranslationItem LengthCustom
        {
            get
            {
                return lengthCustom;
            }
        }

        /// <summary>
        /// The five VPWPSP entries are kept as independent items with no ordering between them;
        /// each getter returns its own field and nothing else.
        /// </summary>
        public TranslationItem VPWPSPM5
        {
            get
            {
                return vPWPSPM5;
            }
        }

        public TranslationItem VPWPSP18LF
        {
            get
            {
                return vPWPSP18LF;
            }
        }

        public TranslationItem VPWPSP18HF
        {
            get
            {
                return vPWPSP18HF;
            }
        }

        public TranslationItem VPWPSP14
        {
            get
            {
                return vPWPSP14;
            }
        }

        public TranslationItem VPWPSP38
        {
            get
            {
                return vPWPSP38;
            }
        }

        /// <summary>
        /// TooltipSetDefaultButton stands apart from the mass tooltips that follow.
        /// </summary>
        public TranslationItem TooltipSetDefaultButton
        {
            get
            {
                return tooltipSetDefaultButton;
            }
        }

        /// <summary>
        /// The five mass tooltips form a scale: TooltipMassToLow, TooltipMassLow, TooltipMassOk,
        /// TooltipMassHigh, TooltipMassToHigh. Code that picks one from a measured mass must map
        /// its own thresholds onto these five, because the items carry no bounds. Renaming any of
        /// them changes the property a caller compiles against, even though the spelling "To" in
        /// two names looks unusual.
        /// </summary>
        public TranslationItem TooltipMassToLow
        {
            get
            {
                return tooltipMassToLow;
            }
        }

        public TranslationItem TooltipMassLow
        {
            get
            {
                return tooltipMassLow;
            }
        }

        public TranslationItem TooltipMassOk
        {
            get
            {
                return tooltipMassOk;
            }
        }

        public TranslationItem TooltipMassHigh
        {
            get
            {
                return tooltipMassHigh;
            }
        }

        public TranslationItem TooltipMassToHigh
        {
            get
            {
                return tooltipMassToHigh;
            }
        }

        /// <summary>
        /// From here on, most message-box texts come as a Title item plus a body or Exit item with
        /// the same stem, such as the homing, identification and movement-test pairs. The pairing
        /// exists only in the names, so a caller showing a box must fetch both items itself;
        /// changing one item of a pair does not change the other.
        /// </summary>
        public TranslationItem MessageBoxHomingValidationErrorTitle
        {
            get
            {
                return messageBoxHomingValidationErrorTitle;
            }
        }

        public TranslationItem MessageBoxHomingValidationErrorsExit
        {
            get
            {
                return messageBoxHomingValidationErrorsExit;
            }
        }

        public TranslationItem MessageBoxDownloadRequired
        {
            get
            {
                return messageBoxDownloadRequired;
            }
        }

        public TranslationItem MessageBoxDownloadRequiredTitle
        {
            get
            {
                return messageBoxDownloadRequiredTitle;
            }
        }

        public TranslationItem MessageBoxIdentificationValidationErrorTitle
        {
            get
            {
                return messageBoxIdentificationValidationErrorTitle;
            }
        }

        public TranslationItem MessageBoxIdentificationValidationErrorsExit
        {
            get
            {
                return messageBoxIdentificationValidationErrorsExit;
            }
        }

        public TranslationItem MessageBoxMovementTestValidationErrorTitle
        {
            get
            {
                return messageBoxMovementTestValidationErrorTitle;
            }
        }

        public TranslationItem MessageBoxMovementTestValidationErrorsExit
        {
            get
            {
                return messageBoxMovementTestValidationErrorsExit;
            }
        }

        /// <summary>
        /// MessageBoxGoOnlineErrorTitle is followed by MessageBoxNoCMAXErrorsExit rather than by a
        /// body with the same stem, so the name pattern of title and text does not hold for every
        /// box.
        /// </summary>
        public TranslationItem MessageBoxGoOnlineErrorTitle
        {
            get
            {
                return messageBoxGoOnlineErrorTitle;
            }
        }

        public TranslationItem MessageBoxNoCMAXErrorsExit
        {
            get
            {
                return messageBoxNoCMAXErrorsExit;
            }
        }

        public TranslationItem MessageBoxCMAXPositionError
        {
            get
            {
                return messageBoxCMAXPositionError;
            }
        }

        public TranslationItem MessageBoxCMAXPositionErrorsExit
        {
            get
            {
                return messageBoxCMAXPositionErrorsExit;
            }
        }

        /// <summary>
        /// The firmware download items are three separate texts: one for a needed download, plus a
        /// title and a message for a successful one.
        /// </summary>
        public TranslationItem MessageBoxFirmwareDownloadNeeded
        {
            get
            {
                return messageBoxFirmwareDownloadNeeded;
            }
        }

        public TranslationItem MessageBoxFirmwareDownloadSuccessTitle
        {
            get
            {
                return messageBoxFirmwareDownloadSuccessTitle;
            }
        }

        public TranslationItem MessageBoxFirmwareDownloadSuccess
        {
            get
            {
                return messageBoxFirmwareDownloadSuccess;
            }
        }

        public TranslationItem MessageBoxErrorConfiguringTraceTitle
        {
            get
            {
                return messageBoxErrorConfiguringTraceTitle;
            }
        }

        public TranslationItem MessageBoxErrorConfiguringTrace
        {
            get
            {
                return messageBoxErrorConfiguringTrace;
            }
        }

        /// <summary>
        /// WrongVersion, WrongLength, IllegalType and NoTraceVariables are standalone error texts.
        /// Each getter returns its own item with no shared formatting.
        /// </summary>
        public TranslationItem WrongVersion
        {
            get
            {
                return wrongVersion;
            }
        }

        public TranslationItem WrongLength
        {
            get
            {
                return wrongLength;
            }
        }

        public TranslationItem IllegalType
        {
            get
            {
                return illegalType;
            }
        }

        public TranslationItem NoTraceVariables
        {
            get
            {
                return noTraceVariables;
            }
        }

        /// <summary>
        /// IllegalTraceVariable1 through IllegalTraceVariable10 are ten distinct properties, not an
        /// indexed collection. A caller that turns a variable number into a text must handle the
        /// range 1 to 10 itself, because no property exists for 0 or 11.
        /// </summary>
        public TranslationItem IllegalTraceVariable1
        {
            get
            {
                return illegalTraceVariable1;
            }
        }

        public TranslationItem IllegalTraceVariable2
        {
            get
            {
                return illegalTraceVariable2;
            }
        }

        public TranslationItem IllegalTraceVariable3
        {
            get
            {
                return illegalTraceVariable3;
            }
        }

        public TranslationItem IllegalTraceVariable4
        {
            get
            {
                return illegalTraceVariable4;
            }
        }

        public TranslationItem IllegalTraceVariable5
        {
            get
            {
                return illegalTraceVariable5;
            }
        }

        public TranslationItem IllegalTraceVariable6
        {
            get
            {
                return illegalTraceVariable6;
            }
        }

        public TranslationItem IllegalTraceVariable7
        {
            get
            {
                return illegalTraceVariable7;
            }
        }

        public TranslationItem IllegalTraceVariable8
        {
            get
            {
                return illegalTraceVariable8;
            }
        }

        public TranslationItem IllegalTraceVariable9
        {
            get
            {
                return illegalTraceVariable9;
            }
        }

        public TranslationItem IllegalTraceVariable10
        {
            get
            {
                return illegalTraceVariable10;
            }
        }

        /// <summary>
        /// Trace data errors come in two title-and-text pairs: one for processing trace data and
        /// one for uploading it.
        /// </summary>
        public TranslationItem MessageBoxTraceDataErrorTitle
        {
            get
            {
                return messageBoxTraceDataErrorTitle;
            }
        }

        public TranslationItem MessageBoxTraceDataProcessingError
        {
            get
            {
                return messageBoxTraceDataProcessingError;
            }
        }

        public TranslationItem MessageBoxUploadTraceDataErrorTitle
        {
            get
            {
                return messageBoxUploadTraceDataErrorTitle;
            }
        }

        public TranslationItem MessageBoxUploadTraceDataProcessingError
        {
            get
            {
                return messageBoxUploadTraceDataProcessingError;
            }
        }

        /// <summary>
        /// The synchronization dialog uses one title, two alternative messages and three button
        /// captions: Upload, Download and Sync. The messages do not select the buttons; whatever
        /// shows the dialog decides which items appear together.
        /// </summary>
        public TranslationItem MessageBoxSynchronizationTitle
        {
            get
            {
                return messageBoxSynchronizationTitle;
            }
        }

        public TranslationItem MessageBoxTORNETORSynchronizationMessage
        {
            get
            {
                return messageBoxTORNETORSynchronizationMessage;
            }
        }

        public TranslationItem MessageBoxOptimizeSynchronizationMessage
        {
            get
            {
                return messageBoxOptimizeSynchronizationMessage;
            }
        }

        public TranslationItem MessageBoxSynchronizationButtonUpload
        {
            get
            {
                return messageBoxSynchronizationButtonUpload;
            }
        }

        public TranslationItem MessageBoxSynchronizationButtonDownload
        {
            get
            {
                return messageBoxSynchronizationButtonDownload;
            }
        }

        public TranslationItem MessageBoxSynchronizationButtonSync
        {
            get
            {
                return messageBoxSynchronizationButtonSync;
            }
        }

        /// <summary>
        /// The name-synchronization dialog has a title, a message, two buttons (FromDevice and
        /// FromProject) and two labels (Device and Project). The buttons and labels pair up only
        /// through their names.
        /// </summary>
        public TranslationItem MessageBoxNameSynchronizationTitle
        {
            get
            {
                return messageBoxNameSynchronizationTitle;
            }
        }

        public TranslationItem MessageBoxNameSynchronizationMessage
        {
            get
            {
                return messageBoxNameSynchronizationMessage;
            }
        }

        public TranslationItem MessageBoxNameSynchronizationButtonFromDevice
        {
            get
            {
                return messageBoxNameSynchronizationButtonFromDevice;
            }
        }

        public TranslationItem MessageBoxNameSynchronizationButtonFromProject
        {
            get
            {
                return messageBoxNameSynchronizationButtonFromProject;
            }
        }

        public TranslationItem MessageBoxNameSynchronizationLabelDevice
        {
            get
            {
                return messageBoxNameSynchronizationLabelDevice;
            }
        }

        public TranslationItem MessageBoxNameSynchronizationLabelProject
        {
            get
            {
                return messageBoxNameSynchronizationLabelProject;
            }
        }

        /// <summary>
        /// The next message boxes, covering invalid variables, deleting the last entry,
        /// control-character detection, flashing firmware and continuing a running firmware update,
        /// are again title-and-text pairs, except MessageBoxDetectControlCharacter, which has no
        /// title item.
        /// </summary>
        public TranslationItem MessageBoxInvalidVariablesTitle
        {
            get
            {
                return messageBoxInvalidVariablesTitle;
            }
        }

        public TranslationItem MessageBoxInvalidVariablesMessage
        {
            get
            {
                return messageBoxInvalidVariablesMessage;
            }
        }

        public TranslationItem MessageBoxDeleteLastEntryTitle
        {
            get
            {
                return messageBoxDeleteLastEntryTitle;
            }
        }

        public TranslationItem MessageBoxDeleteLastEntryMessage
        {
            get
            {
                return messageBoxDeleteLastEntryMessage;
            }
        }

        public TranslationItem MessageBoxDetectControlCharacter
        {
            get
            {
                return messageBoxDetectControlCharacter;
            }
        }

        public TranslationItem MessageBoxFlashFirmwareTitle
        {
            get
            {
                return messageBoxFlashFirmwareTitle;
            }
        }

        public TranslationItem MessageBoxFlashFirmwareMessage
        {
            get
            {
                return messageBoxFlashFirmwareMessage;
            }
        }

        public TranslationItem MessageBoxContinueRunningFirmwareUpdateTitle
        {
            get
            {
                return messageBoxContinueRunningFirmwareUpdateTitle;
            }
        }

        public TranslationItem MessageBoxContinueRunningFirmwareUpdateMessage
        {
            get
            {
                return messageBoxContinueRunningFirmwareUpdateMessage;
            }
        }

        /// <summary>
        /// The retry-file-download and start-motion boxes follow the same pattern, and
        /// MessageBoxStartNowButton supplies a button caption rather than a title or body.
        /// </summary>
        public TranslationItem MessageBoxRetryFileDownloadTitle
        {
            get
            {
                return messageBoxRetryFileDownloadTitle;
            }
        }

        public TranslationItem MessageBoxRetryFileDownloadMessage
        {
            get
            {
                return messageBoxRetryFileDownloadMessage;
            }
        }

        public TranslationItem MessageBoxStartMotionTitle
        {
            get
            {
                return messageBoxStartMotionTitle;
            }
        }

        public TranslationItem MessageBoxStartMotionMessage
        {
            get
            {
                return messageBoxStartMotionMessage;
            }
        }

        public TranslationItem MessageBoxStartNowButton
        {
            get
            {
                return messageBoxStartNowButton;
            }
        }

        /// <summary>
        /// The wrong-length, invalid-device-name and data-reset boxes each have a title and a Text
        /// item. Data reset has two texts, one of them named Offline, so a caller must choose
        /// between them itself.
        /// </summary>
        public TranslationItem MessageBoxWrongLengthSettingsTitle
        {
            get
            {
                return messageBoxWrongLengthSettingsTitle;
            }
        }

        public TranslationItem MessageBoxWrongLengthSettingsText
        {
            get
            {
                return messageBoxWrongLengthSettingsText;
            }
        }

        public TranslationItem MessageBoxInvalidDeviceNameTitle
        {
            get
            {
                return messageBoxInvalidDeviceNameTitle;
            }
        }

        public TranslationItem MessageBoxInvalidDeviceNameText
        {
            get
            {
                return messageBoxInvalidDeviceNameText;
            }
        }

        public TranslationItem MessageBoxDataResetTitle
        {
            get
            {
                return messageBoxDataResetTitle;
            }
        }

        public TranslationItem MessageBoxDataResetText
        {
            get
            {
                return messageBoxDataResetText;
            }
        }

        public TranslationItem MessageBoxDataResetTextOffline
        {
            get
            {
                return messageBoxDataResetTextOffline;
            }
        }

        /// <summary>
        /// The file-transfer, wrong-device-name, reset-page and force-velocity warning boxes follow
        /// the title-and-text pattern. Some body items drop the word Text or Warning from their
        /// stem, so a pair cannot be found by appending a fixed suffix.
        /// </summary>
        public TranslationItem MessageBoxFileTransferNotPossibleTitle
        {
            get
            {
                return messageBoxFileTransferNotPossibleTitle;
            }
        }

        public TranslationItem MessageBoxFileTransferNotPossibleText
        {
            get
            {
                return messageBoxFileTransferNotPossibleText;
            }
        }

        public TranslationItem MessageBoxWrongDeviceNameTitle
        {
            get
            {
                return messageBoxWrongDeviceNameTitle;
            }
        }

        public TranslationItem MessageBoxWrongDeviceName
        {
            get
            {
                return messageBoxWrongDeviceName;
            }
        }

        public TranslationItem MessageBoxResetPageTitle
        {
            get
            {
                return messageBoxResetPageTitle;
            }
        }

        public TranslationItem MessageBoxResetPage
        {
            get
            {
                return messageBoxResetPage;
            }
        }

        public TranslationItem MessageBoxForceVelocityNullWarningTitle
        {
            get
            {
                return messageBoxForceVelocityNullWarningTitle;
            }
        }

        public TranslationItem MessageBoxForceVelocityNullWarning
        {
            get
            {
                return messageBoxForceVelocityNullWarning;
            }
        }

        /// <summary>
        /// The CBUS texts consist of a general message, a generic error, numbered entries 1 to 6
        /// and 9, and a default. There is no property for 7 or 8. For example, a lookup by error
        /// number finds nothing for 7 and can only use CBUSErrorDefault, the same as for any number
        /// outside the list.
        /// </summary>
        public TranslationItem CBUSErrorMessage
        {
            get
            {
                return cBUSErrorMessage;
            }
        }

        public TranslationItem CBUSError
        {
            get
            {
                return cBUSError;
            }
        }

        public TranslationItem CBUSError1
        {
            get
            {
                return cBUSError1;
            }
        }

        public TranslationItem CBUSError2
        {
            get
            {
                return cBUSError2;
            }
        }

        public TranslationItem CBUSError3
        {
            get
            {
                return cBUSError3;
            }
        }

        public TranslationItem CBUSError4
        {
            get
            {
                return cBUSError4;
            }
        }

        public TranslationItem CBUSError5
        {
            get
            {
                return cBUSError5;
            }
        }

        public TranslationItem CBUSError6
        {
            get
            {
                return cBUSError6;
            }
        }

        public TranslationItem CBUSError9
        {
            get
            {
                return cBUSError9;
            }
        }

        public TranslationItem CBUSErrorDefault
        {
            get
            {
                return cBUSErrorDefault;
            }
        }

        /// <summary>
        /// DelayTimeExceedsRange and PNUExportComment are single items with no partner title.
        /// </summary>
        public TranslationItem DelayTimeExceedsRange
        {
            get
            {
                return delayTimeExceedsRange;
            }
        }

        public TranslationItem PNUExportComment
        {
            get
            {
                return pNUExportComment;
            }
        }

        /// <summary>
        /// The error-dialog items provide the OK caption, the show-details and hide-details
        /// captions and the dialog title. These are followed by body texts for command errors, demo
        /// mode, file download, file upload and firmware flash. Show and Hide are separate items,
        /// so a toggle must switch between both.
        /// </summary>
        public TranslationItem ErrorDialogOk
        {
            get
            {
                return errorDialogOk;
            }
        }

        public TranslationItem ErrorDialogShowDetails
        {
            get
            {
                return errorDialogShowDetails;
            }
        }

        public TranslationItem ErrorDialogHideDetails
        {
            get
            {
                return errorDialogHideDetails;
            }
        }

        public TranslationItem ErrorDialogTitle
        {
            get
            {
                return errorDialogTitle;
            }
        }

        public TranslationItem ErrorDialogCommandErrorDetails
        {
            get
            {
                return errorDialogCommandErrorDetails;
            }
        }

        public TranslationItem ErrorDialogCommandMessage
        {
            get
            {
                return errorDialogCommandMessage;
            }
        }

        public TranslationItem ErrorDialogDemoModeMessage
        {
            get
            {
                return errorDialogDemoModeMessage;
            }
        }

        public TranslationItem ErrorDialogFileDownload
        {
            get
            {
                return errorDialogFileDownload;
            }
        }

        public TranslationItem ErrorDialogFileUpload
        {
            get
            {
                return errorDialogFileUpload;
            }
        }
       
        public TranslationItem ErrorDialogFirmwareFlash
        {
            get 
            {
                return errorDialogFirmwareFlash;
            }
        }

        /// <summary>
        /// The four firmware-header texts cover header length, format, checksum and file size. Each
        /// getter returns its own item, and none depends on another.
        /// </summary>
        public TranslationItem FirmwareHeaderWrongHeaderLength
        {
            get
            {
                return firmwareHeaderWrongHeaderLength;
            }
        }

        public TranslationItem FirmwareHeaderWrongFormat
        {
            get
            {
                return firmwareHeaderWrongFormat;
            }
        }

        public TranslationItem FirmwareHeaderWrongChecksum
        {
            get
            {
                return firmwareHeaderWrongChecksum;
            }
        }

        public TranslationItem FirmwareHeaderFileSizeInvalid
        {
            get
            {
                return firmwareHeaderFileSizeInvalid;
            }
        }

        /// <summary>
        /// InvalidSelection and InvalidCylinderType open a run of validation texts that goes on
        /// through the limit, sensor and valve items below.
        /// </summary>
        public TranslationItem InvalidSelection
        {
            get
            {
                return invalidSelection;
            }
        }

        public TranslationItem InvalidCylinderType
        {
            get
            {
                return invalidCylinderType;
            }
        }

        public TranslationItem PrimaryValuePositionNotSupportedByDSMI 
        {
            get
            {
                return primaryValuePositionNotSupportedByDSMI;
            }
        }

        /// <summary>
        /// The limit items for module position, cylinder diameter and per-type diameters (DGCI,
        /// DNCI, DDPC, DDLI, double axis) are separate properties. Code that picks the right one
        /// for a cylinder type must list them explicitly.
        /// </summary>
        public TranslationItem LimitModulPosition
        {
            get
            {
                return limitModulPosition;
            }
        }

        public TranslationItem LimitCylinderDiameter
        {
             get
             {
                 return limitCylinderDiameter;
             }
         }

        public TranslationItem LimitDiameterDGCI
        {
            get
            {
                return limitDiameterDGCI;
            }
        }

        public TranslationItem LimitDiameterDNCI
        {
            get
            {
                return limitDiameterDNCI;
            }
        }

        public TranslationItem LimitDiameterDDPC
        {
            get
            {
                return limitDiameterDDPC;
            }
        }

        public TranslationItem LimitDiameterDDLI
        {
            get
            {
                return limitDiameterDDLI;
            }
        }

        public TranslationItem LimitDiameterDoubleAxis
        {
            get
            {
                return limitDiameterDoubleAxis;
            }
        }

        /// <summary>
        /// Cylinder-length limits exist for DSMI and for DGCI options.
        /// LimitCylinderPistonRodDiameterNull stands alone for a rod diameter of null.
        /// </summary>
        public TranslationItem LimitCylinderLengthDSMI
        {
            get
            {
                return limitCylinderLengthDSMI;
            }
        }

        public TranslationItem LimitCylinderLengthDGCIOptions
        {
            get
            {
                return limitCylinderLengthDGCIOptions;
            }
        }

        public TranslationItem LimitCylinderPistonRodDiameterNull
        {
            get
            {
                return limitCylinderPistonRodDiameterNull;
            }
        }

        /// <summary>
        /// The sensor-length limits are named Equal, DSMI and KSKSL, and each is distinct from the
        /// others. InvalidSensorType and InvalidValveType frame this group as plain type errors.
        /// </summary>
        public TranslationItem InvalidSensorType
        {
            get
            {
                return invalidSensorType;
            }
        }

        public TranslationItem LimitSensorLengthEqual
        {
            get
            {
                return limitSensorLengthEqual;
            }
        }

        public TranslationItem LimitSensorLengthDSMI
        {
            get
            {
                return limitSensorLengthDSMI;
            }
        }

        public TranslationItem LimitSensorLengthKSKSL
        {
            get
            {
                return limitSensorLengthKSKSL;
            }
        }

        public TranslationItem InvalidValveType
        {
            get
            {
                return invalidValveType;
            }
        }

        /// <summary>
        /// Each motion exception item names the action that failed: start identification, movement
        /// test, homing, jogging, single step, manual move to position, positioning, force changes,
        /// demo-mode positioning, stopping and resetting output bytes. The items carry no link to
        /// the action, so the code that raises the exception picks the matching one.
        /// </summary>
        public TranslationItem MotionExceptionStartIdentificationFailed
        {
            get
            {
                return motionExceptionStartIdentificationFailed;
            }
        }

        public TranslationItem MotionExceptionStartMovementTestFailed
        {
            get
            {
                return motionExceptionStartMovementTestFailed;
            }
        }

        public TranslationItem MotionExceptionStartHomingFailed
        {
            get
            {
                return motionExceptionStartHomingFailed;
            }
        }

        public TranslationItem MotionExceptionStartJoggingFailed
        {
            get
            {
                return motionExceptionStartJoggingFailed;
            }
        }

        public TranslationItem MotionExceptionStartMoveSingleStepFailed
        {
            get
            {
                return motionExceptionStartMoveSingleStepFailed;
            }
        }

        public TranslationItem MotionExceptionStartManualMoveToPositionFailed
        {
            get
            {
                return motionExceptionStartManualMoveToPositionFailed;
            }
        }

        public TranslationItem MotionExceptionStartPositioningFailed
        {
            get
            {
                return motionExceptionStartPositioningFailed;
            }
        }

        public TranslationItem MotionExceptionIncreaseForceFailed
        {
            get 
            {
                return motionExceptionIncreaseForceFailed;
            }
        }

        public TranslationItem MotionExceptionDecreaseForceFailed
        {
            get
            {
                return motionExceptionDecreaseForceFailed;
            }
        }

        public TranslationItem MotionExceptionSetForceFailed
        {
            get
            {
                return motionExceptionSetForceFailed;
            }
        }

        public TranslationItem MotionExceptionStartPositioningInDemoModeFailed
        {
            get
            {
                return motionExceptionStartPositioningInDemoModeFailed;
            }
        }

        public TranslationItem MotionExceptionPositionInvalidInDemoMode
        {
            get
            {
                return motionExceptionPositionInvalidInDemoMode;
            }
        }

        public TranslationItem MotionExceptionStopMotionFailed
        {
            get
            {
                return motionExceptionStopMotionFailed;
            }
        }

        public TranslationItem MotionExceptionStopDemoModeFailed
        {
            get
            {
                return motionExceptionStopDemoModeFailed;
            }
        }

        public TranslationItem MotionExceptionResetOutputBytesAtMotionCompleteFailed
        {
            get
            {
                return motionExceptionResetOutputBytesAtMotionCompleteFailed;
            }
        }

        /// <summary>
        /// The NotAccepted items are named after ENABLE, STOP, OPM, HALT, START and HOME. They are
        /// followed by texts for the ENABLED flag being reset, the FAULT flag being set and
        /// clamping being active, one property each.
        /// </summary>
        public TranslationItem MotionExceptionENABLENotAccepted
        {
            get
            {
                return motionExceptionENABLENotAccepted;
            }
        }

        public TranslationItem MotionExceptionSTOPNotAccepted
        {
            get
            {
                return motionExceptionSTOPNotAccepted;
            }
        }

        public TranslationItem MotionExceptionOPMNotAccepted
        {
            get
            {
                return motionExceptionOPMNotAccepted;
            }
        }

        public TranslationItem MotionExceptionHALTNotAccepted
        {
            get
            {
                return motionExceptionHALTNotAccepted;
            }
        }

        public TranslationItem MotionExceptionSTARTNotAccepted
        {
            get
            {
                return motionExceptionSTARTNotAccepted;
            }
        }

        public TranslationItem MotionExceptionHOMENotAccepted
        {
            get
            {
                return motionExceptionHOMENotAccepted;
            }
        }

        public TranslationItem MotionExceptionENABLEDFlagReset
        {
            get
            {
                return motionExceptionENABLEDFlagReset;
            }
        }

        public TranslationItem MotionExceptionFAULTFlagSet
        {
            get
            {
                return motionExceptionFAULTFlagSet;
            }
        }

        public TranslationItem MotionExceptionClampingActive
        {
            get
            {
                return motionExceptionClampingActive;
            }
        }

        /// <summary>
        /// Position, Velocity, Acceleration, Force and ForceRamp each have a plain technical-limit
        /// item and a Runtime variant. Length, Diameter, Mass, Pressure, FittingPosition,
        /// Amplification and Time have only the plain item. So a caller cannot assume a Runtime
        /// text exists for every limit.
        /// </summary>
        public TranslationItem LimitTechnicalPosition
        {
            get
            {
                return limitTechnicalPosition;
            }
        }

        public TranslationItem LimitTechnicalPositionRuntime
        {
            get
            {
                return limitTechnicalPositionRuntime;
            }
        }

        public TranslationItem LimitTechnicalVelocity
        {
            get
            {
                return limitTechnicalVelocity;
            }
        }

        public TranslationItem LimitTechnicalVelocityRuntime
        {
            get
            {
                return limitTechnicalVelocityRuntime;
            }
        }

        public TranslationItem LimitTechnicalAcceleration
        {
            get
            {
                return limitTechnicalAcceleration;
            }
        }

        public TranslationItem LimitTechnicalAccelerationRuntime
        {
            get
            {
                return limitTechnicalAccelerationRuntime;
            }
        }

        public TranslationItem LimitTechnicalLength
        {
            get
            {
                return limitTechnicalLength;
            }
        }

        public TranslationItem LimitTechnicalDiameter
        {
            get
            {
                return limitTechnicalDiameter;
            }
        }

        public TranslationItem LimitTechnicalMass
        {
            get
            {
                return limitTechnicalMass;
            }
        }

        public TranslationItem LimitTechnicalPressure
        {
            get
            {
                return limitTechnicalPressure;
            }
        }

        public TranslationItem LimitTechnicalFittingPosition
        {
            get
            {
                return limitTechnicalFittingPosition;
            }
        }

        public TranslationItem LimitTechnicalAmplification
        {
            get
            {
                return limitTechnicalAmplification;
            }
        }

        public TranslationItem LimitTechnicalTime
        {
            get
            {
                return limitTechnicalTime;
            }
        }

        public TranslationItem LimitTechnicalForce
        {
            get
            {
                return limitTechnicalForce;
            }
        }

        public TranslationItem LimitTechnicalForceRuntime
        {
            get
            {
                return limitTechnicalForceRuntime;
            }
        }

        public TranslationItem LimitTechnicalForceRamp
        {
            get
            {
                return limitTechnicalForceRamp;
            }
        }

        public TranslationItem LimitTechnicalForceRampRuntime
        {
            get
            {
                return limitTechnicalForceRampRuntime;
            }
        }

        /// <summary>
        /// LimitControlTypeDisabledForce and LimitPositionMinMaxAbsolute close the table as
        /// standalone limit texts. Their getters behave like all the others and return their fields
        /// unchanged.
        /// </summary>
        public TranslationItem LimitControlTypeDisabledForce 
        {
            get
            {
                return limitControlTypeDisabledForce;
            }
        }

        public TranslationItem LimitPositionMinMaxAbsolute
        {
            get
            {
                return limitPositionMinMaxAbsolute;
            }
        }        

        #endregion
    }
}
