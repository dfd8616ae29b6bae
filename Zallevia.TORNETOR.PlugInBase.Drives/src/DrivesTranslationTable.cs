// Written for this build from its callers (the drive plug-ins' translation tables derive from it; their pages, dialogs
// and managers read the texts every drive plug-in has through the properties below): the first commit holds no
// declaration. Without the product's texts an item's ID stands as its text in each language.
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>The translation table of a drive plug-in: the texts of its items in the plug-in's languages.</summary>
    public class DrivesTranslationTable : Zallevia.EditorSDK.Translation.TranslationTable
    {
        public DrivesTranslationTable(string[] languages)
            : base(languages)
        {
            CommunicationSettingsDialogButtonOk = AddItem("CommunicationSettingsDialogButtonOk");
            DeviceControlGroupBox = AddItem("DeviceControlGroupBox");
            DeviceStatusGroupBox = AddItem("DeviceStatusGroupBox");
            DownloadButton = AddItem("DownloadButton");
            ErrorAcknowledgeButton = AddItem("ErrorAcknowledgeButton");
            HelpButton = AddItem("HelpButton");
            MessageDialogPluginVersionNotCompatible = AddItem("MessageDialogPluginVersionNotCompatible");
            MessageDialogPluginVersionNotCompatibleTitle = AddItem("MessageDialogPluginVersionNotCompatibleTitle");
            MessageDialogPluginVersionNotRecommended = AddItem("MessageDialogPluginVersionNotRecommended");
            MessageDialogPluginVersionNotRecommendedTitle = AddItem("MessageDialogPluginVersionNotRecommendedTitle");
            MessageDialogQuestionChangeTitle = AddItem("MessageDialogQuestionChangeTitle");
            MessageDialogValidationErrorTitle = AddItem("MessageDialogValidationErrorTitle");
            MessageDialogValidationErrorsExit = AddItem("MessageDialogValidationErrorsExit");
            MessageDialogWrongDeviceNameTitle = AddItem("MessageDialogWrongDeviceNameTitle");
            NextButton = AddItem("NextButton");
            OutputWindowsConnectedToDevice = AddItem("OutputWindowsConnectedToDevice");
            OutputWindowsConnectingToDevice = AddItem("OutputWindowsConnectingToDevice");
            OutputWindowsInvalidPluginVersion = AddItem("OutputWindowsInvalidPluginVersion");
            OutputWindowsNoDeviceConnected = AddItem("OutputWindowsNoDeviceConnected");
            PreviousButton = AddItem("PreviousButton");
            ProgressDialogProgressDescriptionDownload = AddItem("ProgressDialogProgressDescriptionDownload");
            ProgressDialogProgressDescriptionUpload = AddItem("ProgressDialogProgressDescriptionUpload");
            ProgressDialogProgressTitle = AddItem("ProgressDialogProgressTitle");
            TooltipDownload = AddItem("TooltipDownload");
            TooltipHelp = AddItem("TooltipHelp");
            TooltipNextPage = AddItem("TooltipNextPage");
            TooltipPreviousPage = AddItem("TooltipPreviousPage");
            TooltipUpload = AddItem("TooltipUpload");
            UploadButton = AddItem("UploadButton");
        }

        public TranslationItem CommunicationSettingsDialogButtonOk { get; private set; }
        public TranslationItem DeviceControlGroupBox { get; private set; }
        public TranslationItem DeviceStatusGroupBox { get; private set; }
        public TranslationItem DownloadButton { get; private set; }
        public TranslationItem ErrorAcknowledgeButton { get; private set; }
        public TranslationItem HelpButton { get; private set; }
        public TranslationItem MessageDialogPluginVersionNotCompatible { get; private set; }
        public TranslationItem MessageDialogPluginVersionNotCompatibleTitle { get; private set; }
        public TranslationItem MessageDialogPluginVersionNotRecommended { get; private set; }
        public TranslationItem MessageDialogPluginVersionNotRecommendedTitle { get; private set; }
        public TranslationItem MessageDialogQuestionChangeTitle { get; private set; }
        public TranslationItem MessageDialogValidationErrorTitle { get; private set; }
        public TranslationItem MessageDialogValidationErrorsExit { get; private set; }
        public TranslationItem MessageDialogWrongDeviceNameTitle { get; private set; }
        public TranslationItem NextButton { get; private set; }
        public TranslationItem OutputWindowsConnectedToDevice { get; private set; }
        public TranslationItem OutputWindowsConnectingToDevice { get; private set; }
        public TranslationItem OutputWindowsInvalidPluginVersion { get; private set; }
        public TranslationItem OutputWindowsNoDeviceConnected { get; private set; }
        public TranslationItem PreviousButton { get; private set; }
        public TranslationItem ProgressDialogProgressDescriptionDownload { get; private set; }
        public TranslationItem ProgressDialogProgressDescriptionUpload { get; private set; }
        public TranslationItem ProgressDialogProgressTitle { get; private set; }
        public TranslationItem TooltipDownload { get; private set; }
        public TranslationItem TooltipHelp { get; private set; }
        public TranslationItem TooltipNextPage { get; private set; }
        public TranslationItem TooltipPreviousPage { get; private set; }
        public TranslationItem TooltipUpload { get; private set; }
        public TranslationItem UploadButton { get; private set; }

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
    }
}
