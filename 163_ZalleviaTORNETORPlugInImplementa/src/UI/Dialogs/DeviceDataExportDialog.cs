/*
 * Shows the export dialog for one device's data: the user picks one of five formats, sees a
 * description and sample, may type a comment, and chooses a target file. The list box's display
 * text drives everything: UpdateFormatDescription, UpdateFileExtension and the export handler each
 * map the selected translated string to a description, a save-dialog filter and name, or an
 * ExportFormat value. The comment box is enabled only for the first list entry and is rechecked on
 * every edit, which turns the Export button on or off. Export does not write any file here; it
 * sends an "ExportDeviceData" command carrying the path, format and comment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using StringConverter = Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.StringConverter;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    /// <summary>
    /// Dialog to export the device data.
    /// </summary>
    public partial class DeviceDataExportDialog : CmmoBaseDialog
    {
        public DeviceDataExportDialog(string drivesDeviceDataDevicename)
        {
            InitializeComponent();
            // The device name is kept because it is the base of every suggested file name, e.g.
            // "Axis1" becomes "Axis1.csv" once CSV is picked.
            deviceName = drivesDeviceDataDevicename;
        }

        /// <summary>
        /// Initializes the attached object.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // The bare name is a starting value; a later selection change replaces it with the
            // name plus the format's extension.
            this.saveFileDialog.FileName = deviceName;
            InitializeListBox();
        }

        /// <summary>
        /// Setup translations.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            this.groupBoxFormatDescription.TranslationKey = Translations.DialogDeviceDataExportGroupBoxDescription.ID;
            this.labelChooseFormat.TranslationKey = Translations.DialogDeviceDataExportLabelChooseExportFormat.ID;
            this.labelComment.TranslationKey = Translations.DialogDeviceDataExportLabelComment.ID;
            this.buttonExport.TranslationKey = Translations.DialogDeviceDataExportButtonExport.ID;
            this.buttonCancel.TranslationKey = Translations.DialogDeviceDataExportButtonCancel.ID;
            this.buttonHelp.TranslationKey = Translations.DialogDeviceDataExportButtonHelp.ID;
            // The window title gets the translated text itself, while the controls below get
            // translation keys.
            this.Text = Translations.DialogDeviceDataExportTitle.TranslatedMsg;
            this.labelComponent.TranslationKey = Translations.DialogDeviceDataExportSubTitle.ID;
        }

        /// <summary>
        /// Setups the help.
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();
            // The Help button's handler shows help for this form, so it depends on this help file
            // name.
            HelpInfo.HelpFile = "DeviceDataExport";
            this.listBoxExportFormats.HelpInfo.Bookmark = "ExportFormats";
            this.textBoxComment.HelpInfo.Bookmark = "Comment";
            this.textBoxDescription.HelpInfo.Bookmark = "Description";
            this.buttonExport.HelpInfo.Bookmark = "buttonExport";
            this.buttonCancel.HelpInfo.Bookmark = "buttonCancel";
        }

        /// <summary>
        /// Initializes the list box.
        /// </summary>
        private void InitializeListBox()
        {
            // The order of these items matters: the selection handler treats index 0 (the FPF
            // entry) as the only format that takes a comment.
            this.listBoxExportFormats.Items.Add(Translations.DialogDeviceDataExportFPF.TranslatedMsg);
            this.listBoxExportFormats.Items.Add(Translations.DialogDeviceDataExportCSV.TranslatedMsg);
            this.listBoxExportFormats.Items.Add(Translations.DialogDeviceDataExportText.TranslatedMsg);
            this.listBoxExportFormats.Items.Add(Translations.DialogDeviceDataExportPRN.TranslatedMsg);
            this.listBoxExportFormats.Items.Add(Translations.DialogDeviceDataExportXML.TranslatedMsg);
            // Selecting index 0 gives the description, filter and comment logic a defined
            // selection to work from.
            this.listBoxExportFormats.SelectedIndex = 0;
            // This call fills the description directly, so the text is shown even if the
            // assignment above raises no change event.
            UpdateFormatDescription();
        }

        /// <summary>
        /// Updates the format description.
        /// </summary>
        private void UpdateFormatDescription()
        {
            // A selected item is required here because SelectedItem is dereferenced. Formats are
            // matched by their translated display text, so the five translations must stay
            // distinct and match the strings added in InitializeListBox.
            string selectedFormat = this.listBoxExportFormats.SelectedItem.ToString();

            if (selectedFormat == Translations.DialogDeviceDataExportFPF.TranslatedMsg)
            {
                // Each branch first replaces the text with "=", so no earlier description is left
                // behind. The branches after this one then append a blank line, the translated
                // example caption and a sample.
                this.textBoxDescription.Text = Translations.DialogDeviceDataExportFPFDescription.TranslatedMsg;
            }
            else if (selectedFormat == Translations.DialogDeviceDataExportCSV.TranslatedMsg)
            {
                this.textBoxDescription.Text = Translations.DialogDeviceDataExportCSVDescription.TranslatedMsg;
                this.textBoxDescription.Text += "\r\n\r\n";
                this.textBoxDescription.Text += Translations.DialogDeviceDataExportExample.TranslatedMsg;
                this.textBoxDescription.Text += "\r\n\r\n";
                // Sample rows differ between these formats only in the separator: commas here,
                // tabs for Text, single spaces for PRN.
                this.textBoxDescription.Text += "91,0,2,2000\r\n217,0,8,-8\r\n218,0,4,1\r\n145,0,6,15624\r\n196,0,4,50";
            }
            else if (selectedFormat == Translations.DialogDeviceDataExportText.TranslatedMsg)
            {
                this.textBoxDescription.Text = Translations.DialogDeviceDataExportTextDescription.TranslatedMsg;
                this.textBoxDescription.Text += "\r\n\r\n";
                this.textBoxDescription.Text += Translations.DialogDeviceDataExportExample.TranslatedMsg;
                this.textBoxDescription.Text += "\r\n\r\n";
                this.textBoxDescription.Text += "91\t0\t2\t2000\r\n217\t0\t8\t-8\r\n218\t0\t4\t1\r\n145\t0\t6\t15624\r\n196\t0\t4\t50";
            }
            else if (selectedFormat == Translations.DialogDeviceDataExportPRN.TranslatedMsg)
            {        
                this.textBoxDescription.Text = Translations.DialogDeviceDataExportPRNDescription.TranslatedMsg;
                this.textBoxDescription.Text += "\r\n\r\n";
                this.textBoxDescription.Text += Translations.DialogDeviceDataExportExample.TranslatedMsg;
                this.textBoxDescription.Text += "\r\n\r\n";
                this.textBoxDescription.Text += "91 0 2 2000\r\n217 0 8 -8\r\n218 0 4 1\r\n145 0 6 15624\r\n196 0 4 50";
            }
            else if (selectedFormat == Translations.DialogDeviceDataExportXML.TranslatedMsg)
            {
                this.textBoxDescription.Text = Translations.DialogDeviceDataExportXMLDescription.TranslatedMsg;
                this.textBoxDescription.Text += "\r\n\r\n";
                this.textBoxDescription.Text += Translations.DialogDeviceDataExportExample.TranslatedMsg;
                this.textBoxDescription.Text += "\r\n\r\n";
                this.textBoxDescription.Text += "<Object>\r\n  <Index>19</Index>\r\n  <Subindex>32</Subindex>\r\n  <DataType>UInt08</DataType>\r\n  <Value>0</Value>\r\n</Object>";
            }
        }

        /// <summary>
        /// Updates the file extension.
        /// </summary>
        private void UpdateFileExtension()
        {
            // This uses the same display-text matching as UpdateFormatDescription. If no branch
            // matches, the previous filter and file name stay unchanged.
            string selectedFormat = this.listBoxExportFormats.SelectedItem.ToString();

            if (selectedFormat == Translations.DialogDeviceDataExportFPF.TranslatedMsg)
            {
                this.saveFileDialog.Filter = "Zallevia Parameter File (*.fpf)|*.fpf";
                // The suggested name is rebuilt from the device name each time, so switching
                // formats replaces the extension rather than adding a second one.
                this.saveFileDialog.FileName = deviceName + ".fpf";
            }
            else if (selectedFormat == Translations.DialogDeviceDataExportCSV.TranslatedMsg)
            {
                this.saveFileDialog.Filter = "CSV (*.csv)|*.csv";
                this.saveFileDialog.FileName = deviceName + ".csv";
            }
            else if (selectedFormat == Translations.DialogDeviceDataExportText.TranslatedMsg)
            {
                this.saveFileDialog.Filter = "Text (*.txt)|*.txt";
                this.saveFileDialog.FileName = deviceName + ".txt";
            }
            else if (selectedFormat == Translations.DialogDeviceDataExportPRN.TranslatedMsg)
            {
                this.saveFileDialog.Filter = "PRN (*.prn)|*.prn";
                this.saveFileDialog.FileName = deviceName + ".prn";
            }
            else if (selectedFormat == Translations.DialogDeviceDataExportXML.TranslatedMsg)
            {
                this.saveFileDialog.Filter = "XML (*.xml)|*.xml";
                this.saveFileDialog.FileName = deviceName + ".xml";
            }
        }

        /// <summary>
        /// Validates the comment.
        /// </summary>
        private void ValidateComment()
        {
            // The check is delegated to the communication layer's StringConverter, so the allowed
            // characters are defined there.
            if (StringConverter.ContainsInvalidCharacters(textBoxComment.Text))
            {
                // While the text is invalid, the error icon shows the translated message and
                // Export stays disabled until a later call finds valid text.
                this.errorProvider.SetError(this.textBoxComment, Translations.DialogDeviceDataExportInvalidCharacters.TranslatedMsg);
                this.buttonExport.Enabled = false;
            }
            else
            {
                // An empty message clears the error icon.
                this.errorProvider.SetError(this.textBoxComment, string.Empty);
                this.buttonExport.Enabled = true;
            }
        }

        #region GUI-Events

        private void listBoxExportFormats_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFormatDescription();
            UpdateFileExtension();
            // Only the first entry (FPF) enables the comment box. Returning to it re-validates
            // whatever text the box still holds, so an invalid comment disables Export again.
            if (this.listBoxExportFormats.SelectedIndex == 0)
            {
                this.textBoxComment.Enabled = true;
                ValidateComment();
            }
            else
            {
                // For other formats the error is cleared and Export is enabled whatever the
                // comment holds; the text itself is kept.
                this.textBoxComment.Enabled = false;
                this.errorProvider.SetError(this.textBoxComment, string.Empty);
                this.buttonExport.Enabled = true;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // This has the same result as the designer's CancelButton mapping, which also covers
            // the Escape key.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Export is a two-step confirmation: the export command is sent only when the save dialog
        /// returns OK. If the user cancels the file picker, the dialog stays open because
        /// DialogResult is set and Close is called only on OK.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            DialogResult saveResult = this.saveFileDialog.ShowDialog(this);
            if (saveResult == DialogResult.OK)
            {
                string selectedFormat = listBoxExportFormats.SelectedItem.ToString();
                // FPF is also the fallback if the selected text matches none of the branches
                // below.
                ExportFormat exportFormat = ExportFormat.ZalleviaParameterFile;


                if (selectedFormat == Translations.DialogDeviceDataExportFPF.TranslatedMsg)
                {
                    exportFormat = ExportFormat.ZalleviaParameterFile;
                }
                else if (selectedFormat == Translations.DialogDeviceDataExportCSV.TranslatedMsg)
                {
                    exportFormat = ExportFormat.Csv;
                }
                else if (selectedFormat == Translations.DialogDeviceDataExportText.TranslatedMsg)
                {
                    exportFormat = ExportFormat.Txt;
                }
                else if (selectedFormat == Translations.DialogDeviceDataExportPRN.TranslatedMsg)
                {
                    exportFormat = ExportFormat.Prn;
                }
                else if (selectedFormat == Translations.DialogDeviceDataExportXML.TranslatedMsg)
                {
                    exportFormat = ExportFormat.Xml;
                }

                DeviceDataExportInformation exportInfo = new DeviceDataExportInformation();
                exportInfo.FilePath = this.saveFileDialog.FileName;
                exportInfo.ExportFormat = exportFormat;
                // The comment is passed on for every format, including those for which the comment
                // box is disabled.
                exportInfo.Comment = this.textBoxComment.Text;
                // The export is handed off as a named command through the service provider; the
                // dialog only collects the path, format and comment.
                ServiceProvider.SendCommand("ExportDeviceData", new CommandEventArgs(exportInfo));

                // OK is set only after the command is sent, so a caller that checks the result
                // sees OK only when an export was requested.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Which help opens depends on the HelpFile and the control bookmarks set in SetupHelp.
            ServiceProvider.Help.ShowHelp(this);
        }

        private void textBoxComment_Validating(object sender, CancelEventArgs e)
        {
            // Validating runs when focus leaves the box, so the error state is also refreshed
            // there.
            ValidateComment();
        }

        private void textBoxComment_TextChanged(object sender, EventArgs e)
        {
            // The comment is checked on each change, so Export is disabled as soon as an invalid
            // character is typed or pasted.
            ValidateComment();
        }
        #endregion
    }
}
