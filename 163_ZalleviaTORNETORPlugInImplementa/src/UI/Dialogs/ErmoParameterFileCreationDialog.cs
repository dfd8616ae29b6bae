namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK;

    /// <summary>
    /// Dialog for executing parameter file generation.
    /// </summary>
    public partial class ErmoParameterFileCreationDialog : CmmoBaseDialog
    {

        /// <summary>
        /// Flag to indicate if parameter file generation is running to disable some UI controls
        /// </summary>
        private bool _generationRunning;

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the ErmoParameterFileCreationDialog class.
        /// </summary>
        public ErmoParameterFileCreationDialog()
        {
            // Init components
            this.InitializeComponent();

            // Disable the generate button
            this.buttonGenerateParameterFiles.Enabled = false;

            // Initialize control values
            this.textBoxExportFolderPath.Text = string.Empty;
            this.textBoxComment.Text = string.Empty;
            // Only released configurations are exported by default.
            this.checkBoxGenerateOnlyReleased.Checked = true;
            this.textBoxCurrentConfiguration.Text = string.Empty;

            // Set the generation flag to false
            _generationRunning = false;
        }

        #endregion

        #region Event handling
        /// <summary>
        /// Method called from the event handler to update the textBox with the new configuration.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Command event with name of new combination.</param>
        public void UpdateCurrentConfiguration(object sender, CommandEventArgs e)
        {
            // Called while generation runs, so the box shows which configuration the host is
            // processing at that moment. The parameter is cast to string, so any other type throws
            // here.
            this.textBoxCurrentConfiguration.Text = (string)e.Parameter;
        }
        #endregion

        #region Help
        /// <summary>
        /// Sets up the translations for the controls in the dialog.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            // Set controls
            this.groupBoxExportPath.TranslationKey = Translations.DialogParameterFileCreatorPathParameterFiles.ID;
            this.buttonGenerateParameterFiles.TranslationKey = Translations.DialogParameterFileCreatorGenerateParameterFiles.ID;
            this.buttonSearchFolder.TranslationKey = Translations.DialogParameterFileCreatorSearch.ID;
            this.buttonCancel.TranslationKey = Translations.DialogParameterFileCreatorCancel.ID;
            this.labelComment.TranslationKey = Translations.DialogParameterFileCreatorComment.ID;
            this.checkBoxGenerateOnlyReleased.TranslationKey = Translations.DialogParameterFileCreatorOnlyReleased.ID;
            this.labelCurrentConfiguration.TranslationKey = Translations.DialogParameterFileCreatorCurrentConfiguration.ID;
            // Set dialog title
            Text = Translations.DialogParameterFileCreatorErmoTitle.TranslatedMsg;
        }

        /// <summary>
        /// Sets up the help for the controls in the dialog.
        /// </summary>
        protected override void SetupHelp()
        {
            // Call base method
            base.SetupHelp();

            // Use HTML help
            HelpInfo.HelpFile = "ErmoParameterFileCreator";

            // Setup help references
            this.textBoxExportFolderPath.HelpInfo.Bookmark = "ExportFolderPath";
            this.textBoxComment.HelpInfo.Bookmark = "Comment";
            this.buttonSearchFolder.HelpInfo.Bookmark = "SearchExportFolder";
            this.buttonGenerateParameterFiles.HelpInfo.Bookmark = "GenerateParameterFiles";
            this.buttonCancel.HelpInfo.Bookmark = "Cancel";
            this.checkBoxGenerateOnlyReleased.HelpInfo.Bookmark = "OnlyReleased";
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Initializes controls with system parameters.
        /// </summary>
        protected override void InitSP()
        {
            // The button state has to be computed after the base has set up the system parameters.
            base.InitSP();

            // Update enabled state
            this.UpdateControls();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Click handler for the ButtonSelectFolder button
        /// </summary>
        /// <param name="sender">Button which caused the event</param>
        /// <param name="e">Event parameters</param>
        private void ButtonSearchFolder_Click(object sender, EventArgs e)
        {
            // A cancelled folder browser keeps the previous path; the controls are refreshed
            // either way, in case that folder has since been removed.
            if (this.folderBrowserDialogParameterFiles.ShowDialog() == DialogResult.OK)
            {
                // Set new folder path
                this.textBoxExportFolderPath.Text = this.folderBrowserDialogParameterFiles.SelectedPath;
            }

            // Update control states
            this.UpdateControls();
        }

        /// <summary>
        /// Updates the control states depending on the current configuration.
        /// </summary>
        private void UpdateControls()
        {
            // Generating is allowed only for an existing folder and only while no run is active.
            // The path box is read-only, so the folder browser is the only way to fill it.
            this.buttonGenerateParameterFiles.Enabled = (this.textBoxExportFolderPath.Text.Length > 0)
                            && System.IO.Directory.Exists(this.textBoxExportFolderPath.Text)
                            && (!_generationRunning);

            // While a run is active, every input except the read-only path box is locked.
            this.buttonSearchFolder.Enabled = !_generationRunning;
            this.buttonCancel.Enabled = !_generationRunning;
            this.checkBoxGenerateOnlyReleased.Enabled = !_generationRunning;
            this.textBoxComment.Enabled = !_generationRunning;
        }

        /// <summary>
        /// Click handler for the ButtonCancel button
        /// </summary>
        /// <param name="sender">Button which caused the event</param>
        /// <param name="e">Event parameters</param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Close the dialog
            this.DialogResult = DialogResult.Cancel;
            // Cancel is also disabled during a run, so this close never interrupts a generation.
            this.Close();
        }

        /// <summary>
        /// Button event handler for the ButtonGenerateParameterFiles button
        /// </summary>
        /// <param name="sender">Button which caused the event</param>
        /// <param name="e">Event parameters</param>
        private void ButtonGenerateParameterFiles_Click(object sender, EventArgs e)
        {
            // Start exporting parameter files
            this.buttonCancel.Enabled = false;
            // Set before the run so the dialog reports OK even when generation fails; the result
            // then only tells the caller that generation was attempted.
            this.DialogResult = DialogResult.OK;
            _generationRunning = true;

            // Define selected device for error handling.
            this.Params.System.DeviceInstanceName.Value = "CMMO";
            // Disables every input before the blocking command, so the settings cannot change
            // while files are being written.
            UpdateControls();
            try
            {
                // Build up generation information.
                ErmoParameterFileGenerationInformation generationInformation = new ErmoParameterFileGenerationInformation();
                // Passes the dialog itself so the host can call UpdateCurrentConfiguration during
                // the run.
                generationInformation.Dialog = this;
                generationInformation.ExportPath = this.textBoxExportFolderPath.Text;
                string comment = this.textBoxComment.Text;
                if (comment.Length > 128)
                {
                    // The text box MaxLength is 128, so this branch is reached only if the text
                    // was set in code or pasted past the limit. It keeps the first 128
                    // characters.
                    comment = comment.Substring(0, 128);
                }
                generationInformation.Comment = comment;
                generationInformation.OnlyReleased = this.checkBoxGenerateOnlyReleased.Checked;

                // Export parameter files
                CommandEventArgs commandEventArgs = new CommandEventArgs(generationInformation);
                // The command runs synchronously; a failure comes back as an Exception in
                // ReturnValue, while a null ReturnValue counts as success.
                this.ServiceProvider.SendCommand("CreateErmoParameterFiles", commandEventArgs);
                // Cancel becomes usable again once the command returns, before the result message
                // is shown.
                this.buttonCancel.Enabled = true;
                
                // Show success- or fail-message depending on generation result.
                if (commandEventArgs.ReturnValue == null)
                {
                    // Show success message
                    MessageBox.Show(this,
                        Translations.DialogParameterFileCreatorImportSuccessMessage.TranslatedMsg,
                        Translations.DialogParameterFileCreatorErmoTitle.TranslatedMsg,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
                else
                {
                    // Show error message
                    Exception ex = (Exception)commandEventArgs.ReturnValue;
                    // The translated message is expected to hold a {0} placeholder that receives
                    // the exception text.
                    string message = string.Format(CultureInfo.CurrentCulture,
                        Translations.DialogParameterFileCreatorImportErrorMessage.TranslatedMsg, ex.Message);

                    MessageBox.Show(this,
                        message,
                        Translations.DialogParameterFileCreatorErmoTitle.TranslatedMsg,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Show error message; a thrown exception has no ReturnValue, so its own text
                // fills the placeholder.
                string message = string.Format(CultureInfo.CurrentCulture,
                    Translations.DialogParameterFileCreatorImportErrorMessage.TranslatedMsg, ex.Message);

                MessageBox.Show(this,
                    message,
                    Translations.DialogParameterFileCreatorErmoTitle.TranslatedMsg,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and failure alike. The flag is cleared and the controls restored
                // before closing, so the dialog is never left locked.
                _generationRunning = false;
                UpdateControls();
                // Close dialog
                this.Close();
            }
        }
        #endregion
    }
}
