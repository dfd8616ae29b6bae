/*
 * Collects an export folder, a comment and an only-released flag, then asks the editor service
 * provider to create parameter files through the CreateElgrParameterFiles command. The folder
 * comes from a folder browser. UpdateControls enables generation only for an existing folder and
 * locks the inputs while _generationRunning is set. The generate handler packs the inputs into an
 * ElgrParameterFileGenerationInformation and sends it. It then reads the command's ReturnValue to
 * report success or failure and closes the dialog afterwards. UpdateCurrentConfiguration is a
 * public callback that shows the configuration name passed as a command parameter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.EditorSDK.Data;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    /// <summary>
    /// Dialog for ELGR software export
    /// </summary>
    public partial class ElgrParameterFileCreationDialog : CmmoBaseDialog
    {
        /// <summary>
        /// True only while the generate handler runs. UpdateControls reads it to disable the
        /// buttons, the check box and the comment box.
        /// </summary>
        private bool _generationRunning;

        #region Constructor

        /// <summary>
        /// Default contructor
        /// </summary>
        public ElgrParameterFileCreationDialog()
        {
            InitializeComponent();

            // Generation stays disabled until a folder is chosen. The check box starts checked, so
            // OnlyReleased is true unless the user clears it.
            buttonGenerateParameterFiles.Enabled = false;
            textBoxExportFolderPath.Text = string.Empty;
            textBoxComment.Text = string.Empty;
            checkBoxGenerateOnlyReleased.Checked = true;
            textBoxCurrentConfiguration.Text = string.Empty;

            _generationRunning = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Callback for CurrentDataSetNameChanged command change
        /// </summary>
        public void UpdateCurrentConfiguration(object sender, CommandEventArgs e)
        {
            // The parameter is cast to string, so a command carrying any other type throws
            // InvalidCastException here.
            textBoxCurrentConfiguration.Text = (string)e.Parameter;
        }

        /// <summary>
        /// Load language specific texts
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            // The controls receive translation keys, while the window title below is assigned the
            // translated text directly.
            groupBoxExportPath.TranslationKey = Translations.DialogParameterFileCreatorPathParameterFiles.ID;
            buttonGenerateParameterFiles.TranslationKey = Translations.DialogParameterFileCreatorGenerateParameterFiles.ID;
            buttonSearchFolder.TranslationKey = Translations.DialogParameterFileCreatorSearch.ID;
            buttonCancel.TranslationKey = Translations.DialogParameterFileCreatorCancel.ID;
            labelComment.TranslationKey = Translations.DialogParameterFileCreatorComment.ID;
            checkBoxGenerateOnlyReleased.TranslationKey = Translations.DialogParameterFileCreatorOnlyReleased.ID;
            labelCurrentConfiguration.TranslationKey = Translations.DialogParameterFileCreatorCurrentConfiguration.ID;
            
            Text = Translations.DialogParameterFileCreatorElgrTitle.TranslatedMsg;
        }

        /// <summary>
        /// Set controls helpfile bookmark and help
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2")]
        protected override void SetupHelp()
        {
            base.SetupHelp();
            // The current-configuration text box and the two labels get no bookmark.
            HelpInfo.HelpFile = "ElgrParameterFileCreator";
            textBoxExportFolderPath.HelpInfo.Bookmark = "ExportFolderPath";
            textBoxComment.HelpInfo.Bookmark = "Comment";
            buttonSearchFolder.HelpInfo.Bookmark = "SearchExportFolder";
            buttonGenerateParameterFiles.HelpInfo.Bookmark = "GenerateParameterFiles";
            buttonCancel.HelpInfo.Bookmark = "Cancel";
            checkBoxGenerateOnlyReleased.HelpInfo.Bookmark = "OnlyReleased";
        }

        /// <summary>
        /// Set correct initialization state of subcontrols
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected override void InitSP()
        {
            base.InitSP();

            // Applies the enable rules once the service provider is set up. With the empty path
            // set in the constructor, the generate button stays disabled.
            UpdateControls();

        }

        /// <summary>
        /// Show Folder Browser Dialog when clicked on browse button
        /// </summary>
        private void ButtonSearchFolder_Click(object sender, EventArgs e)
        {
            // The path changes only on OK, so cancelling the browser keeps the previous folder.
            // The enable state is still refreshed in case that folder no longer exists.
            if (folderBrowserDialogParameterFiles.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxExportFolderPath.Text = folderBrowserDialogParameterFiles.SelectedPath;
            }

            UpdateControls();
        }

        /// <summary>
        /// Update controls
        /// </summary>
        private void UpdateControls()
        {
            // All three conditions must hold. For example, a chosen folder deleted outside the
            // editor disables generation at the next refresh, and a running export disables it
            // even when the folder is valid.
            buttonGenerateParameterFiles.Enabled = (textBoxExportFolderPath.Text.Length > 0) && (Directory.Exists(textBoxExportFolderPath.Text) && !_generationRunning);
            buttonSearchFolder.Enabled = !_generationRunning;
            buttonCancel.Enabled = !_generationRunning;
            checkBoxGenerateOnlyReleased.Enabled = !_generationRunning;
            textBoxComment.Enabled = !_generationRunning;
        }

        /// <summary>
        /// Close window when Cancel Button is clicked, do not export parameters
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }


        private void ButtonGenerateParameterFiles_Click(object sender, EventArgs e)
        {
            buttonCancel.Enabled = false;
            // DialogResult is set to OK before the export and is not changed afterwards, so the
            // caller sees OK whether the export succeeded or failed.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            _generationRunning = true;
            Params.System.DeviceInstanceName.Value = "CMMO"; 
            UpdateControls();

            try
            {
                ElgrParameterFileGenerationInformation info = new ElgrParameterFileGenerationInformation()
                {
                    Dialog = this,
                    ExportPath = textBoxExportFolderPath.Text
                };

                string comment = textBoxComment.Text;
                // The text box already limits typing to 128 characters. This cut applies the same
                // bound to whatever reached Text: for example, a 200-character string keeps its
                // first 128.
                if (comment.Length > 128)
                {
                    comment = comment.Substring(0, 128);
                }
                info.Comment = comment;
                info.OnlyReleased = checkBoxGenerateOnlyReleased.Checked;
                CommandEventArgs commandEventArgs = new CommandEventArgs(info);
                // The command handler reports back through commandEventArgs.ReturnValue. Null
                // means success, and anything else is treated as the exception that stopped the
                // export.
                ServiceProvider.SendCommand("CreateElgrParameterFiles", commandEventArgs);

                // re-enable the cancel button
                buttonCancel.Enabled = true;

                if (commandEventArgs.ReturnValue == null) // Export successful
                {
                    MessageBox.Show(this, Translations.DialogParameterFileCreatorImportSuccessMessage.TranslatedMsg,
                                Translations.DialogParameterFileCreatorElgrTitle.TranslatedMsg, MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                }
                else
                {
                    // If ReturnValue is not an Exception, this cast throws InvalidCastException,
                    // and the catch below shows that as an error message.
                    Exception exception = (Exception)commandEventArgs.ReturnValue;
                    string message = string.Format(CultureInfo.CurrentCulture, Translations.DialogParameterFileCreatorImportErrorMessage.TranslatedMsg, new object[] { exception.Message }); 
                    MessageBox.Show(this, message, Translations.DialogParameterFileCreatorElgrTitle.TranslatedMsg, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown here put their own text into the message.
                string message = string.Format(CultureInfo.CurrentCulture, Translations.DialogParameterFileCreatorImportErrorMessage.TranslatedMsg, new object[] { ex.Message });
                MessageBox.Show(this, message, Translations.DialogParameterFileCreatorElgrTitle.TranslatedMsg, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block clears the running flag and closes the dialog alike after
                // success, after a reported error and after an exception.
                _generationRunning = false;
                UpdateControls();
                Close();
            }
        }
        #endregion
    }

    /// <summary>
    /// Container for Parameter File Generation Information
    /// </summary>
    public class ElgrParameterFileGenerationInformation
    {
        /// <summary>
        /// All four properties are filled from the dialog's inputs in the generate handler, and
        /// Dialog is the sending dialog instance.
        /// </summary>
        public ElgrParameterFileCreationDialog Dialog { get; set; }
        public string ExportPath { get; set; }
        public string Comment { get; set; }
        public bool OnlyReleased { get; set; }
    }
}
