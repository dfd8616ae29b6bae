/*
 * Lets the user manage stored CMMP-AS firmware files: import .mot files into a header list control
 * and remove the selected entry. The constructor sets help bookmarks and translation keys. The
 * Load event subscribes to the list's selection-change event and sets an empty filter, and the
 * Closed event unsubscribes again. The Remove button follows the selection, and import and remove
 * failures or confirmations go through the plug-in's MessageBox with translation IDs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.Tools;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Tools;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    public class FirmwareImportDialog : CmmpAsDialog
    {
        private OpenFileDialog openFileDialog;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxFirmwareFiles;
        private CmmpAsFirmwareDownloadHeaderListControl firmwareHeaderList;
        private Zallevia.EditorSDK.Forms.Button buttonImport;
        private Zallevia.EditorSDK.Forms.Button buttonRemove;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Button buttonHelp;
        private Zallevia.EditorSDK.Forms.Button buttonClose;

        /// <summary>
        /// Sets the help bookmarks and translation keys for the buttons and group box. The caption
        /// is translated separately in the Load handler.
        /// </summary>
        internal FirmwareImportDialog(IEditorServiceProvider serviceProvider)
        {
            InitializeComponent();

            //Help-Infos
            this.HelpInfo.HelpFile = "FirmwareImportDialog";
            firmwareHeaderList.Bookmark = "FirmwareHeaderList";
            buttonImport.HelpInfo.Bookmark = "FirmwareImportDialogButtonImport";
            buttonRemove.HelpInfo.Bookmark = "FirmwareImportDialogButtonRemove";
            buttonClose.HelpInfo.Bookmark = "FirmwareImportDialogButtonClose";

            this.ServiceProvider = serviceProvider;

            buttonImport.TranslationKey = Translations.FirmwareImportDialogButtonImport.ID;
            buttonRemove.TranslationKey = Translations.FirmwareImportDialogButtonRemove.ID;
            buttonClose.TranslationKey = Translations.FirmwareImportDialogButtonClose.ID;
            buttonHelp.TranslationKey = Translations.FirmwareImportDialogButtonHelp.ID;
            groupBoxFirmwareFiles.TranslationKey = Translations.FirmwareImportDialogGroupFirmwareFiles.ID;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.firmwareHeaderList = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.CmmpAsFirmwareDownloadHeaderListControl();
            this.buttonClose = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxFirmwareFiles = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonRemove = new Zallevia.EditorSDK.Forms.Button();
            this.buttonImport = new Zallevia.EditorSDK.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxFirmwareFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // firmwareHeaderList
            // 
            this.firmwareHeaderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareHeaderList.Command = null;
            this.firmwareHeaderList.LinkedVar = null;
            this.firmwareHeaderList.Location = new System.Drawing.Point(4, 16);
            this.firmwareHeaderList.Name = "firmwareHeaderList";
            this.firmwareHeaderList.Size = new System.Drawing.Size(488, 132);
            this.firmwareHeaderList.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Command = null;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonClose.Location = new System.Drawing.Point(536, 168);
            this.buttonClose.MouseDownCommand = null;
            this.buttonClose.MouseUpCommand = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Schließen";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBoxFirmwareFiles
            // 
            this.groupBoxFirmwareFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFirmwareFiles.ComponentsEnabled = true;
            this.groupBoxFirmwareFiles.Controls.Add(this.buttonRemove);
            this.groupBoxFirmwareFiles.Controls.Add(this.buttonImport);
            this.groupBoxFirmwareFiles.Controls.Add(this.firmwareHeaderList);
            this.groupBoxFirmwareFiles.Location = new System.Drawing.Point(8, 8);
            this.groupBoxFirmwareFiles.Name = "groupBoxFirmwareFiles";
            this.groupBoxFirmwareFiles.Size = new System.Drawing.Size(608, 152);
            this.groupBoxFirmwareFiles.TabIndex = 5;
            this.groupBoxFirmwareFiles.TabStop = false;
            this.groupBoxFirmwareFiles.Text = "Firmware-Dateien";
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.Command = null;
            this.buttonRemove.Location = new System.Drawing.Point(500, 48);
            this.buttonRemove.MouseDownCommand = null;
            this.buttonRemove.MouseUpCommand = null;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(100, 23);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "Entfernen";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImport.Command = null;
            this.buttonImport.Location = new System.Drawing.Point(500, 20);
            this.buttonImport.MouseDownCommand = null;
            this.buttonImport.MouseUpCommand = null;
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(100, 23);
            this.buttonImport.TabIndex = 1;
            this.buttonImport.Text = "Importieren...";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "CMMP-AS Firmware (*.mot)| *.mot";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(8, 168);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabIndex = 6;
            this.buttonHelp.Text = "Hilfe";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // FirmwareImportDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(618, 200);
            this.ControlBox = false;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBoxFirmwareFiles);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(624, 212);
            this.Name = "FirmwareImportDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware-Dateien verwalten";
            this.Load += new System.EventHandler(this.FirmwareImportDialog_Load);
            this.Closed += new System.EventHandler(this.FirmwareImportDialog_Closed);
            this.groupBoxFirmwareFiles.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The subscription is made on load and undone on close, so the list does not keep calling
        /// this form after it closes.
        /// </summary>
        private void FirmwareImportDialog_Load(object sender, EventArgs e)
        {
            firmwareHeaderList.SelectedFirmwareHeaderChanged += new SelectedFirmwareHeaderChangedHandler(firmwareHeaderList_SelectedFirmwareHeaderChanged);

            this.Text = ServiceProvider.TransTable.Translate(Translations.FirmwareImportDialogCaption.ID);
            
            // An empty filter is set, so the list is not narrowed to a subset of headers.
            this.firmwareHeaderList.Filter = FirmwareFilter.Empty;
        }

        private void FirmwareImportDialog_Closed(object sender, EventArgs e)
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added on load.
            firmwareHeaderList.SelectedFirmwareHeaderChanged -= new SelectedFirmwareHeaderChangedHandler(firmwareHeaderList_SelectedFirmwareHeaderChanged);
        }

        private void firmwareHeaderList_SelectedFirmwareHeaderChanged(FirmwareHeader selectedHeader)
        {
            // Remove is enabled only while a header is selected; a null selection disables it.
            buttonRemove.Enabled = (selectedHeader != null);
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The designer's filter limits the choice to *.mot files.
            DialogResult dlgResult = openFileDialog.ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(openFileDialog.FileName);

                // AddFirmware returns false when it rejects the file. That case shows an error
                // box; otherwise the list holds the new entry.
                if (!firmwareHeaderList.AddFirmware(fileInfo))
                {
                    string caption = Translations.FirmwareImportDialogInvalidFirmwareFileCaption.ID;
                    string message = Translations.FirmwareImportDialogInvalidFirmwareFileMessage.ID;

                    // Caption and message are passed as translation IDs together with the service
                    // provider, not as finished text.
                    MessageBox.Show(this, ServiceProvider, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            string caption = Translations.FirmwareImportDialogRemoveFirmwareQuestionCaption.ID;
            string message = Translations.FirmwareImportDialogRemoveFirmwareQuestionMessage.ID;

            // Removal happens only on Yes; No leaves the list unchanged.
            DialogResult result = MessageBox.Show(this, ServiceProvider, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                firmwareHeaderList.RemoveSelectedFirmware();
            }
        }

        /// <summary>
        /// The form hides its control box, so this button is the visible way to close it. Closing
        /// triggers the Closed handler that unsubscribes.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            ServiceProvider.Help.ShowHelp(this);
        }
    }
}
