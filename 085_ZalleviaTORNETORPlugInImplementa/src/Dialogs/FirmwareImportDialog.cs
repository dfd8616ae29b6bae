/*
 * Manages firmware files shown in a header list control. Import opens a file picker limited to .s
 * files and passes the chosen file to the list, showing an error that names the device family if
 * the list rejects it. Remove asks for confirmation before dropping the selected entry. The
 * constructor sets translation keys and help bookmarks. Load subscribes to selection changes,
 * which enable or disable Remove, and sets the caption and an empty filter. Closed removes that
 * subscription.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs {
	public partial class FirmwareImportDialog : CmmxBaseDialog {		
        /// <summary>
        /// The configuration is kept only to supply the device family short name for the
        /// invalid-firmware error message.
        /// </summary>
        internal FirmwareImportDialog(IEditorServiceProvider serviceProvider, CmmxPlugInConfiguration configuration) : base(serviceProvider) {
            // This call is required by the Windows Form Designer. 
            InitializeComponent();

            _pluginConfiguration = configuration;

            openFileDialog.Filter = "Firmware (*.s)|*.s";

            buttonImport.TranslationKey = Translations.FirmwareImportDialogButtonImport.ID;
            buttonRemove.TranslationKey = Translations.FirmwareImportDialogButtonRemove.ID;            
            buttonClose.TranslationKey = Translations.FirmwareImportDialogButtonClose.ID;
            
            groupBoxFirmwareFiles.TranslationKey = Translations.FirmwareImportDialogGroupFirmwareFiles.ID;

            HelpInfo.HelpFile = "FirmwareImportDialog";
            firmwareHeaderList.HelpInfo.Bookmark = "FirmwareHeaderList";
            
            // Each help bookmark copies its button's translation key, so these lines must come
            // after the keys are assigned above.
            buttonImport.HelpInfo.Bookmark = buttonImport.TranslationKey;
            buttonRemove.HelpInfo.Bookmark = buttonRemove.TranslationKey;
            buttonClose.HelpInfo.Bookmark = buttonClose.TranslationKey;

			ServiceProvider = serviceProvider;
		}
        private readonly CmmxPlugInConfiguration _pluginConfiguration;
		
        private void FirmwareImportDialogLoad(object sender, EventArgs e) {
            // Subscribed on Load and unsubscribed on Closed, so the list holds this handler only
            // while the dialog is open.
            firmwareHeaderList.SelectedFirmwareHeaderChanged += FirmwareHeaderListSelectedFirmwareHeaderChanged;
            
            Text = Translations.FirmwareImportDialogCaption.TranslatedMsg;

            firmwareHeaderList.Filter = FirmwareFilter.Empty;
        }

        private void FirmwareImportDialogClosed(object sender, EventArgs e) {
            firmwareHeaderList.SelectedFirmwareHeaderChanged -= FirmwareHeaderListSelectedFirmwareHeaderChanged;
        }

        private void FirmwareHeaderListSelectedFirmwareHeaderChanged(FirmwareHeader selectedHeader) {
            // Remove is enabled only while a header is selected; a null selection disables it.
            buttonRemove.Enabled = (selectedHeader != null);
        }

        private void ButtonImportClick(object sender, EventArgs e) {
            // A cancelled file picker returns something other than OK, so nothing is added and no
            // message is shown.
            DialogResult importStatus = openFileDialog.ShowDialog();
            if(importStatus == DialogResult.OK) {
                var selectedFile = new System.IO.FileInfo(openFileDialog.FileName);

                // AddFirmware returns false when the list does not accept the file, which leads to
                // the error box.
                if(!firmwareHeaderList.AddFirmware(selectedFile)) {
                    string caption = Translations.FirmwareImportDialogInvalidFirmwareFileCaption.ID;
                    string message = String.Format(Translations.FirmwareImportDialogInvalidFirmwareFileMessage.TranslatedMsg, _pluginConfiguration.DeviceFamilyShortName);
                    MessageBox.Show(this, ServiceProvider, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }            
        }

        private void ButtonRemoveClick(object sender, EventArgs e) {
            string caption = Translations.FirmwareImportDialogRemoveFirmwareQuestionCaption.ID;
            string question = Translations.FirmwareImportDialogRemoveFirmwareQuestionMessage.ID;
            DialogResult status = MessageBox.Show(this, ServiceProvider, question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only a Yes answer removes the selected entry; any other answer leaves the list
            // unchanged.
            if(status == DialogResult.Yes) {
                firmwareHeaderList.RemoveSelectedFirmware();
            }
        }

        private void ButtonCloseClick(object sender, EventArgs e) {
            Close();
        }
    } // class
} // namespace
