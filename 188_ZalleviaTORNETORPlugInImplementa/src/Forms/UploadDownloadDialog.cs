using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using static Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.CmxrCommManager;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    public partial class UploadDownloadDialog : CmxrBaseDialog
    {
        public enum Direction
        {
            Upload,
            Download
        }

        CommunicationEndpoint endpoint;
        Direction direction;

        /// <summary>
        /// Shows the dialog
        /// </summary>
        /// <param name="owner">The view that owns this dialog</param>
        /// <param name="serviceProvider">Reference to the serviceProvider interface</param>
        /// <param name="direction">Transmission direction, Upload or Download</param>
        /// <param name="endpoint">Network or Directory</param>
        /// <param name="codesysProjectAvailable">Indicates if a codesys project is available; irrelevant in case of upload</param>
        /// <returns>The result of the dialog (Cancel if the dialog has been cancelled)</returns>
        public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider, Direction direction, CommunicationEndpoint endpoint, bool codesysProjectAvailable)
        {
            ICMXRC2VarsT vars = VariableAccess.GetVariables(serviceProvider);
            CMXRC2TranslationTable translation = TranslationAccess.GetTranslations(serviceProvider);

            // Clear variables
            vars.Runtime.CommunicationContent.Configuration.Value = true;
            // These values are reset every time the dialog opens, so earlier choices are not
            // carried over. Only the configuration is preselected.
            vars.Runtime.CommunicationContent.Projects.Value = false;
            vars.Runtime.CommunicationContent.KeepProjects.Value = true;
            vars.Runtime.CommunicationContent.Codesys.Value = false;

            using (UploadDownloadDialog obj = new UploadDownloadDialog(serviceProvider, endpoint, direction))
            {

                // Target Directory is visible when upload or download to/from directory
                if (endpoint != CommunicationEndpoint.Directory)
                {
                    // Hide the folder box and shrink the dialog by its height plus the gap above
                    // it. With the designer values this is 52 + (202 - 73 - 123) = 52 + 6 = 58
                    // pixels. The buttons are anchored to the bottom, so they move up with it.
                    obj.groupBoxDirectorySelection.Visible = false;
                    // reduce the dialog height (some space is left to empty space in between controls and around)
                    obj.Height -= obj.groupBoxDirectorySelection.Height
                        + (obj.groupBoxDirectorySelection.Location.Y
                        - obj.groupBoxActions.Location.Y
                        - obj.groupBoxActions.Height);
                }

                // Adapt the dialog texts
                switch (direction)
                {
                    case Direction.Upload:
                        switch (endpoint)
                        {
                            case CommunicationEndpoint.Network:
                                obj.Text = string.Format(translation.UploadDownloadDialogTitleUploadController.TranslatedMsg, vars.System.DeviceInstanceName.Value.StringValue);
                                break;
                            case CommunicationEndpoint.Directory:
                                obj.Text = string.Format(translation.UploadDownloadDialogTitleUploadDirectory.TranslatedMsg, vars.System.DeviceInstanceName.Value.StringValue);
                                break;
                            default:
                                // Any endpoint other than Network or Directory is rejected before
                                // the dialog is shown.
                                throw new ArgumentOutOfRangeException("endpoint");
                        }
                        // For upload, the title text and delete option key are the same for both
                        // endpoints. Only the window caption differs.
                        obj.labelTitle.TranslationKey = translation.UploadDownloadDialogTextUpload.ID;
                        obj.checkBoxProjectDelete.TranslationKey = translation.UploadDownloadDialogDeleteBeforeUpload.ID;
                        break;
                    case Direction.Download:
                        switch (endpoint)
                        {
                            case CommunicationEndpoint.Network:
                                obj.Text = string.Format(translation.UploadDownloadDialogTitleDownloadController.TranslatedMsg, vars.System.DeviceInstanceName.Value.StringValue);
                                obj.labelTitle.TranslationKey = translation.UploadDownloadDialogTextDownloadController.ID;
                                obj.checkBoxProjectDelete.TranslationKey = translation.UploadDownloadDialogDeleteBeforeDownloadController.ID;
                                break;
                            case CommunicationEndpoint.Directory:
                                obj.Text = string.Format(translation.UploadDownloadDialogTitleDownloadDirectory.TranslatedMsg, vars.System.DeviceInstanceName.Value.StringValue);
                                obj.labelTitle.TranslationKey = translation.UploadDownloadDialogTextDownloadDirectory.ID;
                                obj.checkBoxProjectDelete.TranslationKey = translation.UploadDownloadDialogDeleteBeforeDownloadDirectory.ID;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException("endpoint");
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("direction");
                }

                obj.groupBoxActions.TranslationKey = translation.UploadDownloadDialogActions.ID;
                obj.checkBoxConfiguration.TranslationKey = translation.UploadDownloadDialogTransmitConfiguration.ID;
                obj.checkBoxProjects.TranslationKey = translation.UploadDownloadDialogTransmitProjects.ID;
                obj.checkBoxCodesys.TranslationKey = translation.UploadDownloadDialogTransmitCodesys.ID;
                
                obj.buttonOk.TranslationKey = translation.UploadDownloadDialogButtonOk.ID;
                obj.buttonCancel.TranslationKey = translation.UploadDownloadDialogButtonCancel.ID;

                obj.groupBoxDirectorySelection.TranslationKey = translation.UploadDownloadDialogPath.ID;
                obj.buttonSelectFolder.TranslationKey = translation.UploadDownloadDialogSelectPath.ID;

                // Help bookmarks reuse the translation keys. They must be set after the keys, or
                // they would pick up the designer value (null).
                obj.checkBoxProjectDelete.HelpInfo.Bookmark = obj.checkBoxProjectDelete.TranslationKey;
                obj.checkBoxConfiguration.HelpInfo.Bookmark = obj.checkBoxConfiguration.TranslationKey;
                obj.checkBoxProjects.HelpInfo.Bookmark = obj.checkBoxProjects.TranslationKey;
                obj.checkBoxCodesys.HelpInfo.Bookmark = obj.checkBoxCodesys.TranslationKey;
                obj.buttonOk.HelpInfo.Bookmark = obj.buttonOk.TranslationKey;
                obj.buttonCancel.HelpInfo.Bookmark = obj.buttonCancel.TranslationKey;
                obj.buttonSelectFolder.HelpInfo.Bookmark = obj.buttonSelectFolder.TranslationKey;
                // The text box has no key of its own, so it uses the folder group box key.
                obj.textBoxSelectedFolder.HelpInfo.Bookmark = obj.groupBoxDirectorySelection.TranslationKey;

                // Link checkbox and var values
                obj.checkBoxConfiguration.CheckedVarLink = vars.Runtime.CommunicationContent.Configuration;
                obj.checkBoxProjects.CheckedVarLink = vars.Runtime.CommunicationContent.Projects;
                obj.checkBoxProjectDelete.CheckedVarLink = vars.Runtime.CommunicationContent.KeepProjects;
                obj.checkBoxCodesys.CheckedVarLink = vars.Runtime.CommunicationContent.Codesys;

                // The folder text box edits the shared upload/download directory variable. The
                // folder browser and the OK check read the same variable.
                obj.textBoxSelectedFolder.ValueVarLink = vars.Directories.UploadDownload;

                // Codesys project availability has to be set
                obj.SetCodesysProjectAvailability(codesysProjectAvailable);

                // Availability is applied after the translation keys and variable links. It
                // overrides the Codesys checkbox key set above and may clear the linked Codesys
                // value.
                return obj.ShowDialog(owner);
            }
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Register for load value to check the codesys availability
            if (direction == Direction.Upload && endpoint == CommunicationEndpoint.Directory)
            {
                // The project file is only checked on disk when uploading from a directory. In
                // every other case availability comes from the caller. Typing in the folder box
                // triggers this because the text box updates its variable immediately.
                Params.Directories.UploadDownload.ValueChanged += OnUploadDownloadValueChanged;
            }
        }

        protected override void CleanupSP()
        {
            // Unregister
            if (direction == Direction.Upload && endpoint == CommunicationEndpoint.Directory)
            {
                // This condition must match the one in InitSP, so that only a handler that was
                // added gets removed.
                Params.Directories.UploadDownload.ValueChanged -= OnUploadDownloadValueChanged;
            }

            base.CleanupSP();
        }

        private void OnUploadDownloadValueChanged(object sender, EventArgs e)
        {
            // This checks for the PLC project file relative to the currently entered folder. A
            // non-existent, partial or malformed path simply reports it as unavailable.
            bool available = false;
            try
            {
                FileInfo projectFileInfo = new FileInfo(System.IO.Path.Combine(Params.Directories.UploadDownload.Value, "application\\control\\config\\tornetor_codesys.pro"));
                available = projectFileInfo.Exists;
            }
            catch (ArgumentException) { }
            catch (NotSupportedException) { }
            SetCodesysProjectAvailability(available);
        }

        /// <summary>
        /// Hide the constructor
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <param name="communicationEndpoint"></param>
        /// <param name="direction"></param>
        private UploadDownloadDialog(IEditorServiceProvider serviceProvider, CommunicationEndpoint communicationEndpoint, Direction direction)
        {
            this.endpoint = communicationEndpoint;
            this.direction = direction;
            InitializeComponent();
            HelpInfo.HelpFile = this.GetType().Name;
            // The designer icon is replaced by the system warning icon at runtime.
            this.iconboxWarning.Icon = SystemIcons.Warning;
            ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// Sets the availability of the codesys project
        /// </summary>
        /// <param name="codesysProjectAvailable">The availability of the codesys project</param>
        private void SetCodesysProjectAvailability(bool codesysProjectAvailable)
        {
            // If codesys project of the source is for a different target we must not download it
            if (codesysProjectAvailable && direction == Direction.Download && Params.Runtime.Gui.Codesys.TargetVersion.Value != 0x80D6)
            {
                // The project is present but built for another target, so it cannot be selected.
                // This check only applies to download; on upload the target value is not
                // consulted.
                this.checkBoxCodesys.Enabled = false;
                this.checkBoxCodesys.TranslationKey = Translations.UploadDownloadDialogCodesysWrongTarget.ID;
            }
            else if (!codesysProjectAvailable)
            {
                this.checkBoxCodesys.Enabled = false;
                // The variable is cleared as well as the checkbox being disabled. This keeps a
                // previously ticked Codesys transfer from being requested when the project is
                // missing.
                Params.Runtime.CommunicationContent.Codesys.Value = false;
                this.checkBoxCodesys.TranslationKey = Translations.UploadDownloadDialogCodesysNotAvailable.ID;
            }
            else
            {
                // The checkbox is enabled again, and its normal text restored, when the project
                // becomes available after a folder change.
                this.checkBoxCodesys.Enabled = true;
                this.checkBoxCodesys.TranslationKey = Translations.UploadDownloadDialogTransmitCodesys.ID;
            }
        }

        /// <summary>
        /// Opens a folder browser dialog and sets the selected path into a text box.
        /// </summary>
        /// <param name="sender">Reference to the sender</param>
        /// <param name="e">Unused. Only to satisfy the interface</param>
        private void buttonSelectFolder_Click(object sender, EventArgs e)
        {
            string currentDir = Params.Directories.UploadDownload.Value;
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (Directory.Exists(currentDir))
            {
                // Only an existing folder is preselected. Otherwise the browser opens at its own
                // default.
                folderBrowserDialog.SelectedPath = currentDir;
            }
            if (folderBrowserDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                Params.Directories.UploadDownload.Value = folderBrowserDialog.SelectedPath;

                // On download, a folder chosen in the browser counts as having the project. On
                // upload, the file is looked for in that folder.
                if (direction == Direction.Download)
                {
                    // Codesys project is always available on download if used folder has been selected in a browser
                    SetCodesysProjectAvailability(true);
                }
                else
                {
                    // Test if codesys project is available if upload is executed and used folder has been selected in a browser
                    FileInfo projectFileInfo = new FileInfo(Path.Combine(Params.Directories.UploadDownload.Value, "application\\control\\config\\tornetor_codesys.pro"));
                    bool available = projectFileInfo.Exists;
                    SetCodesysProjectAvailability(available);
                }
            }
            folderBrowserDialog.Dispose();
        }

        /// <summary>
        /// Event handler for the ok button; the click causes a transmission start
        /// </summary>
        /// <param name="sender">Reference to the sender</param>
        /// <param name="e">Unused. Only to satisfy the interface</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (endpoint == CommunicationEndpoint.Directory)
            {
                // do not close the dialog when the directory does not exist
                string currentDirValue = Params.Directories.UploadDownload.Value;
                // An empty or non-existent path fails here. Returning without setting DialogResult
                // keeps the modal dialog open.
                if (!Directory.Exists(currentDirValue))
                {
                    Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, ServiceProvider, Translations.InitializeFlashcardInvalidDirectory.ID, Translations.MessageBoxTitleError.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Setting DialogResult closes the modal dialog. Cancel closes it through the
            // designer's Cancel result instead.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles checkbox checkstate and checkbox enable state
        /// </summary>
        /// <param name="sender">Reference to the sender</param>
        /// <param name="e">Eventargs</param>
        private void checkBoxProjects_CheckedChanged(object sender, EventArgs e)
        {
            // The delete option only makes sense when programs are transferred. Its checked value
            // is left unchanged while it is disabled.
            checkBoxProjectDelete.Enabled = checkBoxProjects.Checked;
        }
    }
}
