/*
 * Shows a fixed-size dialog that collects an export folder, a comment and an only-released flag,
 * then sends them to the host as the "CreateEpcoParameterFiles" command and reports the result in
 * a message box. UpdateControls works out every enabled state from the folder text and the
 * _generationRunning flag. It runs after InitSP, after folder browsing and on both sides of a
 * generation. The command's ReturnValue means success when null and is otherwise treated as an
 * Exception. After a generation attempt the dialog closes whatever the outcome.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Common.Translation;
using System.Globalization;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    public class EpcoParameterFileCreationDialog : CmmoBaseDialog
    {
        /// <summary>
        /// True only while ButtonGenerateParameterFiles_Click is running; while it is set,
        /// UpdateControls disables every input and button.
        /// </summary>
        private bool _generationRunning;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxExportPath;
        private IContainer components;
        private Zallevia.EditorSDK.Forms.Button buttonSearchFolder;
        private Zallevia.EditorSDK.Forms.TextBox textBoxExportFolderPath;
        private Zallevia.EditorSDK.Forms.Button buttonGenerateParameterFiles;
        private FolderBrowserDialog folderBrowserDialogParameterFiles;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private Zallevia.EditorSDK.Forms.Label labelComment;
        private Zallevia.EditorSDK.Forms.TextBox textBoxComment;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxGenerateOnlyReleased;
        private Zallevia.EditorSDK.Forms.Label labelCurrentConfiguration;
        private Zallevia.EditorSDK.Forms.TextBox textBoxCurrentConfiguration;

        public EpcoParameterFileCreationDialog()
        {
            InitializeComponent();

            // Generate stays disabled until UpdateControls finds a non-empty path that exists as a
            // directory.
            buttonGenerateParameterFiles.Enabled = false;
            textBoxExportFolderPath.Text = String.Empty;
            textBoxComment.Text = String.Empty;
            checkBoxGenerateOnlyReleased.Checked = true;
            textBoxCurrentConfiguration.Text = String.Empty;

            _generationRunning = false;
        }

        /// <summary>
        /// Event handler that shows the configuration name; e.Parameter is cast to string, so a
        /// parameter of any other type throws InvalidCastException.
        /// </summary>
        public void UpdateCurrentConfiguration(Object sender, CommandEventArgs e)
        {
            textBoxCurrentConfiguration.Text = (string)e.Parameter;
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations(); 

            groupBoxExportPath.TranslationKey = Translations.DialogParameterFileCreatorPathParameterFiles.ID;
            buttonGenerateParameterFiles.TranslationKey = Translations.DialogParameterFileCreatorGenerateParameterFiles.ID;
            buttonSearchFolder.TranslationKey = Translations.DialogParameterFileCreatorSearch.ID;            
            buttonCancel.TranslationKey = Translations.DialogParameterFileCreatorCancel.ID;
            labelComment.TranslationKey = Translations.DialogParameterFileCreatorComment.ID;
            checkBoxGenerateOnlyReleased.TranslationKey = Translations.DialogParameterFileCreatorOnlyReleased.ID;
            labelCurrentConfiguration.TranslationKey = Translations.DialogParameterFileCreatorCurrentConfiguration.ID;
            
            // The title takes the translated text directly, while the controls above only get
            // keys.
            this.Text = Translations.DialogParameterFileCreatorEpcoTitle.TranslatedMsg;
        }

        protected override void SetupHelp()
        {
            base.SetupHelp();
            HelpInfo.HelpFile  = "EpcoParameterFileCreator";
            textBoxExportFolderPath.HelpInfo.Bookmark = "ExportFolderPath";
            textBoxComment.HelpInfo.Bookmark = "Comment";
            buttonSearchFolder.HelpInfo.Bookmark = "SearchExportFolder";
            buttonGenerateParameterFiles.HelpInfo.Bookmark = "GenerateParameterFiles";
            buttonCancel.HelpInfo.Bookmark = "Cancel";
            checkBoxGenerateOnlyReleased.HelpInfo.Bookmark = "OnlyReleased";
        }

        /// <summary>
        /// Runs UpdateControls once at startup so the buttons match the empty initial path.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            UpdateControls();
        }

        private void ButtonSearchFolder_Click(object sender, EventArgs e)
        {
            // If the browser is cancelled, the old path stays, but UpdateControls still runs, so a
            // folder that has since vanished disables Generate.
            if (folderBrowserDialogParameterFiles.ShowDialog() == DialogResult.OK)
            {
                textBoxExportFolderPath.Text = folderBrowserDialogParameterFiles.SelectedPath;
            }
            UpdateControls();
        }

        private void UpdateControls()
        {
            // Folder existence is checked only when UpdateControls runs, not again when Generate
            // is clicked, so the folder could be gone by then.
            buttonGenerateParameterFiles.Enabled = (textBoxExportFolderPath.Text.Length > 0
                    && System.IO.Directory.Exists(textBoxExportFolderPath.Text) &&
                    !_generationRunning);
            buttonSearchFolder.Enabled = !_generationRunning;
            buttonCancel.Enabled = !_generationRunning;
            checkBoxGenerateOnlyReleased.Enabled = !_generationRunning;
            textBoxComment.Enabled = !_generationRunning;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ButtonGenerateParameterFiles_Click(object sender, EventArgs e)
        {
            // DialogResult is set to OK before the command runs and is not changed on error, so
            // the caller sees OK even when generation fails.
            buttonCancel.Enabled = false;
            DialogResult = DialogResult.OK;
            _generationRunning = true;

            // Writes "CMMO" into a shared host parameter before the command is sent.
            Params.System.DeviceInstanceName.Value = "CMMO";

            // With the flag now true, this disables Generate, Search, Cancel, the checkbox and the
            // comment box.
            UpdateControls();
            try
            {
                EpcoParameterFileGenerationInformation parameterFileGenerationInformation =
                    new EpcoParameterFileGenerationInformation
                    {
                        Dialog = this, 
                        ExportPath = textBoxExportFolderPath.Text
                    };

                String comment = textBoxComment.Text;
                // MaxLength limits only typing, so text set another way could be longer; for
                // example, a 200-character comment is cut to its first 128 characters.
                if (comment.Length > 128)
                {
                    comment = comment.Substring(0, 128);
                }

                parameterFileGenerationInformation.Comment = comment;
                parameterFileGenerationInformation.OnlyReleased = checkBoxGenerateOnlyReleased.Checked;

                CommandEventArgs commandEventArgs = new CommandEventArgs(parameterFileGenerationInformation);
                // The outcome is read from commandEventArgs.ReturnValue right after this call
                // returns.
                ServiceProvider.SendCommand("CreateEpcoParameterFiles",
                    commandEventArgs);

                buttonCancel.Enabled = true;

                // A non-null ReturnValue that is not an Exception makes the cast throw
                // InvalidCastException, which the outer catch reports instead.
                if (commandEventArgs.ReturnValue == null)
                {
                    // Success
                    MessageBox.Show(this,
                                    Translations.DialogParameterFileCreatorImportSuccessMessage.TranslatedMsg,
                                    Translations.DialogParameterFileCreatorEpcoTitle.TranslatedMsg,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Error message
                    Exception exception = (Exception)commandEventArgs.ReturnValue;
                    // The translated text is a format string that gets the exception message as
                    // its only argument.
                    string errorMessage =
                        String.Format(CultureInfo.CurrentCulture,
                                      Translations.DialogParameterFileCreatorImportErrorMessage.TranslatedMsg,
                                      exception.Message);
                    MessageBox.Show(this, errorMessage,
                                    Translations.DialogParameterFileCreatorEpcoTitle.TranslatedMsg,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // General error message
                string errorMessage =
                    String.Format(CultureInfo.CurrentCulture,
                                  Translations.DialogParameterFileCreatorImportErrorMessage.TranslatedMsg,
                                  ex.Message);
                MessageBox.Show(this, errorMessage,
                    Translations.DialogParameterFileCreatorEpcoTitle.TranslatedMsg,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success, reported error and thrown exception alike: it clears the flag,
                // re-enables the controls, then closes the dialog.
                _generationRunning = false;
                UpdateControls();
                Close();
            }
        }

        /// <summary>
        /// Releases the designer component container only on explicit disposal, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout; the group box is created with the components container, so
        /// Dispose releases it too, and the Cancel button also carries DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            folderBrowserDialogParameterFiles = new FolderBrowserDialog();
            groupBoxExportPath = new Zallevia.EditorSDK.Forms.GroupBox(components);
            buttonSearchFolder = new Zallevia.EditorSDK.Forms.Button();
            textBoxExportFolderPath = new Zallevia.EditorSDK.Forms.TextBox();
            buttonGenerateParameterFiles = new Zallevia.EditorSDK.Forms.Button();
            buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            labelComment = new Zallevia.EditorSDK.Forms.Label();
            textBoxComment = new Zallevia.EditorSDK.Forms.TextBox();
            checkBoxGenerateOnlyReleased = new Zallevia.EditorSDK.Forms.CheckBox();
            labelCurrentConfiguration = new Zallevia.EditorSDK.Forms.Label();
            textBoxCurrentConfiguration = new Zallevia.EditorSDK.Forms.TextBox();
            groupBoxExportPath.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxExportPath
            // 
            groupBoxExportPath.ComponentsEnabled = true;
            groupBoxExportPath.Controls.Add(buttonSearchFolder);
            groupBoxExportPath.Controls.Add(textBoxExportFolderPath);
            groupBoxExportPath.Location = new Point(12, 12);
            groupBoxExportPath.Name = "groupBoxExportPath";
            groupBoxExportPath.Size = new Size(469, 68);
            groupBoxExportPath.TabIndex = 1;
            groupBoxExportPath.TabStop = false;
            groupBoxExportPath.Text = "Speicherort Parameter Dateien";
            groupBoxExportPath.TranslationKey = null;
            // 
            // buttonSearchFolder
            // 
            buttonSearchFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonSearchFolder.BackColor = SystemColors.Control;
            buttonSearchFolder.Command = null;
            buttonSearchFolder.Location = new Point(356, 29);
            buttonSearchFolder.MouseDownCommand = null;
            buttonSearchFolder.MouseUpCommand = null;
            buttonSearchFolder.Name = "buttonSearchFolder";
            buttonSearchFolder.Size = new Size(104, 23);
            buttonSearchFolder.TabIndex = 7;
            buttonSearchFolder.Text = "Durchsuchen...";
            buttonSearchFolder.UseVisualStyleBackColor = false;
            buttonSearchFolder.Click += new EventHandler(ButtonSearchFolder_Click);
            // 
            // textBoxExportFolderPath
            // 
            textBoxExportFolderPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxExportFolderPath.BackColor = SystemColors.Control;
            textBoxExportFolderPath.DisplayFormat.ReadOnly = false;
            textBoxExportFolderPath.EditFormat.ReadOnly = false;
            textBoxExportFolderPath.Location = new Point(8, 31);
            textBoxExportFolderPath.Name = "textBoxExportFolderPath";
            textBoxExportFolderPath.ReadOnly = true;
            textBoxExportFolderPath.Size = new Size(342, 20);
            textBoxExportFolderPath.TabIndex = 6;
            textBoxExportFolderPath.TabStop = false;
            textBoxExportFolderPath.ValueVarLink = null;
            // 
            // buttonGenerateParameterFiles
            // 
            buttonGenerateParameterFiles.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonGenerateParameterFiles.Command = null;
            buttonGenerateParameterFiles.Enabled = false;
            buttonGenerateParameterFiles.Location = new Point(192, 230);
            buttonGenerateParameterFiles.MouseDownCommand = null;
            buttonGenerateParameterFiles.MouseUpCommand = null;
            buttonGenerateParameterFiles.Name = "buttonGenerateParameterFiles";
            buttonGenerateParameterFiles.Size = new Size(189, 23);
            buttonGenerateParameterFiles.TabIndex = 2;
            buttonGenerateParameterFiles.Text = "Generiere Parameterdateien...";
            buttonGenerateParameterFiles.UseVisualStyleBackColor = true;
            buttonGenerateParameterFiles.Click += new EventHandler(ButtonGenerateParameterFiles_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Command = null;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(387, 230);
            buttonCancel.MouseDownCommand = null;
            buttonCancel.MouseUpCommand = null;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(94, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(ButtonCancel_Click);
            // 
            // labelComment
            // 
            labelComment.AutoSize = true;
            labelComment.DisplayFormat.ReadOnly = false;
            labelComment.Location = new Point(9, 119);
            labelComment.Name = "labelComment";
            labelComment.Size = new Size(157, 13);
            labelComment.TabIndex = 11;
            labelComment.Text = "Kommentar (max. 128 Zeichen):";
            labelComment.TextVarLink = null;
            // 
            // textBoxComment
            // 
            textBoxComment.DisplayFormat.ReadOnly = false;
            textBoxComment.EditFormat.ReadOnly = false;
            textBoxComment.Location = new Point(12, 144);
            textBoxComment.MaxLength = 128;
            textBoxComment.Multiline = true;
            textBoxComment.Name = "textBoxComment";
            textBoxComment.Size = new Size(469, 39);
            textBoxComment.TabIndex = 10;
            textBoxComment.ValueVarLink = null;
            // 
            // checkBoxGenerateOnlyReleased
            // 
            checkBoxGenerateOnlyReleased.CheckedVarLink = null;
            checkBoxGenerateOnlyReleased.Location = new Point(12, 86);
            checkBoxGenerateOnlyReleased.Name = "checkBoxGenerateOnlyReleased";
            checkBoxGenerateOnlyReleased.Size = new Size(350, 17);
            checkBoxGenerateOnlyReleased.TabIndex = 12;
            checkBoxGenerateOnlyReleased.Text = "Nur freigegebene Konfigurationen ausgeben";
            checkBoxGenerateOnlyReleased.UseVisualStyleBackColor = true;
            // 
            // labelCurrentConfiguration
            // 
            labelCurrentConfiguration.AutoSize = true;
            labelCurrentConfiguration.DisplayFormat.ReadOnly = false;
            labelCurrentConfiguration.Location = new Point(9, 204);
            labelCurrentConfiguration.Name = "labelCurrentConfiguration";
            labelCurrentConfiguration.Size = new Size(113, 13);
            labelCurrentConfiguration.TabIndex = 13;
            labelCurrentConfiguration.Text = "Aktuelle Konfiguration:";
            labelCurrentConfiguration.TextVarLink = null;
            // 
            // textBoxCurrentConfiguration
            // 
            textBoxCurrentConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxCurrentConfiguration.BackColor = SystemColors.Control;
            textBoxCurrentConfiguration.DisplayFormat.ReadOnly = false;
            textBoxCurrentConfiguration.EditFormat.ReadOnly = false;
            textBoxCurrentConfiguration.Location = new Point(157, 201);
            textBoxCurrentConfiguration.Name = "textBoxCurrentConfiguration";
            textBoxCurrentConfiguration.ReadOnly = true;
            textBoxCurrentConfiguration.Size = new Size(324, 20);
            textBoxCurrentConfiguration.TabIndex = 8;
            textBoxCurrentConfiguration.TabStop = false;
            textBoxCurrentConfiguration.ValueVarLink = null;
            // 
            // EpcoParameterFileCreationDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(497, 260);
            Controls.Add(textBoxCurrentConfiguration);
            Controls.Add(labelCurrentConfiguration);
            Controls.Add(checkBoxGenerateOnlyReleased);
            Controls.Add(labelComment);
            Controls.Add(textBoxComment);
            Controls.Add(buttonCancel);
            Controls.Add(buttonGenerateParameterFiles);
            Controls.Add(groupBoxExportPath);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EpcoParameterFileCreationDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "EpcoParameterFileCreationDialog";
            groupBoxExportPath.ResumeLayout(false);
            groupBoxExportPath.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Payload wrapped in CommandEventArgs for the generation command; Dialog gives the command's
    /// handler a reference to the dialog that sent it.
    /// </summary>
    public class EpcoParameterFileGenerationInformation
    {
        public EpcoParameterFileCreationDialog Dialog { get; set; }

        public String ExportPath { get; set; }

        public String Comment { get; set; }

        public Boolean OnlyReleased { get; set; }
    }
}
