using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    /// <summary>
    /// Texts for the user interface depending on language setting
    /// </summary>
    public partial class CMXRC2TranslationTable : DrivesTranslationTable
    {
        /// <summary>Text for ConfirmOverwriteDialogOverwriteProject</summary>
        private TranslationItem confirmOverwriteDialogOverwriteProject;

        /// <summary>Text for ConfirmOverwriteDialogOverwriteProgram</summary>
        private TranslationItem confirmOverwriteDialogOverwriteProgram;

        /// <summary>Text for ConfirmOverwriteDialogTitleProjectReplace</summary>
        private TranslationItem confirmOverwriteDialogTitleProjectReplace;

        /// <summary>Text for ConfirmOverwriteDialogTitleProgramReplace</summary>
        private TranslationItem confirmOverwriteDialogTitleProgramReplace;

        /// <summary>Text for ConfirmOverwriteDialogQuestionPart1Program</summary>
        private TranslationItem confirmOverwriteDialogQuestionPart1Program;

        /// <summary>Text for ConfirmOverwriteDialogQuestionPart1Project</summary>
        private TranslationItem confirmOverwriteDialogQuestionPart1Project;

        /// <summary>Text for ConfirmOverwriteDialogQuestionPart2</summary>
        private TranslationItem confirmOverwriteDialogQuestionPart2;

        /// <summary>Text for ConfirmOverwriteDialogButtonYes</summary>
        private TranslationItem confirmOverwriteDialogButtonYes;

        /// <summary>Text for ConfirmOverwriteDialogButtonYesAll</summary>
        private TranslationItem confirmOverwriteDialogButtonYesAll;

        /// <summary>Text for ConfirmOverwriteDialogButtonNo</summary>
        private TranslationItem confirmOverwriteDialogButtonNo;

        /// <summary>Text for ConfirmOverwriteDialogButtonNoAll</summary>
        private TranslationItem confirmOverwriteDialogButtonNoAll;

        /// <summary>Text for CommandUserControlOptions</summary>
        private TranslationItem commandUserControlOptions;

        /// <summary>Text for CommandUserControlOptionsConfig</summary>
        private TranslationItem commandUserControlOptionsConfig;

        /// <summary>Text for CommandUserControlOptionsPrograms</summary>
        private TranslationItem commandUserControlOptionsPrograms;

        /// <summary>Text for CommandUserControlReset</summary>
        private TranslationItem commandUserControlReset;

        /// <summary>Text for CommandUserControlCompile</summary>
        private TranslationItem commandUserControlCompile;

        /// <summary>Text for CompileMessageSystemError</summary>
        private TranslationItem compileMessageSystemError;

        /// <summary>Text for OnlineMenuCommandInitFlashcard</summary>
        private TranslationItem onlineMenuCommandInitFlashcard;

        /// <summary>Text for OnlineMenuCommandCDSAEmulationName</summary>
        private TranslationItem onlineMenuCommandCDSAEmulationName;

        /// <summary>Text for OnlineMenuCommandCDSAEmulationStart</summary>
        private TranslationItem onlineMenuCommandCDSAEmulationStart;

        /// <summary>Text for OnlineMenuCommandCDSAEmulationLanguage</summary>
        private TranslationItem onlineMenuCommandCDSAEmulationLanguage;

        /// <summary>Text for OnlineMenuCommandStartCodesys</summary>
        private TranslationItem onlineMenuCommandStartCodesys;

        /// <summary>Text for OnlineMenuCommandDirectoryUpload</summary>
        private TranslationItem onlineMenuCommandDirectoryUpload;

        /// <summary>Text for OnlineMenuCommandDirectoryDownload</summary>
        private TranslationItem onlineMenuCommandDirectoryDownload;

        /// <summary>Text for StatusMessageUploadFailed</summary>
        private TranslationItem statusMessageUploadFailed;

        /// <summary>Text for StatusMessageDownloadFailed</summary>
        private TranslationItem statusMessageDownloadFailed;

        /// <summary>Text for StatusMessageErrorInFile</summary>
        private TranslationItem statusMessageErrorInFile;

        /// <summary>Text for StatusMessageExportOK</summary>
        private TranslationItem statusMessageExportOK;

        /// <summary>Text for StatusMessageExportError</summary>
        private TranslationItem statusMessageExportError;

        /// <summary>Text for StatusMessageImportOK</summary>
        private TranslationItem statusMessageImportOK;

        /// <summary>Text for StatusMessageImportError</summary>
        private TranslationItem statusMessageImportError;

        /// <summary>Text for StatusMessageRemoteFirmwareVersionNotKnown</summary>
        private TranslationItem statusMessageRemoteFirmwareVersionNotKnown;

        /// <summary>Text for StatusMessageLocalFirmwareUpdated</summary>
        private TranslationItem statusMessageLocalFirmwareUpdated;

        /// <summary>Text for OutputWindowRemoteFirmwareVersionNotKnown</summary>
        private TranslationItem outputWindowRemoteFirmwareVersionNotKnown;

        /// <summary>Text for OutputWindowCodesysNotAvailable</summary>
        private TranslationItem outputWindowCodesysNotAvailable;

        /// <summary>Text for OutputWindowCodesysProjectDamaged</summary>
        private TranslationItem outputWindowCodesysProjectDamaged;

        /// <summary>Text in MessageBox for title with colon Error</summary>
        private TranslationItem messageBoxTitleError;

        /// <summary>Text in MessageBox for title with colon Warning</summary>
        private TranslationItem messageBoxTitleWarning;

        /// <summary>Text in MessageBox for title with colon Info</summary>
        private TranslationItem messageBoxTitleInfo;

        /// <summary>Text in MessageBox for title with colon Success</summary>
        private TranslationItem messageBoxTitleSuccess;

        /// <summary>Text for ProjectManagerNameInUse</summary>
        private TranslationItem projectManagerNameInUse;

        /// <summary>Text for ProjectManagerProjectNotExistingAnymore</summary>
        private TranslationItem projectManagerProjectNotExistingAnymore;

        /// <summary>Text for ProjectManagerProgramNotExistingAnymore</summary>
        private TranslationItem projectManagerProgramNotExistingAnymore;

        /// <summary>Text for CommunicationMessageNoSuchProjectFound</summary>
        private TranslationItem communicationMessageNoSuchProjectFound;

        /// <summary>Text for CommunicationMessageNoProjectsFound</summary>
        private TranslationItem communicationMessageNoProjectsFound;

        /// <summary>Text for CommunicationMessageNoProgramsInProject</summary>
        private TranslationItem communicationMessageNoProgramsInProject;

        /// <summary>Text for CommunicationMessageErrorAccessingShare</summary>
        private TranslationItem communicationMessageErrorAccessingShare;

        /// <summary>Text for CommunicationMessageCredentialsConfict</summary>
        private TranslationItem communicationMessageCredentialsConfict;

        /// <summary>Text for CommunicationMessageControlInterfaceNotAvailable</summary>
        private TranslationItem communicationMessageControlInterfaceNotAvailable;

        /// <summary>Text for CommunicationMessageFirmwareOutdated</summary>
        private TranslationItem communicationMessageFirmwareOutdated;

        /// <summary>Text for CommunicationMessageFirmwareNotCompatible</summary>
        private TranslationItem communicationMessageFirmwareNotCompatible;

        /// <summary>Text for CommunicationMessageConnectUnhandledError</summary>
        private TranslationItem communicationMessageConnectUnhandledError;

        /// <summary>Text for CommunicationMessageCouldNotConnect</summary>
        private TranslationItem communicationMessageCouldNotConnect;

        /// <summary>Text for CommunicationMessageConnectionLostTitle</summary>
        private TranslationItem communicationMessageConnectionLostTitle;

        /// <summary>Text for CommunicationMessageConnectionLostMessage</summary>
        private TranslationItem communicationMessageConnectionLostMessage;

        /// <summary>Text for InitializeFlashcardTitle</summary>
        private TranslationItem initializeFlashcardTitle;

        /// <summary>Text for InitializeFlashcardInvalidDirectory</summary>
        private TranslationItem initializeFlashcardInvalidDirectory;

        /// <summary>Text for InitializeFlashcardWarningPossibleInvalidFlashcardDirectory</summary>
        private TranslationItem initializeFlashcardWarningPossibleInvalidFlashcardDirectory;

        /// <summary>Text for InitializeFlashcardErrorRemovingFiles</summary>
        private TranslationItem initializeFlashcardErrorRemovingFiles;

        /// <summary>Text for InitializeFlashcardWarningEmergencyMode</summary>
        private TranslationItem initializeFlashcardWarningEmergencyMode;

        /// <summary>Text for CodesysOverwriteWarning</summary>
        private TranslationItem codesysOverwriteWarning;

        /// <summary>Text for DialogCodesysIpConfigDescription</summary>
        private TranslationItem dialogCodesysIpConfigDescription;

        /// <summary>Text for DialogCodesysIpConfigGroupBoxIp</summary>
        private TranslationItem dialogCodesysIpConfigGroupBoxIp;

        /// <summary>Text for DialogCodesysIpConfigRadioButtonNIC1</summary>
        private TranslationItem dialogCodesysIpConfigRadioButtonNIC1;

        /// <summary>Text for DialogCodesysIpConfigRadioButtonNIC2</summary>
        private TranslationItem dialogCodesysIpConfigRadioButtonNIC2;

        /// <summary>Text for DialogCodesysIpConfigRadioButtonNONE</summary>
        private TranslationItem dialogCodesysIpConfigRadioButtonNONE;

        /// <summary>Text for DialogInterfaceSettingsTitle</summary>
        private TranslationItem dialogInterfaceSettingsTitle;

        /// <summary>Text for DialogInterfaceSettingsButtonScan</summary>
        private TranslationItem dialogInterfaceSettingsButtonScan;

        /// <summary>Text for ImportExportUserMessagesButtonImport</summary>
        private TranslationItem importExportUserMessagesButtonImport;

        /// <summary>Text for ImportExportUserMessagesButtonExport</summary>
        private TranslationItem importExportUserMessagesButtonExport;

        /// <summary>Text for ImportExportUserMessagesGroupBoxTitle</summary>
        private TranslationItem importExportUserMessagesGroupBoxTitle;

        /// <summary>Text for ImportExportUserMessagesConfirmOverwrite</summary>
        private TranslationItem importExportUserMessagesConfirmOverwrite;

        /// <summary>Text for ScanNetworkFormButtonScan</summary>
        private TranslationItem scanNetworkFormButtonScan;

        /// <summary>Text for ScanNetworkFormScanInProgress</summary>
        private TranslationItem scanNetworkFormScanInProgress;

        /// <summary>Text for ScanNetworkFormNoControllerFound</summary>
        private TranslationItem scanNetworkFormNoControllerFound;

        /// <summary>Text for ScanNetworkFormScanFinished</summary>
        private TranslationItem scanNetworkFormScanFinished;

        /// <summary>Text for ScanNetworkFormIP</summary>
        private TranslationItem scanNetworkFormIP;

        /// <summary>Text for ScanNetworkFormMAC</summary>
        private TranslationItem scanNetworkFormMAC;

        /// <summary>Text for ScanNetworkFormSerial</summary>
        private TranslationItem scanNetworkFormSerial;

        /// <summary>Text for ScanNetworkFormName</summary>
        private TranslationItem scanNetworkFormName;

        /// <summary>Text for ScanNetworkFormFirmware</summary>
        private TranslationItem scanNetworkFormFirmware;

        /// <summary>Text for TransformationsPanelImportSuccess</summary>
        private TranslationItem transformationsPanelImportSuccess;

        /// <summary>Text for TransformationsPanelImportFeedConstantsWarning</summary>
        private TranslationItem transformationsPanelImportFeedConstantsWarning;

        /// <summary>Text for HandlingPanelResetWarning</summary>
        private TranslationItem handlingPanelResetWarning;

        /// <summary>Text for TransformationsPanelImportError</summary>
        private TranslationItem transformationsPanelImportError;

        /// <summary>Text for Tooltip Reset</summary>
        private TranslationItem tooltipReset;

        /// <summary>Text for UnitTypeEmpty</summary>
        private TranslationItem unitTypeEmpty;

        /// <summary>Text for UnitTypeTime</summary>
        private TranslationItem unitTypeTime;

        /// <summary>Text for UnitTypeMillimeter</summary>
        private TranslationItem unitTypeMillimeter;

        /// <summary>Text for UnitTypeDegree</summary>
        private TranslationItem unitTypeDegree;

        /// <summary>Text for UnitTypePosition</summary>
        private TranslationItem unitTypePosition;

        /// <summary>Text for UnitTypeMillimeterVelocity</summary>
        private TranslationItem unitTypeMillimeterVelocity;

        /// <summary>Text for UnitTypeDegreeVelocity</summary>
        private TranslationItem unitTypeDegreeVelocity;

        /// <summary>Text for UnitTypeVelocity</summary>
        private TranslationItem unitTypeVelocity;

        /// <summary>Text for UnitTypeMillimeterAcceleration</summary>
        private TranslationItem unitTypeMillimeterAcceleration;

        /// <summary>Text for UnitTypeAcceleration</summary>
        private TranslationItem unitTypeAcceleration;

        /// <summary>Text for UnitTypeMillimeterJerk</summary>
        private TranslationItem unitTypeMillimeterJerk;

        /// <summary>Text for UnitTypeJerk</summary>
        private TranslationItem unitTypeJerk;

        /// <summary>Text for UnitTypeFeedConstant</summary>
        private TranslationItem unitTypeFeedConstant;

        /// <summary>Text for IP-address (Unit Type: 1)</summary>
        private TranslationItem iPAddress;

        /// <summary>Text for UnitTypePercent</summary>
        private TranslationItem unitTypePercent;

        /// <summary>Simple text for UnitTypePosition</summary>
        private TranslationItem unitTypePositionSimple;

        /// <summary>Simple texd for UnitTypeFeedConstant</summary>
        private TranslationItem unitTypeFeedConstantSimple;

        /// <summary>"Configuration" text</summary>
        private TranslationItem configurationName;

        /// <summary>"Parameters" text</summary>
        private TranslationItem parametersName;

        /// <summary>"Modules" text</summary>
        private TranslationItem modulesName;

        /// <summary>"HandlingType" text</summary>
        private TranslationItem handlingTypeName;

        /// <summary>"SignalSelection" text</summary>
        private TranslationItem signalSelectionName;

        /// <summary>"BasicCoordinates" text</summary>
        private TranslationItem basicCoordinatesName;

        /// <summary>"ToolTable" text</summary>
        private TranslationItem toolCoordinatesName;

        /// <summary>"AxisLink" text</summary>
        private TranslationItem axisLinkName;

        /// <summary>"Transformations" text</summary>
        private TranslationItem transformations;

        /// <summary>"DynamicValues" text</summary>
        private TranslationItem dynamicValuesName;

        /// <summary>"WristAxis" text</summary>
        private TranslationItem wristAxisName;

        /// <summary>"PathLimitations" text</summary>
        private TranslationItem pathLimitationsName;

        /// <summary>"Peripherals" text</summary>
        private TranslationItem peripheralsName;

        /// <summary>"PatchEditor" text</summary>
        private TranslationItem patchEditorName;

        /// <summary>"FtlEncryption" text</summary>
        private TranslationItem ftlEncryption;

        /// <summary>Text for "CODESYS"</summary>
        private TranslationItem codesysName;

        /// <summary>"ProgramSets" text</summary>
        private TranslationItem programSetsName;

        /// <summary>"Upload-Download" text for ProgramSets</summary>
        private TranslationItem programSetsUploadDownloadBox;

        /// <summary>Text for ProgramTableUpload</summary>
        private TranslationItem programTableUpload;

        /// <summary>Text for ProgramTableDownload</summary>
        private TranslationItem programTableDownload;

        /// <summary>Text for ProgramTableImport</summary>
        private TranslationItem programTableImport;

        /// <summary>Text for ProgramTableExport</summary>
        private TranslationItem programTableExport;

        /// <summary>"ToolTable" text</summary>
        private TranslationItem toolTableName;

        /// <summary>ColumnHeader text for ToolTable</summary>
        private TranslationItem toolTableColumnTool;

        /// <summary>"ReferenceSystemTable" text</summary>
        private TranslationItem referenceSystemTableName;

        /// <summary>ColumnHeader text for ReferenceSystemTable</summary>
        private TranslationItem referenceSystemTableColumnReferenceSystem;

        /// <summary>ContextMenu text for ToolTable Copy</summary>
        private TranslationItem toolTableContextMenuCopy;

        /// <summary>ContextMenu text for ToolTable Delete</summary>
        private TranslationItem toolTableContextMenuDelete;

        /// <summary>ContextMenu text for ToolTable Paste</summary>
        private TranslationItem toolTableContextMenuPaste;

        /// <summary>Button text for ProgramTable Fill by 1 Button</summary>
        private TranslationItem programTableButtonFill;

        /// <summary>Button text for ProgramTable Fill Reset Button</summary>
        private TranslationItem programTableButtonReset;

        /// <summary>Text for Reset Confirmation Title for ProgramTable</summary>
        private TranslationItem programTableResetAcknowledgeTitle;

        /// <summary>Text for Reset Confirmation Text for ProgramTable</summary>
        private TranslationItem programTableResetAcknowledgeText;

        /// <summary>Text for Reset Confirmation Title for ReferenceSystemsTable</summary>
        private TranslationItem referenceSystemsTableResetAcknowledgeTitle;

        /// <summary>Text for Reset Confirmation Text for ReferenceSystemsTable</summary>
        private TranslationItem referenceSystemsTableResetAcknowledgeText;

        /// <summary>Text for Reset Confirmation Title for ToolTable</summary>
        private TranslationItem toolTableResetAcknowledgeTitle;

        /// <summary>Text for Reset Confirmation Text for ToolTable</summary>
        private TranslationItem toolTableResetAcknowledgeText;

        /// <summary>"Program is invalid" text for ProgramTable</summary>
        private TranslationItem programTableInvalidProgram;

        /// <summary>"ProgramTable" text</summary>
        private TranslationItem programTableName;

        /// <summary>"Upload-Download" text for ProgramTable</summary>
        private TranslationItem programTableUploadDownloadBox;

        /// <summary>ColumnHeader for plugin programname text </summary>
        private TranslationItem programTableColumnProgram;

        /// <summary>ColumnHeader for plugin programname text </summary>
        private TranslationItem programTableColumnProgramName;

        /// <summary>ColumnHeader for Projectname text</summary>
        private TranslationItem programTableColumnProjectName;

        /// <summary>ContextMenu text for ProgramTable Copy</summary>
        private TranslationItem programTableContextMenuCopy;

        /// <summary>ContextMenu text for ProgramTable Delete</summary>
        private TranslationItem programTableContextMenuDelete;

        /// <summary>ContextMenu text for ProgramTable Paste</summary>
        private TranslationItem programTableContextMenuPaste;

        /// <summary>Text for program Entry invalid for ProgramTable</summary>
        private TranslationItem programTableProgramEntryInvalid;

        /// <summary>Text for dialog "Interface Settings..."</summary>
        private TranslationItem interfaceSettingsText;

        /// <summary>"Connection" text</summary>
        private TranslationItem connectionSettingsConnectionTitle;

        /// <summary>"IP-Address" text</summary>
        private TranslationItem configurationIpAddress;

        /// <summary>"Username" text</summary>
        private TranslationItem configurationUserName;

        /// <summary>"Password" text</summary>
        private TranslationItem configurationPassword;

        /// <summary>"Subnetmask" text</summary>
        private TranslationItem configurationSubnetmask;

        /// <summary>"Gateway Address:" text</summary>
        private TranslationItem configurationGatewayAddress;

        /// <summary>"Control Interface" text</summary>
        private TranslationItem configurationControlInterface;

        /// <summary>"I/O" text</summary>
        private TranslationItem configurationControlInterfaceIO;

        /// <summary>"I/O with Profibus" text</summary>
        private TranslationItem configurationControlInterfaceIOProfibus;

        /// <summary>"Profibus" text</summary>
        private TranslationItem configurationControlInterfaceProfibus;

        /// <summary>"Codesys" text</summary>
        private TranslationItem configurationControlInterfaceCodesys;

        /// <summary>"Stand alone" text</summary>
        private TranslationItem configurationControlInterfaceStandAlone;

        /// <summary>"Enable CodeSys" text</summary>
        private TranslationItem configurationControlInterfaceEnableCodesys;

        /// <summary>"Controller Options" text</summary>
        private TranslationItem configurationControllerOptions;

        /// <summary>Selection box for option card name</summary>
        private TranslationItem configurationOptionCardSelection;

        /// <summary>Name of option card with type number 68</summary>
        private TranslationItem configurationOptionCardFPBSV0;

        /// <summary>Name of option card with type number 65</summary>
        private TranslationItem configurationOptionCardFPBV0;

        /// <summary>Name of option card with type number 17</summary>
        private TranslationItem configurationOptionCardD8E8ANP2;

        /// <summary>Name of option card with type number 27</summary>
        private TranslationItem configurationOptionCardD16E;

        /// <summary>Name of option card with type number 6</summary>
        private TranslationItem configurationOptionCardD14A2;

        /// <summary>Name of option card with type number 16</summary>
        private TranslationItem configurationOptionCardA4E4AV;

        /// <summary>Name of option card with type number 20</summary>
        private TranslationItem configurationOptionCardA4E4AA;

        /// <summary>Name of option card with type number 15</summary>
        private TranslationItem configurationOptionCardA4EV;

        /// <summary>Name of option card with type number 14</summary>
        private TranslationItem configurationOptionCardA4AV;

        /// <summary>Name of option card with type number 66</summary>
        private TranslationItem configurationOptionCardC2G2;

        /// <summary>Name of option card with type number 67</summary>
        private TranslationItem configurationOptionCardC2G1;

        /// <summary>Name of option card with type number 18</summary>
        private TranslationItem configurationOptionCardD6E8APN2;

        /// <summary>Name of option card with type number 30</summary>
        private TranslationItem configurationOptionCardE4ETP1;

        /// <summary>Name of option card with type number 40</summary>
        private TranslationItem configurationOptionCardE6ETP2;

        /// <summary>Text for option card name fixed</summary>
        private TranslationItem configurationOptionCardNameFixed;

        /// <summary>Text for option card name Profibus</summary>
        private TranslationItem configurationOptionCardNameProfibus;

        /// <summary>Text for option card name Profibus master (card with Profibus interface and I/O inputs/outputs)</summary>
        private TranslationItem configurationOptionCardNameProfibusMaster;

        /// <summary>Text for option card name input/output</summary>
        private TranslationItem configurationOptionCardNameIOInputOutput;

        /// <summary>Text for option card name input</summary>
        private TranslationItem configurationOptionCardNameIOInput;

        /// <summary>Text for option card name output</summary>
        private TranslationItem configurationOptionCardNameIOOutput;

        /// <summary>Text for option card name PN</summary>
        private TranslationItem configurationOptionCardNameIOPN;
        
        /// <summary>Text for option card type analogue voltage</summary>
        private TranslationItem configurationOptionCardNameAnalogueVoltage;

        /// <summary>Text for option card type analogue voltage four outputs</summary>
        private TranslationItem configurationOptionCardNameAnalogueVoltageFourOutputs;

        /// <summary>Text for option card type analogue voltage four inputs</summary>
        private TranslationItem configurationOptionCardNameAnalogueVoltageFourInputs;

        /// <summary>Text for option card type analogue current</summary>
        private TranslationItem configurationOptionCardNameAnalogueCurrent;

        /// <summary>Text for option card type encoder</summary>
        private TranslationItem configurationOptionCardNameEncoder;

        /// <summary>Text for option card type encoder for second axis group</summary>
        private TranslationItem configurationOptionCardNameEncoder2;

        /// <summary>Text for option card type temperature for first axis group</summary>
        private TranslationItem configurationOptionCardNameTempP1;

        /// <summary>Text for option card type temperature for second axis group</summary>
        private TranslationItem configurationOptionCardNameTempP2;

        /// <summary>Text for option card add button</summary>
        private TranslationItem configurationAddCard;

        /// <summary>Text for option card remove button</summary>
        private TranslationItem configurationRemoveCard;

        /// <summary>Text if a profibus card has already been defined</summary>
        private TranslationItem configurationProfibusCardAlreadyDefined;

        /// <summary>Text for card addressings</summary>
        private TranslationItem configurationCardAddressings;

        /// <summary>Text for the change interface warning title</summary>
        private TranslationItem configurationChangeInterfaceWarningTitle;

        /// <summary>Text for the change interface warning message</summary>
        private TranslationItem configurationChangeInterfaceWarningText;

        /// <summary>Text for the remove option card warning title</summary>
        private TranslationItem configurationRemoveOptionCardWarningTitle;

        /// <summary>Text for the remove option card warning message</summary>
        private TranslationItem configurationRemoveOptionCardWarningText;

        /// <summary>Text for the change handling type warning message</summary>
        private TranslationItem configurationChangeHandlingTypeWarningText;

        /// <summary>Text for "This information is only available in online mode."</summary>
        private TranslationItem configurationCpuParameterInformation;

        /// <summary>Collumn header for hardware version</summary>
        private TranslationItem configurationHardwareVersion;

        /// <summary>Collumn header for firmware version</summary>
        private TranslationItem configurationFirmwareVersion;

        /// <summary>Collumn header for serial number</summary>
        private TranslationItem configurationSerialNumber;

        /// <summary>Collumn header for interface type</summary>
        private TranslationItem configurationInterfaceType;

        /// <summary>Collumn header for interface name</summary>
        private TranslationItem configurationInterfaceName;

        /// <summary>Collumn header for watchdog timeout</summary>
        private TranslationItem configurationWatchdogTimeout;

        /// <summary>Text for analogue card mode voltage 0 to 10 volt</summary>
        private TranslationItem analogModeVoltage0to10;

        /// <summary>Text for analogue card mode voltage +- 10 volt</summary>
        private TranslationItem analogModeVoltagePlusMinus10;

        /// <summary>Text for analogue card mode current 0 to 20 mA</summary>
        private TranslationItem analogModeCurrent0to20;

        /// <summary>Text for analogue card mode current 4 to 20 mA</summary>
        private TranslationItem analogModeCurrent4to20;

        /// <summary>Text for encoder latch type</summary>
        private TranslationItem encoderLatchInputType;

        /// <summary>Text for encoder sinking type</summary>
        private TranslationItem encoderLatchInputTypeSink;

        /// <summary>Text for encoder sourcing type</summary>
        private TranslationItem encoderLatchInputTypeSource;

        /// <summary>Text for encoder invalid type</summary>
        private TranslationItem encoderLatchInputTypeInvalid;

        /// <summary>Column header for encoder type</summary>
        private TranslationItem encoderColumnEncoderType;

        /// <summary>Column header for evaluation mode</summary>
        private TranslationItem encoderColumnEvaluation;

        /// <summary>Column header for latch mode</summary>
        private TranslationItem encoderColumnLatchMode;

        /// <summary>Column header for increments /cycle</summary>
        private TranslationItem encoderColumnIncrements;

        /// <summary>Column header for factor</summary>
        private TranslationItem encoderColumnFactor;

        /// <summary>Column header for offset</summary>
        private TranslationItem encoderColumnOffset;

        /// <summary>Text for evaluation for times</summary>
        private TranslationItem encoderEvaluationFourTimes;

        /// <summary>Text for evaluation for once</summary>
        private TranslationItem encoderEvaluationOnce;

        /// <summary>Text for evaluation for signed counter</summary>
        private TranslationItem encoderEvaluationSignedCounter;

        /// <summary>Text for evaluation for twice</summary>
        private TranslationItem encoderEvaluationTwice;

        /// <summary>Text for evaluation for unsigned counter</summary>
        private TranslationItem encoderEvaluationUnsignedCounter;

        /// <summary>Text for encoder type 24V</summary>
        private TranslationItem encoderType24V;

        /// <summary>Text for encoder type RS422</summary>
        private TranslationItem encoderTypeRS422;

        /// <summary>Column header for temperature operating mode</summary>
        private TranslationItem temperatureOperatingMode;

        /// <summary>Text for internal reference mode</summary>
        private TranslationItem temperatureOperatingModeInternalReference;

        /// <summary>Text for externanal reference mode</summary>
        private TranslationItem temperatureOperatingModeExternalReference;

        /// <summary>Text for microvolt mode</summary>
        private TranslationItem temperatureOperatingModeMicrovolt;

        /// <summary>Column header for channel</summary>
        private TranslationItem temperatureColumnChannel;

        /// <summary>Column header for name</summary>
        private TranslationItem temperatureColumnName;

        /// <summary>Column header for sensor type</summary>
        private TranslationItem temperatureColumnType;

        /// <summary>Text for sensor type J</summary>
        private TranslationItem temperatureSensorTypeJ;

        /// <summary>Text for sensor type K</summary>
        private TranslationItem temperatureSensorTypeK;

        /// <summary>Text for sensor type L</summary>
        private TranslationItem temperatureSensorTypeL;

        /// <summary>Header for option card identifier in print preview and DataGridView</summary>
        private TranslationItem optionCardsCardIdentifier;

        /// <summary>Header for option card type in print preview and DataGridView</summary>
        private TranslationItem optionCardsCardType;

        /// <summary>Header for option card name in print preview and DataGridView</summary>
        private TranslationItem optionCardsCardName;

        /// <summary>Header for option card address in print preview</summary>
        private TranslationItem optionCardsCardAddress;

        /// <summary>Collumn header for comment</summary>
        private TranslationItem optionCardColumnComment;

        /// <summary>Collumn header for RCVisible</summary>
        private TranslationItem optionCardColumnRCVisible;

        /// <summary>Colllumn header for Mode</summary>
        private TranslationItem optionCardColumnMode;

        /// <summary>Collumn header for Name</summary>
        private TranslationItem optionCardColumnName;

        /// <summary>Collumn header for encoder open loop mode</summary>
        private TranslationItem optionCardColumnSuppressSensorError;

        /// <summary>Text for "No cards found" title</summary>
        private TranslationItem optionCardsNoCardsTitle;

        /// <summary>Text for "No cards found" text</summary>
        private TranslationItem optionCardsNoCardsText;

        /// <summary>"Signal Interface" text</summary>
        private TranslationItem optionCardsIoGroupBoxOperatingMode;

        /// <summary>"with Profibus" text</summary>
        private TranslationItem optionCardsIoWithProfibus;

        /// <summary>"with I/O card" text</summary>
        private TranslationItem optionCardsIoWithIoCard;

        /// <summary>"I/O cards cannot another be set than 'Input'" text</summary>
        private TranslationItem optionCardsIoInterfaceCardAdviceText;

        /// <summary>"Profibus" text</summary>
        private TranslationItem optionCardsProfibusGroupBoxTitle;

        /// <summary>"Profibus Address:" text</summary>
        private TranslationItem optionCardsProfibusAddress;

        /// <summary>"Process data" text</summary>
        private TranslationItem optionCardsProfibusInterface;

        /// <summary>"Positioning resolution" text</summary>
        private TranslationItem optionCardsProfibusPosResolution;

        /// <summary>Text for profibus interface 12 bytes</summary>
        private TranslationItem profibusInterfaceType12Bytes;

        /// <summary>Text for profibus interface 32 bytes</summary>
        private TranslationItem profibusInterfaceType32Bytes;

        /// <summary>Text for profibus interface 64 bytes</summary>
        private TranslationItem profibusInterfaceType64Bytes;

        /// <summary>"Online Information" text</summary>
        private TranslationItem parametersOnlineInformation;

        /// <summary>"Interface:" text</summary>
        private TranslationItem parametersInterface;

        /// <summary>"Activate network configuration:" text</summary>
        private TranslationItem parametersNetworkConfiguration1;

        /// <summary>"activ" text</summary>
        private TranslationItem parametersNetworkConfigurationActivate;

        /// <summary>"FUP connection" text</summary>
        private TranslationItem parametersNetworkConfiguration2;

        /// <summary>"Teach Pendant" text</summary>
        private TranslationItem parametersTeachPendant;

        /// <summary>"Startup Language" text</summary>
        private TranslationItem parametersStartupLanguage;

        /// <summary>"Encrypt FTL programs" text</summary>
        private TranslationItem parametersEncryptionTitle;

        /// <summary>"Password" text</summary>
        private TranslationItem parametersPassword;

        ///<summary>"Show Password" text</summary>
        private TranslationItem parametersShowPassword;

        /// <summary>Text for Language EN</summary>
        private TranslationItem languageen;

        /// <summary>Text for Language DE</summary>
        private TranslationItem languagede;

        /// <summary>Text for Language IT</summary>
        private TranslationItem languageit;

        /// <summary>Text for Language ZH</summary>
        private TranslationItem languagezh;

        /// <summary>Text for Language FR</summary>
        private TranslationItem languagefr;

        ///<summary>Text for Language ES</summary>
        private TranslationItem languagees;

        /// <summary>Text for Common Signals</summary>
        private TranslationItem signalSelectionCommonSignals;

        /// <summary>Text for Emergency Stop</summary>
        private TranslationItem signalSelectionEmergencyStop;

        /// <summary>Text for Acknowledge</summary>
        private TranslationItem signalSelectionAcknowledge;

        /// <summary>Text for Autonomous Signals</summary>
        private TranslationItem signalSelectionAutonomousSignals;

        /// <summary>Text for Setup Mode</summary>
        private TranslationItem signalSelectionSetupMode;

        /// <summary>Text for Automatic Mode</summary>
        private TranslationItem signalSelectionAutomaticMode;

        /// <summary>Text for Feedback Setup Mode</summary>
        private TranslationItem signalSelectionFeedbackSetupMode;

        /// <summary>Text for Feedback Automatic Mode</summary>
        private TranslationItem signalSelectionFeedbackAutomaticMode;

        /// <summary>Header Displacements text</summary>
        private TranslationItem coordinatesDisplacements;

        /// <summary>Header Orientation Angles text</summary>
        private TranslationItem coordinatesOrientationAngles;

        /// <summary>X-Coordinate text</summary>
        private TranslationItem coordinatesXCoordinate;

        /// <summary>Y-Coordinate text</summary>
        private TranslationItem coordinatesYCoordinate;

        /// <summary>Z-Coordinate text</summary>
        private TranslationItem coordinatesZCoordinate;

        /// <summary>A text</summary>
        private TranslationItem coordinatesTwistA;

        /// <summary>B text</summary>

        private TranslationItem coordinatesTwistB;

        /// <summary>C text</summary>

        private TranslationItem coordinatesTwistC;

        /// <summary>Text for transformations panel text box x disaplacement around x</summary>
        private TranslationItem dHParamsDisplacementAroundX;

        /// <summary>Text for transformations panel text box y disaplacement around x</summary>
        private TranslationItem dHParamsRotationAroundX;

        /// <summary>Text for transformations panel text box z disaplacement around z</summary>
        private TranslationItem dHParamsDisplacementAroundZ;

        /// <summary>Text for transformations panel text box y disaplacement around z</summary>
        private TranslationItem dHParamsRotationAroundZ;

        /// <summary>"Handling type" text</summary>
        private TranslationItem axisLinkHandlingType;

        /// <summary>"Property" text</summary>
        private TranslationItem axisLinkTableProperty;

        /// <summary>"Axis ID" text</summary>
        private TranslationItem axisLinkTableAxisIdentifier;

        /// <summary>"Axis Name" text</summary>
        private TranslationItem axisLinkTableAxisConfigName;

        /// <summary>"Auxiliary Axis ID" text</summary>
        private TranslationItem axisLinkTableAuxiliaryAxisIdentifier;

        /// <summary>"Axis Name" text</summary>
        private TranslationItem axisLinkTableAxisName;

        /// <summary>"Bus ID" text</summary>
        private TranslationItem axisLinkTableBusId;

        /// <summary>"Controller Type" text</summary>
        private TranslationItem axisLinkTableControllerType;

        /// <summary>"Minimal Position" text</summary>
        private TranslationItem axisLinkTableMinimalPosition;

        /// <summary>"Maximum Position" text</summary>
        private TranslationItem axisLinkTableMaximumPosition;

        /// <summary>"Maximum Velocity" text</summary>
        private TranslationItem axisLinkTableMaximumVelocity;

        /// <summary>"Maximum Acceleration" text</summary>
        private TranslationItem axisLinkTableMaximumAcceleration;

        /// <summary>"Maximum Jerk" text</summary>
        private TranslationItem axisLinkTableMaximumJerk;

        /// <summary>"Joint Type" text</summary>
        private TranslationItem axisLinkTableJointType;

        /// <summary>"Joint Sign" text</summary>
        private TranslationItem axisLinkTableJointSign;

        /// <summary>"Invert Direction" text</summary>
        private TranslationItem axisLinkTableInvertDirection;

        /// <summary>"Simulated" text</summary>
        private TranslationItem axisLinkTableSimulated;

        /// <summary>"Reduced Velocity" text</summary>
        private TranslationItem axisLinkTableReducedVelocity;

        /// <summary>"Feed Constant" text</summary>
        private TranslationItem axisLinkTableFeedConstant;

        /// <summary>"Gear Ratio" text</summary>
        private TranslationItem axisLinkTableGearRatio;

        /// <summary>"Position Factor" text</summary>
        private TranslationItem axisLinkTableFactorPosition;

        /// <summary>"Velocity Factor" text</summary>
        private TranslationItem axisLinkTableFactorVelocity;

        /// <summary>"Acceleration Factor" text</summary>
        private TranslationItem axisLinkTableFactorAcceleration;

        /// <summary>"Handling Name" text</summary>
        private TranslationItem handlingTypeHandlingName;

        /// <summary>"Handling Type" text</summary>
        private TranslationItem handlingTypeHandlingType;

        /// <summary>"Tripod Size" text</summary>
        private TranslationItem handlingTypeTripodSize;

        /// <summary>"Kinematic Size" text</summary>
        private TranslationItem handlingTypeKinematicSize;

        /// <summary>"Kinematic Orientation Horizontal" text</summary>
        private TranslationItem handlingTypeKinematicOrientationHorizontal;

        /// <summary>"Kinematic Orientation Vertical" text</summary>
        private TranslationItem handlingTypeKinematicOrientationVertical;

        /// <summary>"Kinematic Size Exch 40" text</summary>
        private TranslationItem handlingKinematicSizeexch40;

        /// <summary>"Kinematic Size Exch 60" text</summary>
        private TranslationItem handlingKinematicSizeexch60;

        /// <summary>"Kinematic Size Exct 15" text</summary>
        private TranslationItem handlingKinematicSizeexct15;

        /// <summary>"Kinematic Size Exct 30" text</summary>
        private TranslationItem handlingKinematicSizeexct30;

        /// <summary>"Kinematic Size Exct 100" text</summary>
        private TranslationItem handlingKinematicSizeexct100;

        /// <summary>"zMaxSize 100" text</summary>
        private TranslationItem handlingTypezMaxSize100;

        /// <summary>"zMaxSize 200" text</summary>
        private TranslationItem handlingTypezMaxSize200;

        /// <summary>"zMaxSize 250" text</summary>
        private TranslationItem handlingTypezMaxSize250;

        /// <summary>"zMaxSize 500" text</summary>
        private TranslationItem handlingTypezMaxSize500;

        /// <summary>"zMaxSize 800" text</summary>
        private TranslationItem handlingTypezMaxSize800;

        /// <summary>"Kinematic Size invalid" text</summary>
        private TranslationItem handlingKinematicSizeinvalid;

        /// <summary>"Number of Axes" text</summary>
        private TranslationItem handlingTypeNumberOfAxes;

        /// <summary>"Kinematic Axes" text</summary>
        private TranslationItem handlingTypeKinematicAxes;

        /// <summary>"Wrist-Axes" text</summary>
        private TranslationItem handlingTypeWristAxes;

        /// <summary>"Auxiliary-Axes" text</summary>
        private TranslationItem handlingTypeAuxiliaryAxes;

        /// <summary>"Total Axes" text</summary>
        private TranslationItem handlingTypeTotalAxes;

        /// <summary>"Options" text</summary>
        private TranslationItem handlingTypeOptions;

        /// <summary>"Speed" text</summary>
        private TranslationItem pathLimitationsSpeed;

        /// <summary>"Acceleration" text</summary>
        private TranslationItem pathLimitationsAcceleration;

        /// <summary>"Jerk" text</summary>
        private TranslationItem pathLimitationsJerk;

        /// <summary>"Kinemativ Axes" text</summary>
        private TranslationItem axisLinkKinematicAxes;

        /// <summary>"Wrist-Axes" text</summary>
        private TranslationItem axisLinkWristAxes;

        /// <summary>"Auxiliary-Axes" text</summary>
        private TranslationItem axisLinkAuxiliaryAxes;

        /// <summary>"Default" text</summary>
        private TranslationItem dynamicValuesDefaults;

        /// <summary>"PTP" text</summary>
        private TranslationItem dynamicValuesPtp;

        /// <summary>"Cartesian" text</summary>
        private TranslationItem dynamicValuesCartesian;

        /// <summary>"Orientation" text</summary>
        private TranslationItem dynamicValuesOrientation;

        /// <summary>"Default" text</summary>
        private TranslationItem dynamicValuesHeaderDefault;

        /// <summary>"Repositioning" text</summary>
        private TranslationItem dynamicValuesHeaderRepositioning;

        /// <summary>"Jogging" text</summary>
        private TranslationItem dynamicValuesHeaderJogging;

        /// <summary>"Unit" text</summary>
        private TranslationItem dynamicValuesHeaderUnit;

        /// <summary>"Speed" text</summary>
        private TranslationItem dynamicValuesHeaderSpeed;

        /// <summary>"Acceleration" text</summary>
        private TranslationItem dynamicValuesHeaderAcceleration;

        /// <summary>"Jerk" text</summary>
        private TranslationItem dynamicValuesHeaderJerk;

        /// <summary>"Setup Mode" text</summary>
        private TranslationItem dynamicValuesGroupBoxSetupMode;

        /// <summary>"Reduced Cartesian Speed" text</summary>
        private TranslationItem dynamicValuesReducedCartesianSpeed;

        /// <summary>"Reduced Orientation Speed" text</summary>
        private TranslationItem dynamicValuesReduedOrientationSpeed;

        /// <summary>"Stop Dynamic" text</summary>
        private TranslationItem dynamicValuesGroupBoxStopDynamic;

        /// <summary>"Stop Deceleration Factor" text</summary>
        private TranslationItem dynamicValuesStopDecelerationFactor;

        /// <summary>"Two Axes: Lines - XZ" text</summary>
        private TranslationItem handlingHandlingTypeTwoAxesLinesXZ;

        /// <summary>"Two Axes: Lines - YZ" text</summary>
        private TranslationItem handlingHandlingTypeTwoAxesLinesYZ;

        /// <summary>"Two Axes: Plane - XY" text</summary>
        private TranslationItem handlingHandlingTypeTwoAxesPlaneXY;

        /// <summary>"Three Axes: Cube" text</summary>
        private TranslationItem handlingHandlingTypeThreeAxesCube;

        /// <summary>"Tripod" text</summary>
        private TranslationItem handlingHandlingTypeTripod;

        /// <summary>"H-Gantry without Z-Axis" text</summary>
        private TranslationItem handlingHandlingTypeHgantryWithoutZAxis;

        /// <summary>"H-Gantry with Z-Axis" text</summary>
        private TranslationItem handlingHandlingTypeHgantryWithZAxis;

        /// <summary>"Interpolated" text</summary>
        private TranslationItem handlingHandlingTypeInterpolated;

        /// <summary>"T-Gantry" text</summary>
        private TranslationItem handlingHandlingTypeTgantry;

        /// <summary>"User Defined" text</summary>
        private TranslationItem handlingTripodSizeUserdefined;

        /// <summary>"EXPT 70" text</summary>
        private TranslationItem handlingTripodSizeexpt70;

        /// <summary>"EXPT 45" text</summary>
        private TranslationItem handlingTripodSizeexpt45;

        /// <summary>"EXPT 95" text</summary>
        private TranslationItem handlingTripodSizeexpt95;

        /// <summary>"EXPT 120" text</summary>
        private TranslationItem handlingTripodSizeexpt120;

        /// <summary>"Software limit:" text</summary>
        private TranslationItem handlingSoftwareLimitsSoftwareLimitsXAxis;

        /// <summary>"Software limit:" text</summary>
        private TranslationItem handlingSoftwareLimitsSoftwareLimitsYAxis;

        /// <summary>"Software limit:" text</summary>
        private TranslationItem handlingSoftwareLimitsSoftwareLimitsZAxis;

        /// <summary>"Feed constant:" text</summary>
        private TranslationItem handlingSoftwareLimitsFeedConstant;

        /// <summary>"Basic limits:" text</summary>
        private TranslationItem handlingSoftwareLimitsCMXRC2Axis1Parameters;

        /// <summary>"Basic limits:" text</summary>
        private TranslationItem handlingSoftwareLimitsCMXRC2Axis2Parameters;

        /// <summary>"xMax" text</summary>
        private TranslationItem handlingSoftwareLimitsxMax;

        /// <summary>"yMax" text</summary>
        private TranslationItem handlingSoftwareLimitsyMax;

        /// <summary>"zMax" text</summary>
        private TranslationItem handlingSoftwareLimitszMax;

        /// <summary>"x1" text</summary>
        private TranslationItem handlingSoftwareLimitsX1;

        /// <summary>"y1" text</summary>
        private TranslationItem handlingSoftwareLimitsY1;

        /// <summary>"z1" text</summary>
        private TranslationItem handlingSoftwareLimitsZ1;

        /// <summary>"ax" text</summary>
        private TranslationItem handlingSoftwareLimitsax;

        /// <summary>"by" text</summary>
        private TranslationItem handlingSoftwareLimitsby;

        /// <summary>"ay" text</summary>
        private TranslationItem handlingSoftwareLimitsay;

        /// <summary>"bz" text</summary>
        private TranslationItem handlingSoftwareLimitsbz;

        /// <summary>Advice that the calculated axis parameters are only used by the within
        /// the plugin and displayd  (not available in TORNETOR workspace on the device)</summary>
        private TranslationItem patchEditorAdvice;

        /// <summary>Text for the tab in the message window for the CMXR communication version</summary>
        private TranslationItem tabPageCommunicationVersion;

        // OptionsCard-Defaultnames

        /// <summary>Text for OptionsCard default name emergency stop</summary>
        private TranslationItem optionsCardDefaultNamesEmergencyStop;

        /// <summary>Text for OptionsCard default name dead man</summary>
        private TranslationItem optionsCardDefaultNamesDeadMan;

        /// <summary>Text for OptionsCard default name automatic mode</summary>
        private TranslationItem optionsCardDefaultNamesAutomaticMode;

        /// <summary>Text for OptionsCard default name manual mode</summary>
        private TranslationItem optionsCardDefaultNamesManualMode;

        /// <summary>Text for OptionsCard default name fault feedback</summary>
        private TranslationItem optionsCardDefaultNamesFaultFeedback;

        /// <summary>Text for OptionsCard default name automatic mode feedback</summary>
        private TranslationItem optionsCardDefaultNamesAutomaticModeFeedback;

        /// <summary>Text for OptionsCard default name manual mode feedback</summary>
        private TranslationItem optionsCardDefaultNamesManualModeFeedback;

        // Project list control
        /// <summary>Text for column 'Project name' in Upload/Download wizard.</summary>
        private TranslationItem projectListControlColumnProjectName;

        /// <summary>Text for column 'Program name' in Upload/Download wizard.</summary>
        private TranslationItem projectListControlColumnProgramName;

        /// <summary>Text for column 'Created at' in Upload/Download wizard.</summary>
        private TranslationItem projectListControlColumnCreatedAt;

        /// <summary>Text for column 'Last updated' in Upload/Download wizard.</summary>
        private TranslationItem projectListControlColumnLastUpdated;

        /// <summary>Text for group 'Properties' in Upload/Download wizard.</summary>
        private TranslationItem projectListControlGroupProperties;

        /// <summary>Text for properties group for projects</summary>
        private TranslationItem projectListControlGroupPropertiesProject;

        /// <summary>Text for properties group for programs</summary>
        private TranslationItem projectListControlGroupPropertiesProgram;

        /// <summary>Text for label 'Name for selected project' in Upload/Download wizard.</summary>
        private TranslationItem projectListControlLabelName;

        /// <summary>Text for label 'Description for selected project' in Upload/Download wizard.</summary>
        private TranslationItem projectListControlLabelDescription;

        /// <summary>Text for button 'Edit' in Upload/Download wizard.</summary>
        private TranslationItem projectListControlButtonEdit;

        /// <summary>Text for program list buttons</summary>
        private TranslationItem projectListControlButtonOpenProject;

        /// <summary>Text for program list buttons</summary>
        private TranslationItem projectListControlButtonOpenProgram;

        /// <summary>Text for program list buttons</summary>
        private TranslationItem projectListControlButtonRemoveProject;

        /// <summary>Text for program list buttons</summary>
        private TranslationItem projectListControlButtonRemoveProgram;

        /// <summary>Text for program list buttons</summary>
        private TranslationItem projectListControlButtonNewProject;

        /// <summary>Text for program list buttons</summary>
        private TranslationItem projectListControlButtonNewProgram;

        /// <summary>Confirmation text when deleting a project.</summary>
        private TranslationItem projectListControlMessageRemoveProject;

        /// <summary>Confirmation caption when deleting a project.</summary>
        private TranslationItem projectListControlMessageCaptionRemoveProject;

        /// <summary>Text when deleting a program</summary>
        private TranslationItem projectListControlMessageRemoveProgram;

        /// <summary>Caption when deleting a program</summary>
        private TranslationItem projectListControlMessageCaptionRemoveProgram;

        // Project creation form

        /// <summary>Text for the project creation dialog form title.</summary>
        private TranslationItem projectCreationFormTitleAddProject;

        /// <summary>Text for the program creation dialog form title</summary>
        private TranslationItem projectCreationFormTitleAddProgram;

        /// <summary>Text for the project edit dialog form title.</summary>
        private TranslationItem projectCreationFormTitleEditProject;

        /// <summary>Text for the program edit dialog form title.</summary>
        private TranslationItem projectCreationFormTitleEditProgram;

        /// <summary>Text for the project/program creation dialog for the name label.</summary>
        private TranslationItem projectCreationFormLabelName;

        /// <summary>Text for the project/program creation dialog for the description label.</summary>
        private TranslationItem projectCreationFormLabelDescription;

        /// <summary>Text for the project/program creation dialog for the OK button.</summary>
        private TranslationItem projectCreationFormButtonOk;

        /// <summary>Text for the project/program creation dialog for the Cancel button.</summary>
        private TranslationItem projectCreationFormButtonCancel;

        /// <summary>Text for the project/program creation dialog if a project already exists.</summary>
        private TranslationItem projectCreationFormMessageProjectExists;

        /// <summary>Text for the project creation dialog if a project already exists (message caption).</summary>
        private TranslationItem projectCreationFormMessageCaptionProjectExists;

        /// <summary>Text for the program creation dialog if a program already exists.</summary>
        private TranslationItem projectCreationFormMessageProgramExists;

        /// <summary>Text for the program creation dialog if a program already exists (message caption).</summary>
        private TranslationItem projectCreationFormMessageCaptionProgramExists;

        /// <summary>Project name must not be empty.</summary>
        private TranslationItem projectCreationFormProjectNameEmptyError;

        /// <summary>Project name invalid.</summary>
        private TranslationItem projectCreationFormProjectNameInvalidError;

        /// <summary>Project already exists.</summary>
        private TranslationItem projectCreationFormProjectNameExistsError;

        /// <summary>Program name must not be empty.</summary>
        private TranslationItem projectCreationFormProgramNameEmptyError;

        /// <summary>Program name invalid.</summary>
        private TranslationItem projectCreationFormProgramNameInvalidError;

        /// <summary>Program already exists.</summary>
        private TranslationItem projectCreationFormProgramNameExistsError;

        // Upload dialog.

        /// <summary>Text for the "Upload project" dialog title.</summary>
        private TranslationItem uploadProjectDialogTitle;

        /// <summary>Text for the "Upload program" dialog title.</summary>
        private TranslationItem uploadProgramDialogTitle;

        // Validation

        /// <summary>Incorrect value message for error provider in parameter editor (default no value message)</summary>
        private TranslationItem validationMessageIncorrectValue;

        /// <summary>Incorrect value message for error provider in parameter editor (MaxSpeedFactorTooBig message)</summary>
        private TranslationItem validationMessageAxisParametersMaxValueTooBig;

        /// <summary>Incorrect value message for error provider in parameter editor (MaxSpeedFactorTooBig message)</summary>
        private TranslationItem validationMessageAxisParametersMinValueTooSmall;

        /// <summary>Incorrect value for SDO List Cell which is used to specify the Can ID (specifies whether the cell's format is invalid)</summary>
        private TranslationItem validationMessageInvalidCanID;

        /// <summary>Incorrect value for SDO List Cell</summary>
        private TranslationItem validationMessageSdoListContainsErrors;

        /// <summary>Any input is necessary</summary>
        private TranslationItem validationMessageInputNecessary;

        /// <summary>The name contains incorrect characters</summary>
        private TranslationItem validationMessageNameContainsIncorrectCharacters;

        /// <summary>Error message for user message with incorrect characters</summary>
        private TranslationItem validationMessageUserMessageContainsIncorrectCharacters;

        /// <summary>The comment contains incorrect characters</summary>
        private TranslationItem validationMessageOptionCardCommentContainsIncorrectCharacters;

        /// <summary>The entered name is not allowed because its a reserved reserved identifier</summary>
        private TranslationItem validationMessageNameIsReservedIdentifier;

        /// <summary>The entered name is not allowed because its already in use</summary>
        private TranslationItem validationMessageNameAlreadInUse;

        /// <summary>The entered watchdog timeout is invalid because it has to be between the limits</summary>
        private TranslationItem validationMessageInvalidWatchdogTimeout;

        /// <summary>The entered IP address is invalid</summary>
        private TranslationItem validationMessageInvalidIPAddress;

        /// <summary>Input must be hex oder dec Identifier</summary>
        private TranslationItem validationMessageNotValidHexOrDecIdentifier;

        /// <summary>The entered signalname is already in use, the name must be unique in this table</summary>
        private TranslationItem validationMessageSignalNameMultipleUsage;

        /// <summary>It already has been reached the max number of possible main axes</summary>
        private TranslationItem validationMessageMainAxesCountExceeded;

        /// <summary>It already has been reached the max number of possible main axes</summary>
        private TranslationItem validationMessageMainAxesMustBeDefined;

        /// <summary>It already has been reached the max number of possible wrist axes</summary>
        private TranslationItem validationMessageWristAxesCountExceeded;

        /// <summary>It already has been reached the max number of possible auxiliary axes</summary>
        private TranslationItem validationMessageAuxiliaryAxesCountExceeded;

        /// <summary>It already has been reached the max number of possible total axes</summary>
        private TranslationItem validationMessageTotalAxesCountExceeded;

        /// <summary>Valid profibus addresses are from 0-125</summary>
        private TranslationItem validationMessageProfibusAddress;

        /// <summary>The entered gear gactor is invalid</summary>
        private TranslationItem validationMessageInvalidGearFactor;

        /// <summary>The entered address is invalid</summary>
        private TranslationItem validationMessageInvalidAddress;

        /// <summary>The address is invalid because there is already a encoder on that address</summary>
        private TranslationItem validationMessageInvalidAddressEncoder;

        /// <summary>The entered address is invalid because it already has been ocupied by another temperature card</summary>
        private TranslationItem validationMessageDuplicateAddress;

        /// <summary>The entered can id is invalid because it's already used</summary>
        private TranslationItem validationMessageCopDeviceDuplicateCanID;

        /// <summary>Input must be greter than zero</summary>
        private TranslationItem validationMessageMustBeGreaterZero;

        /// <summary>The number must be greater than min position</summary>
        private TranslationItem validationMessageMustBeGreaterMinPosition;

        /// <summary>The number must be less than max position</summary>
        private TranslationItem validationMessageMustBeLesserMaxPosition;

        /// <summary>The entered reduced velocity is greater than the max velocity</summary>
        private TranslationItem validationMessageReducedVelocityAboveMaxVelocity;

        /// <summary>The entered stop deceleration factor is invalid</summary>
        private TranslationItem validationMessageInvalidStopDecelerationFactor;

        /// <summary>The entered network address is invalid</summary>
        private TranslationItem validationMessagePatchInvalid;

        /// <summary>Valid clear text means 'valid' is invlid</summary>
        private TranslationItem validationMessageInvalidNetworkAddress;

        /// <summary>Valid clear text means 'valid' is invlid</summary>
        private TranslationItem validationMessageNetworksMustDiffer;

        ///<summary>Warning when choosing a toolsystem.</summary>
        private TranslationItem validationMessageInvalidToolSystem;

        /// <summary>Warning when choosing a toolsystem.</summary>
        private TranslationItem validationMessageInvalidReferenceSystem;

        /// <summary>The entered password is invalid</summary>
        private TranslationItem validationMessageInvalidPassword;

        /// <summary>First window Title</summary>
        private TranslationItem initializeFlashcardSelectPath;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardDeleteContents;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardPath;

        /// <summary>Applies to both (Flashcard or Directory)</summary>
        private TranslationItem initializeFlashcardButtonStart;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardButtonAbort;

        /// <summary>Second Window Title</summary>
        private TranslationItem initializeFlashcardButtonClose;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardHeader;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardInitializeController;

        /// <summary>Applies only to Directory download.</summary>
        private TranslationItem initializeFlashcardInitializeDirectory;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardPreparingRemoving;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardStatusRemoving;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardPreparingCopying;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardStatusCopying;

        /// <summary>Text in MessageBox for title with colon Error</summary>
        private TranslationItem initializeFlashcardFinishedSuccessfulTitle;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardFinishedSuccessful;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardFinishedErrorTitle;

        /// <summary>Applies only to Flashcard (no matter if flashcard exists or not).</summary>
        private TranslationItem initializeFlashcardFinishedError;

        /// <summary>Default handling name</summary>
        private TranslationItem defaultsHandlingName;

        /// <summary>"Messages" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageTitle;

        // diverse, "settings" text
        private TranslationItem messageTabPageSettingsTitle;

        /// <summary>"Selection" text</summary>
        private TranslationItem messageTabPageSelectionTitle;

        /// <summary>"Autoscroll" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageAutoscroll;

        /// <summary>"Reset" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageReset;

        /// <summary>"UOS" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageUOS;

        /// <summary>"Repsys" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageRepsys;

        /// <summary>"HWint" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageHwint;

        /// <summary>"Kbus" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageKbus;

        /// <summary>"Pcibus" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPagePcibus;

        /// <summary>"Other" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageOther;

        /// <summary>"Type" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageHeaderType;

        /// <summary>"Date" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageHeaderDate;

        /// <summary>"Message" text for message window for DCOM messages</summary>
        private TranslationItem messageTabPageHeaderMessage;

        /// <summary>Output window: Connecting</summary>
        private TranslationItem messageTabPageOutputConnecting;

        /// <summary>Output window: Could not connect to controller:</summary>
        private TranslationItem messageTabPageOutputCouldNotConnect;

        /// <summary>Output window: Connection terminated</summary>
        private TranslationItem messageTabPageOutputConnectionTerminated;

        /// <summary>Connection lost part one</summary>
        private TranslationItem messageTabPageOutputConnectionLostPart1;

        /// <summary>Connection lost part two</summary>
        private TranslationItem messageTabPageOutputConnectionLostPart2;

        /// <summary>Enable Editing</summary>
        private TranslationItem enableEditing;

        /// <summary>Disable Editing</summary>
        private TranslationItem disableEditing;

        /// <summary>Import of dh params</summary>
        private TranslationItem dHParamtersImport;

        /// <summary>Is set as column header on left side of handling editor</summary>
        private TranslationItem defaultValues;

        // Periphals
        /// <summary>Txt for cards selection</summary>
        private TranslationItem peripheralsOverview;

        /// <summary>Text for OptionsCard Card nome 0I16Q</summary>
        private TranslationItem peripheralsIOCount0I16Q;

        /// <summary>Text for OptionsCard Card nome 0I32Q</summary>
        private TranslationItem peripheralsIOCount0I32Q;

        /// <summary>Text for OptionsCard Card nome 16I0Q</summary>
        private TranslationItem peripheralsIOCount16I0Q;

        /// <summary>Text for OptionsCard Card nome 16I16Q</summary>
        private TranslationItem peripheralsIOCount16I16Q;

        /// <summary>Text for OptionsCard Card nome 16I32Q</summary>
        private TranslationItem peripheralsIOCount16I32Q;

        /// <summary>Text for OptionsCard Card nome 32I0Q</summary>
        private TranslationItem peripheralsIOCount32I0Q;

        /// <summary>Text for OptionsCard Card nome 32I16Q</summary>
        private TranslationItem peripheralsIOCount32I16Q;

        /// <summary>Text for OptionsCard Card nome 32I32Q</summary>
        private TranslationItem peripheralsIOCount32I32Q;

        /// <summary>Warning if CDO device name already exists</summary>
        private TranslationItem peripheralsDeviceNameExists;

        /// <summary>Caption for warning</summary>
        private TranslationItem peripheralsDeviceNameExistsCaption;

        /// <summary>Advice text</summary>
        private TranslationItem peripheralsAdvice;

        /// <summary>"Baud rate" text</summary>
        private TranslationItem canBaudrate;

        /// <summary>"125 kbit/s" text</summary>
        private TranslationItem baudrate125;

        /// <summary>"250 kbit/s" text</summary>
        private TranslationItem baudrate250;

        /// <summary>"500 kbit/s" text</summary>
        private TranslationItem baudrate500;

        /// <summary>"1000 kbit/s" text</summary>
        private TranslationItem baudrate1000;

        /// <summary>"Type" text</summary>
        private TranslationItem type;

        /// <summary>"Cyclic I/O" text</summary>
        private TranslationItem cyclicIO;

        /// <summary>"Acyclic" text</summary>
        private TranslationItem acyclic;

        /// <summary>"Device name" text</summary>
        private TranslationItem deviceName;

        /// <summary>"CAN ID" text</summary>
        private TranslationItem cANID;

        /// <summary>"I/Os" text</summary>
        private TranslationItem iOs;

        /// <summary>"Activated" text</summary>
        private TranslationItem activated;

        /// <summary>Text for "SDO List"</summary>
        private TranslationItem sdoList;

        /// <summary>"Comment" text</summary>
        private TranslationItem comment;

        /// <summary>"Object ID" text</summary>
        private TranslationItem objectID;

        /// <summary>"Subindex" text</summary>
        private TranslationItem subindex;

        /// <summary>"Object length" text</summary>
        private TranslationItem objectLength;

        /// <summary>"Object value" text</summary>
        private TranslationItem objectValue;

        // All other.
        /// <summary>Reset Dialog before reset Project: Text</summary>
        private TranslationItem warningTextReset;

        /// <summary>Reset Dialog before reset Project: Title</summary>
        private TranslationItem warningTitleReset;

        /// <summary>Text of the message the OutputWindow prints when a log message is
        /// received from the controller. This text will be added to the error text
        /// when writing that error text to the message window</summary>
        private TranslationItem outputWindowLogMessageHeader;

        /// <summary>Printed to OutputWindow when the connection attempt has been aborted by the user</summary>
        private TranslationItem outputWindowConnectingAborted;

        /// <summary>Printed to OutputWindow at the beginning of a compilation</summary>
        private TranslationItem outputWindowCompilationStarted;

        /// <summary>Printed to OutputWindow if there has been an error in program</summary>
        private TranslationItem outputWindowCompilationErrorProgram;

        /// <summary>Printed to OutputWindow if there has been an error in variables</summary>
        private TranslationItem outputWindowCompilationErrorVariables;

        /// <summary>Printed to OutputWindow if there is a name conflict</summary>
        private TranslationItem outputWindowCompilationErrorProjectname;

        /// <summary>Printed to OutputWindow at the successful end of a compilation</summary>
        private TranslationItem outputWindowCompilationFinished;

        /// <summary>Printed to OutputWindow at the aborted compilation</summary>
        private TranslationItem outputWindowCompilationAborted;

        /// <summary>Option Card print text 0</summary>
        private TranslationItem printOptionCard0;

        /// <summary>Option Card print text 1</summary>
        private TranslationItem printOptionCard1;

        /// <summary>Option Card print text 2</summary>
        private TranslationItem printOptionCard2;

        /// <summary>Option Card print text 3</summary>
        private TranslationItem printOptionCard3;

        /// <summary>Option Card print text 4</summary>
        private TranslationItem printOptionCard4;

        /// <summary>Option Card print text 5</summary>
        private TranslationItem printOptionCard5;

        /// <summary>Option Card print text 6</summary>
        private TranslationItem printOptionCard6;

        /// <summary>Option Card print text 7</summary>
        private TranslationItem printOptionCard7;

        /// <summary>Option Card print text 8</summary>
        private TranslationItem printOptionCard8;

        /// <summary>Option Card print text 9</summary>
        private TranslationItem printOptionCard9;

        /// <summary>Option Card print text 10</summary>
        private TranslationItem printOptionCard10;

        /// <summary>Option Card print text 11</summary>
        private TranslationItem printOptionCard11;

        /// <summary>CANDevice print text 0</summary>
        private TranslationItem printCANDevice0;

        /// <summary>CANDevice print text 1</summary>
        private TranslationItem printCANDevice1;

        /// <summary>CANDevice print text 2</summary>
        private TranslationItem printCANDevice2;

        /// <summary>CANDevice print text 3</summary>
        private TranslationItem printCANDevice3;

        /// <summary>CANDevice print text 4</summary>
        private TranslationItem printCANDevice4;

        // Message in header line of InputSelectDirectoryForm at program import/export
        //In this context a Directory is meant as a path without the program/project name
        private TranslationItem wizardImportExportSourceDirectoryTitle;

        // Message in header line of InputSelectDirectoryForm at program import/export
        //In this context a Directory is meant as a path without the program/project name
        private TranslationItem wizardImportExportTargetDirectoryTitle;

        // Message caption in Message.Show(String, String)-form at program import/export
        private TranslationItem wizardImportExportInvalidDirectoryTitle;

        // Message in MessageBox
        private TranslationItem wizardImportExportInvalidDirectoryText;

        // Message caption in Message.Show(String, String)-form at program import/export
        private TranslationItem wizardImportExportNothingSelectedTitle;

        // Text for Searching at program import/export
        private TranslationItem wizardImportExportSearch;

        // Message caption in Message.Show-form at program import/export
        private TranslationItem wizardImportExportConflictTitle;

        // Message caption in Message.Show(String, String)-form at program import/export
        private TranslationItem wizardImportExportConflictsTitle;


        // Message caption in Message.Show-form at program import/export
        private TranslationItem wizardImportExportImportFinishedTitle;

        // Message caption in Message.Show-form at program import/export
        private TranslationItem wizardImportExportExportFinishedTitle;

        // Message caption in Message.Show-form at program import/export
        private TranslationItem wizardImportExportImportFailedTitle;

        // Message caption in Message.Show-forms at program import/export
        private TranslationItem wizardImportExportExportFailedTitle;

        // Text after 'Source directory:' (ImportExportPage)
        //In this context a Directory is meant as a path without the program/project name
        private TranslationItem wizardSourceDirectoryText;

        // Text after 'Source directory:' (ImportExportPage)
        //In this context a Directory is meant as a path without the program/project name
        private TranslationItem wizardTargetDirectoryText;

        // Heading for ImportPage
        private TranslationItem wizardImportProgramsTitle;

        // Heading for ExportPage
        private TranslationItem wizardExportProgramTitle;

        // Message at Message.Show(String, String)-forms at program import/export
        private TranslationItem wizardImportExportProgramsNothingSelectedText;

        // Message at Message.Show(String, String)-forms at program import/export
        private TranslationItem wizardImportProgramsSelectProjectText;

        // Heading of SelectProgramsForm at program import/export
        private TranslationItem wizardSelectProgramsTitle;

        //Heading for ImportPage
        private TranslationItem wizardSelectProgramsImportText;

        // Message for ReplaceDialog at program import/export
        private TranslationItem wizardConflictProgramImportText;

        // Message for ReplaceDialog at program import/export
        private TranslationItem wizardConflictProgramExportText;

        // Message at Message.Show(String)-form at program import/export
        private TranslationItem wizardImportProgramsFinishedText;

        // Message at Message.Show(String)-form at program import/export
        private TranslationItem wizardExportProgramFinishedText;

        // Message at Message.Show(String)-forms at program import/export
        private TranslationItem wizardImportProgramsFailedText;

        // Message at Message.Show(String)-forms at program import/export
        private TranslationItem wizardExportProgramFailedText;

        // Heading for ImportPage
        private TranslationItem wizardImportProjectsTitle;

        // Heading for ExportPage
        private TranslationItem wizardExportProjectTitle;

        // Message at Message.Show(String, String)-forms at project import/export
        private TranslationItem wizardImportExportProjectsNothingSelectedText;

        // Message at Message.Show(String, String)-forms at project import/export
        private TranslationItem wizardImportProgramsNoProjectSelectedText;

        // Heading of SelectProjectsForm at program import/export
        private TranslationItem wizardSelectProjectsTitle;

        // Heading of SelectProjectsForm at project import
        private TranslationItem wizardSelectProjectsImportText;

        // Heading of SelectProjectsForm at project export
        private TranslationItem wizardSelectProjectsExportText;

        // Message for ReplaceDialog at project import/export
        private TranslationItem wizardConflictProjectImportText;

        // Message for ReplaceDialog at project import/export
        private TranslationItem wizardConflictProjectExportText;

        // Message at Message.Show(String)-form at project import/export
        private TranslationItem wizardImportProjectsFinishedText;

        // Message at Message.Show(String)-form at project import/export
        private TranslationItem wizardExportProjectFinishedText;

        // Message at Message.Show(String)-forms at project import/export
        private TranslationItem wizardImportProjectsFailedText;

        // Message at Message.Show(String)-forms at project import/export
        private TranslationItem wizardExportProjectFailedText;

        /// <summary>
        /// Title and message of the notice shown when the IP address has changed; the two are used
        /// as a pair.
        /// </summary>
        private TranslationItem iPAddressChangedTitle;
        /// <summary>
        /// Body of the IP address change notice that goes with the title above.
        /// </summary>
        private TranslationItem iPAddressChangedMessage;

        /// <summary>
        /// Texts for the CODESYS page: status, available actions, project state, target checks and
        /// the wait dialog shown during long operations.
        /// </summary>
        private TranslationItem codesysStatus;
        private TranslationItem codesysActions;
        private TranslationItem codesysNotAvailable;
        /// <summary>
        /// Warning shown when the plugin name changes while a CODESYS project depends on it.
        /// </summary>
        private TranslationItem codesysChangePluginnameWarning;
        private TranslationItem codesysProjectStatusUpToDate;
        private TranslationItem codesysProjectStatusNeedsUpdate;
        /// <summary>
        /// Shown when the CODESYS project was made for a different target.
        /// </summary>
        private TranslationItem codesysMessageIncompatibleTarget;
        private TranslationItem codesysLastWriteTime;
        private TranslationItem codesysModifyTime;
        private TranslationItem codesysCompilerVersion;
        private TranslationItem codesysStartCodesys;
        /// <summary>
        /// CodesysResetProject is the command text and CodesysResetProjectWarning its confirmation.
        /// Keep both in step if either changes.
        /// </summary>
        private TranslationItem codesysResetProject;
        private TranslationItem codesysResetProjectWarning;
        private TranslationItem codesysWriteConfiguration;
        private TranslationItem codesysCompileProject;
        /// <summary>
        /// Title and text of the dialog that stays open while CODESYS works.
        /// </summary>
        private TranslationItem codesysWaitDialogTitle;
        private TranslationItem codesysWaitDialogText;
        /// <summary>
        /// Reported when writing the configuration into the CODESYS project fails.
        /// </summary>
        private TranslationItem codesysUpdateConfigurationFailed;

        /// <summary>
        /// Upload and download each have controller and directory variants of the title. The caller
        /// picks the one that matches the transfer target.
        /// </summary>
        private TranslationItem uploadDownloadDialogTitleDownloadController;
        private TranslationItem uploadDownloadDialogTitleDownloadDirectory;
        private TranslationItem uploadDownloadDialogTitleUploadController;
        private TranslationItem uploadDownloadDialogTitleUploadDirectory;
        /// <summary>
        /// Captions and options of the upload/download dialog: what to transfer, whether to delete
        /// first, and the path.
        /// </summary>
        private TranslationItem uploadDownloadDialogActions;
        private TranslationItem uploadDownloadDialogTextDownloadController;
        private TranslationItem uploadDownloadDialogTextDownloadDirectory;
        private TranslationItem uploadDownloadDialogTextUpload;
        private TranslationItem uploadDownloadDialogTransmitConfiguration;
        private TranslationItem uploadDownloadDialogTransmitProjects;
        /// <summary>
        /// Each direction and target has its own delete-before-transfer text, so the wording can
        /// name what gets deleted.
        /// </summary>
        private TranslationItem uploadDownloadDialogDeleteBeforeDownloadController;
        private TranslationItem uploadDownloadDialogDeleteBeforeDownloadDirectory;
        private TranslationItem uploadDownloadDialogDeleteBeforeUpload;
        /// <summary>
        /// CODESYS transfer option, with separate texts for when CODESYS is missing and for when
        /// the project has the wrong target.
        /// </summary>
        private TranslationItem uploadDownloadDialogTransmitCodesys;
        private TranslationItem uploadDownloadDialogCodesysNotAvailable;
        private TranslationItem uploadDownloadDialogCodesysWrongTarget;
        private TranslationItem uploadDownloadDialogCodesysNotAvailableText;
        /// <summary>
        /// Buttons and path selection of the upload/download dialog.
        /// </summary>
        private TranslationItem uploadDownloadDialogButtonOk;
        private TranslationItem uploadDownloadDialogButtonCancel;
        private TranslationItem uploadDownloadDialogPath;
        private TranslationItem uploadDownloadDialogSelectPath;
        /// <summary>
        /// Title and text shown when an upload yields a configuration that is not valid.
        /// </summary>
        private TranslationItem uploadInvalidConfigurationTitle;
        private TranslationItem uploadInvalidConfigurationText;

        // User Messages
        private TranslationItem userMessagesName;
        /// <summary>
        /// Column headers of the user messages table.
        /// </summary>
        private TranslationItem userMessagesColumnLanguage;
        private TranslationItem userMessagesColumnMessage;

        ///<summary>Heading for "Currently visible languages".</summary>
        private TranslationItem userMessagesCurrentlyVisibleLanguages;

        /// <summary>Heading for "Main language".</summary>
        private TranslationItem userMessagesMainLanguage;

        /// <summary>Heading for "Translation language".</summary>
        private TranslationItem userMessagesTranslationLanguage;

        /// <summary>Label for "Translation active".</summary>
        private TranslationItem userMessagesTranslationActive;

        /// <summary>
        /// Message box text for a device name that is not accepted.
        /// </summary>
        private TranslationItem messageBoxWrongDeviceName;
        /// <summary>
        /// Shown for a user message language entry that is not valid.
        /// </summary>
        private TranslationItem userMessagesLanguageInvalid;
        /// <summary>
        /// Language names for the user messages editor. These are separate from the languageXX
        /// items used for the startup language.
        /// </summary>
        private TranslationItem userMessagesLanguageen;
        private TranslationItem userMessagesLanguagede;
        private TranslationItem userMessagesLanguagefr;
        private TranslationItem userMessagesLanguagees;
        private TranslationItem userMessagesLanguageit;
        /// <summary>
        /// Short language items. The leading underscore is needed because the public properties are
        /// named en, de, fr, es, it and zh, and the fields cannot share those names.
        /// </summary>
        private TranslationItem _en;
        private TranslationItem _de;
        private TranslationItem _fr;
        private TranslationItem _es;
        private TranslationItem _it;
        private TranslationItem _zh;
        /// <summary>
        /// Caption and text of the confirmation shown before a user message is deleted.
        /// </summary>
        private TranslationItem userMessagesWarningDeleteTitle;
        private TranslationItem userMessagesWarningDeleteText;

        // Toolsystem texts

        /// <summary>Texts for the column headers in a listview.</summary>
        private TranslationItem columnHeaderNumber;
        /// <summary>
        /// List entry shown when no tool system is selected.
        /// </summary>
        private TranslationItem toolSystemNothing;

        /// <summary>
        /// Encoder latch choices: off, rising edge and falling edge.
        /// </summary>
        private TranslationItem encoderLatchDeactivated;

        /// <summary>
        /// Encoder latch on the rising edge.
        /// </summary>
        private TranslationItem encoderLatchRaising;

        /// <summary>
        /// Encoder latch on the falling edge.
        /// </summary>
        private TranslationItem encoderLatchFalling;

        /// <summary>Text for "Enable FTL Encryption"</summary>
        private TranslationItem ftlEncryptionSettings;

        /// <summary>Text for "Enable FTL Encryption"</summary>
        private TranslationItem ftlEncryptionEnable;

        /// <summary>Text for "Password"</summary>
        private TranslationItem ftlEncryptionPassword;

        /// <summary>Text for "Show Password"</summary>
        private TranslationItem ftlEncryptionShowPassword;

        /// <summary>Text for "Disable FTL Encryption"</summary>
        private TranslationItem ftlEncryptionDialogDisableEncryptionTitle;

        /// <summary>Text for "Do you want to disabled FTL Encryption"</summary>
        private TranslationItem ftlEncryptionDialogDisableEncryptionText;


        /// <summary>Text for "FTL Encryption Advice"</summary>
        private TranslationItem ftlEncryptionAdvice;

        /// <summary>Discription for project.</summary>
        private TranslationItem ftlEncryptionEncryptProject;


        /// <summary>Text for "Enter Password"</summary>
        private TranslationItem ftlEncryptionPasswordDialogPasswordNecessaryTitle;

        /// <summary>Text for "Enter Password for decryption"</summary>
        private TranslationItem ftlEncryptionPasswordDialogPasswordNecessaryText;

        /// <summary>Text for "Remember Password"</summary>
        private TranslationItem ftlEncryptionPasswordDialogPasswordNecessaryRememberPassword;

        /// <summary>Text for "Incorrect password"</summary>
        private TranslationItem ftlEncryptionPasswordDialogPasswordNecessaryInvalidPassword;

        /// <summary>Text for "Encryption Error"</summary>
        private TranslationItem ftlEncryptionEncryptionErrorTitle;

        /// <summary>Text for "Cannot encrypt project file"</summary>
        private TranslationItem ftlEncryptionEncryptionErrorText;

        /// <summary>Text for "Decryption Error"</summary>
        private TranslationItem ftlEncryptionDecryptionErrorTitle;

        /// <summary>Text for "Cannot decrypt project file"</summary>
        private TranslationItem ftlEncryptionDecryptionErrorText;

        /// <summary>Text for "Encrypted Project Detected.  Please enter the password."</summary>
        private TranslationItem ftlEncryptionEncryptedProjectDetected;

        /// <summary>Text for "Enable FTL Encryption after uploading"</summary>
        private TranslationItem ftlEncryptionEnableAfterUpload;

        /// <summary>Text for "Remove unencrypted contents"</summary>
        private TranslationItem ftlEncryptionRemoveUnencryptedContentsTitle;

        /// <summary>Text for "Remove and Download"</summary>
        private TranslationItem ftlEncryptionRemoveUnencryptedContentsText;

        /// <summary>Text for "Remove Encrypted Contents"</summary>
        private TranslationItem ftlEncryptionRemoveEncryptedContentsTitle;

        /// <summary>Text for "Remove and Upload"</summary>
        private TranslationItem ftlEncryptionRemoveEncryptedContentsText;

        /// <summary>Text for the must be greater than value </summary>
        private TranslationItem errorProviderGreaterThanValue;

        /// <summary>Label for the reference position</summary>
        private TranslationItem handlingFeedConstantx1ReferencePosition;

        /// <summary>Label for length of gauge</summary>
        private TranslationItem handlingFeedConstantLengthOfGauge;

        /// <summary>Label for actual position in the handlingaxisparameters</summary>
        private TranslationItem handlingFeedConstantAxis1ActualPosition;

        /// <summary>Label for actual position in the handlingaxisparameters</summary>
        private TranslationItem handlingFeedConstantAxis2ActualPosition;

        /// <summary>Label for the old feedconstant</summary>
        private TranslationItem handlingFeedConstantFeedConstant1Old;

        /// <summary>Label for the old feedconstant</summary>
        private TranslationItem handlingFeedConstantFeedConstant2Old;

        /// <summary>Label for the MinimumPositionA1</summary>
        private TranslationItem handlingAxisParametersA1Min;

        /// <summary>Label for the MaximumPositionA1</summary>
        private TranslationItem handlingAxisParametersA1Max;

        /// <summary>Label for the MinimumPositionA2</summary>
        private TranslationItem handlingAxisParametersA2Min;

        /// <summary>Label for the MaximumPositionA2</summary>
        private TranslationItem handlingAxisParametersA2Max;

        /// <summary>Label for the feedConstant for axis one</summary>
        private TranslationItem handlingAxisParametersfc1New;

        /// <summary>Label for the feedConstant for axis two</summary>
        private TranslationItem handlingAxisParametersfc2New;

        /// <summary>Label for the basecoordinates</summary>
        private TranslationItem handlingBasecoordinatesBasecoordinates;

        /// <summary>Label for the x displacement</summary>
        private TranslationItem handlingBasecoordinatesXDisplacement;


        /// <summary>Constructor</summary>
        public CMXRC2TranslationTable() : 
                base(new string[]
                {
                    "EN",
                    "DE"
                })
        {
            // The parameterless table supports exactly two languages, English then German. Init
            // runs only after the base constructor has stored that list, so each item it creates
            // can find its language slots. Every field starts out null until Init assigns it.
            Init();
        }

        /// <summary>Constructor</summary>
        /// <param name="languages">list of defined languages</param>
        protected CMXRC2TranslationTable(string[] languages) : base(languages)
        {
            // Derived tables pass their own language list, and Init runs again after that base
            // call. Any text Init sets must therefore be valid for whatever list a subclass
            // supplies, not only for EN and DE.
            Init();
        }

        /// <summary>get the text object for ConfirmOverwriteDialogOverwriteProject</summary>
        public TranslationItem ConfirmOverwriteDialogOverwriteProject
        {
            // All getters below return the field as it is, with no lazy creation. An item that
            // Init never assigns reaches callers as null rather than as an empty text.
            get { return confirmOverwriteDialogOverwriteProject; }
        }

        /// <summary>get the text object for ConfirmOverwriteDialogOverwriteProgram</summary>
        public TranslationItem ConfirmOverwriteDialogOverwriteProgram
        {
            get { return confirmOverwriteDialogOverwriteProgram; }
        }

        /// <summary>get the text object for ConfirmOverwriteDialogTitleProjectReplace</summary>
        public TranslationItem ConfirmOverwriteDialogTitleProjectReplace
        {
            get { return confirmOverwriteDialogTitleProjectReplace; }
        }

        /// <summary>get the text object for confirmOverwriteDialogTitleProgramReplace</summary>
        public TranslationItem ConfirmOverwriteDialogTitleProgramReplace
        {
            get { return confirmOverwriteDialogTitleProgramReplace; }
        }

        /// <summary>get the text object for ConfirmOverwriteDialogQuestionPart1Program</summary>
        public TranslationItem ConfirmOverwriteDialogQuestionPart1Program
        {
            // Part1 is chosen by program or project, and Part2 is shared by both. The caller joins
            // them around the name.
            get { return confirmOverwriteDialogQuestionPart1Program; }
        }

        /// <summary>get the text object for ConfirmOverwriteDialogQuestionPart1Project</summary>
        public TranslationItem ConfirmOverwriteDialogQuestionPart1Project
        {
            get { return confirmOverwriteDialogQuestionPart1Project; }
        }

        /// <summary>get the text object for ConfirmOverwriteDialogQuestionPart2</summary>
        public TranslationItem ConfirmOverwriteDialogQuestionPart2
        {
            get { return confirmOverwriteDialogQuestionPart2; }
        }

        /// <summary>get the text object for ConfirmOverwriteDialogButtonYes</summary>
        public TranslationItem ConfirmOverwriteDialogButtonYes
        {
            get { return confirmOverwriteDialogButtonYes; }
        }

        /// <summary>get the text object for ConfirmOverwriteDialogButtonYesAll</summary>
        public TranslationItem ConfirmOverwriteDialogButtonYesAll
        {
            get { return confirmOverwriteDialogButtonYesAll; }
        }

        /// <summary>get the text object for ConfirmOverwriteDialogButtonNo</summary>
        public TranslationItem ConfirmOverwriteDialogButtonNo
        {
            get { return confirmOverwriteDialogButtonNo; }
        }

        /// <summary>get the text object for ConfirmOverwriteDialogButtonNoAll</summary>
        public TranslationItem ConfirmOverwriteDialogButtonNoAll
        {
            get { return confirmOverwriteDialogButtonNoAll; }
        }

        /// <summary>get the text object for CommandUserControlOptions</summary>
        public TranslationItem CommandUserControlOptions
        {
            get { return commandUserControlOptions; }
        }

        /// <summary>get the text object for CommandUserControlOptionsConfig</summary>
        public TranslationItem CommandUserControlOptionsConfig
        {
            get { return commandUserControlOptionsConfig; }
        }

        /// <summary>get the text object for CommandUserControlOptionsPrograms</summary>
        public TranslationItem CommandUserControlOptionsPrograms
        {
            get { return commandUserControlOptionsPrograms; }
        }

        /// <summary>get the text object for CommandUserControlReset</summary>
        public TranslationItem CommandUserControlReset
        {
            get { return commandUserControlReset; }
        }

        /// <summary>get the text object for CommandUserControlCompile</summary>
        public TranslationItem CommandUserControlCompile
        {
            get { return commandUserControlCompile; }
        }

        /// <summary>get the text object for CompileMessageSystemError</summary>
        public TranslationItem CompileMessageSystemError
        {
            get { return compileMessageSystemError; }
        }

        /// <summary>get the text object for OnlineMenuCommandInitFlashcard</summary>
        public TranslationItem OnlineMenuCommandInitFlashcard
        {
            get { return onlineMenuCommandInitFlashcard; }
        }

        /// <summary>get the text object for OnlineMenuCommandCDSAEmulationName</summary>
        public TranslationItem OnlineMenuCommandCDSAEmulationName
        {
            get { return onlineMenuCommandCDSAEmulationName; }
        }

        /// <summary>get the text object for OnlineMenuCommandCDSAEmulationStart</summary>
        public TranslationItem OnlineMenuCommandCDSAEmulationStart
        {
            get { return onlineMenuCommandCDSAEmulationStart; }
        }

        /// <summary>get the text object for OnlineMenuCommandCDSAEmulationLanguage</summary>
        public TranslationItem OnlineMenuCommandCDSAEmulationLanguage
        {
            get { return onlineMenuCommandCDSAEmulationLanguage; }
        }

        /// <summary>get the text object for OnlineMenuCommandStartCodesys</summary>
        public TranslationItem OnlineMenuCommandStartCodesys
        {
            get { return onlineMenuCommandStartCodesys; }
        }

        /// <summary>get the text object for OnlineMenuCommandDirectoryUpload</summary>
        public TranslationItem OnlineMenuCommandDirectoryUpload
        {
            get { return onlineMenuCommandDirectoryUpload; }
        }

        /// <summary>get the text object for OnlineMenuCommandDirectoryDownload</summary>
        public TranslationItem OnlineMenuCommandDirectoryDownload
        {
            get { return onlineMenuCommandDirectoryDownload; }
        }
        /// <summary>get the text object for StatusMessageUploadFailed</summary>
        public TranslationItem StatusMessageUploadFailed
        {
            get { return statusMessageUploadFailed; }
        }

        /// <summary>get the text object for StatusMessageDownloadFailed</summary>
        public TranslationItem StatusMessageDownloadFailed
        {
            get { return statusMessageDownloadFailed; }
        }

        /// <summary>get the text object for StatusMessageErrorInFile</summary>
        public TranslationItem StatusMessageErrorInFile
        {
            get { return statusMessageErrorInFile; }
        }

        /// <summary>get the text object for StatusMessageExportOK</summary>
        public TranslationItem StatusMessageExportOK
        {
            get { return statusMessageExportOK; }
        }

        /// <summary>get the text object for StatusMessageExportError</summary>
        public TranslationItem StatusMessageExportError
        {
            get { return statusMessageExportError; }
        }

        /// <summary>get the text object for StatusMessageImportOK</summary>
        public TranslationItem StatusMessageImportOK
        {
            get { return statusMessageImportOK; }
        }

        /// <summary>get the text object for StatusMessageImportError</summary>
        public TranslationItem StatusMessageImportError
        {
            get { return statusMessageImportError; }
        }

        /// <summary>get the text object for StatusMessageRemoteFirmwareVersionNotKnown</summary>
        public TranslationItem StatusMessageRemoteFirmwareVersionNotKnown
        {
            get { return statusMessageRemoteFirmwareVersionNotKnown; }
        }

        /// <summary>get the text object for StatusMessageLocalFirmwareUpdated</summary>
        public TranslationItem StatusMessageLocalFirmwareUpdated
        {
            get { return statusMessageLocalFirmwareUpdated; }
        }

        /// <summary>get the text object for OutputWindowRemoteFirmwareVersionNotKnown</summary>
        public TranslationItem OutputWindowRemoteFirmwareVersionNotKnown
        {
            get { return outputWindowRemoteFirmwareVersionNotKnown; }
        }

        /// <summary>get the text object for OutputWindowCodesysNotAvailable</summary>
        public TranslationItem OutputWindowCodesysNotAvailable
        {
            get { return outputWindowCodesysNotAvailable; }
        }

        /// <summary>get the text object for OutputWindowCodesysProjectDamaged</summary>
        public TranslationItem OutputWindowCodesysProjectDamaged
        {
            get { return outputWindowCodesysProjectDamaged; }
        }

        /// <summary>Access to the translation table object for MessageBoxTitleError</summary>        
        public TranslationItem MessageBoxTitleError
        {
            get { return messageBoxTitleError; }
        }

        /// <summary>Access to the translation table object for MessageBoxTitleWarning</summary>        
        public TranslationItem MessageBoxTitleWarning
        {
            get { return messageBoxTitleWarning; }
        }

        /// <summary>Access to the translation table object for MessageBoxTitleInfo</summary>        
        public TranslationItem MessageBoxTitleInfo
        {
            get { return messageBoxTitleInfo; }
        }

        /// <summary>Access to the translation table object for MessageBoxTitleSuccess</summary>        
        public TranslationItem MessageBoxTitleSuccess
        {
            get { return messageBoxTitleSuccess; }
        }

        /// <summary>Get the text object for ProjectManagerNameInUse</summary>        
        public TranslationItem ProjectManagerNameInUse
        {
            get { return projectManagerNameInUse; }
        }

        /// <summary>Get the text object for ProjectManagerProjectNotExistingAnymore</summary>        
        public TranslationItem ProjectManagerProjectNotExistingAnymore
        {
            get { return projectManagerProjectNotExistingAnymore; }
        }

        /// <summary>Get the text object for ProjectManagerProgramNotExistingAnymore</summary>        
        public TranslationItem ProjectManagerProgramNotExistingAnymore
        {
            get { return projectManagerProgramNotExistingAnymore; }
        }

        /// <summary>get the text object for CommunicationMessageNoSuchProjectFound</summary>        
        public TranslationItem CommunicationMessageNoSuchProjectFound
        {
            get { return communicationMessageNoSuchProjectFound; }
        }

        /// <summary>get the text object for CommunicationMessageNoProjectsFound</summary>        
        public TranslationItem CommunicationMessageNoProjectsFound
        {
            get { return communicationMessageNoProjectsFound; }
        }

        /// <summary>get the text object for CommunicationMessageNoProgramsInProject</summary>        
        public TranslationItem CommunicationMessageNoProgramsInProject
        {
            get { return communicationMessageNoProgramsInProject; }
        }

        /// <summary>get the text object for CommunicationMessageErrorAccessingShare</summary>        
        public TranslationItem CommunicationMessageErrorAccessingShare
        {
            get { return communicationMessageErrorAccessingShare; }
        }

        /// <summary>get the text object for CommunicationMessageCredentialsConfict</summary>        
        public TranslationItem CommunicationMessageCredentialsConfict
        {
            get { return communicationMessageCredentialsConfict; }
        }

        /// <summary>get the text object for CommunicationMessageControlInterfaceNotAvailable</summary>        
        public TranslationItem CommunicationMessageControlInterfaceNotAvailable
        {
            get { return communicationMessageControlInterfaceNotAvailable; }
        }

        /// <summary>get the text object for CommunicationMessageFirmwareOutdated</summary>
        public TranslationItem CommunicationMessageFirmwareOutdated
        {
            get { return communicationMessageFirmwareOutdated; }
        }

        /// <summary>get the text object for CommunicationMessageFirmwareNotCompatible</summary>
        public TranslationItem CommunicationMessageFirmwareNotCompatible
        {
            get { return communicationMessageFirmwareNotCompatible; }
        }

        /// <summary>get the text object for CommunicationMessageConnectUnhandledError</summary>        
        public TranslationItem CommunicationMessageConnectUnhandledError
        {
            get { return communicationMessageConnectUnhandledError; }
        }

        /// <summary>get the text object for CommunicationMessageCouldNotConnect</summary>        
        public TranslationItem CommunicationMessageCouldNotConnect
        {
            get { return communicationMessageCouldNotConnect; }
        }

        /// <summary>get the text object for CommunicationMessageConnectionLostTitle</summary>        
        public TranslationItem CommunicationMessageConnectionLostTitle
        {
            get { return communicationMessageConnectionLostTitle; }
        }

        /// <summary>get the text object for CommunicationMessageConnectionLostMessage</summary>        
        public TranslationItem CommunicationMessageConnectionLostMessage
        {
            get { return communicationMessageConnectionLostMessage; }
        }

        /// <summary>Get the text object for InitializeFlashcardTitle</summary>        
        public TranslationItem InitializeFlashcardTitle
        {
            get { return initializeFlashcardTitle; }
        }

        /// <summary>Get the text object for InitializeFlashcardInvalidDirectory</summary>        
        public TranslationItem InitializeFlashcardInvalidDirectory
        {
            get { return initializeFlashcardInvalidDirectory; }
        }

        /// <summary>Get the text object for InitializeFlashcardWarningPossibleInvalidFlashcardDirectory</summary>        
        public TranslationItem InitializeFlashcardWarningPossibleInvalidFlashcardDirectory
        {
            get { return initializeFlashcardWarningPossibleInvalidFlashcardDirectory; }
        }

        /// <summary>Get the text object for InitializeFlashcardErrorRemovingFiles</summary>        
        public TranslationItem InitializeFlashcardErrorRemovingFiles
        {
            get { return initializeFlashcardErrorRemovingFiles; }
        }

        /// <summary>Get the text object for InitializeFlashcardWarningEmergencyMode</summary>        
        public TranslationItem InitializeFlashcardWarningEmergencyMode
        {
            get { return initializeFlashcardWarningEmergencyMode; }
        }

        /// <summary>Get the text object for CodesysOverwriteWarning</summary>        
        public TranslationItem CodesysOverwriteWarning
        {
            get { return codesysOverwriteWarning; }
        }

        /// <summary>Get the text object for DialogCodesysIpConfigDescription</summary>        
        public TranslationItem DialogCodesysIpConfigDescription
        {
            get { return dialogCodesysIpConfigDescription; }
        }

        /// <summary>Get the text object for DialogCodesysIpConfigGroupBoxIp</summary>        
        public TranslationItem DialogCodesysIpConfigGroupBoxIp
        {
            get { return dialogCodesysIpConfigGroupBoxIp; }
        }

        /// <summary>Get the text object for DialogCodesysIpConfigRadioButtonNIC1</summary>        
        public TranslationItem DialogCodesysIpConfigRadioButtonNIC1
        {
            get { return dialogCodesysIpConfigRadioButtonNIC1; }
        }

        /// <summary>Get the text object for DialogCodesysIpConfigRadioButtonNIC2</summary>        
        public TranslationItem DialogCodesysIpConfigRadioButtonNIC2
        {
            get { return dialogCodesysIpConfigRadioButtonNIC2; }
        }

        /// <summary>Get the text object for DialogCodesysIpConfigRadioButtonNONE</summary>        
        public TranslationItem DialogCodesysIpConfigRadioButtonNONE
        {
            get { return dialogCodesysIpConfigRadioButtonNONE; }
        }

        /// <summary>Get the text object for DialogInterfaceSettingsTitle</summary>        
        public TranslationItem DialogInterfaceSettingsTitle
        {
            get { return dialogInterfaceSettingsTitle; }
        }

        /// <summary>Get the text object for DialogInterfaceSettingsButtonScan</summary>        
        public TranslationItem DialogInterfaceSettingsButtonScan
        {
            get { return dialogInterfaceSettingsButtonScan; }
        }

        /// <summary>Get the text object for ImportExportUserMessagesButtonImport</summary>        
        public TranslationItem ImportExportUserMessagesButtonImport
        {
            get { return importExportUserMessagesButtonImport; }
        }

        /// <summary>Get the text object for ImportExportUserMessagesButtonExport</summary>        
        public TranslationItem ImportExportUserMessagesButtonExport
        {
            get { return importExportUserMessagesButtonExport; }
        }

        /// <summary>Get the text object for ImportExportUserMessagesGroupBoxTitle</summary>        
        public TranslationItem ImportExportUserMessagesGroupBoxTitle
        {
            get { return importExportUserMessagesGroupBoxTitle; }
        }

        /// <summary>Get the text object for ImportExportUserMessagesConfirmOverwrite</summary>        
        public TranslationItem ImportExportUserMessagesConfirmOverwrite
        {
            get { return importExportUserMessagesConfirmOverwrite; }
        }

        /// <summary>Get the text object for ScanNetworkFormButtonScan</summary>        
        public TranslationItem ScanNetworkFormButtonScan
        {
            get { return scanNetworkFormButtonScan; }
        }

        /// <summary>Get the text object for ScanNetworkFormScanInProgress</summary>        
        public TranslationItem ScanNetworkFormScanInProgress
        {
            get { return scanNetworkFormScanInProgress; }
        }

        /// <summary>Get the text object for ScanNetworkFormNoControllerFound</summary>        
        public TranslationItem ScanNetworkFormNoControllerFound
        {
            get { return scanNetworkFormNoControllerFound; }
        }

        /// <summary>Get the text object for ScanNetworkFormScanFinished</summary>        
        public TranslationItem ScanNetworkFormScanFinished
        {
            get { return scanNetworkFormScanFinished; }
        }

        /// <summary>Get the text object for ScanNetworkFormIP</summary>        
        public TranslationItem ScanNetworkFormIP
        {
            get { return scanNetworkFormIP; }
        }

        /// <summary>Get the text object for ScanNetworkFormMAC</summary>        
        public TranslationItem ScanNetworkFormMAC
        {
            get { return scanNetworkFormMAC; }
        }

        /// <summary>Get the text object for ScanNetworkFormSerial</summary>        
        public TranslationItem ScanNetworkFormSerial
        {
            get { return scanNetworkFormSerial; }
        }

        /// <summary>Get the text object for ScanNetworkFormName</summary>        
        public TranslationItem ScanNetworkFormName
        {
            get { return scanNetworkFormName; }
        }

        /// <summary>Get the text object for ScanNetworkFormFirmware</summary>        
        public TranslationItem ScanNetworkFormFirmware
        {
            get { return scanNetworkFormFirmware; }
        }

        /// <summary>Get the text object for TransformationsPanelImportSuccess</summary>        
        public TranslationItem TransformationsPanelImportSuccess
        {
            get { return transformationsPanelImportSuccess; }
        }

        /// <summary>Get the text object for TransformationsPanelImportFeedConstantsWarning</summary>        
        public TranslationItem TransformationsPanelImportFeedConstantsWarning
        {
            get { return transformationsPanelImportFeedConstantsWarning; }
        }

        /// <summary>Get the text object for HandlingPanelResetWarning</summary>        
        public TranslationItem HandlingPanelResetWarning
        {
            get { return handlingPanelResetWarning; }
        }

        /// <summary>Get the text object for TransformationsPanelImportError</summary>        
        public TranslationItem TransformationsPanelImportError
        {
            get { return transformationsPanelImportError; }
        }

        /// <summary>Get the text object for TooltipReset</summary>        
        public TranslationItem TooltipReset
        {
            get { return tooltipReset; }
        }

        /// <summary>Access to the translation table object for UnitTypeEmpty</summary>        
        public TranslationItem UnitTypeEmpty
        {
            get { return unitTypeEmpty; }
        }

        /// <summary>Access to the translation table object for UnitTypeTime</summary>        
        public TranslationItem UnitTypeTime
        {
            get { return unitTypeTime; }
        }

        /// <summary>Access to the translation table object for UnitTypeMillimeter</summary>        
        public TranslationItem UnitTypeMillimeter
        {
            get { return unitTypeMillimeter; }
        }

        /// <summary>Access to the translation table object for UnitTypeDegree</summary>        
        public TranslationItem UnitTypeDegree
        {
            get { return unitTypeDegree; }
        }

        /// <summary>Access to the translation table object for UnitTypePosition</summary>        
        public TranslationItem UnitTypePosition
        {
            get { return unitTypePosition; }
        }

        /// <summary>Access to the translation table object for UnitTypeMillimeterVelocity</summary>        
        public TranslationItem UnitTypeMillimeterVelocity
        {
            get { return unitTypeMillimeterVelocity; }
        }

        /// <summary>Access to the translation table object for UnitTypeDegreeVelocity</summary>        
        public TranslationItem UnitTypeDegreeVelocity
        {
            get { return unitTypeDegreeVelocity; }
        }

        /// <summary>Access to the translation table object for UnitTypeVelocity</summary>        
        public TranslationItem UnitTypeVelocity
        {
            get { return unitTypeVelocity; }
        }

        /// <summary>Access to the translation table object for UnitTypeMillimeterAcceleration</summary>        
        public TranslationItem UnitTypeMillimeterAcceleration
        {
            get { return unitTypeMillimeterAcceleration; }
        }

        /// <summary>Access to the translation table object for UnitTypeAcceleration</summary>        
        public TranslationItem UnitTypeAcceleration
        {
            get { return unitTypeAcceleration; }
        }

        /// <summary>Access to the translation table object for UnitTypeMillimeterJerk</summary>        
        public TranslationItem UnitTypeMillimeterJerk
        {
            get { return unitTypeMillimeterJerk; }
        }

        /// <summary>Access to the translation table object for UnitTypeJerk</summary>        
        public TranslationItem UnitTypeJerk
        {
            get { return unitTypeJerk; }
        }

        /// <summary>Access to the translation table object for UnitTypeFeedConstant</summary>        
        public TranslationItem UnitTypeFeedConstant
        {
            get { return unitTypeFeedConstant; }
        }

        /// <summary>Get the text object for IPAdress</summary>        
        public TranslationItem IPAddress
        {
            get { return iPAddress; }
        }

        /// <summary>Access to the translation table object for UnitTypePercent</summary>        
        public TranslationItem UnitTypePercent
        {
            get { return unitTypePercent; }
        }

        /// <summary>Access to the translation table object for UnitTypePositionSimple</summary>        
        public TranslationItem UnitTypePositionSimple
        {
            get { return unitTypePositionSimple; }
        }

        /// <summary>Access to the translation table object for UnitTypeFeedConstantSimple</summary>        
        public TranslationItem UnitTypeFeedConstantSimple
        {
            get { return unitTypeFeedConstantSimple; }
        }

        /// <summary>Get the text object for ConfigurationName</summary>        
        public TranslationItem ConfigurationName
        {
            get { return configurationName; }
        }

        /// <summary>Get the text object for ParametersName</summary>        
        public TranslationItem ParametersName
        {
            get { return parametersName; }
        }

        /// <summary>Get the text object for ModulesName</summary>        
        public TranslationItem ModulesName
        {
            get { return modulesName; }
        }

        /// <summary>Get the translation table object for HandlingTypeName</summary>        
        public TranslationItem HandlingTypeName
        {
            get { return handlingTypeName; }
        }

        /// <summary>Get the text object for SignalSelectionName</summary>        
        public TranslationItem SignalSelectionName
        {
            get { return signalSelectionName; }
        }

        /// <summary>Get the text object for BasicCoordinatesName</summary>        
        public TranslationItem BasicCoordinatesName
        {
            get { return basicCoordinatesName; }
        }

        /// <summary>Get the translation table object for ToolCoordinatesName</summary>        
        public TranslationItem ToolCoordinatesName
        {
            get { return toolCoordinatesName; }
        }

        /// <summary>Get the text object for AxisLinkName</summary>        
        public TranslationItem AxisLinkName
        {
            get { return axisLinkName; }
        }

        /// <summary>Get the text object for Transformations</summary>        
        public TranslationItem Transformations
        {
            get { return transformations; }
        }

        /// <summary>Get the text object for DynamicValuesName</summary>        
        public TranslationItem DynamicValuesName
        {
            get { return dynamicValuesName; }
        }

        /// <summary>Get the text object for WristAxisName</summary>        
        public TranslationItem WristAxisName
        {
            get { return wristAxisName; }
        }

        /// <summary>Get the text object for PathLimitationsName</summary>        
        public TranslationItem PathLimitationsName
        {
            get { return pathLimitationsName; }
        }

        /// <summary>Get the text object for PeripheralsName</summary>        
        public TranslationItem PeripheralsName
        {
            get { return peripheralsName; }
        }

        /// <summary>Get the text object for PatchEditorName</summary>
        public TranslationItem PatchEditorName
        {
            get { return patchEditorName; }
        }

        /// <summary>Get the text object for FtlEncryption</summary>
        public TranslationItem FtlEncryption
        {
            get { return ftlEncryption; }
        }

        /// <summary>Get the text object for CodesysName</summary>        
        public TranslationItem CodesysName
        {
            get { return codesysName; }
        }

        /// <summary>Get the text object for ProgramSetsName</summary>        
        public TranslationItem ProgramSetsName
        {
            get { return programSetsName; }
        }

        /// <summary>Get the text object for ProgramSetsUploadDownloadBox</summary>        
        public TranslationItem ProgramSetsUploadDownloadBox
        {
            get { return programSetsUploadDownloadBox; }
        }

        /// <summary>Get the text object for ProgramTableUpload</summary>        
        public TranslationItem ProgramTableUpload
        {
            get { return programTableUpload; }
        }

        /// <summary>Get the text object for ProgramTableDownload</summary>        
        public TranslationItem ProgramTableDownload
        {
            get { return programTableDownload; }
        }

        /// <summary>Get the text object for ProgramTableImport</summary>        
        public TranslationItem ProgramTableImport
        {
            get { return programTableImport; }
        }

        /// <summary>Get the text object for ProgramTableExport</summary>        
        public TranslationItem ProgramTableExport
        {
            get { return programTableExport; }
        }


        /// <summary>Get the text object for ToolTableName</summary>        
        public TranslationItem ToolTableName
        {
            get { return toolTableName; }
        }

        /// <summary>Get the text object for ToolTableColumnTool</summary>        
        public TranslationItem ToolTableColumnTool
        {
            get { return toolTableColumnTool; }
        }

        /// <summary>Get the text object for ReferenceSystemTableName</summary>        
        public TranslationItem ReferenceSystemTableName
        {
            get { return referenceSystemTableName; }
        }

        /// <summary>Get the text object for ReferenceSystemTableColumnReferenceSystem</summary>        
        public TranslationItem ReferenceSystemTableColumnReferenceSystem
        {
            get { return referenceSystemTableColumnReferenceSystem; }
        }

        /// <summary>Get the text object for ToolTableContextMenuCopy</summary>        
        public TranslationItem ToolTableContextMenuCopy
        {
            get { return toolTableContextMenuCopy; }
        }

        /// <summary>Get the text object for ToolTableContextMenuDelete</summary>        
        public TranslationItem ToolTableContextMenuDelete
        {
            get { return toolTableContextMenuDelete; }
        }

        /// <summary>Get the text object for ToolTableContextMenuPaste</summary>        
        public TranslationItem ToolTableContextMenuPaste
        {
            get { return toolTableContextMenuPaste; }
        }

        /// <summary>Get the text object for ProgramTableButtonFill</summary>        
        public TranslationItem ProgramTableButtonFill
        {
            get { return programTableButtonFill; }
        }

        /// <summary>Get the text object for ProgramTableButtonReset</summary>        
        public TranslationItem ProgramTableButtonReset
        {
            get { return programTableButtonReset; }
        }

        /// <summary>Get the text object for ProgramTableResetAcknowledgeTitle</summary>        
        public TranslationItem ProgramTableResetAcknowledgeTitle
        {
            get { return programTableResetAcknowledgeTitle; }
        }

        /// <summary>Get the text object for ProgramTableResetAcknowledgeText</summary>        
        public TranslationItem ProgramTableResetAcknowledgeText
        {
            get { return programTableResetAcknowledgeText; }
        }

        /// <summary>Get the text object for ReferenceSystemTableResetAcknowledgeTitle</summary>        
        public TranslationItem ReferenceSystemsTableResetAcknowledgeTitle
        {
            get { return referenceSystemsTableResetAcknowledgeTitle; }
        }

        /// <summary>Get the text object for ReferenceSystemsTableResetAcknowledgeText</summary>        
        public TranslationItem ReferenceSystemsTableResetAcknowledgeText
        {
            get { return referenceSystemsTableResetAcknowledgeText; }
        }
        /// <summary>Get the text object for ToolTableResetAcknowledgeTitle</summary>        
        public TranslationItem ToolTableResetAcknowledgeTitle
        {
            get { return toolTableResetAcknowledgeTitle; }
        }

        /// <summary>Get the text object for ToolTableResetAcknowledgeText</summary>        
        public TranslationItem ToolTableResetAcknowledgeText
        {
            get { return toolTableResetAcknowledgeText; }
        }

        /// <summary>Get the text object for ProgramTableInvalidProgram</summary>        
        public TranslationItem ProgramTableInvalidProgram
        {
            get { return programTableInvalidProgram; }
        }

        /// <summary>Get the text object for ProgramTableName</summary>        
        public TranslationItem ProgramTableName
        {
            get { return programTableName; }
        }

        /// <summary>Get the text object for ProgramTableUploadDownloadBox</summary>        
        public TranslationItem ProgramTableUploadDownloadBox
        {
            get { return programTableUploadDownloadBox; }
        }

        /// <summary>Get the text object for ProgramTableColumnProgram</summary>        
        public TranslationItem ProgramTableColumnProgram
        {
            get { return programTableColumnProgram; }
        }

        /// <summary>Get the text object for ProgramTableColumnProgramName</summary>        
        public TranslationItem ProgramTableColumnProgramName
        {
            get { return programTableColumnProgramName; }
        }

        /// <summary>Get the text object for ProgramTableColumnProjectName</summary>        
        public TranslationItem ProgramTableColumnProjectName
        {
            get { return programTableColumnProjectName; }
        }

        /// <summary>Get the text object for ProgramTableContextMenuCopy</summary>        
        public TranslationItem ProgramTableContextMenuCopy
        {
            get { return programTableContextMenuCopy; }
        }

        /// <summary>Get the text object for ProgramTableContextMenuDelete</summary>        
        public TranslationItem ProgramTableContextMenuDelete
        {
            get { return programTableContextMenuDelete; }
        }

        /// <summary>Get the text object for ProgramTableContextMenuPaste</summary>        
        public TranslationItem ProgramTableContextMenuPaste
        {
            get { return programTableContextMenuPaste; }
        }

        /// <summary>Get the text object for ProgramTableProgramEntryInvalid</summary>        
        public TranslationItem ProgramTableProgramEntryInvalid
        {
            get { return programTableProgramEntryInvalid; }
        }

        /// <summary>Get the text object for InterfaceSettingsText</summary>        
        public TranslationItem InterfaceSettingsText
        {
            get { return interfaceSettingsText; }
        }

        /// <summary>Get the text object for ConnectionSettingsConnectionTitle</summary>        
        public TranslationItem ConnectionSettingsConnectionTitle
        {
            get { return connectionSettingsConnectionTitle; }
        }

        /// <summary>Get the text object for ConfigurationIpAddress</summary>        
        public TranslationItem ConfigurationIpAddress
        {
            get { return configurationIpAddress; }
        }

        /// <summary>Get the text object for ConfigurationUserName</summary>        
        public TranslationItem ConfigurationUserName
        {
            get { return configurationUserName; }
        }

        /// <summary>Get the text object for ConfigurationPassword</summary>        
        public TranslationItem ConfigurationPassword
        {
            get { return configurationPassword; }
        }

        /// <summary>Get the text object for ConfigurationSubnetmask</summary>        
        public TranslationItem ConfigurationSubnetmask
        {
            get { return configurationSubnetmask; }
        }

        /// <summary>Get the text object for ConfigurationGatewayAddress</summary>        
        public TranslationItem ConfigurationGatewayAddress
        {
            get { return configurationGatewayAddress; }
        }

        /// <summary>Get the text object for ConfigurationControlInterface</summary>        
        public TranslationItem ConfigurationControlInterface
        {
            get { return configurationControlInterface; }
        }

        /// <summary>Get the text object for ConfigurationControlInterfaceIO</summary>        
        public TranslationItem ConfigurationControlInterfaceIO
        {
            get { return configurationControlInterfaceIO; }
        }

        /// <summary>Get the text object for ConfigurationControlInterfaceIOProfibus</summary>        
        public TranslationItem ConfigurationControlInterfaceIOProfibus
        {
            get { return configurationControlInterfaceIOProfibus; }
        }

        /// <summary>Get the text object for ConfigurationControlInterfaceProfibus</summary>        
        public TranslationItem ConfigurationControlInterfaceProfibus
        {
            get { return configurationControlInterfaceProfibus; }
        }

        /// <summary>get the text object for ConfigurationControlInterfaceCodesys</summary>        
        public TranslationItem ConfigurationControlInterfaceCodesys
        {
            get { return configurationControlInterfaceCodesys; }
        }

        /// <summary>Get the text object for ConfigurationControlInterfaceStandAlone</summary>        
        public TranslationItem ConfigurationControlInterfaceStandAlone
        {
            get { return configurationControlInterfaceStandAlone; }
        }

        /// <summary>Get the text object for ConfigurationControlInterfaceEnableCodesys</summary>        
        public TranslationItem ConfigurationControlInterfaceEnableCodesys
        {
            get { return configurationControlInterfaceEnableCodesys; }
        }

        /// <summary>Get the text object for ConfigurationControllerOptions</summary>        
        public TranslationItem ConfigurationControllerOptions
        {
            get { return configurationControllerOptions; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardSelection</summary>        
        public TranslationItem ConfigurationOptionCardSelection
        {
            get { return configurationOptionCardSelection; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardFPBSV0</summary>        
        public TranslationItem ConfigurationOptionCardFPBSV0
        {
            get { return configurationOptionCardFPBSV0; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardFPBV0</summary>        
        public TranslationItem ConfigurationOptionCardFPBV0
        {
            get { return configurationOptionCardFPBV0; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardD8E8ANP2</summary>        
        public TranslationItem ConfigurationOptionCardD8E8ANP2
        {
            get { return configurationOptionCardD8E8ANP2; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardD16E</summary>        
        public TranslationItem ConfigurationOptionCardD16E
        {
            get { return configurationOptionCardD16E; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardD14A2</summary>        
        public TranslationItem ConfigurationOptionCardD14A2
        {
            get { return configurationOptionCardD14A2; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardA4E4AV</summary>        
        public TranslationItem ConfigurationOptionCardA4E4AV
        {
            get { return configurationOptionCardA4E4AV; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardA4E4AA</summary>        
        public TranslationItem ConfigurationOptionCardA4E4AA
        {
            get { return configurationOptionCardA4E4AA; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardA4EV</summary>        
        public TranslationItem ConfigurationOptionCardA4EV
        {
            get { return configurationOptionCardA4EV; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardA4AV</summary>        
        public TranslationItem ConfigurationOptionCardA4AV
        {
            get { return configurationOptionCardA4AV; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardC2G2</summary>        
        public TranslationItem ConfigurationOptionCardC2G2
        {
            get { return configurationOptionCardC2G2; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardC2G1</summary>        
        public TranslationItem ConfigurationOptionCardC2G1
        {
            get { return configurationOptionCardC2G1; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardD6E8APN2</summary>        
        public TranslationItem ConfigurationOptionCardD6E8APN2
        {
            get { return configurationOptionCardD6E8APN2; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardE4ETP1</summary>        
        public TranslationItem ConfigurationOptionCardE4ETP1
        {
            get { return configurationOptionCardE4ETP1; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardE6ETP2</summary>        
        public TranslationItem ConfigurationOptionCardE6ETP2
        {
            get { return configurationOptionCardE6ETP2; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameFixed</summary>        
        public TranslationItem ConfigurationOptionCardNameFixed
        {
            get { return configurationOptionCardNameFixed; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameProfibus</summary>        
        public TranslationItem ConfigurationOptionCardNameProfibus
        {
            get { return configurationOptionCardNameProfibus; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameProfibusMaster</summary>        
        public TranslationItem ConfigurationOptionCardNameProfibusMaster
        {
            get { return configurationOptionCardNameProfibusMaster; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameIOInputOutput</summary>        
        public TranslationItem ConfigurationOptionCardNameIOInputOutput
        {
            get { return configurationOptionCardNameIOInputOutput; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameIOInput</summary>        
        public TranslationItem ConfigurationOptionCardNameIOInput
        {
            get { return configurationOptionCardNameIOInput; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameIOOutput</summary>        
        public TranslationItem ConfigurationOptionCardNameIOOutput
        {
            get { return configurationOptionCardNameIOOutput; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameIOPN</summary>        
        public TranslationItem ConfigurationOptionCardNameIOPN
        {
            get { return configurationOptionCardNameIOPN; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameAnalogueVoltage</summary>        
        public TranslationItem ConfigurationOptionCardNameAnalogueVoltage
        {
            get { return configurationOptionCardNameAnalogueVoltage; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameAnalogueVoltageFourOutputs</summary>        
        public TranslationItem ConfigurationOptionCardNameAnalogueVoltageFourOutputs
        {
            get { return configurationOptionCardNameAnalogueVoltageFourOutputs; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameAnalogueVoltageFourInputs</summary>        
        public TranslationItem ConfigurationOptionCardNameAnalogueVoltageFourInputs
        {
            get { return configurationOptionCardNameAnalogueVoltageFourInputs; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameAnalogueCurrent</summary>        
        public TranslationItem ConfigurationOptionCardNameAnalogueCurrent
        {
            get { return configurationOptionCardNameAnalogueCurrent; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameEncoder</summary>        
        public TranslationItem ConfigurationOptionCardNameEncoder
        {
            get { return configurationOptionCardNameEncoder; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameEncoder2</summary>        
        public TranslationItem ConfigurationOptionCardNameEncoder2
        {
            get { return configurationOptionCardNameEncoder2; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameTempP1</summary>        
        public TranslationItem ConfigurationOptionCardNameTempP1
        {
            get { return configurationOptionCardNameTempP1; }
        }

        /// <summary>Get the text object for ConfigurationOptionCardNameTempP2</summary>        
        public TranslationItem ConfigurationOptionCardNameTempP2
        {
            get { return configurationOptionCardNameTempP2; }
        }

        /// <summary>Get the text object for ConfigurationAddCard</summary>        
        public TranslationItem ConfigurationAddCard
        {
            get { return configurationAddCard; }
        }

        /// <summary>Get the text object for ConfigurationRemoveCard</summary>        
        public TranslationItem ConfigurationRemoveCard
        {
            get { return configurationRemoveCard; }
        }

        /// <summary>Get the text object for ConfigurationProfibusCardAlreadyDefined</summary>        
        public TranslationItem ConfigurationProfibusCardAlreadyDefined
        {
            get { return configurationProfibusCardAlreadyDefined; }
        }

        /// <summary>Get the text object for ConfigurationCardAddressings</summary>        
        public TranslationItem ConfigurationCardAddressings
        {
            get { return configurationCardAddressings; }
        }

        /// <summary>Get the text object for ConfigurationChangeInterfaceWarningTitle</summary>        
        public TranslationItem ConfigurationChangeInterfaceWarningTitle
        {
            get { return configurationChangeInterfaceWarningTitle; }
        }

        /// <summary>Get the text object for ConfigurationChangeInterfaceWarningText</summary>        
        public TranslationItem ConfigurationChangeInterfaceWarningText
        {
            get { return configurationChangeInterfaceWarningText; }
        }

        /// <summary>Get the text object for ConfigurationRemoveOptionCardWarningTitle</summary>
        public TranslationItem ConfigurationRemoveOptionCardWarningTitle
        {
            get { return configurationRemoveOptionCardWarningTitle; }
        }

        /// <summary>Get the text object for ConfigurationRemoveOptionCardWarningText</summary>
        public TranslationItem ConfigurationRemoveOptionCardWarningText
        {
            get { return configurationRemoveOptionCardWarningText; }
        }

        /// <summary>Get the text object for ConfigurationChangeHandlingTypeWarningText</summary>
        public TranslationItem ConfigurationChangeHandlingTypeWarningText
        {
            get { return configurationChangeHandlingTypeWarningText; }
        }

        /// <summary>Get the text object for ConfigurationCpuParameterInformation</summary>        
        public TranslationItem ConfigurationCpuParameterInformation
        {
            get { return configurationCpuParameterInformation; }
        }

        /// <summary>Get the text object for ConfigurationHardwareVersion</summary>        
        public TranslationItem ConfigurationHardwareVersion
        {
            get { return configurationHardwareVersion; }
        }

        /// <summary>Get the text object for ConfigurationFirmwareVersion</summary>        
        public TranslationItem ConfigurationFirmwareVersion
        {
            get { return configurationFirmwareVersion; }
        }

        /// <summary>Get the text object for ConfigurationSerialNumber</summary>        
        public TranslationItem ConfigurationSerialNumber
        {
            get { return configurationSerialNumber; }
        }

        /// <summary>Get the text object for ConfigurationInterfaceType</summary>        
        public TranslationItem ConfigurationInterfaceType
        {
            get { return configurationInterfaceType; }
        }

        /// <summary>Get the text object for ConfigurationInterfaceName</summary>        
        public TranslationItem ConfigurationInterfaceName
        {
            get { return configurationInterfaceName; }
        }

        /// <summary>Get the text object for ConfigurationWatchdogTimeout</summary>        
        public TranslationItem ConfigurationWatchdogTimeout
        {
            get { return configurationWatchdogTimeout; }
        }

        /// <summary>Get the text object for AnalogModeVoltage0to10</summary>        
        public TranslationItem AnalogModeVoltage0to10
        {
            get { return analogModeVoltage0to10; }
        }

        /// <summary>Get the text object for AnalogModeVoltagePlusMinus10</summary>        
        public TranslationItem AnalogModeVoltagePlusMinus10
        {
            get { return analogModeVoltagePlusMinus10; }
        }

        /// <summary>Get the text object for AnalogModeCurrent0to20</summary>        
        public TranslationItem AnalogModeCurrent0to20
        {
            get { return analogModeCurrent0to20; }
        }

        /// <summary>Get the text object for AnalogModeCurrent4to20</summary>        
        public TranslationItem AnalogModeCurrent4to20
        {
            get { return analogModeCurrent4to20; }
        }

        /// <summary>Get the text object for EncoderLatchInputType</summary>        
        public TranslationItem EncoderLatchInputType
        {
            get { return encoderLatchInputType; }
        }

        /// <summary>Get the text object for EncoderLatchInputTypeSink</summary>        
        public TranslationItem EncoderLatchInputTypeSink
        {
            get { return encoderLatchInputTypeSink; }
        }

        /// <summary>Get the text object for EncoderLatchInputTypeSource</summary>        
        public TranslationItem EncoderLatchInputTypeSource
        {
            get { return encoderLatchInputTypeSource; }
        }

        /// <summary>Get the text object for EncoderLatchInputTypeInvalid</summary>        
        public TranslationItem EncoderLatchInputTypeInvalid
        {
            get { return encoderLatchInputTypeInvalid; }
        }

        /// <summary>Get the text object for EncoderColumnEncoderType</summary>        
        public TranslationItem EncoderColumnEncoderType
        {
            get { return encoderColumnEncoderType; }
        }

        /// <summary>Get the text object for EncoderColumnEvaluation</summary>        
        public TranslationItem EncoderColumnEvaluation
        {
            get { return encoderColumnEvaluation; }
        }

        /// <summary>Get the text object for EncoderColumnLatchMode</summary>        
        public TranslationItem EncoderColumnLatchMode
        {
            get { return encoderColumnLatchMode; }
        }

        /// <summary>Get the text object for EncoderColumnIncrements</summary>        
        public TranslationItem EncoderColumnIncrements
        {
            get { return encoderColumnIncrements; }
        }

        /// <summary>Get the text object for EncoderColumnFactor</summary>        
        public TranslationItem EncoderColumnFactor
        {
            get { return encoderColumnFactor; }
        }

        /// <summary>Get the text object for EncoderColumnOffset</summary>        
        public TranslationItem EncoderColumnOffset
        {
            get { return encoderColumnOffset; }
        }

        /// <summary>Get the text object for EncoderEvaluationFourTimes</summary>        
        public TranslationItem EncoderEvaluationFourTimes
        {
            get { return encoderEvaluationFourTimes; }
        }

        /// <summary>Get the text object for EncoderEvaluationOnce</summary>        
        public TranslationItem EncoderEvaluationOnce
        {
            get { return encoderEvaluationOnce; }
        }

        /// <summary>Get the text object for EncoderEvaluationSignedCounter</summary>        
        public TranslationItem EncoderEvaluationSignedCounter
        {
            get { return encoderEvaluationSignedCounter; }
        }

        /// <summary>Get the text object for EncoderEvaluationTwice</summary>        
        public TranslationItem EncoderEvaluationTwice
        {
            get { return encoderEvaluationTwice; }
        }

        /// <summary>Get the text object for EncoderEvaluationUnsignedCounter</summary>        
        public TranslationItem EncoderEvaluationUnsignedCounter
        {
            get { return encoderEvaluationUnsignedCounter; }
        }

        /// <summary>Get the text object for EncoderType24V</summary>        
        public TranslationItem EncoderType24V
        {
            get { return encoderType24V; }
        }

        /// <summary>Get the text object for EncoderTypeRS422</summary>        
        public TranslationItem EncoderTypeRS422
        {
            get { return encoderTypeRS422; }
        }

        /// <summary>Get the text object for TemperatureOperatingMode</summary>        
        public TranslationItem TemperatureOperatingMode
        {
            get { return temperatureOperatingMode; }
        }

        /// <summary>Get the text object for TemperatureOperatingModeInternalReference</summary>        
        public TranslationItem TemperatureOperatingModeInternalReference
        {
            get { return temperatureOperatingModeInternalReference; }
        }

        /// <summary>Get the text object for TemperatureOperatingModeExternalReference</summary>        
        public TranslationItem TemperatureOperatingModeExternalReference
        {
            get { return temperatureOperatingModeExternalReference; }
        }

        /// <summary>Get the text object for TemperatureOperatingModeMicrovolt</summary>        
        public TranslationItem TemperatureOperatingModeMicrovolt
        {
            get { return temperatureOperatingModeMicrovolt; }
        }

        /// <summary>Get the text object for TemperatureColumnChannel</summary>        
        public TranslationItem TemperatureColumnChannel
        {
            get { return temperatureColumnChannel; }
        }

        /// <summary>Get the text object for TemperatureColumnName</summary>        
        public TranslationItem TemperatureColumnName
        {
            get { return temperatureColumnName; }
        }

        /// <summary>Get the text object for TemperatureColumnType</summary>        
        public TranslationItem TemperatureColumnType
        {
            get { return temperatureColumnType; }
        }

        /// <summary>Get the text object for TemperatureSensorTypeJ</summary>        
        public TranslationItem TemperatureSensorTypeJ
        {
            get { return temperatureSensorTypeJ; }
        }

        /// <summary>Get the text object for TemperatureSensorTypeK</summary>        
        public TranslationItem TemperatureSensorTypeK
        {
            get { return temperatureSensorTypeK; }
        }

        /// <summary>Get the text object for TemperatureSensorTypeL</summary>        
        public TranslationItem TemperatureSensorTypeL
        {
            get { return temperatureSensorTypeL; }
        }

        /// <summary>Get the text object for OptionCardsCardIdentifier</summary>        
        public TranslationItem OptionCardsCardIdentifier
        {
            get { return optionCardsCardIdentifier; }
        }

        /// <summary>Get the text object for OptionCardsCardType</summary>        
        public TranslationItem OptionCardsCardType
        {
            get { return optionCardsCardType; }
        }

        /// <summary>Get the text object for OptionCardsCardName</summary>        
        public TranslationItem OptionCardsCardName
        {
            get { return optionCardsCardName; }
        }

        /// <summary>Get the text object for OptionCardsCardAddress</summary>        
        public TranslationItem OptionCardsCardAddress
        {
            get { return optionCardsCardAddress; }
        }

        /// <summary>Get the text object for OptionCardColumnComment</summary>
        public TranslationItem OptionCardColumnComment
        {
            get { return optionCardColumnComment; }
        }

        /// <summary>Get the text object for OptionCardColumnRCVisible</summary>
        public TranslationItem OptionCardColumnRCVisible
        {
            get { return optionCardColumnRCVisible; }
        }

        /// <summary>Get the text object for OptionCardColumnMode</summary>
        public TranslationItem OptionCardColumnMode
        {
            get { return optionCardColumnMode; }
        }

        /// <summary>Get the text object for OptionCardColumnName</summary>
        public TranslationItem OptionCardColumnName
        {
            get { return optionCardColumnName; }
        }

        /// <summary>Get the text object for OptionCardColumnSuppressSensorError</summary>        
        public TranslationItem OptionCardColumnSuppressSensorError
        {
            get { return optionCardColumnSuppressSensorError; }
        }

        /// <summary>Get the text object for OptionCardsNoCardsTitle</summary>        
        public TranslationItem OptionCardsNoCardsTitle
        {
            get { return optionCardsNoCardsTitle; }
        }

        /// <summary>Get the text object for OptionCardsNoCardsText</summary>        
        public TranslationItem OptionCardsNoCardsText
        {
            get { return optionCardsNoCardsText; }
        }

        /// <summary>Get the text object for OptionCardsIoGroupBoxOperatingMode</summary>        
        public TranslationItem OptionCardsIoGroupBoxOperatingMode
        {
            get { return optionCardsIoGroupBoxOperatingMode; }
        }

        /// <summary>Get the text object for OptionCardsIoWithProfibus</summary>        
        public TranslationItem OptionCardsIoWithProfibus
        {
            get { return optionCardsIoWithProfibus; }
        }

        /// <summary>Get the text object for OptionCardsIoWithIoCard</summary>        
        public TranslationItem OptionCardsIoWithIoCard
        {
            get { return optionCardsIoWithIoCard; }
        }

        /// <summary>Get the text object for OptionCardsIoInterfaceCardAdviceText</summary>        
        public TranslationItem OptionCardsIoInterfaceCardAdviceText
        {
            get { return optionCardsIoInterfaceCardAdviceText; }
        }

        /// <summary>Get the text object for OptionCardsProfibusGroupBoxTitle</summary>        
        public TranslationItem OptionCardsProfibusGroupBoxTitle
        {
            get { return optionCardsProfibusGroupBoxTitle; }
        }

        /// <summary>Get the text object for OptionCardsProfibusAddress</summary>        
        public TranslationItem OptionCardsProfibusAddress
        {
            get { return optionCardsProfibusAddress; }
        }

        /// <summary>Get the text object for OptionCardsProfibusInterface</summary>        
        public TranslationItem OptionCardsProfibusInterface
        {
            get { return optionCardsProfibusInterface; }
        }

        /// <summary>Get the text object for OptionCardsProfibusPosResolution</summary>        
        public TranslationItem OptionCardsProfibusPosResolution
        {
            get { return optionCardsProfibusPosResolution; }
        }

        /// <summary>Get the text object for ProfibusInterfaceType12Bytes</summary>        
        public TranslationItem ProfibusInterfaceType12Bytes
        {
            get { return profibusInterfaceType12Bytes; }
        }

        /// <summary>Get the text object for ProfibusInterfaceType32Bytes</summary>        
        public TranslationItem ProfibusInterfaceType32Bytes
        {
            get { return profibusInterfaceType32Bytes; }
        }

        /// <summary>Get the text object for ProfibusInterfaceType64Bytes</summary>        
        public TranslationItem ProfibusInterfaceType64Bytes
        {
            get { return profibusInterfaceType64Bytes; }
        }

        /// <summary>Get the text object for ParametersOnlineInformation</summary>        
        public TranslationItem ParametersOnlineInformation
        {
            get { return parametersOnlineInformation; }
        }

        /// <summary>Get the text object for ParametersInterface</summary>        
        public TranslationItem ParametersInterface
        {
            get { return parametersInterface; }
        }

        /// <summary>Get the text object for ParametersNetworkConfiguration1</summary>        
        public TranslationItem ParametersNetworkConfiguration1
        {
            get { return parametersNetworkConfiguration1; }
        }

        /// <summary>Get the text object for ParametersNetworkConfigurationActivate</summary>        
        public TranslationItem ParametersNetworkConfigurationActivate
        {
            get { return parametersNetworkConfigurationActivate; }
        }

        /// <summary>Get the text object for ParametersNetworkConfiguration2</summary>        
        public TranslationItem ParametersNetworkConfiguration2
        {
            get { return parametersNetworkConfiguration2; }
        }

        /// <summary>Get the text object for ParametersTeachPendant</summary>        
        public TranslationItem ParametersTeachPendant
        {
            get { return parametersTeachPendant; }
        }

        /// <summary>Get the text object for ParametersStartupLanguage</summary>        
        public TranslationItem ParametersStartupLanguage
        {
            get { return parametersStartupLanguage; }
        }

        /// <summary>Get the text object for ParametersEncryptionTitle</summary>        
        public TranslationItem ParametersEncryptionTitle
        {
            get { return parametersEncryptionTitle; }
        }

        /// <summary>Get the text object for ParametersPassword</summary>
        public TranslationItem ParametersPassword
        {
            get { return parametersPassword; }
        }

        /// <summary>Get the text object for ParametersShowPassword</summary>        
        public TranslationItem ParametersShowPassword
        {
            get { return parametersShowPassword; }
        }

        /// <summary>Get the text object for Languageen</summary>        
        public TranslationItem Languageen
        {
            get { return languageen; }
        }

        /// <summary>Get the text object for Languagede</summary>        
        public TranslationItem Languagede
        {
            get { return languagede; }
        }

        /// <summary>Get the text object for Languageit</summary>        
        public TranslationItem Languageit
        {
            get { return languageit; }
        }

        /// <summary>Get the text object for Languagezn</summary>        
        public TranslationItem Languagezh
        {
            get { return languagezh; }
        }

        /// <summary>Get the text object for Languagefr</summary>        
        public TranslationItem Languagefr
        {
            get { return languagefr; }
        }

        /// <summary>Get the text object for Languagees</summary>        
        public TranslationItem Languagees
        {
            get { return languagees; }
        }

        /// <summary>Get the text object for SignalSelectionCommonSignals</summary>        
        public TranslationItem SignalSelectionCommonSignals
        {
            get { return signalSelectionCommonSignals; }
        }

        /// <summary>Get the text object for SignalSelectionEmergencyStop</summary>        
        public TranslationItem SignalSelectionEmergencyStop
        {
            get { return signalSelectionEmergencyStop; }
        }

        /// <summary>Get the text object for SignalSelectionAcknowledge</summary>        
        public TranslationItem SignalSelectionAcknowledge
        {
            get { return signalSelectionAcknowledge; }
        }

        /// <summary>Get the text object for SignalSelectionAutonomousSignals</summary>        
        public TranslationItem SignalSelectionAutonomousSignals
        {
            get { return signalSelectionAutonomousSignals; }
        }

        /// <summary>Get the text object for SignalSelectionSetupMode</summary>        
        public TranslationItem SignalSelectionSetupMode
        {
            get { return signalSelectionSetupMode; }
        }

        /// <summary>Get the text object for SignalSelectionAutomaticMode</summary>        
        public TranslationItem SignalSelectionAutomaticMode
        {
            get { return signalSelectionAutomaticMode; }
        }

        /// <summary>Get the text object for SignalSelectionFeedbackSetupMode</summary>        
        public TranslationItem SignalSelectionFeedbackSetupMode
        {
            get { return signalSelectionFeedbackSetupMode; }
        }

        /// <summary>Get the text object for SignalSelectionFeedbackAutomaticMode</summary>        
        public TranslationItem SignalSelectionFeedbackAutomaticMode
        {
            get { return signalSelectionFeedbackAutomaticMode; }
        }

        /// <summary>Get the text object for CoordinatesDisplacements</summary>        
        public TranslationItem CoordinatesDisplacements
        {
            get { return coordinatesDisplacements; }
        }

        /// <summary>Get the text object for CoordinatesOrientationAngles</summary>        
        public TranslationItem CoordinatesOrientationAngles
        {
            get { return coordinatesOrientationAngles; }
        }

        /// <summary>Get the text object for CoordinatesXCoordinate</summary>        
        public TranslationItem CoordinatesXCoordinate
        {
            get { return coordinatesXCoordinate; }
        }

        /// <summary>Get the text object for CoordinatesYCoordinate</summary>        
        public TranslationItem CoordinatesYCoordinate
        {
            get { return coordinatesYCoordinate; }
        }

        /// <summary>Get the text object for CoordinatesZCoordinate</summary>        
        public TranslationItem CoordinatesZCoordinate
        {
            get { return coordinatesZCoordinate; }
        }

        /// <summary>Get the text object for CoordinatesTwistA</summary>        
        public TranslationItem CoordinatesTwistA
        {
            get { return coordinatesTwistA; }
        }

        /// <summary>Get the text object for CoordinatesTwistB</summary>        
        public TranslationItem CoordinatesTwistB
        {
            get { return coordinatesTwistB; }
        }

        /// <summary>Get the text object for CoordinatesTwistC</summary>        
        public TranslationItem CoordinatesTwistC
        {
            get { return coordinatesTwistC; }
        }

        /// <summary>Get the text object for DHParamsDisplacementAroundX</summary>        
        public TranslationItem DHParamsDisplacementAroundX
        {
            get { return dHParamsDisplacementAroundX; }
        }

        /// <summary>Get the text object for DHParamsRotationAroundX</summary>        
        public TranslationItem DHParamsRotationAroundX
        {
            get { return dHParamsRotationAroundX; }
        }

        /// <summary>Get the text object for DHParamsDisplacementAroundZ</summary>        
        public TranslationItem DHParamsDisplacementAroundZ
        {
            get { return dHParamsDisplacementAroundZ; }
        }

        /// <summary>Get the text object for DHParamsRotationAroundZ</summary>        
        public TranslationItem DHParamsRotationAroundZ
        {
            get { return dHParamsRotationAroundZ; }
        }

        /// <summary>Get the text object for AxisLinkHandlingType</summary>        
        public TranslationItem AxisLinkHandlingType
        {
            get { return axisLinkHandlingType; }
        }

        /// <summary>Get the text object for AxisLinkTableProperty</summary>        
        public TranslationItem AxisLinkTableProperty
        {
            get { return axisLinkTableProperty; }
        }

        /// <summary>Get the text object for AxisLinkTableAxisIdentifier</summary>        
        public TranslationItem AxisLinkTableAxisIdentifier
        {
            get { return axisLinkTableAxisIdentifier; }
        }

        /// <summary>Get the text object for AxisLinkTableAxisConfigName</summary>        
        public TranslationItem AxisLinkTableAxisConfigName
        {
            get { return axisLinkTableAxisConfigName; }
        }

        /// <summary>Get the text object for AxisLinkTableAuxiliaryAxisIdentifier</summary>        
        public TranslationItem AxisLinkTableAuxiliaryAxisIdentifier
        {
            get { return axisLinkTableAuxiliaryAxisIdentifier; }
        }

        /// <summary>Get the text object for AxisLinkTableAxisName</summary>        
        public TranslationItem AxisLinkTableAxisName
        {
            get { return axisLinkTableAxisName; }
        }

        /// <summary>Get the text object for AxisLinkTableBusId</summary>        
        public TranslationItem AxisLinkTableBusId
        {
            get { return axisLinkTableBusId; }
        }

        /// <summary>Get the text object for AxisLinkTableControllerType</summary>        
        public TranslationItem AxisLinkTableControllerType
        {
            get { return axisLinkTableControllerType; }
        }

        /// <summary>Get the text object for AxisLinkTableMinimalPosition</summary>        
        public TranslationItem AxisLinkTableMinimalPosition
        {
            get { return axisLinkTableMinimalPosition; }
        }

        /// <summary>Get the text object for AxisLinkTableMaximumPosition</summary>        
        public TranslationItem AxisLinkTableMaximumPosition
        {
            get { return axisLinkTableMaximumPosition; }
        }

        /// <summary>Get the text object for AxisLinkTableMaximumVelocity</summary>        
        public TranslationItem AxisLinkTableMaximumVelocity
        {
            get { return axisLinkTableMaximumVelocity; }
        }

        /// <summary>Get the text object for AxisLinkTableMaximumAcceleration</summary>        
        public TranslationItem AxisLinkTableMaximumAcceleration
        {
            get { return axisLinkTableMaximumAcceleration; }
        }

        /// <summary>Get the text object for AxisLinkTableMaximumJerk</summary>        
        public TranslationItem AxisLinkTableMaximumJerk
        {
            get { return axisLinkTableMaximumJerk; }
        }

        /// <summary>Get the text object for AxisLinkTableJointType</summary>        
        public TranslationItem AxisLinkTableJointType
        {
            get { return axisLinkTableJointType; }
        }

        /// <summary>Get the text object for AxisLinkTableJointSign</summary>        
        public TranslationItem AxisLinkTableJointSign
        {
            get { return axisLinkTableJointSign; }
        }

        /// <summary>Get the text object for AxisLinkTableInvertDirection</summary>        
        public TranslationItem AxisLinkTableInvertDirection
        {
            get { return axisLinkTableInvertDirection; }
        }

        /// <summary>Get the text object for AxisLinkTableSimulated</summary>        
        public TranslationItem AxisLinkTableSimulated
        {
            get { return axisLinkTableSimulated; }
        }

        /// <summary>Get the text object for AxisLinkTableReducedVelocity</summary>        
        public TranslationItem AxisLinkTableReducedVelocity
        {
            get { return axisLinkTableReducedVelocity; }
        }

        /// <summary>Get the text object for AxisLinkTableFeedConstant</summary>        
        public TranslationItem AxisLinkTableFeedConstant
        {
            get { return axisLinkTableFeedConstant; }
        }

        /// <summary>Get the text object for AxisLinkTableGearRatio</summary>        
        public TranslationItem AxisLinkTableGearRatio
        {
            get { return axisLinkTableGearRatio; }
        }

        /// <summary>Get the text object for AxisLinkTableFactorPosition</summary>        
        public TranslationItem AxisLinkTableFactorPosition
        {
            get { return axisLinkTableFactorPosition; }
        }

        /// <summary>Get the text object for AxisLinkTableFactorVelocity</summary>        
        public TranslationItem AxisLinkTableFactorVelocity
        {
            get { return axisLinkTableFactorVelocity; }
        }

        /// <summary>Get the text object for AxisLinkTableFactorAcceleration</summary>        
        public TranslationItem AxisLinkTableFactorAcceleration
        {
            get { return axisLinkTableFactorAcceleration; }
        }

        /// <summary>Get the text object for HandlingTypeHandlingName</summary>        
        public TranslationItem HandlingTypeHandlingName
        {
            get { return handlingTypeHandlingName; }
        }

        /// <summary>Get the text object for HandlingTypeHandlingType</summary>        
        public TranslationItem HandlingTypeHandlingType
        {
            get { return handlingTypeHandlingType; }
        }

        /// <summary>Get the text object for HandlingTypeTripodSize</summary>        
        public TranslationItem HandlingTypeTripodSize
        {
            get { return handlingTypeTripodSize; }
        }

        /// <summary>Get the text object for HandlingTypeKinematicSize</summary>        
        public TranslationItem HandlingTypeKinematicSize
        {
            get { return handlingTypeKinematicSize; }
        }

        /// <summary>Get the text object for HandlingTypeKinematicOrientationHorizontal</summary>        
        public TranslationItem HandlingTypeKinematicOrientationHorizontal
        {
            get { return handlingTypeKinematicOrientationHorizontal; }
        }

        /// <summary>Get the text object for HandlingTypeKinematicOrientationVertical</summary>        
        public TranslationItem HandlingTypeKinematicOrientationVertical
        {
            get { return handlingTypeKinematicOrientationVertical; }
        }

        /// <summary>Get the text object for HandlingKinematicSizeexch40</summary>        
        public TranslationItem HandlingKinematicSizeexch40
        {
            get { return handlingKinematicSizeexch40; }
        }

        /// <summary>Get the text object  for HandlingKinematicSizeexch60</summary>        
        public TranslationItem HandlingKinematicSizeexch60
        {
            get { return handlingKinematicSizeexch60; }
        }

        /// <summary>Get the text object for HandlingKinematicSizeexct15</summary>        
        public TranslationItem HandlingKinematicSizeexct15
        {
            get { return handlingKinematicSizeexct15; }
        }

        /// <summary>Get the text object for HandlingKinematicSizeexct30</summary>        
        public TranslationItem HandlingKinematicSizeexct30
        {
            get { return handlingKinematicSizeexct30; }
        }

        /// <summary>Get the text object for HandlingKinematicSizeexct100</summary>        
        public TranslationItem HandlingKinematicSizeexct100
        {
            get { return handlingKinematicSizeexct100; }
        }

        /// <summary>Get the text object for HandlingTypezMaxSize100</summary>        
        public TranslationItem HandlingTypezMaxSize100
        {
            get { return handlingTypezMaxSize100; }
        }

        /// <summary>Get the text object for HandlingTypezMaxSize200</summary>        
        public TranslationItem HandlingTypezMaxSize200
        {
            get { return handlingTypezMaxSize200; }
        }

        /// <summary>Get the text object for HandlingTypezMaxSize250</summary>        
        public TranslationItem HandlingTypezMaxSize250
        {
            get { return handlingTypezMaxSize250; }
        }

        /// <summary>Get the text object for HandlingTypezMaxSize500</summary>        
        public TranslationItem HandlingTypezMaxSize500
        {
            get { return handlingTypezMaxSize500; }
        }

        /// <summary>Get the text object for HandlingTypezMaxSize800</summary>        
        public TranslationItem HandlingTypezMaxSize800
        {
            get { return handlingTypezMaxSize800; }
        }

        /// <summary>Get the text object for HandlingKinematicSizeinvalid</summary>        
        public TranslationItem HandlingKinematicSizeinvalid
        {
            get { return handlingKinematicSizeinvalid; }
        }

        /// <summary>Get the text object for HandlingTypeNumberOfAxes</summary>        
        public TranslationItem HandlingTypeNumberOfAxes
        {
            get { return handlingTypeNumberOfAxes; }
        }

        /// <summary>Get the text object for HandlingTypeKinematicAxes</summary>        
        public TranslationItem HandlingTypeKinematicAxes
        {
            get { return handlingTypeKinematicAxes; }
        }

        /// <summary>Get the text object for HandlingTypeWristAxes</summary>        
        public TranslationItem HandlingTypeWristAxes
        {
            get { return handlingTypeWristAxes; }
        }

        /// <summary>Get the text object for HandlingTypeAuxiliaryAxes</summary>        
        public TranslationItem HandlingTypeAuxiliaryAxes
        {
            get { return handlingTypeAuxiliaryAxes; }
        }

        /// <summary>Get the text object for HandlingTypeTotalAxes</summary>        
        public TranslationItem HandlingTypeTotalAxes
        {
            get { return handlingTypeTotalAxes; }
        }

        /// <summary>Get the text object for HandlingTypeOptions</summary>        
        public TranslationItem HandlingTypeOptions
        {
            get { return handlingTypeOptions; }
        }

        /// <summary>Get the text object for PathLimitationsSpeed</summary>        
        public TranslationItem PathLimitationsSpeed
        {
            get { return pathLimitationsSpeed; }
        }

        /// <summary>Get the text object for PathLimitationsAcceleration</summary>        
        public TranslationItem PathLimitationsAcceleration
        {
            get { return pathLimitationsAcceleration; }
        }

        /// <summary>Get the text object for PathLimitationsJerk</summary>        
        public TranslationItem PathLimitationsJerk
        {
            get { return pathLimitationsJerk; }
        }

        /// <summary>Get the text object for AxisLinkKinematicAxes</summary>        
        public TranslationItem AxisLinkKinematicAxes
        {
            get { return axisLinkKinematicAxes; }
        }

        /// <summary>Get the text object for AxisLinkWristAxes</summary>        
        public TranslationItem AxisLinkWristAxes
        {
            get { return axisLinkWristAxes; }
        }

        /// <summary>Get the text object for AxisLinkAuxiliaryAxes</summary>        
        public TranslationItem AxisLinkAuxiliaryAxes
        {
            get { return axisLinkAuxiliaryAxes; }
        }

        /// <summary>Get the text object for DynamicValuesDefaults</summary>        
        public TranslationItem DynamicValuesDefaults
        {
            get { return dynamicValuesDefaults; }
        }

        /// <summary>Get the text object for DynamicValuesPtp</summary>        
        public TranslationItem DynamicValuesPtp
        {
            get { return dynamicValuesPtp; }
        }

        /// <summary>Get the text object for DynamicValuesCartesian</summary>        
        public TranslationItem DynamicValuesCartesian
        {
            get { return dynamicValuesCartesian; }
        }

        /// <summary>Get the text object for DynamicValuesOrientation</summary>        
        public TranslationItem DynamicValuesOrientation
        {
            get { return dynamicValuesOrientation; }
        }

        /// <summary>Get the text object for DynamicValuesHeaderDefault</summary>        
        public TranslationItem DynamicValuesHeaderDefault
        {
            get { return dynamicValuesHeaderDefault; }
        }

        /// <summary>Get the text object for DynamicValuesHeaderRepositioning</summary>        
        public TranslationItem DynamicValuesHeaderRepositioning
        {
            get { return dynamicValuesHeaderRepositioning; }
        }

        /// <summary>Get the text object for DynamicValuesHeaderJogging</summary>        
        public TranslationItem DynamicValuesHeaderJogging
        {
            get { return dynamicValuesHeaderJogging; }
        }

        /// <summary>Get the text object for DynamicValuesHeaderUnit</summary>        
        public TranslationItem DynamicValuesHeaderUnit
        {
            get { return dynamicValuesHeaderUnit; }
        }

        /// <summary>Get the text object for DynamicValuesHeaderSpeed</summary>        
        public TranslationItem DynamicValuesHeaderSpeed
        {
            get { return dynamicValuesHeaderSpeed; }
        }

        /// <summary>Get the text object for DynamicValuesHeaderAcceleration</summary>        
        public TranslationItem DynamicValuesHeaderAcceleration
        {
            get { return dynamicValuesHeaderAcceleration; }
        }

        /// <summary>Get the text object for DynamicValuesHeaderJerk</summary>        
        public TranslationItem DynamicValuesHeaderJerk
        {
            get { return dynamicValuesHeaderJerk; }
        }

        /// <summary>Get the text object for DynamicValuesGroupBoxSetupMode</summary>        
        public TranslationItem DynamicValuesGroupBoxSetupMode
        {
            get { return dynamicValuesGroupBoxSetupMode; }
        }

        /// <summary>Get the text object for DynamicValuesReducedCartesianSpeed</summary>        
        public TranslationItem DynamicValuesReducedCartesianSpeed
        {
            get { return dynamicValuesReducedCartesianSpeed; }
        }

        /// <summary>Get the text object for DynamicValuesReduedOrientationSpeed</summary>        
        public TranslationItem DynamicValuesReduedOrientationSpeed
        {
            get { return dynamicValuesReduedOrientationSpeed; }
        }

        /// <summary>Get the text object for DynamicValuesGroupBoxStopDynamic</summary>        
        public TranslationItem DynamicValuesGroupBoxStopDynamic
        {
            get { return dynamicValuesGroupBoxStopDynamic; }
        }

        /// <summary>Get the text object for DynamicValuesStopDecelerationFactor</summary>        
        public TranslationItem DynamicValuesStopDecelerationFactor
        {
            get { return dynamicValuesStopDecelerationFactor; }
        }

        /// <summary>Get the text object for HandlingHandlingTypeTwoAxesLinesXZ</summary>        
        public TranslationItem HandlingHandlingTypeTwoAxesLinesXZ
        {
            get { return handlingHandlingTypeTwoAxesLinesXZ; }
        }

        /// <summary>Get the text object for HandlingHandlingTypeTwoAxesLinesYZ</summary>        
        public TranslationItem HandlingHandlingTypeTwoAxesLinesYZ
        {
            get { return handlingHandlingTypeTwoAxesLinesYZ; }
        }

        /// <summary>Get the text object for HandlingHandlingTypeTwoAxesPlaneXY</summary>        
        public TranslationItem HandlingHandlingTypeTwoAxesPlaneXY
        {
            get { return handlingHandlingTypeTwoAxesPlaneXY; }
        }

        /// <summary>Get the text object for HandlingHandlingTypeThreeAxesCube</summary>        
        public TranslationItem HandlingHandlingTypeThreeAxesCube
        {
            get { return handlingHandlingTypeThreeAxesCube; }
        }

        /// <summary>Get the text object for HandlingHandlingTypeTripod</summary>        
        public TranslationItem HandlingHandlingTypeTripod
        {
            get { return handlingHandlingTypeTripod; }
        }

        /// <summary>Get the text object for HandlingHandlingTypeHgantryWithoutZAxis</summary>        
        public TranslationItem HandlingHandlingTypeHgantryWithoutZAxis
        {
            get { return handlingHandlingTypeHgantryWithoutZAxis; }
        }

        /// <summary>Get the text object for HandlingHandlingTypeHgantryWithZAxis</summary>        
        public TranslationItem HandlingHandlingTypeHgantryWithZAxis
        {
            get { return handlingHandlingTypeHgantryWithZAxis; }
        }

        /// <summary>Get the text object for HandlingHandlingTypeInterpolated</summary>        
        public TranslationItem HandlingHandlingTypeInterpolated
        {
            get { return handlingHandlingTypeInterpolated; }
        }

        /// <summary>Get the text object for HandlingHandlingTypeTgantry</summary>        
        public TranslationItem HandlingHandlingTypeTgantry
        {
            get { return handlingHandlingTypeTgantry; }
        }

        /// <summary>Get the text object for HandlingTripodSizeUserdefined</summary>        
        public TranslationItem HandlingTripodSizeUserdefined
        {
            get { return handlingTripodSizeUserdefined; }
        }

        /// <summary>Get the text object for HandlingTripodSizeexpt70</summary>        
        public TranslationItem HandlingTripodSizeexpt70
        {
            get { return handlingTripodSizeexpt70; }
        }

        /// <summary>Get the text object for HandlingTripodSizeexpt45</summary>        
        public TranslationItem HandlingTripodSizeexpt45
        {
            get { return handlingTripodSizeexpt45; }
        }

        /// <summary>Get the text object for HandlingTripodSizeexpt95</summary>        
        public TranslationItem HandlingTripodSizeexpt95
        {
            get { return handlingTripodSizeexpt95; }
        }

        /// <summary>Get the text object for HandlingTripodSizeexpt120</summary>        
        public TranslationItem HandlingTripodSizeexpt120
        {
            get { return handlingTripodSizeexpt120; }
        }


        /// <summary>Get the text object for HandlingSoftwareLimitsSoftwareLimitsXAxis</summary>        
        public TranslationItem HandlingSoftwareLimitsSoftwareLimitsXAxis
        {
            get { return handlingSoftwareLimitsSoftwareLimitsXAxis; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsSoftwareLimitsYAxis</summary>        
        public TranslationItem HandlingSoftwareLimitsSoftwareLimitsYAxis
        {
            get { return handlingSoftwareLimitsSoftwareLimitsYAxis; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsSoftwareLimitsZAxis</summary>        
        public TranslationItem HandlingSoftwareLimitsSoftwareLimitsZAxis
        {
            get { return handlingSoftwareLimitsSoftwareLimitsZAxis; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsFeedConstant</summary>
        public TranslationItem HandlingSoftwareLimitsFeedConstant
        {
            get { return handlingSoftwareLimitsFeedConstant; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsCMXRC2Axis1Parameters</summary>        
        public TranslationItem HandlingSoftwareLimitsCMXRC2Axis1Parameters
        {
            get { return handlingSoftwareLimitsCMXRC2Axis1Parameters; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsCMXRC2Axis2Parameters</summary>        
        public TranslationItem HandlingSoftwareLimitsCMXRC2Axis2Parameters
        {
            get { return handlingSoftwareLimitsCMXRC2Axis2Parameters; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsxMax</summary>        
        public TranslationItem HandlingSoftwareLimitsxMax
        {
            get { return handlingSoftwareLimitsxMax; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsyMax</summary>        
        public TranslationItem HandlingSoftwareLimitsyMax
        {
            get { return handlingSoftwareLimitsyMax; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitszMax</summary>        
        public TranslationItem HandlingSoftwareLimitszMax
        {
            get { return handlingSoftwareLimitszMax; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsX1</summary>        
        public TranslationItem HandlingSoftwareLimitsX1
        {
            get { return handlingSoftwareLimitsX1; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsY1</summary>        
        public TranslationItem HandlingSoftwareLimitsY1
        {
            get { return handlingSoftwareLimitsY1; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsZ1</summary>        
        public TranslationItem HandlingSoftwareLimitsZ1
        {
            get { return handlingSoftwareLimitsZ1; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsax</summary>        
        public TranslationItem HandlingSoftwareLimitsax
        {
            get { return handlingSoftwareLimitsax; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsby</summary>        
        public TranslationItem HandlingSoftwareLimitsby
        {
            get { return handlingSoftwareLimitsby; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsay</summary>        
        public TranslationItem HandlingSoftwareLimitsay
        {
            get { return handlingSoftwareLimitsay; }
        }

        /// <summary>Get the text object for HandlingSoftwareLimitsbz</summary>        
        public TranslationItem HandlingSoftwareLimitsbz
        {
            get { return handlingSoftwareLimitsbz; }
        }

        /// <summary>Get the text object for PatchEditorAdvice</summary>
        public TranslationItem PatchEditorAdvice
        {
            get { return patchEditorAdvice; }
        }

        /// <summary>Get the text object for TabPageCommunicationVersion</summary>        
        public TranslationItem TabPageCommunicationVersion
        {
            get { return tabPageCommunicationVersion; }
        }

        /// <summary>Get the text object for OptionsCardDefaultNamesEmergencyStop</summary>        
        public TranslationItem OptionsCardDefaultNamesEmergencyStop
        {
            get { return optionsCardDefaultNamesEmergencyStop; }
        }

        /// <summary>Get the text object for OptionsCardDefaultNamesDeadMan</summary>        
        public TranslationItem OptionsCardDefaultNamesDeadMan
        {
            get { return optionsCardDefaultNamesDeadMan; }
        }

        /// <summary>Get the text object for OptionsCardDefaultNamesAutomaticMode</summary>        
        public TranslationItem OptionsCardDefaultNamesAutomaticMode
        {
            get { return optionsCardDefaultNamesAutomaticMode; }
        }

        /// <summary>Get the text object for OptionsCardDefaultNamesManualMode</summary>        
        public TranslationItem OptionsCardDefaultNamesManualMode
        {
            get { return optionsCardDefaultNamesManualMode; }
        }

        /// <summary>Get the text object for OptionsCardDefaultNamesFaultFeedback</summary>        
        public TranslationItem OptionsCardDefaultNamesFaultFeedback
        {
            get { return optionsCardDefaultNamesFaultFeedback; }
        }

        /// <summary>Get the text object for OptionsCardDefaultNamesAutomaticModeFeedback</summary>        
        public TranslationItem OptionsCardDefaultNamesAutomaticModeFeedback
        {
            get { return optionsCardDefaultNamesAutomaticModeFeedback; }
        }

        /// <summary>Get the text object for OptionsCardDefaultNamesManualModeFeedback</summary>        
        public TranslationItem OptionsCardDefaultNamesManualModeFeedback
        {
            get { return optionsCardDefaultNamesManualModeFeedback; }
        }

        /// <summary>Get the text object for ProjectListControlColumnProjectName</summary>        
        public TranslationItem ProjectListControlColumnProjectName
        {
            get { return projectListControlColumnProjectName; }
        }

        /// <summary>Get the text object for ProjectListControlColumnProgramName</summary>        
        public TranslationItem ProjectListControlColumnProgramName
        {
            get { return projectListControlColumnProgramName; }
        }

        /// <summary>Get the text object for ProjectListControlColumnCreatedAt</summary>        
        public TranslationItem ProjectListControlColumnCreatedAt
        {
            get { return projectListControlColumnCreatedAt; }
        }

        /// <summary>Get the text object for ProjectListControlColumnLastUpdated</summary>        
        public TranslationItem ProjectListControlColumnLastUpdated
        {
            get { return projectListControlColumnLastUpdated; }
        }

        /// <summary>Get the text object for ProjectListControlGroupProperties</summary>        
        public TranslationItem ProjectListControlGroupProperties
        {
            get { return projectListControlGroupProperties; }
        }

        /// <summary>Get the text object for ProjectListControlGroupPropertiesProject</summary>        
        public TranslationItem ProjectListControlGroupPropertiesProject
        {
            get { return projectListControlGroupPropertiesProject; }
        }

        /// <summary>Get the text object for ProjectListControlGroupPropertiesProgram</summary>        
        public TranslationItem ProjectListControlGroupPropertiesProgram
        {
            get { return projectListControlGroupPropertiesProgram; }
        }

        /// <summary>Get the text object for ProjectListControlLabelName</summary>        
        public TranslationItem ProjectListControlLabelName
        {
            get { return projectListControlLabelName; }
        }

        /// <summary>Get the text object for ProjectListControlLabelDescription</summary>        
        public TranslationItem ProjectListControlLabelDescription
        {
            get { return projectListControlLabelDescription; }
        }

        /// <summary>Get the text object for ProjectListControlButtonEdit</summary>        
        public TranslationItem ProjectListControlButtonEdit
        {
            get { return projectListControlButtonEdit; }
        }

        /// <summary>Get the text object for ProjectListControlButtonOpenProject</summary>        
        public TranslationItem ProjectListControlButtonOpenProject
        {
            get { return projectListControlButtonOpenProject; }
        }

        /// <summary>Get the text object for ProjectListControlButtonOpenProgram</summary>        
        public TranslationItem ProjectListControlButtonOpenProgram
        {
            get { return projectListControlButtonOpenProgram; }
        }

        /// <summary>Get the text object for ProjectListControlButtonRemoveProject</summary>        
        public TranslationItem ProjectListControlButtonRemoveProject
        {
            get { return projectListControlButtonRemoveProject; }
        }

        /// <summary>Get the text object for ProjectListControlButtonRemoveProgram</summary>        
        public TranslationItem ProjectListControlButtonRemoveProgram
        {
            get { return projectListControlButtonRemoveProgram; }
        }

        /// <summary>Get the text object for ProjectListControlButtonNewProject</summary>        
        public TranslationItem ProjectListControlButtonNewProject
        {
            get { return projectListControlButtonNewProject; }
        }

        /// <summary>Get the text object for ProjectListControlButtonNewProgram</summary>        
        public TranslationItem ProjectListControlButtonNewProgram
        {
            get { return projectListControlButtonNewProgram; }
        }

        /// <summary>Get the text object for ProjectListControlMessageRemoveProject</summary>        
        public TranslationItem ProjectListControlMessageRemoveProject
        {
            get { return projectListControlMessageRemoveProject; }
        }

        /// <summary>Get the text object for ProjectListControlMessageCaptionRemoveProject</summary>        
        public TranslationItem ProjectListControlMessageCaptionRemoveProject
        {
            get { return projectListControlMessageCaptionRemoveProject; }
        }

        /// <summary>Get the text object for ProjectListControlMessageRemoveProgram</summary>        
        public TranslationItem ProjectListControlMessageRemoveProgram
        {
            get { return projectListControlMessageRemoveProgram; }
        }

        /// <summary>Get the text object for ProjectListControlMessageCaptionRemoveProgram</summary>        
        public TranslationItem ProjectListControlMessageCaptionRemoveProgram
        {
            get { return projectListControlMessageCaptionRemoveProgram; }
        }

        /// <summary>Get the text object for ProjectCreationFormTitleAddProject</summary>        
        public TranslationItem ProjectCreationFormTitleAddProject
        {
            get { return projectCreationFormTitleAddProject; }
        }

        /// <summary>Get the text object for ProjectCreationFormTitleAddProgram</summary>
        public TranslationItem ProjectCreationFormTitleAddProgram
        {
            get { return projectCreationFormTitleAddProgram; }
        }

        /// <summary>Get the text object for ProjectCreationFormTitleEditProject</summary>
        public TranslationItem ProjectCreationFormTitleEditProject
        {
            get { return projectCreationFormTitleEditProject; }
        }

        /// <summary>Get the text object for ProjectCreationFormTitleEditProgram</summary>
        public TranslationItem ProjectCreationFormTitleEditProgram
        {
            get { return projectCreationFormTitleEditProgram; }
        }

        /// <summary>Get the text object for ProjectCreationFormLabelName</summary>        
        public TranslationItem ProjectCreationFormLabelName
        {
            get { return projectCreationFormLabelName; }
        }

        /// <summary>Get the text object for ProjectCreationFormLabelDescription</summary>        
        public TranslationItem ProjectCreationFormLabelDescription
        {
            get { return projectCreationFormLabelDescription; }
        }

        /// <summary>Get the text object for ProjectCreationFormButtonOk</summary>        
        public TranslationItem ProjectCreationFormButtonOk
        {
            get { return projectCreationFormButtonOk; }
        }

        /// <summary>Get the text object for ProjectCreationFormButtonCancel</summary>        
        public TranslationItem ProjectCreationFormButtonCancel
        {
            get { return projectCreationFormButtonCancel; }
        }

        /// <summary>Get the text object for ProjectCreationFormMessageProjectExists</summary>        
        public TranslationItem ProjectCreationFormMessageProjectExists
        {
            get { return projectCreationFormMessageProjectExists; }
        }

        /// <summary>Get the text object for ProjectCreationFormMessageCaptionProjectExists</summary>        
        public TranslationItem ProjectCreationFormMessageCaptionProjectExists
        {
            get { return projectCreationFormMessageCaptionProjectExists; }
        }

        /// <summary>Get the text object for ProjectCreationFormMessageProgramExists</summary>
        public TranslationItem ProjectCreationFormMessageProgramExists
        {
            get { return projectCreationFormMessageProgramExists; }
        }

        /// <summary>Get the text object for ProjectCreationFormMessageCaptionProgramExists</summary>        
        public TranslationItem ProjectCreationFormMessageCaptionProgramExists
        {
            get { return projectCreationFormMessageCaptionProgramExists; }
        }

        /// <summary>Get the text object for ProjectCreationFormProjectNameEmptyError</summary>        
        public TranslationItem ProjectCreationFormProjectNameEmptyError
        {
            get { return projectCreationFormProjectNameEmptyError; }
        }

        /// <summary>Get the text object for ProjectCreationFormProjectNameInvalidError</summary>        
        public TranslationItem ProjectCreationFormProjectNameInvalidError
        {
            get { return projectCreationFormProjectNameInvalidError; }
        }

        /// <summary>Get the text object for ProjectCreationFormProjectNameExistsError</summary>        
        public TranslationItem ProjectCreationFormProjectNameExistsError
        {
            get { return projectCreationFormProjectNameExistsError; }
        }

        /// <summary>Get the text object for ProjectCreationFormProgramNameEmptyError</summary>        
        public TranslationItem ProjectCreationFormProgramNameEmptyError
        {
            get { return projectCreationFormProgramNameEmptyError; }
        }

        /// <summary>Get the text object for ProjectCreationFormProgramNameInvalidError</summary>        
        public TranslationItem ProjectCreationFormProgramNameInvalidError
        {
            get { return projectCreationFormProgramNameInvalidError; }
        }

        /// <summary>Get the text object for ProjectCreationFormProgramNameExistsError</summary>        
        public TranslationItem ProjectCreationFormProgramNameExistsError
        {
            get { return projectCreationFormProgramNameExistsError; }
        }

        /// <summary>Access to the translation table object for UploadProjectDialogTitle</summary>        
        public TranslationItem UploadProjectDialogTitle
        {
            get { return uploadProjectDialogTitle; }
        }

        /// <summary>Access to the translation table object for UploadProgramDialogTitle</summary>        
        public TranslationItem UploadProgramDialogTitle
        {
            get { return uploadProgramDialogTitle; }
        }

        /// <summary>Get the text object for ValidationMessageIncorrectValue</summary>        
        public TranslationItem ValidationMessageIncorrectValue
        {
            // The validation messages below are read by the parameter editor's error display.
            // Changing which item a check uses changes the text the user sees for that check.
            get { return validationMessageIncorrectValue; }
        }

        /// <summary>Get the text object for ValidationMessageMaxValueTooBig</summary>        
        public TranslationItem ValidationMessageAxisParametersMaxValueTooBig
        {
            get { return validationMessageAxisParametersMaxValueTooBig; }
        }

        /// <summary>Get the text object for ValidationMessageMinValueTooSmall</summary>        
        public TranslationItem ValidationMessageAxisParametersMinValueTooSmall
        {
            get { return validationMessageAxisParametersMinValueTooSmall; }
        }

        /// <summary>Get the text object for ValidationMessageInvalidCanID</summary>        
        public TranslationItem ValidationMessageInvalidCanID
        {
            get { return validationMessageInvalidCanID; }
        }

        /// <summary>Get the text object for ValidationMessageSdoListContainsErrors</summary>        
        public TranslationItem ValidationMessageSdoListContainsErrors
        {
            get { return validationMessageSdoListContainsErrors; }
        }

        /// <summary>Get the text object for ValidationMessageInputNecessary</summary>        
        public TranslationItem ValidationMessageInputNecessary
        {
            get { return validationMessageInputNecessary; }
        }

        /// <summary>Get the text object for ValidationMessageNameContainsIncorrectCharacters</summary>        
        public TranslationItem ValidationMessageNameContainsIncorrectCharacters
        {
            get { return validationMessageNameContainsIncorrectCharacters; }
        }

        /// <summary>Get the text object for ValidationMessageUserMessageContainsIncorrectCharacters</summary>        
        public TranslationItem ValidationMessageUserMessageContainsIncorrectCharacters
        {
            get { return validationMessageUserMessageContainsIncorrectCharacters; }
        }

        /// <summary>Get the text object for ValidationMessageOptionCardCommentContainsIncorrectCharacters</summary>        
        public TranslationItem ValidationMessageOptionCardCommentContainsIncorrectCharacters
        {
            get { return validationMessageOptionCardCommentContainsIncorrectCharacters; }
        }

        /// <summary>Get the text object for ValidationMessageNameIsReservedIdentifier</summary>        
        public TranslationItem ValidationMessageNameIsReservedIdentifier
        {
            get { return validationMessageNameIsReservedIdentifier; }
        }

        /// <summary>Get the text object for ValidationMessageNameAlreadInUse</summary>        
        public TranslationItem ValidationMessageNameAlreadInUse
        {
            get { return validationMessageNameAlreadInUse; }
        }

        /// <summary>Get the text object for ValidationMessageInvalidWatchdogTimeout</summary>        
        public TranslationItem ValidationMessageInvalidWatchdogTimeout
        {
            get { return validationMessageInvalidWatchdogTimeout; }
        }

        /// <summary>Get the text object for ValidationMessageInvalidIPAddress</summary>        
        public TranslationItem ValidationMessageInvalidIPAddress
        {
            get { return validationMessageInvalidIPAddress; }
        }

        /// <summary>Get the text object for ValidationMessageNotValidHexOrDecIdentifier</summary>        
        public TranslationItem ValidationMessageNotValidHexOrDecIdentifier
        {
            get { return validationMessageNotValidHexOrDecIdentifier; }
        }

        /// <summary>Get the text object for ValidationMessageSignalNameMultipleUsage</summary>        
        public TranslationItem ValidationMessageSignalNameMultipleUsage
        {
            get { return validationMessageSignalNameMultipleUsage; }
        }

        /// <summary>Get the text object for ValidationMessageMainAxesCountExceeded</summary>        
        public TranslationItem ValidationMessageMainAxesCountExceeded
        {
            get { return validationMessageMainAxesCountExceeded; }
        }

        /// <summary>Get the text object for ValidationMessageMainAxesMustBeDefined</summary>        
        public TranslationItem ValidationMessageMainAxesMustBeDefined
        {
            get { return validationMessageMainAxesMustBeDefined; }
        }

        /// <summary>Get the text object for ValidationMessageWristAxesCountExceeded</summary>        
        public TranslationItem ValidationMessageWristAxesCountExceeded
        {
            get { return validationMessageWristAxesCountExceeded; }
        }

        /// <summary>Get the text object for ValidationMessageAuxiliaryAxesCountExceeded</summary>        
        public TranslationItem ValidationMessageAuxiliaryAxesCountExceeded
        {
            get { return validationMessageAuxiliaryAxesCountExceeded; }
        }

        /// <summary>Get the text object for ValidationMessageTotalAxesCountExceeded</summary>        
        public TranslationItem ValidationMessageTotalAxesCountExceeded
        {
            get { return validationMessageTotalAxesCountExceeded; }
        }

        /// <summary>Get the text object for ValidationMessageProfibusAddress</summary>
        public TranslationItem ValidationMessageProfibusAddress
        {
            // The field comment gives the valid Profibus address range as 0 to 125.
            get { return validationMessageProfibusAddress; }
        }

        /// <summary>Get the text object for ValidationMessageInvalidGearFactor</summary>
        public TranslationItem ValidationMessageInvalidGearFactor
        {
            get { return validationMessageInvalidGearFactor; }
        }

        /// <summary>Get the text object for IO-Card ValidationMessageInvalidAddress</summary>
        public TranslationItem ValidationMessageInvalidAddress
        {
            get { return validationMessageInvalidAddress; }
        }

        /// <summary>Get the text object for ValidationMessageInvalidAddressEncoder</summary>
        public TranslationItem ValidationMessageInvalidAddressEncoder
        {
            get { return validationMessageInvalidAddressEncoder; }
        }

        /// <summary>Get the text object for ValidationMessageDuplicateAddress</summary>        
        public TranslationItem ValidationMessageDuplicateAddress
        {
            get { return validationMessageDuplicateAddress; }
        }

        /// <summary>Get the text object for ValidationMessageCopDeviceDuplicateCanID</summary>        
        public TranslationItem ValidationMessageCopDeviceDuplicateCanID
        {
            get { return validationMessageCopDeviceDuplicateCanID; }
        }

        /// <summary>Get the text object for ValidationMessageMustBeGreaterZero</summary>        
        public TranslationItem ValidationMessageMustBeGreaterZero
        {
            get { return validationMessageMustBeGreaterZero; }
        }

        /// <summary>Get the text object for ValidationMessageMustBeGreaterMinPosition</summary>        
        public TranslationItem ValidationMessageMustBeGreaterMinPosition
        {
            get { return validationMessageMustBeGreaterMinPosition; }
        }

        /// <summary>Get the text object for ValidationMessageMustBeLesserMaxPosition</summary>        
        public TranslationItem ValidationMessageMustBeLesserMaxPosition
        {
            get { return validationMessageMustBeLesserMaxPosition; }
        }

        /// <summary>Get the text object for ValidationMessageReducedVelocityAboveMaxVelocity</summary>        
        public TranslationItem ValidationMessageReducedVelocityAboveMaxVelocity
        {
            get { return validationMessageReducedVelocityAboveMaxVelocity; }
        }

        /// <summary>Get the text object for ValidationMessageInvalidStopDecelerationFactor</summary>        
        public TranslationItem ValidationMessageInvalidStopDecelerationFactor
        {
            get { return validationMessageInvalidStopDecelerationFactor; }
        }

        /// <summary>Get the text object for ValidationMessagePatchInvalid</summary>        
        public TranslationItem ValidationMessagePatchInvalid
        {
            get { return validationMessagePatchInvalid; }
        }

        /// <summary>Get the text object for ValidationMessageInvalidNetworkAddress</summary>        
        public TranslationItem ValidationMessageInvalidNetworkAddress
        {
            get { return validationMessageInvalidNetworkAddress; }
        }

        /// <summary>Get the text object for ValidationMessageNetworksMustDiffer</summary>        
        public TranslationItem ValidationMessageNetworksMustDiffer
        {
            get { return validationMessageNetworksMustDiffer; }
        }

        /// <summary>Get the text object for ValidationMessageInvalidToolSystem</summary>        
        public TranslationItem ValidationMessageInvalidToolSystem
        {
            get { return validationMessageInvalidToolSystem; }
        }

        ///<summary>Get the text object for ValidationMessageInvalidReferenceSystem</summary>        
        public TranslationItem ValidationMessageInvalidReferenceSystem
        {
            get { return validationMessageInvalidReferenceSystem; }
        }

        /// <summary>Get the text object for ValidationMessageInvalidPassword</summary>        
        public TranslationItem ValidationMessageInvalidPassword
        {
            get { return validationMessageInvalidPassword; }
        }

        /// <summary>Get the text object for InitializeFlashcardSelectPath</summary>        
        public TranslationItem InitializeFlashcardSelectPath
        {
            get { return initializeFlashcardSelectPath; }
        }

        /// <summary>Get the text object for InitializeFlashcardDeleteContents</summary>        
        public TranslationItem InitializeFlashcardDeleteContents
        {
            get { return initializeFlashcardDeleteContents; }
        }

        /// <summary>Get the text object for InitializeFlashcardPath</summary>        
        public TranslationItem InitializeFlashcardPath
        {
            get { return initializeFlashcardPath; }
        }

        /// <summary>Get the text object for InitializeFlashcardButtonStart</summary>
        public TranslationItem InitializeFlashcardButtonStart
        {
            get { return initializeFlashcardButtonStart; }
        }

        /// <summary>Get the text object for InitializeFlashcardButtonAbort</summary>        
        public TranslationItem InitializeFlashcardButtonAbort
        {
            get { return initializeFlashcardButtonAbort; }
        }

        /// <summary>Get the text object for InitializeFlashcardButtonClose</summary>        
        public TranslationItem InitializeFlashcardButtonClose
        {
            get { return initializeFlashcardButtonClose; }
        }

        /// <summary>Get the text object for InitializeFlashcardHeader</summary>        
        public TranslationItem InitializeFlashcardHeader
        {
            get { return initializeFlashcardHeader; }
        }

        /// <summary>Get the text object for InitializeFlashcardInitializeController</summary>        
        public TranslationItem InitializeFlashcardInitializeController
        {
            get { return initializeFlashcardInitializeController; }
        }

        /// <summary>Get the text object for InitializeFlashcardInitializeDirectory</summary>        
        public TranslationItem InitializeFlashcardInitializeDirectory
        {
            get { return initializeFlashcardInitializeDirectory; }
        }

        /// <summary>Get the text object for InitializeFlashcardPreparingRemoving</summary>        
        public TranslationItem InitializeFlashcardPreparingRemoving
        {
            get { return initializeFlashcardPreparingRemoving; }
        }

        /// <summary>Get the text object for InitializeFlashcardStatusRemoving</summary>        
        public TranslationItem InitializeFlashcardStatusRemoving
        {
            get { return initializeFlashcardStatusRemoving; }
        }

        /// <summary>Get the text object for InitializeFlashcardPreparingCopying</summary>        
        public TranslationItem InitializeFlashcardPreparingCopying
        {
            get { return initializeFlashcardPreparingCopying; }
        }

        /// <summary>Get the text object for InitializeFlashcardStatusCopying</summary>        
        public TranslationItem InitializeFlashcardStatusCopying
        {
            get { return initializeFlashcardStatusCopying; }
        }

        /// <summary>Get the text object for InitializeFlashcardFinishedSuccessfulTitle</summary>        
        public TranslationItem InitializeFlashcardFinishedSuccessfulTitle
        {
            get { return initializeFlashcardFinishedSuccessfulTitle; }
        }

        /// <summary>Get the text object for InitializeFlashcardFinishedSuccessful</summary>        
        public TranslationItem InitializeFlashcardFinishedSuccessful
        {
            get { return initializeFlashcardFinishedSuccessful; }
        }

        /// <summary>Get the text object for InitializeFlashcardFinishedErrorTitle</summary>        
        public TranslationItem InitializeFlashcardFinishedErrorTitle
        {
            get { return initializeFlashcardFinishedErrorTitle; }
        }

        /// <summary>Get the text object for InitializeFlashcardFinishedError</summary>        
        public TranslationItem InitializeFlashcardFinishedError
        {
            get { return initializeFlashcardFinishedError; }
        }

        /// <summary>Get the text object for DefaultsHandlingName</summary>        
        public TranslationItem DefaultsHandlingName
        {
            get { return defaultsHandlingName; }
        }

        /// <summary>Get the text object for MessageTabPageTitle</summary>        
        public TranslationItem MessageTabPageTitle
        {
            get { return messageTabPageTitle; }
        }

        // diverse, "settings" text
        public TranslationItem MessageTabPageSettingsTitle
        {
            // Returns the "settings" caption of the message window.
            get { return messageTabPageSettingsTitle; }
        }

        /// <summary>Get the text object for MessageTabPageSelectionTitle</summary>        
        public TranslationItem MessageTabPageSelectionTitle
        {
            get { return messageTabPageSelectionTitle; }
        }

        /// <summary>Get the text object for MessageTabPageAutoscroll</summary>        
        public TranslationItem MessageTabPageAutoscroll
        {
            get { return messageTabPageAutoscroll; }
        }

        /// <summary>Get the text object for MessageTabPageReset</summary>        
        public TranslationItem MessageTabPageReset
        {
            get { return messageTabPageReset; }
        }

        /// <summary>Get the text object for MessageTabPageUOS</summary>        
        public TranslationItem MessageTabPageUOS
        {
            get { return messageTabPageUOS; }
        }

        /// <summary>Get the text object for MessageTabPageRepsys</summary>        
        public TranslationItem MessageTabPageRepsys
        {
            get { return messageTabPageRepsys; }
        }

        /// <summary>Get the text object for MessageTabPageHwint</summary>        
        public TranslationItem MessageTabPageHwint
        {
            get { return messageTabPageHwint; }
        }

        /// <summary>Get the text object for MessageTabPageKbus</summary>        
        public TranslationItem MessageTabPageKbus
        {
            get { return messageTabPageKbus; }
        }

        /// <summary>Get the text object for MessageTabPagePcibus</summary>        
        public TranslationItem MessageTabPagePcibus
        {
            get { return messageTabPagePcibus; }
        }

        /// <summary>Get the text object for MessageTabPageOther</summary>        
        public TranslationItem MessageTabPageOther
        {
            get { return messageTabPageOther; }
        }

        /// <summary>Get the text object for MessageTabPageHeaderType</summary>        
        public TranslationItem MessageTabPageHeaderType
        {
            get { return messageTabPageHeaderType; }
        }

        /// <summary>Get the text object for MessageTabPageHeaderDate</summary>        
        public TranslationItem MessageTabPageHeaderDate
        {
            get { return messageTabPageHeaderDate; }
        }

        /// <summary>Get the text object for MessageTabPageHeaderMessage</summary>        
        public TranslationItem MessageTabPageHeaderMessage
        {
            get { return messageTabPageHeaderMessage; }
        }

        /// <summary>Get the text object for MessageTabPageOutputConnecting</summary>        
        public TranslationItem MessageTabPageOutputConnecting
        {
            get { return messageTabPageOutputConnecting; }
        }

        /// <summary>Get the text object for MessageTabPageOutputCouldNotConnect</summary>        
        public TranslationItem MessageTabPageOutputCouldNotConnect
        {
            get { return messageTabPageOutputCouldNotConnect; }
        }

        /// <summary>Get the text object for MessageTabPageOutputConnectionTerminated</summary>        
        public TranslationItem MessageTabPageOutputConnectionTerminated
        {
            get { return messageTabPageOutputConnectionTerminated; }
        }

        /// <summary>Get the text object for MessageTabPageOutputConnectionLostPart1</summary>        
        public TranslationItem MessageTabPageOutputConnectionLostPart1
        {
            // Connection lost is split into two parts so that a value can be placed between them.
            // Keep the order Part1, then Part2.
            get { return messageTabPageOutputConnectionLostPart1; }
        }

        /// <summary>Get the text object for MessageTabPageOutputConnectionLostPart2</summary>        
        public TranslationItem MessageTabPageOutputConnectionLostPart2
        {
            get { return messageTabPageOutputConnectionLostPart2; }
        }

        /// <summary>Get the text object for EnableEditing</summary>        
        public TranslationItem EnableEditing
        {
            get { return enableEditing; }
        }

        /// <summary>Get the text object for DisableEditing</summary>        
        public TranslationItem DisableEditing
        {
            get { return disableEditing; }
        }

        /// <summary>Get the text object for DHParamtersImport</summary>
        public TranslationItem DHParamtersImport
        {
            get { return dHParamtersImport; }
        }

        /// <summary>Get the text object for DefaultValues</summary>        
        public TranslationItem DefaultValues
        {
            get { return defaultValues; }
        }

        /// <summary>Get the text for PeripheralsOverview</summary>        
        public TranslationItem PeripheralsOverview
        {
            get { return peripheralsOverview; }
        }

        /// <summary>Get the text for PeripheralsIOCount0I16Q</summary>        
        public TranslationItem PeripheralsIOCount0I16Q
        {
            get { return peripheralsIOCount0I16Q; }
        }

        /// <summary>Get the text for PeripheralsIOCount0I32Q</summary>
        public TranslationItem PeripheralsIOCount0I32Q
        {
            get { return peripheralsIOCount0I32Q; }
        }

        /// <summary>Get the text for PeripheralsIOCount16I0Q</summary>        
        public TranslationItem PeripheralsIOCount16I0Q
        {
            get { return peripheralsIOCount16I0Q; }
        }

        /// <summary>Get the text object for PeripheralsIOCount16I16Q</summary>        
        public TranslationItem PeripheralsIOCount16I16Q
        {
            get { return peripheralsIOCount16I16Q; }
        }

        /// <summary>Get the text object for PeripheralsIOCount16I32Q</summary>        
        public TranslationItem PeripheralsIOCount16I32Q
        {
            get { return peripheralsIOCount16I32Q; }
        }

        /// <summary>Get the text object for PeripheralsIOCount32I0Q</summary>        
        public TranslationItem PeripheralsIOCount32I0Q
        {
            get { return peripheralsIOCount32I0Q; }
        }

        /// <summary>Get the text object for PeripheralsIOCount32I16Q</summary>        
        public TranslationItem PeripheralsIOCount32I16Q
        {
            get { return peripheralsIOCount32I16Q; }
        }

        /// <summary>Get the text object for PeripheralsIOCount32I32Q</summary>        
        public TranslationItem PeripheralsIOCount32I32Q
        {
            get { return peripheralsIOCount32I32Q; }
        }

        /// <summary>Get the text object for PeripheralsDeviceNameExists</summary>        
        public TranslationItem PeripheralsDeviceNameExists
        {
            get { return peripheralsDeviceNameExists; }
        }

        /// <summary>Get the text object for PeripheralsDeviceNameExistsCaption</summary>        
        public TranslationItem PeripheralsDeviceNameExistsCaption
        {
            get { return peripheralsDeviceNameExistsCaption; }
        }

        /// <summary>Get the text object for PeripheralsAdvice</summary>        
        public TranslationItem PeripheralsAdvice
        {
            get { return peripheralsAdvice; }
        }

        /// <summary>Get the text for CanBaudrate</summary>        
        public TranslationItem CanBaudrate
        {
            get { return canBaudrate; }
        }

        /// <summary>Get the text for Baudrate125</summary>        
        public TranslationItem Baudrate125
        {
            get { return baudrate125; }
        }

        /// <summary>Get the text object for Baudrate250</summary>        
        public TranslationItem Baudrate250
        {
            get { return baudrate250; }
        }

        /// <summary>Get the text object for Baudrate500</summary>        
        public TranslationItem Baudrate500
        {
            get { return baudrate500; }
        }

        /// <summary>Get the text object for Baudrate1000</summary>        
        public TranslationItem Baudrate1000
        {
            get { return baudrate1000; }
        }

        /// <summary>Get the text object for Type</summary>        
        public TranslationItem Type
        {
            get { return type; }
        }

        /// <summary>Get the text object for CyclicIO</summary>        
        public TranslationItem CyclicIO
        {
            get { return cyclicIO; }
        }

        /// <summary>Get the text object for Acyclic</summary>
        public TranslationItem Acyclic
        {
            get { return acyclic; }
        }

        /// <summary>Get the text object for DeviceName</summary>        
        public TranslationItem DeviceName
        {
            get { return deviceName; }
        }

        /// <summary>Get the text object for CANID</summary>
        public TranslationItem CANID
        {
            get { return cANID; }
        }

        /// <summary>Get the text object for IOs</summary>        
        public TranslationItem IOs
        {
            get { return iOs; }
        }

        /// <summary>Get the text object for Activated</summary>
        public TranslationItem Activated
        {
            get { return activated; }
        }

        /// <summary>Get the text object for SdoList</summary>        
        public TranslationItem SdoList
        {
            get { return sdoList; }
        }

        /// <summary>Get the text object for Comment</summary>
        public TranslationItem Comment
        {
            get { return comment; }
        }

        /// <summary>Get the text object for ObjectID</summary>        
        public TranslationItem ObjectID
        {
            get { return objectID; }
        }

        /// <summary>Get the text object for Subindex</summary>        
        public TranslationItem Subindex
        {
            get { return subindex; }
        }

        /// <summary>Get the text object for ObjectLength</summary>        
        public TranslationItem ObjectLength
        {
            get { return objectLength; }
        }

        /// <summary>Get the text object for ObjectValue</summary>        
        public TranslationItem ObjectValue
        {
            get { return objectValue; }
        }

        /// <summary>Get the text object for WarningTextReset</summary>
        public TranslationItem WarningTextReset
        {
            get { return warningTextReset; }
        }

        /// <summary>Get the text object for WarningTitleReset</summary>      
        public TranslationItem WarningTitleReset
        {
            get { return warningTitleReset; }
        }

        /// <summary>Get the text object for OutputWindowLogMessageHeader</summary>        
        public TranslationItem OutputWindowLogMessageHeader
        {
            get { return outputWindowLogMessageHeader; }
        }

        /// <summary>get the text object for OutputWindowConnectingAborted</summary>        
        public TranslationItem OutputWindowConnectingAborted
        {
            get { return outputWindowConnectingAborted; }
        }

        /// <summary>Get the text object for OutputWindowCompilationStarted</summary>        
        public TranslationItem OutputWindowCompilationStarted
        {
            get { return outputWindowCompilationStarted; }
        }

        /// <summary>Get the text object for OutputWindowCompilationErrorProgram</summary>        
        public TranslationItem OutputWindowCompilationErrorProgram
        {
            get { return outputWindowCompilationErrorProgram; }
        }

        /// <summary>Get the text object for OutputWindowCompilationErrorVariables</summary>        
        public TranslationItem OutputWindowCompilationErrorVariables
        {
            get { return outputWindowCompilationErrorVariables; }
        }

        /// <summary>Get the text object for OutputWindowCompilationErrorProjectname</summary>        
        public TranslationItem OutputWindowCompilationErrorProjectname
        {
            get { return outputWindowCompilationErrorProjectname; }
        }

        /// <summary>Get the text object for OutputWindowCompilationFinished</summary>        
        public TranslationItem OutputWindowCompilationFinished
        {
            get { return outputWindowCompilationFinished; }
        }

        /// <summary>Get the text object for OutputWindowCompilationAborted</summary>        
        public TranslationItem OutputWindowCompilationAborted
        {
            get { return outputWindowCompilationAborted; }
        }

        /// <summary>Get the text object for PrintOptionCard0</summary>        
        public TranslationItem PrintOptionCard0
        {
            // The PrintOptionCard0 to 11 items are exposed one by one and not as an array. A
            // printout that loops over them must list each property in order.
            get { return printOptionCard0; }
        }

        /// <summary>Get the text object for PrintOptionCard1</summary>        
        public TranslationItem PrintOptionCard1
        {
            get { return printOptionCard1; }
        }

        /// <summary>Get the text object for PrintOptionCard2</summary>        
        public TranslationItem PrintOptionCard2
        {
            get { return printOptionCard2; }
        }

        /// <summary>Get the text object for PrintOptionCard3</summary>        
        public TranslationItem PrintOptionCard3
        {
            get { return printOptionCard3; }
        }

        /// <summary>Get the text object for PrintOptionCard4</summary>        
        public TranslationItem PrintOptionCard4
        {
            get { return printOptionCard4; }
        }

        /// <summary>Get the text object for PrintOptionCard5</summary>        
        public TranslationItem PrintOptionCard5
        {
            get { return printOptionCard5; }
        }

        /// <summary>Get the text object for PrintOptionCard6</summary>        
        public TranslationItem PrintOptionCard6
        {
            get { return printOptionCard6; }
        }

        /// <summary>
        /// Get the text object for PrintOptionCard7.
        /// </summary>
        public TranslationItem PrintOptionCard7
        {
            get { return printOptionCard7; }
        }

        /// <summary>Get the text object for PrintOptionCard8</summary>        
        public TranslationItem PrintOptionCard8
        {
            get { return printOptionCard8; }
        }

        /// <summary>Get the text object for PrintOptionCard9</summary>        
        public TranslationItem PrintOptionCard9
        {
            get { return printOptionCard9; }
        }

        /// <summary>Get the text object for PrintOptionCard10</summary>        
        public TranslationItem PrintOptionCard10
        {
            get { return printOptionCard10; }
        }

        /// <summary>Get the text object for PrintOptionCard11</summary>        
        public TranslationItem PrintOptionCard11
        {
            get { return printOptionCard11; }
        }

        /// <summary>Get the text object for PrintCANDevice0</summary>        
        public TranslationItem PrintCANDevice0
        {
            // The PrintCANDevice0 to 4 items follow the same one-by-one pattern as the option card
            // print texts.
            get { return printCANDevice0; }
        }

        /// <summary>Get the text object for PrintCANDevice1</summary>        
        public TranslationItem PrintCANDevice1
        {
            get { return printCANDevice1; }
        }

        /// <summary>Get the text object for PrintCANDevice2</summary>        
        public TranslationItem PrintCANDevice2
        {
            get { return printCANDevice2; }
        }

        /// <summary>Get the text object for PrintCANDevice3</summary>        
        public TranslationItem PrintCANDevice3
        {
            get { return printCANDevice3; }
        }

        /// <summary>Get the text object for PrintCANDevice4</summary>        
        public TranslationItem PrintCANDevice4
        {
            get { return printCANDevice4; }
        }

        /// <summary>Get the text object for WizardImportExportSourceDirectoryTitle</summary>        
        public TranslationItem WizardImportExportSourceDirectoryTitle
        {
            get { return wizardImportExportSourceDirectoryTitle; }
        }

        /// <summary>Get the text object for WizardImportExportTargetDirectoryTitle</summary>        
        public TranslationItem WizardImportExportTargetDirectoryTitle
        {
            get { return wizardImportExportTargetDirectoryTitle; }
        }

        /// <summary>Get the text object for WizardImportExportInvalidDirectoryTitle</summary>        
        public TranslationItem WizardImportExportInvalidDirectoryTitle
        {
            get { return wizardImportExportInvalidDirectoryTitle; }
        }

        /// <summary>Get the text object for WizardImportExportInvalidDirectoryText</summary>        
        public TranslationItem WizardImportExportInvalidDirectoryText
        {
            get { return wizardImportExportInvalidDirectoryText; }
        }

        /// <summary>Get the text object for WizardImportExportNothingSelectedTitle</summary>
        public TranslationItem WizardImportExportNothingSelectedTitle
        {
            get { return wizardImportExportNothingSelectedTitle; }
        }

        /// <summary>Get the text object for WizardImportExportSearch</summary>
        public TranslationItem WizardImportExportSearch
        {
            get { return wizardImportExportSearch; }
        }

        /// <summary>Get the text object for WizardImportExportConflictTitle</summary>        
        public TranslationItem WizardImportExportConflictTitle
        {
            get { return wizardImportExportConflictTitle; }
        }

        /// <summary>Get the text object for WizardImportExportConflictsTitle</summary>
        public TranslationItem WizardImportExportConflictsTitle
        {
            get { return wizardImportExportConflictsTitle; }
        }

        /// <summary>Get the text object for WizardImportExportImportFinishedTitle</summary>        
        public TranslationItem WizardImportExportImportFinishedTitle
        {
            get { return wizardImportExportImportFinishedTitle; }
        }

        /// <summary>Get the text object for WizardImportExportExportFinishedTitle</summary>
        public TranslationItem WizardImportExportExportFinishedTitle
        {
            get { return wizardImportExportExportFinishedTitle; }
        }

        /// <summary>Get the text object for WizardImportExportImportFailedTitle</summary>
        public TranslationItem WizardImportExportImportFailedTitle
        {
            get { return wizardImportExportImportFailedTitle; }
        }

        /// <summary>Get the text object for WizardImportExportExportFailedTitle</summary>        
        public TranslationItem WizardImportExportExportFailedTitle
        {
            get { return wizardImportExportExportFailedTitle; }
        }

        /// <summary>Get the text object for WizardSourceDirectoryText</summary>        
        public TranslationItem WizardSourceDirectoryText
        {
            get { return wizardSourceDirectoryText; }
        }

        /// <summary>Get the text object for WizardTargetDirectoryText</summary>        
        public TranslationItem WizardTargetDirectoryText
        {
            get { return wizardTargetDirectoryText; }
        }

        /// <summary>Get the text object for WizardImportProgramsTitle</summary>        
        public TranslationItem WizardImportProgramsTitle
        {
            get { return wizardImportProgramsTitle; }
        }

        /// <summary>Get the text object for WizardExportProgramTitle</summary>        
        public TranslationItem WizardExportProgramTitle
        {
            get { return wizardExportProgramTitle; }
        }

        /// <summary>Get the text object for WizardImportExportProgramsNothingSelectedText</summary>        
        public TranslationItem WizardImportExportProgramsNothingSelectedText
        {
            get { return wizardImportExportProgramsNothingSelectedText; }
        }

        /// <summary>Get the text object for WizardImportProgramsSelectProjectText</summary>        
        public TranslationItem WizardImportProgramsSelectProjectText
        {
            get { return wizardImportProgramsSelectProjectText; }
        }

        /// <summary>Get the text object for WizardSelectProgramsTitle</summary>        
        public TranslationItem WizardSelectProgramsTitle
        {
            get { return wizardSelectProgramsTitle; }
        }

        /// <summary>Get the text object for WizardSelectProgramsImportText</summary>        
        public TranslationItem WizardSelectProgramsImportText
        {
            get { return wizardSelectProgramsImportText; }
        }

        /// <summary>Get the text object for WizardConflictProgramImportText</summary>        
        public TranslationItem WizardConflictProgramImportText
        {
            get { return wizardConflictProgramImportText; }
        }

        /// <summary>Get the text object for WizardConflictProgramExportText</summary>        
        public TranslationItem WizardConflictProgramExportText
        {
            get { return wizardConflictProgramExportText; }
        }

        /// <summary>Get the text object for WizardImportProgramsFinishedText</summary>        
        public TranslationItem WizardImportProgramsFinishedText
        {
            get { return wizardImportProgramsFinishedText; }
        }

        /// <summary>Get the text object for WizardExportProgramFinishedText</summary>        
        public TranslationItem WizardExportProgramFinishedText
        {
            get { return wizardExportProgramFinishedText; }
        }

        /// <summary>Get the text object for WizardImportProgramsFailedText</summary>        
        public TranslationItem WizardImportProgramsFailedText
        {
            get { return wizardImportProgramsFailedText; }
        }

        /// <summary>Get the text object for WizardExportProgramFailedText</summary>        
        public TranslationItem WizardExportProgramFailedText
        {
            get { return wizardExportProgramFailedText; }
        }

        /// <summary>Get the text object for WizardImportProjectsTitle</summary>        
        public TranslationItem WizardImportProjectsTitle
        {
            get { return wizardImportProjectsTitle; }
        }

        /// <summary>Get the text object for WizardExportProjectTitle</summary>        
        public TranslationItem WizardExportProjectTitle
        {
            get { return wizardExportProjectTitle; }
        }

        /// <summary>Get the text object for WizardImportExportProjectsNothingSelectedText</summary>        
        public TranslationItem WizardImportExportProjectsNothingSelectedText
        {
            get { return wizardImportExportProjectsNothingSelectedText; }
        }

        /// <summary>Get the text object for WizardImportProgramsNoProjectSelectedText</summary>        
        public TranslationItem WizardImportProgramsNoProjectSelectedText
        {
            get { return wizardImportProgramsNoProjectSelectedText; }
        }

        /// <summary>Get the text object for WizardSelectProjectsTitle</summary>        
        public TranslationItem WizardSelectProjectsTitle
        {
            get { return wizardSelectProjectsTitle; }
        }

        /// <summary>Get the text object for WizardSelectProjectsImportText</summary>        
        public TranslationItem WizardSelectProjectsImportText
        {
            get { return wizardSelectProjectsImportText; }
        }

        /// <summary>Get the text object for WizardSelectProjectsExportText</summary>        
        public TranslationItem WizardSelectProjectsExportText
        {
            get { return wizardSelectProjectsExportText; }
        }

        /// <summary>Get the text object for WizardConflictProjectImportText</summary>        
        public TranslationItem WizardConflictProjectImportText
        {
            get { return wizardConflictProjectImportText; }
        }

        /// <summary>Get the text object for WizardConflictProjectExportText</summary>        
        public TranslationItem WizardConflictProjectExportText
        {
            get { return wizardConflictProjectExportText; }
        }

        /// <summary>Get the text object for WizardImportProjectsFinishedText</summary>        
        public TranslationItem WizardImportProjectsFinishedText
        {
            get { return wizardImportProjectsFinishedText; }
        }

        /// <summary>Get the text object for WizardExportProjectFinishedText</summary>        
        public TranslationItem WizardExportProjectFinishedText
        {
            get { return wizardExportProjectFinishedText; }
        }

        /// <summary>Get the text object for WizardImportProjectsFailedText</summary>        
        public TranslationItem WizardImportProjectsFailedText
        {
            get { return wizardImportProjectsFailedText; }
        }

        /// <summary>Get the text object for WizardExportProjectFailedText</summary>        
        public TranslationItem WizardExportProjectFailedText
        {
            get { return wizardExportProjectFailedText; }
        }

        /// <summary>Get the text object for IPAddressChangedTitle</summary>        
        public TranslationItem IPAddressChangedTitle
        {
            get { return iPAddressChangedTitle; }
        }

        /// <summary>Get the text object for IPAddressChangedMessage</summary>        
        public TranslationItem IPAddressChangedMessage
        {
            get { return iPAddressChangedMessage; }
        }

        /// <summary>Get the text object for CodesysStatus</summary>        
        public TranslationItem CodesysStatus
        {
            get { return codesysStatus; }
        }

        /// <summary>Get the text object for CodesysActions</summary>        
        public TranslationItem CodesysActions
        {
            get { return codesysActions; }
        }

        /// <summary>Get the text object for CodesysNotAvailable</summary>        
        public TranslationItem CodesysNotAvailable
        {
            get { return codesysNotAvailable; }
        }

        /// <summary>Get the text object for CodesysChangePluginnameWarning</summary>        
        public TranslationItem CodesysChangePluginnameWarning
        {
            get { return codesysChangePluginnameWarning; }
        }

        /// <summary>Get the text object for CodesysProjectStatusUpToDate</summary>        
        public TranslationItem CodesysProjectStatusUpToDate
        {
            get { return codesysProjectStatusUpToDate; }
        }

        /// <summary>Get the text object for CodesysProjectStatusNeedsUpdate</summary>        
        public TranslationItem CodesysProjectStatusNeedsUpdate
        {
            get { return codesysProjectStatusNeedsUpdate; }
        }

        /// <summary>Get the text object for CodesysMessageIncompatibleTarget</summary>        
        public TranslationItem CodesysMessageIncompatibleTarget
        {
            get { return codesysMessageIncompatibleTarget; }
        }

        /// <summary>Get the text object for CodesysLastWriteTime</summary>        
        public TranslationItem CodesysLastWriteTime
        {
            get { return codesysLastWriteTime; }
        }

        /// <summary>Get the text object for CodesysModifyTime</summary>        
        public TranslationItem CodesysModifyTime
        {
            get { return codesysModifyTime; }
        }

        /// <summary>Get the text object for CodesysCompilerVersion</summary>        
        public TranslationItem CodesysCompilerVersion
        {
            get { return codesysCompilerVersion; }
        }

        /// <summary>Get the text object for CodesysStartCodesys</summary>        
        public TranslationItem CodesysStartCodesys
        {
            get { return codesysStartCodesys; }
        }

        /// <summary>Get the text object for CodesysResetProject</summary>        
        public TranslationItem CodesysResetProject
        {
            get { return codesysResetProject; }
        }

        /// <summary>Get the text object for CodesysResetProjectWarning</summary>        
        public TranslationItem CodesysResetProjectWarning
        {
            get { return codesysResetProjectWarning; }
        }

        /// <summary>Get the text object for CodesysWriteConfiguration</summary>        
        public TranslationItem CodesysWriteConfiguration
        {
            get { return codesysWriteConfiguration; }
        }

        /// <summary>Get the text object for CodesysCompileProject</summary>        
        public TranslationItem CodesysCompileProject
        {
            get { return codesysCompileProject; }
        }

        /// <summary>Get the text object for CodesysWaitDialogTitle</summary>        
        public TranslationItem CodesysWaitDialogTitle
        {
            get { return codesysWaitDialogTitle; }
        }

        /// <summary>Get the text object for CodesysWaitDialogText</summary>        
        public TranslationItem CodesysWaitDialogText
        {
            get { return codesysWaitDialogText; }
        }

        /// <summary>Get the text object for CodesysUpdateConfigurationFailed</summary>        
        public TranslationItem CodesysUpdateConfigurationFailed
        {
            get { return codesysUpdateConfigurationFailed; }
        }

        /// <summary>Get the text object for UploadDownloadDialogTitleDownloadController</summary>        
        public TranslationItem UploadDownloadDialogTitleDownloadController
        {
            get { return uploadDownloadDialogTitleDownloadController; }
        }

        /// <summary>Get the text object for UploadDownloadDialogTitleDownloadDirectory</summary>        
        public TranslationItem UploadDownloadDialogTitleDownloadDirectory
        {
            get { return uploadDownloadDialogTitleDownloadDirectory; }
        }

        /// <summary>Get the text object for UploadDownloadDialogTitleUploadController</summary>        
        public TranslationItem UploadDownloadDialogTitleUploadController
        {
            get { return uploadDownloadDialogTitleUploadController; }
        }

        /// <summary>Get the text object for UploadDownloadDialogTitleUploadDirectory</summary>        
        public TranslationItem UploadDownloadDialogTitleUploadDirectory
        {
            get { return uploadDownloadDialogTitleUploadDirectory; }
        }

        /// <summary>Get the text object for UploadDownloadDialogActions</summary>        
        public TranslationItem UploadDownloadDialogActions
        {
            get { return uploadDownloadDialogActions; }
        }

        /// <summary>Get the text object for UploadDownloadDialogTextDownloadController</summary>        
        public TranslationItem UploadDownloadDialogTextDownloadController
        {
            get { return uploadDownloadDialogTextDownloadController; }
        }

        /// <summary>Get the text object for UploadDownloadDialogTextDownloadDirectory</summary>        
        public TranslationItem UploadDownloadDialogTextDownloadDirectory
        {
            get { return uploadDownloadDialogTextDownloadDirectory; }
        }

        /// <summary>Get the text object for UploadDownloadDialogTextUpload</summary>        
        public TranslationItem UploadDownloadDialogTextUpload
        {
            get { return uploadDownloadDialogTextUpload; }
        }

        /// <summary>Get the text object for UploadDownloadDialogTransmitConfiguration</summary>        
        public TranslationItem UploadDownloadDialogTransmitConfiguration
        {
            get { return uploadDownloadDialogTransmitConfiguration; }
        }

        /// <summary>Get the text object for UploadDownloadDialogTransmitProjects</summary>        
        public TranslationItem UploadDownloadDialogTransmitProjects
        {
            get { return uploadDownloadDialogTransmitProjects; }
        }

        /// <summary>Get the text object for UploadDownloadDialogDeleteBeforeDownloadController</summary>        
        public TranslationItem UploadDownloadDialogDeleteBeforeDownloadController
        {
            get { return uploadDownloadDialogDeleteBeforeDownloadController; }
        }

        /// <summary>Get the text object for UploadDownloadDialogDeleteBeforeDownloadDirectory</summary>        
        public TranslationItem UploadDownloadDialogDeleteBeforeDownloadDirectory
        {
            get { return uploadDownloadDialogDeleteBeforeDownloadDirectory; }
        }

        /// <summary>Get the text object for UploadDownloadDialogDeleteBeforeUpload</summary>        
        public TranslationItem UploadDownloadDialogDeleteBeforeUpload
        {
            get { return uploadDownloadDialogDeleteBeforeUpload; }
        }

        /// <summary>Get the text object for UploadDownloadDialogTransmitCodesys</summary>        
        public TranslationItem UploadDownloadDialogTransmitCodesys
        {
            get { return uploadDownloadDialogTransmitCodesys; }
        }

        /// <summary>Get the text object for UploadDownloadDialogCodesysNotAvailable</summary>        
        public TranslationItem UploadDownloadDialogCodesysNotAvailable
        {
            get { return uploadDownloadDialogCodesysNotAvailable; }
        }

        /// <summary>Get the text object for UploadDownloadDialogCodesysWrongTarget</summary>        
        public TranslationItem UploadDownloadDialogCodesysWrongTarget
        {
            get { return uploadDownloadDialogCodesysWrongTarget; }
        }

        /// <summary>Get the text object for UploadDownloadDialogCodesysNotAvailableText</summary>        
        public TranslationItem UploadDownloadDialogCodesysNotAvailableText
        {
            get { return uploadDownloadDialogCodesysNotAvailableText; }
        }

        /// <summary>Get the text object for UploadDownloadDialogButtonOk</summary>        
        public TranslationItem UploadDownloadDialogButtonOk
        {
            get { return uploadDownloadDialogButtonOk; }
        }

        /// <summary>Get the text object for UploadDownloadDialogButtonCancel</summary>        
        public TranslationItem UploadDownloadDialogButtonCancel
        {
            get { return uploadDownloadDialogButtonCancel; }
        }

        /// <summary>Get the text object for UploadDownloadDialogPath</summary>        
        public TranslationItem UploadDownloadDialogPath
        {
            get { return uploadDownloadDialogPath; }
        }

        /// <summary>Get the text object for UploadDownloadDialogSelectPath</summary>        
        public TranslationItem UploadDownloadDialogSelectPath
        {
            get { return uploadDownloadDialogSelectPath; }
        }

        /// <summary>Get the text object for UploadInvalidConfigurationTitle</summary>        
        public TranslationItem UploadInvalidConfigurationTitle
        {
            get { return uploadInvalidConfigurationTitle; }
        }

        /// <summary>Get the text object for UploadInvalidConfigurationText</summary>        
        public TranslationItem UploadInvalidConfigurationText
        {
            get { return uploadInvalidConfigurationText; }
        }

        /// <summary>Get the text object for "User Message" name</summary>        
        public TranslationItem UserMessagesName
        {
            get { return userMessagesName; }
        }

        /// <summary>Get the text object for the "User Message" language column</summary>        
        public TranslationItem UserMessagesColumnLanguage
        {
            get { return userMessagesColumnLanguage; }
        }

        /// <summary>Get the text object for the "User Message" message column</summary>        
        public TranslationItem UserMessagesColumnMessage
        {
            get { return userMessagesColumnMessage; }
        }

        /// <summary>Text for "Currently visible languages".</summary>        
        public TranslationItem UserMessagesCurrentlyVisibleLanguages
        {
            get { return userMessagesCurrentlyVisibleLanguages; }
        }

        /// <summary>Text for "Main language".</summary>        
        public TranslationItem UserMessagesMainLanguage
        {
            get { return userMessagesMainLanguage; }
        }

        /// <summary>Text for "Translation language".</summary>        
        public TranslationItem UserMessagesTranslationLanguage
        {
            get { return userMessagesTranslationLanguage; }
        }

        /// <summary>Text for "Translation active".</summary>        
        public TranslationItem UserMessagesTranslationActive
        {
            get { return userMessagesTranslationActive; }
        }

        /// <summary>Get the text object for messageBoxWrongDeviceName</summary>        
        public TranslationItem MessageBoxWrongDeviceName
        {
            get { return messageBoxWrongDeviceName; }
        }

        /// <summary>Get the text object for UserMessagesLanguageInvalid</summary>        
        public TranslationItem UserMessagesLanguageInvalid
        {
            get { return userMessagesLanguageInvalid; }
        }

        /// <summary>Get the text object for UserMessagesLanguageen</summary>        
        public TranslationItem UserMessagesLanguageen
        {
            get { return userMessagesLanguageen; }
        }

        /// <summary>Get the text object for UserMessagesLanguagede</summary>        
        public TranslationItem UserMessagesLanguagede
        {
            get { return userMessagesLanguagede; }
        }

        /// <summary>Get the text object for UserMessagesLanguagefr</summary>        
        public TranslationItem UserMessagesLanguagefr
        {
            get { return userMessagesLanguagefr; }
        }

        /// <summary>Get the text object for UserMessagesLanguagees</summary>        
        public TranslationItem UserMessagesLanguagees
        {
            get { return userMessagesLanguagees; }
        }

        /// <summary>Get the text object for UserMessagesLanguageit</summary>        
        public TranslationItem UserMessagesLanguageit
        {
            get { return userMessagesLanguageit; }
        }

        /// <summary>Get the text object for en</summary>        
        public TranslationItem en
        {
            // Returns the short "en" item. This is not Languageen or UserMessagesLanguageen; each
            // group is set up on its own.
            get { return _en; }
        }

        /// <summary>Get the text object for de</summary>        
        public TranslationItem de
        {
            get { return _de; }
        }

        /// <summary>Get the text object for fr</summary>        
        public TranslationItem fr
        {
            get { return _fr; }
        }

        /// <summary>Get the text object for es</summary>        
        public TranslationItem es
        {
            get { return _es; }
        }

        /// <summary>Get the text object for it</summary>        
        public TranslationItem it
        {
            get { return _it; }
        }

        /// <summary>Get the text object for zh</summary>        
        public TranslationItem zh
        {
            get { return _zh; }
        }

        /// <summary>Text for the warning caption when deleting a user message</summary>        
        public TranslationItem UserMessagesWarningDeleteTitle
        {
            get { return userMessagesWarningDeleteTitle; }
        }

        /// <summary>Text for the warning text when deleting a user message</summary>        
        public TranslationItem UserMessagesWarningDeleteText
        {
            get { return userMessagesWarningDeleteText; }
        }

        /// <summary>Access to the translation table object for ColumnHeaderNumber</summary>        
        public TranslationItem ColumnHeaderNumber
        {
            get { return columnHeaderNumber; }
        }

        // Toolsystem Texts

        /// <summary>Text for the listview item for not having a toolsystem</summary>        
        public TranslationItem ToolSystemNothing
        {
            get { return toolSystemNothing; }
        }

        /// <summary>Get the text object for encoderLatchDeactivated</summary>        
        public TranslationItem EncoderLatchDeactivated
        {
            get { return encoderLatchDeactivated; }
        }

        /// <summary>Get the text object for encoderLatchRaising</summary>        
        public TranslationItem EncoderLatchRaising
        {
            get { return encoderLatchRaising; }
        }

        /// <summary>Get the text object for encoderLatchFalling</summary>        
        public TranslationItem EncoderLatchFalling
        {
            get { return encoderLatchFalling; }
        }

        /// <summary>Get the text object for FtlEncryptionSettings</summary>        
        public TranslationItem FtlEncryptionSettings
        {
            get { return ftlEncryptionSettings; }
        }

        /// <summary>Get the text object for FtlEncryptionEnable</summary>
        public TranslationItem FtlEncryptionEnable
        {
            get { return ftlEncryptionEnable; }
        }

        /// <summary>Get the text object for FtlEncryptionPassword</summary>
        public TranslationItem FtlEncryptionPassword
        {
            get { return ftlEncryptionPassword; }
        }

        /// <summary>Get the text object for FtlEncryptionShowPassword</summary>        
        public TranslationItem FtlEncryptionShowPassword
        {
            get { return ftlEncryptionShowPassword; }
        }

        /// <summary>Get the text object for FtlEncryptionDialogDisableEncryptionTitle</summary>        
        public TranslationItem FtlEncryptionDialogDisableEncryptionTitle
        {
            get { return ftlEncryptionDialogDisableEncryptionTitle; }
        }

        /// <summary>Get the text object for FtlEncryptionDialogDisableEncryptionText</summary>        
        public TranslationItem FtlEncryptionDialogDisableEncryptionText
        {
            get { return ftlEncryptionDialogDisableEncryptionText; }
        }

        /// <summary>Get the text object for FtlEncryptionAdvice</summary>        
        public TranslationItem FtlEncryptionAdvice
        {
            get { return ftlEncryptionAdvice; }
        }

        /// <summary>Get the text object for FTLEncryptionEncryptProject</summary>
        public TranslationItem FtlEncryptionEncryptProject
        {
            get { return ftlEncryptionEncryptProject; }
        }

        /// <summary>Get the text object for FtlEncryptionPasswordDialogPasswordNecessaryTitle</summary>
        public TranslationItem FtlEncryptionPasswordDialogPasswordNecessaryTitle
        {
            get { return ftlEncryptionPasswordDialogPasswordNecessaryTitle; }
        }

        /// <summary>Get the text object for FtlEncryptionPasswordDialogPasswordNecessaryText</summary>
        public TranslationItem FtlEncryptionPasswordDialogPasswordNecessaryText
        {
            get { return ftlEncryptionPasswordDialogPasswordNecessaryText; }
        }

        /// <summary>Get the text object for FtlEncryptionPasswordDialogPasswordNecessaryRememberPassword</summary>        
        public TranslationItem FtlEncryptionPasswordDialogPasswordNecessaryRememberPassword
        {
            get { return ftlEncryptionPasswordDialogPasswordNecessaryRememberPassword; }
        }

        /// <summary>Get the text object for FtlEncryptionPasswordDialogPasswordNecessaryInvalidPassword</summary>        
        public TranslationItem FtlEncryptionPasswordDialogPasswordNecessaryInvalidPassword
        {
            get { return ftlEncryptionPasswordDialogPasswordNecessaryInvalidPassword; }
        }

        /// <summary>Get the text object for FtlEncryptionEncryptionErrorTitle</summary>
        public TranslationItem FtlEncryptionEncryptionErrorTitle
        {
            get { return ftlEncryptionEncryptionErrorTitle; }
        }

        /// <summary>Get the text object for FtlEncryptionEncryptionErrorText</summary>
        public TranslationItem FtlEncryptionEncryptionErrorText
        {
            get { return ftlEncryptionEncryptionErrorText; }
        }

        /// <summary>Get the text object for FtlEncryptionDecryptionErrorTitle</summary>
        public TranslationItem FtlEncryptionDecryptionErrorTitle
        {
            get { return ftlEncryptionDecryptionErrorTitle; }
        }

        /// <summary>Get the text object for FtlEncryptionDecryptionErrorText</summary>
        public TranslationItem FtlEncryptionDecryptionErrorText
        {
            get { return ftlEncryptionDecryptionErrorText; }
        }

        /// <summary>Get the text object for FtlEncryptionEncryptedProjectDetected</summary>        
        public TranslationItem FtlEncryptionEncryptedProjectDetected
        {
            get { return ftlEncryptionEncryptedProjectDetected; }
        }

        /// <summary>Get the text object for FtlEncryptionEnableAfterUpload</summary>        
        public TranslationItem FtlEncryptionEnableAfterUpload
        {
            get { return ftlEncryptionEnableAfterUpload; }
        }

        /// <summary>Get the text object for FtlEncryptionRemoveUnencryptedContentsTitle</summary>        
        public TranslationItem FtlEncryptionRemoveUnencryptedContentsTitle
        {
            get { return ftlEncryptionRemoveUnencryptedContentsTitle; }
        }

        /// <summary>Get the text object for FtlEncryptionRemoveUnencryptedContentsText</summary>        
        public TranslationItem FtlEncryptionRemoveUnencryptedContentsText
        {
            get { return ftlEncryptionRemoveUnencryptedContentsText; }
        }

        /// <summary>Get the text object for FtlEncryptionRemoveEncryptedContentsTitle</summary>        
        public TranslationItem FtlEncryptionRemoveEncryptedContentsTitle
        {
            get { return ftlEncryptionRemoveEncryptedContentsTitle; }
        }

        /// <summary>Get the text object for FtlEncryptionRemoveEncryptedContentsText</summary>        
        public TranslationItem FtlEncryptionRemoveEncryptedContentsText
        {
            get { return ftlEncryptionRemoveEncryptedContentsText; }
        }

        /// <summary>Get the text object for ErrorProviderGreaterThanValue</summary>        
        public TranslationItem ErrorProviderGreaterThanValue
        {
            get { return errorProviderGreaterThanValue; }
        }

        /// <summary>Get the text object for HandlingFeedConstantx1ReferencePosition</summary>        
        public TranslationItem HandlingFeedConstantx1ReferencePosition
        {
            get { return handlingFeedConstantx1ReferencePosition; }
        }

        /// <summary>Get the text object for HandlingFeedConstantLengthOfGauge</summary>        
        public TranslationItem HandlingFeedConstantLengthOfGauge
        {
            get { return handlingFeedConstantLengthOfGauge; }
        }

        /// <summary>Get the text object for HandlingFeedConstantAxis1ActualPosition</summary>
        public TranslationItem HandlingFeedConstantAxis1ActualPosition
        {
            get { return handlingFeedConstantAxis1ActualPosition; }
        }

        /// <summary>Get the text object for HandlingFeedConstantAxis2ActualPosition</summary>        
        public TranslationItem HandlingFeedConstantAxis2ActualPosition
        {
            get { return handlingFeedConstantAxis2ActualPosition; }
        }

        /// <summary>Get the text object for HandlingFeedConstantFeedConstant1Old</summary>        
        public TranslationItem HandlingFeedConstantFeedConstant1Old
        {
            get { return handlingFeedConstantFeedConstant1Old; }
        }

        /// <summary>Get the text object for HandlingFeedConstantFeedConstant2Old</summary>        
        public TranslationItem HandlingFeedConstantFeedConstant2Old
        {
            get { return handlingFeedConstantFeedConstant2Old; }
        }

        /// <summary>Get the text object for HandlingAxisParametersA1Min</summary>        
        public TranslationItem HandlingAxisParametersA1Min
        {
            get { return handlingAxisParametersA1Min; }
        }

        /// <summary>Get the text object for HandlingAxisParametersA1Max</summary>        
        public TranslationItem HandlingAxisParametersA1Max
        {
            get { return handlingAxisParametersA1Max; }
        }

        /// <summary>Get the text object for HandlingAxisParametersA2Min</summary>        
        public TranslationItem HandlingAxisParametersA2Min
        {
            get { return handlingAxisParametersA2Min; }
        }

        /// <summary>Get the text object for HandlingAxisParametersA2Max</summary>        
        public TranslationItem HandlingAxisParametersA2Max
        {
            get { return handlingAxisParametersA2Max; }
        }

        /// <summary>Get the text object for HandlingAxisParametersfc1New</summary>        
        public TranslationItem HandlingAxisParametersfc1New
        {
            get { return handlingAxisParametersfc1New; }
        }

        /// <summary>Get the text object for HandlingAxisParametersfc2New</summary>        
        public TranslationItem HandlingAxisParametersfc2New
        {
            get { return handlingAxisParametersfc2New; }
        }

        /// <summary>Get the text object for HandlingBasecoordinatesBasecoordinates</summary>        
        public TranslationItem HandlingBasecoordinatesBasecoordinates
        {
            get { return handlingBasecoordinatesBasecoordinates; }
        }

        /// <summary>Get the text object for HandlingBasecoordinatesXDisplacement</summary>        
        public TranslationItem HandlingBasecoordinatesXDisplacement
        {
            get { return handlingBasecoordinatesXDisplacement; }
        }
    }
}
