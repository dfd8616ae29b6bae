// The drive plug-ins' translation tables derive from it and read the drive items below, the texts of the drive base's
// controls and messages. Each item's key is its property name and its text the key.
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>The translation table of a drive plug-in: the drive base's items and the plug-in's own ones.</summary>
    public class DrivesTranslationTable : Zallevia.EditorSDK.Translation.TranslationTable
    {
        private readonly TranslationItem messageDialogWrongDevice;
        private readonly TranslationItem messageDialogWrongDeviceTitle;
        private readonly TranslationItem outputWindowsWrongDevice;
        private readonly TranslationItem actPosValueLabel;
        private readonly TranslationItem cITerminalFailure;
        private readonly TranslationItem cITerminalFailureTitle;
        private readonly TranslationItem communicationSettingsDialogButtonOk;
        private readonly TranslationItem deviceControlGroupBox;
        private readonly TranslationItem deviceStatusGroupBox;
        private readonly TranslationItem downloadButton;
        private readonly TranslationItem dynamicDataGroupBox;
        private readonly TranslationItem errorAcknowledgeButton;
        private readonly TranslationItem errorTextFirmwareFileInvalidFirmwareHeaderID;
        private readonly TranslationItem firmwareHeaderListControlColumnDevice;
        private readonly TranslationItem firmwareWizardMessageControlCheckBoxNoFirmware;
        private readonly TranslationItem helpButton;
        private readonly TranslationItem interfaceProfibusBaudrate;
        private readonly TranslationItem interfaceProfibusBusAddress;
        private readonly TranslationItem messageDialogDemoModeInvalidRowMessage;
        private readonly TranslationItem messageDialogDemoModeInvalidRowTitle;
        private readonly TranslationItem messageDialogDownload;
        private readonly TranslationItem messageDialogDownloadTitle;
        private readonly TranslationItem messageDialogPluginVersionNotCompatible;
        private readonly TranslationItem messageDialogPluginVersionNotCompatibleTitle;
        private readonly TranslationItem messageDialogPluginVersionNotRecommended;
        private readonly TranslationItem messageDialogPluginVersionNotRecommendedTitle;
        private readonly TranslationItem messageDialogProjectChangedTitle;
        private readonly TranslationItem messageDialogProjectChangedWithoutStore;
        private readonly TranslationItem messageDialogProjectStore;
        private readonly TranslationItem messageDialogProjectStoreTitle;
        private readonly TranslationItem messageDialogQuestionChangeTitle;
        private readonly TranslationItem messageDialogUpload;
        private readonly TranslationItem messageDialogUploadTitle;
        private readonly TranslationItem messageDialogValidationErrorsExit;
        private readonly TranslationItem messageDialogValidationErrorTitle;
        private readonly TranslationItem messageDialogWrongDeviceNameTitle;
        private readonly TranslationItem motionCompleteLed;
        private readonly TranslationItem nextButton;
        private readonly TranslationItem outputWindowsConnectedToDevice;
        private readonly TranslationItem outputWindowsConnectingToDevice;
        private readonly TranslationItem outputWindowsInvalidPluginVersion;
        private readonly TranslationItem outputWindowsNoDeviceConnected;
        private readonly TranslationItem positionDetailsPositionType;
        private readonly TranslationItem previousButton;
        private readonly TranslationItem progressDialogProgressDescriptionDownload;
        private readonly TranslationItem progressDialogProgressDescriptionUpload;
        private readonly TranslationItem progressDialogProgressTitle;
        private readonly TranslationItem readyLed;
        private readonly TranslationItem releaseLed;
        private readonly TranslationItem runModeLabel;
        private readonly TranslationItem setLabel;
        private readonly TranslationItem statusLabel;
        private readonly TranslationItem stopLed;
        private readonly TranslationItem storeButton;
        private readonly TranslationItem syncButton;
        private readonly TranslationItem syncDialogBoolValueFalse;
        private readonly TranslationItem targetPosValueLabel;
        private readonly TranslationItem testModeUserControlGroupBoxTitle;
        private readonly TranslationItem tooltipDownload;
        private readonly TranslationItem tooltipHelp;
        private readonly TranslationItem tooltipNextPage;
        private readonly TranslationItem tooltipPositioning;
        private readonly TranslationItem tooltipPreviousPage;
        private readonly TranslationItem tooltipStop;
        private readonly TranslationItem tooltipStore;
        private readonly TranslationItem tooltipSync;
        private readonly TranslationItem tooltipTraceStart;
        private readonly TranslationItem tooltipTraceStop;
        private readonly TranslationItem tooltipUpload;
        private readonly TranslationItem traceButtonStart;
        private readonly TranslationItem traceButtonStop;
        private readonly TranslationItem uploadButton;
        private readonly TranslationItem velocityValueLabel;
        private readonly TranslationItem warningTextResetRequired;
        // the items of the CMAX's pages and dialogs
        private readonly TranslationItem addToList;
        private readonly TranslationItem additionalStatesGroupBox;
        private readonly TranslationItem drivesDiagnosisClearQuestion;
        private readonly TranslationItem drivesDiagnosisClearQuestionHeader;
        private readonly TranslationItem messageDialogTORNETORControlSetFailedTitle;
        private readonly TranslationItem position;
        private readonly TranslationItem positionTableDetails;
        private readonly TranslationItem removeFromList;
        private readonly TranslationItem syncDialogBoolValueTrue;
        private readonly TranslationItem testModeGroupBox;
        private readonly TranslationItem tooltipDemoModeAdd;
        private readonly TranslationItem tooltipDemoModeRemove;
        private readonly TranslationItem tooltipDemoModeRunSequence;
        private readonly TranslationItem warningTextFirmwareFileOverwrite;
        private readonly TranslationItem warningTextFirmwareFileOverwriteCaption;

        public DrivesTranslationTable(string[] languages)
            : base(languages)
        {
            Add(actPosValueLabel = new TranslationItem(new[] { "ActPosValueLabel" }, "ActPosValueLabel"));
            Add(cITerminalFailure = new TranslationItem(new[] { "CITerminalFailure" }, "CITerminalFailure"));
            Add(cITerminalFailureTitle = new TranslationItem(new[] { "CITerminalFailureTitle" }, "CITerminalFailureTitle"));
            Add(communicationSettingsDialogButtonOk = new TranslationItem(new[] { "CommunicationSettingsDialogButtonOk" }, "CommunicationSettingsDialogButtonOk"));
            Add(deviceControlGroupBox = new TranslationItem(new[] { "DeviceControlGroupBox" }, "DeviceControlGroupBox"));
            Add(deviceStatusGroupBox = new TranslationItem(new[] { "DeviceStatusGroupBox" }, "DeviceStatusGroupBox"));
            Add(downloadButton = new TranslationItem(new[] { "DownloadButton" }, "DownloadButton"));
            Add(dynamicDataGroupBox = new TranslationItem(new[] { "DynamicDataGroupBox" }, "DynamicDataGroupBox"));
            Add(errorAcknowledgeButton = new TranslationItem(new[] { "ErrorAcknowledgeButton" }, "ErrorAcknowledgeButton"));
            Add(errorTextFirmwareFileInvalidFirmwareHeaderID = new TranslationItem(new[] { "ErrorTextFirmwareFileInvalidFirmwareHeaderID" }, "ErrorTextFirmwareFileInvalidFirmwareHeaderID"));
            Add(firmwareHeaderListControlColumnDevice = new TranslationItem(new[] { "FirmwareHeaderListControlColumnDevice" }, "FirmwareHeaderListControlColumnDevice"));
            Add(firmwareWizardMessageControlCheckBoxNoFirmware = new TranslationItem(new[] { "FirmwareWizardMessageControlCheckBoxNoFirmware" }, "FirmwareWizardMessageControlCheckBoxNoFirmware"));
            Add(helpButton = new TranslationItem(new[] { "HelpButton" }, "HelpButton"));
            Add(interfaceProfibusBaudrate = new TranslationItem(new[] { "InterfaceProfibusBaudrate" }, "InterfaceProfibusBaudrate"));
            Add(interfaceProfibusBusAddress = new TranslationItem(new[] { "InterfaceProfibusBusAddress" }, "InterfaceProfibusBusAddress"));
            Add(messageDialogDemoModeInvalidRowMessage = new TranslationItem(new[] { "MessageDialogDemoModeInvalidRowMessage" }, "MessageDialogDemoModeInvalidRowMessage"));
            Add(messageDialogDemoModeInvalidRowTitle = new TranslationItem(new[] { "MessageDialogDemoModeInvalidRowTitle" }, "MessageDialogDemoModeInvalidRowTitle"));
            Add(messageDialogDownload = new TranslationItem(new[] { "MessageDialogDownload" }, "MessageDialogDownload"));
            Add(messageDialogDownloadTitle = new TranslationItem(new[] { "MessageDialogDownloadTitle" }, "MessageDialogDownloadTitle"));
            Add(messageDialogPluginVersionNotCompatible = new TranslationItem(new[] { "MessageDialogPluginVersionNotCompatible" }, "MessageDialogPluginVersionNotCompatible"));
            Add(messageDialogPluginVersionNotCompatibleTitle = new TranslationItem(new[] { "MessageDialogPluginVersionNotCompatibleTitle" }, "MessageDialogPluginVersionNotCompatibleTitle"));
            Add(messageDialogPluginVersionNotRecommended = new TranslationItem(new[] { "MessageDialogPluginVersionNotRecommended" }, "MessageDialogPluginVersionNotRecommended"));
            Add(messageDialogPluginVersionNotRecommendedTitle = new TranslationItem(new[] { "MessageDialogPluginVersionNotRecommendedTitle" }, "MessageDialogPluginVersionNotRecommendedTitle"));
            Add(messageDialogProjectChangedTitle = new TranslationItem(new[] { "MessageDialogProjectChangedTitle" }, "MessageDialogProjectChangedTitle"));
            Add(messageDialogProjectChangedWithoutStore = new TranslationItem(new[] { "MessageDialogProjectChangedWithoutStore" }, "MessageDialogProjectChangedWithoutStore"));
            Add(messageDialogProjectStore = new TranslationItem(new[] { "MessageDialogProjectStore" }, "MessageDialogProjectStore"));
            Add(messageDialogProjectStoreTitle = new TranslationItem(new[] { "MessageDialogProjectStoreTitle" }, "MessageDialogProjectStoreTitle"));
            Add(messageDialogQuestionChangeTitle = new TranslationItem(new[] { "MessageDialogQuestionChangeTitle" }, "MessageDialogQuestionChangeTitle"));
            Add(messageDialogUpload = new TranslationItem(new[] { "MessageDialogUpload" }, "MessageDialogUpload"));
            Add(messageDialogUploadTitle = new TranslationItem(new[] { "MessageDialogUploadTitle" }, "MessageDialogUploadTitle"));
            Add(messageDialogValidationErrorsExit = new TranslationItem(new[] { "MessageDialogValidationErrorsExit" }, "MessageDialogValidationErrorsExit"));
            Add(messageDialogValidationErrorTitle = new TranslationItem(new[] { "MessageDialogValidationErrorTitle" }, "MessageDialogValidationErrorTitle"));
            Add(messageDialogWrongDeviceNameTitle = new TranslationItem(new[] { "MessageDialogWrongDeviceNameTitle" }, "MessageDialogWrongDeviceNameTitle"));
            Add(motionCompleteLed = new TranslationItem(new[] { "MotionCompleteLed" }, "MotionCompleteLed"));
            Add(nextButton = new TranslationItem(new[] { "NextButton" }, "NextButton"));
            Add(outputWindowsConnectedToDevice = new TranslationItem(new[] { "OutputWindowsConnectedToDevice" }, "OutputWindowsConnectedToDevice"));
            Add(outputWindowsConnectingToDevice = new TranslationItem(new[] { "OutputWindowsConnectingToDevice" }, "OutputWindowsConnectingToDevice"));
            Add(outputWindowsInvalidPluginVersion = new TranslationItem(new[] { "OutputWindowsInvalidPluginVersion" }, "OutputWindowsInvalidPluginVersion"));
            Add(outputWindowsNoDeviceConnected = new TranslationItem(new[] { "OutputWindowsNoDeviceConnected" }, "OutputWindowsNoDeviceConnected"));
            Add(positionDetailsPositionType = new TranslationItem(new[] { "PositionDetailsPositionType" }, "PositionDetailsPositionType"));
            Add(previousButton = new TranslationItem(new[] { "PreviousButton" }, "PreviousButton"));
            Add(progressDialogProgressDescriptionDownload = new TranslationItem(new[] { "ProgressDialogProgressDescriptionDownload" }, "ProgressDialogProgressDescriptionDownload"));
            Add(progressDialogProgressDescriptionUpload = new TranslationItem(new[] { "ProgressDialogProgressDescriptionUpload" }, "ProgressDialogProgressDescriptionUpload"));
            Add(progressDialogProgressTitle = new TranslationItem(new[] { "ProgressDialogProgressTitle" }, "ProgressDialogProgressTitle"));
            Add(readyLed = new TranslationItem(new[] { "ReadyLed" }, "ReadyLed"));
            Add(releaseLed = new TranslationItem(new[] { "ReleaseLed" }, "ReleaseLed"));
            Add(runModeLabel = new TranslationItem(new[] { "RunModeLabel" }, "RunModeLabel"));
            Add(setLabel = new TranslationItem(new[] { "SetLabel" }, "SetLabel"));
            Add(statusLabel = new TranslationItem(new[] { "StatusLabel" }, "StatusLabel"));
            Add(stopLed = new TranslationItem(new[] { "StopLed" }, "StopLed"));
            Add(storeButton = new TranslationItem(new[] { "StoreButton" }, "StoreButton"));
            Add(syncButton = new TranslationItem(new[] { "SyncButton" }, "SyncButton"));
            Add(syncDialogBoolValueFalse = new TranslationItem(new[] { "SyncDialogBoolValueFalse" }, "SyncDialogBoolValueFalse"));
            Add(targetPosValueLabel = new TranslationItem(new[] { "TargetPosValueLabel" }, "TargetPosValueLabel"));
            Add(testModeUserControlGroupBoxTitle = new TranslationItem(new[] { "TestModeUserControlGroupBoxTitle" }, "TestModeUserControlGroupBoxTitle"));
            Add(tooltipDownload = new TranslationItem(new[] { "TooltipDownload" }, "TooltipDownload"));
            Add(tooltipHelp = new TranslationItem(new[] { "TooltipHelp" }, "TooltipHelp"));
            Add(tooltipNextPage = new TranslationItem(new[] { "TooltipNextPage" }, "TooltipNextPage"));
            Add(tooltipPositioning = new TranslationItem(new[] { "TooltipPositioning" }, "TooltipPositioning"));
            Add(tooltipPreviousPage = new TranslationItem(new[] { "TooltipPreviousPage" }, "TooltipPreviousPage"));
            Add(tooltipStop = new TranslationItem(new[] { "TooltipStop" }, "TooltipStop"));
            Add(tooltipStore = new TranslationItem(new[] { "TooltipStore" }, "TooltipStore"));
            Add(tooltipSync = new TranslationItem(new[] { "TooltipSync" }, "TooltipSync"));
            Add(tooltipTraceStart = new TranslationItem(new[] { "TooltipTraceStart" }, "TooltipTraceStart"));
            Add(tooltipTraceStop = new TranslationItem(new[] { "TooltipTraceStop" }, "TooltipTraceStop"));
            Add(tooltipUpload = new TranslationItem(new[] { "TooltipUpload" }, "TooltipUpload"));
            Add(traceButtonStart = new TranslationItem(new[] { "TraceButtonStart" }, "TraceButtonStart"));
            Add(traceButtonStop = new TranslationItem(new[] { "TraceButtonStop" }, "TraceButtonStop"));
            Add(uploadButton = new TranslationItem(new[] { "UploadButton" }, "UploadButton"));
            Add(velocityValueLabel = new TranslationItem(new[] { "VelocityValueLabel" }, "VelocityValueLabel"));
            Add(warningTextResetRequired = new TranslationItem(new[] { "WarningTextResetRequired" }, "WarningTextResetRequired"));
            Add(addToList = new TranslationItem(new[] { "AddToList" }, "AddToList"));
            Add(additionalStatesGroupBox = new TranslationItem(new[] { "AdditionalStatesGroupBox" }, "AdditionalStatesGroupBox"));
            Add(drivesDiagnosisClearQuestion = new TranslationItem(new[] { "DrivesDiagnosisClearQuestion" }, "DrivesDiagnosisClearQuestion"));
            Add(drivesDiagnosisClearQuestionHeader = new TranslationItem(new[] { "DrivesDiagnosisClearQuestionHeader" }, "DrivesDiagnosisClearQuestionHeader"));
            Add(messageDialogTORNETORControlSetFailedTitle = new TranslationItem(new[] { "MessageDialogTORNETORControlSetFailedTitle" }, "MessageDialogTORNETORControlSetFailedTitle"));
            Add(position = new TranslationItem(new[] { "Position" }, "Position"));
            Add(positionTableDetails = new TranslationItem(new[] { "PositionTableDetails" }, "PositionTableDetails"));
            Add(removeFromList = new TranslationItem(new[] { "RemoveFromList" }, "RemoveFromList"));
            Add(syncDialogBoolValueTrue = new TranslationItem(new[] { "SyncDialogBoolValueTrue" }, "SyncDialogBoolValueTrue"));
            Add(testModeGroupBox = new TranslationItem(new[] { "TestModeGroupBox" }, "TestModeGroupBox"));
            Add(tooltipDemoModeAdd = new TranslationItem(new[] { "TooltipDemoModeAdd" }, "TooltipDemoModeAdd"));
            Add(tooltipDemoModeRemove = new TranslationItem(new[] { "TooltipDemoModeRemove" }, "TooltipDemoModeRemove"));
            Add(tooltipDemoModeRunSequence = new TranslationItem(new[] { "TooltipDemoModeRunSequence" }, "TooltipDemoModeRunSequence"));
            Add(warningTextFirmwareFileOverwrite = new TranslationItem(new[] { "WarningTextFirmwareFileOverwrite" }, "WarningTextFirmwareFileOverwrite"));
            Add(warningTextFirmwareFileOverwriteCaption = new TranslationItem(new[] { "WarningTextFirmwareFileOverwriteCaption" }, "WarningTextFirmwareFileOverwriteCaption"));
            Add(messageDialogWrongDevice = new TranslationItem(new[] { "MessageDialogWrongDevice" }, "MessageDialogWrongDevice"));
            Add(messageDialogWrongDeviceTitle = new TranslationItem(new[] { "MessageDialogWrongDeviceTitle" }, "MessageDialogWrongDeviceTitle"));
            Add(outputWindowsWrongDevice = new TranslationItem(new[] { "OutputWindowsWrongDevice" }, "OutputWindowsWrongDevice"));
        }

        public TranslationItem MessageDialogWrongDevice
        {
            get { return messageDialogWrongDevice; }
        }

        public TranslationItem MessageDialogWrongDeviceTitle
        {
            get { return messageDialogWrongDeviceTitle; }
        }

        public TranslationItem OutputWindowsWrongDevice
        {
            get { return outputWindowsWrongDevice; }
        }

        public TranslationItem ActPosValueLabel
        {
            get { return actPosValueLabel; }
        }

        public TranslationItem CITerminalFailure
        {
            get { return cITerminalFailure; }
        }

        public TranslationItem CITerminalFailureTitle
        {
            get { return cITerminalFailureTitle; }
        }

        public TranslationItem CommunicationSettingsDialogButtonOk
        {
            get { return communicationSettingsDialogButtonOk; }
        }

        public TranslationItem DeviceControlGroupBox
        {
            get { return deviceControlGroupBox; }
        }

        public TranslationItem DeviceStatusGroupBox
        {
            get { return deviceStatusGroupBox; }
        }

        public TranslationItem DownloadButton
        {
            get { return downloadButton; }
        }

        public TranslationItem DynamicDataGroupBox
        {
            get { return dynamicDataGroupBox; }
        }

        public TranslationItem ErrorAcknowledgeButton
        {
            get { return errorAcknowledgeButton; }
        }

        public TranslationItem ErrorTextFirmwareFileInvalidFirmwareHeaderID
        {
            get { return errorTextFirmwareFileInvalidFirmwareHeaderID; }
        }

        public TranslationItem FirmwareHeaderListControlColumnDevice
        {
            get { return firmwareHeaderListControlColumnDevice; }
        }

        public TranslationItem FirmwareWizardMessageControlCheckBoxNoFirmware
        {
            get { return firmwareWizardMessageControlCheckBoxNoFirmware; }
        }

        public TranslationItem HelpButton
        {
            get { return helpButton; }
        }

        public TranslationItem InterfaceProfibusBaudrate
        {
            get { return interfaceProfibusBaudrate; }
        }

        public TranslationItem InterfaceProfibusBusAddress
        {
            get { return interfaceProfibusBusAddress; }
        }

        public TranslationItem MessageDialogDemoModeInvalidRowMessage
        {
            get { return messageDialogDemoModeInvalidRowMessage; }
        }

        public TranslationItem MessageDialogDemoModeInvalidRowTitle
        {
            get { return messageDialogDemoModeInvalidRowTitle; }
        }

        public TranslationItem MessageDialogDownload
        {
            get { return messageDialogDownload; }
        }

        public TranslationItem MessageDialogDownloadTitle
        {
            get { return messageDialogDownloadTitle; }
        }

        public TranslationItem MessageDialogPluginVersionNotCompatible
        {
            get { return messageDialogPluginVersionNotCompatible; }
        }

        public TranslationItem MessageDialogPluginVersionNotCompatibleTitle
        {
            get { return messageDialogPluginVersionNotCompatibleTitle; }
        }

        public TranslationItem MessageDialogPluginVersionNotRecommended
        {
            get { return messageDialogPluginVersionNotRecommended; }
        }

        public TranslationItem MessageDialogPluginVersionNotRecommendedTitle
        {
            get { return messageDialogPluginVersionNotRecommendedTitle; }
        }

        public TranslationItem MessageDialogProjectChangedTitle
        {
            get { return messageDialogProjectChangedTitle; }
        }

        public TranslationItem MessageDialogProjectChangedWithoutStore
        {
            get { return messageDialogProjectChangedWithoutStore; }
        }

        public TranslationItem MessageDialogProjectStore
        {
            get { return messageDialogProjectStore; }
        }

        public TranslationItem MessageDialogProjectStoreTitle
        {
            get { return messageDialogProjectStoreTitle; }
        }

        public TranslationItem MessageDialogQuestionChangeTitle
        {
            get { return messageDialogQuestionChangeTitle; }
        }

        public TranslationItem MessageDialogUpload
        {
            get { return messageDialogUpload; }
        }

        public TranslationItem MessageDialogUploadTitle
        {
            get { return messageDialogUploadTitle; }
        }

        public TranslationItem MessageDialogValidationErrorsExit
        {
            get { return messageDialogValidationErrorsExit; }
        }

        public TranslationItem MessageDialogValidationErrorTitle
        {
            get { return messageDialogValidationErrorTitle; }
        }

        public TranslationItem MessageDialogWrongDeviceNameTitle
        {
            get { return messageDialogWrongDeviceNameTitle; }
        }

        public TranslationItem MotionCompleteLed
        {
            get { return motionCompleteLed; }
        }

        public TranslationItem NextButton
        {
            get { return nextButton; }
        }

        public TranslationItem OutputWindowsConnectedToDevice
        {
            get { return outputWindowsConnectedToDevice; }
        }

        public TranslationItem OutputWindowsConnectingToDevice
        {
            get { return outputWindowsConnectingToDevice; }
        }

        public TranslationItem OutputWindowsInvalidPluginVersion
        {
            get { return outputWindowsInvalidPluginVersion; }
        }

        public TranslationItem OutputWindowsNoDeviceConnected
        {
            get { return outputWindowsNoDeviceConnected; }
        }

        public TranslationItem PositionDetailsPositionType
        {
            get { return positionDetailsPositionType; }
        }

        public TranslationItem PreviousButton
        {
            get { return previousButton; }
        }

        public TranslationItem ProgressDialogProgressDescriptionDownload
        {
            get { return progressDialogProgressDescriptionDownload; }
        }

        public TranslationItem ProgressDialogProgressDescriptionUpload
        {
            get { return progressDialogProgressDescriptionUpload; }
        }

        public TranslationItem ProgressDialogProgressTitle
        {
            get { return progressDialogProgressTitle; }
        }

        public TranslationItem ReadyLed
        {
            get { return readyLed; }
        }

        public TranslationItem ReleaseLed
        {
            get { return releaseLed; }
        }

        public TranslationItem RunModeLabel
        {
            get { return runModeLabel; }
        }

        public TranslationItem SetLabel
        {
            get { return setLabel; }
        }

        public TranslationItem StatusLabel
        {
            get { return statusLabel; }
        }

        public TranslationItem StopLed
        {
            get { return stopLed; }
        }

        public TranslationItem StoreButton
        {
            get { return storeButton; }
        }

        public TranslationItem SyncButton
        {
            get { return syncButton; }
        }

        public TranslationItem SyncDialogBoolValueFalse
        {
            get { return syncDialogBoolValueFalse; }
        }

        public TranslationItem TargetPosValueLabel
        {
            get { return targetPosValueLabel; }
        }

        public TranslationItem TestModeUserControlGroupBoxTitle
        {
            get { return testModeUserControlGroupBoxTitle; }
        }

        public TranslationItem TooltipDownload
        {
            get { return tooltipDownload; }
        }

        public TranslationItem TooltipHelp
        {
            get { return tooltipHelp; }
        }

        public TranslationItem TooltipNextPage
        {
            get { return tooltipNextPage; }
        }

        public TranslationItem TooltipPositioning
        {
            get { return tooltipPositioning; }
        }

        public TranslationItem TooltipPreviousPage
        {
            get { return tooltipPreviousPage; }
        }

        public TranslationItem TooltipStop
        {
            get { return tooltipStop; }
        }

        public TranslationItem TooltipStore
        {
            get { return tooltipStore; }
        }

        public TranslationItem TooltipSync
        {
            get { return tooltipSync; }
        }

        public TranslationItem TooltipTraceStart
        {
            get { return tooltipTraceStart; }
        }

        public TranslationItem TooltipTraceStop
        {
            get { return tooltipTraceStop; }
        }

        public TranslationItem TooltipUpload
        {
            get { return tooltipUpload; }
        }

        public TranslationItem TraceButtonStart
        {
            get { return traceButtonStart; }
        }

        public TranslationItem TraceButtonStop
        {
            get { return traceButtonStop; }
        }

        public TranslationItem UploadButton
        {
            get { return uploadButton; }
        }

        public TranslationItem VelocityValueLabel
        {
            get { return velocityValueLabel; }
        }

        public TranslationItem WarningTextResetRequired
        {
            get { return warningTextResetRequired; }
        }

        /// <summary>Adds an item with the ID as its text in each language (the one of that ID, if the table holds it already).</summary>
        protected TranslationItem AddItem(string id)
        {
            if (Contains(id)) return (TranslationItem)this[id];
            var texts = new string[Languages.Count];
            for (int i = 0; i < texts.Length; i++) texts[i] = id;
            var item = new TranslationItem(texts, id);
            Add(item);
            return item;
        }

        public TranslationItem AddToList
        {
            get { return addToList; }
        }

        public TranslationItem AdditionalStatesGroupBox
        {
            get { return additionalStatesGroupBox; }
        }

        public TranslationItem DrivesDiagnosisClearQuestion
        {
            get { return drivesDiagnosisClearQuestion; }
        }

        public TranslationItem DrivesDiagnosisClearQuestionHeader
        {
            get { return drivesDiagnosisClearQuestionHeader; }
        }

        public TranslationItem MessageDialogTORNETORControlSetFailedTitle
        {
            get { return messageDialogTORNETORControlSetFailedTitle; }
        }

        public TranslationItem Position
        {
            get { return position; }
        }

        public TranslationItem PositionTableDetails
        {
            get { return positionTableDetails; }
        }

        public TranslationItem RemoveFromList
        {
            get { return removeFromList; }
        }

        public TranslationItem SyncDialogBoolValueTrue
        {
            get { return syncDialogBoolValueTrue; }
        }

        public TranslationItem TestModeGroupBox
        {
            get { return testModeGroupBox; }
        }

        public TranslationItem TooltipDemoModeAdd
        {
            get { return tooltipDemoModeAdd; }
        }

        public TranslationItem TooltipDemoModeRemove
        {
            get { return tooltipDemoModeRemove; }
        }

        public TranslationItem TooltipDemoModeRunSequence
        {
            get { return tooltipDemoModeRunSequence; }
        }

        public TranslationItem WarningTextFirmwareFileOverwrite
        {
            get { return warningTextFirmwareFileOverwrite; }
        }

        public TranslationItem WarningTextFirmwareFileOverwriteCaption
        {
            get { return warningTextFirmwareFileOverwriteCaption; }
        }

        /// <summary>
        /// Creates an item for each translation item field of the derived table that is still empty (a table without a generated
        /// initialisation): its key and its text are the name of the field's property.
        /// </summary>
        protected void CreateItemsFromFields()
        {
            for (System.Type type = GetType(); type != null && type != typeof(DrivesTranslationTable); type = type.BaseType)
            {
                foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType != typeof(TranslationItem) || field.GetValue(this) != null) continue;
                    string id = char.ToUpperInvariant(field.Name[0]) + field.Name.Substring(1);
                    var item = new TranslationItem(new[] { id }, id);
                    field.SetValue(this, item);
                    if (!Contains(id)) Add(item);
                }
            }
        }
    }
}
