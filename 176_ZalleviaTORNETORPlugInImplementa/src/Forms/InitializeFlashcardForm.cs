/*
 * Runs a modal dialog that fills a flashcard target with the contents of a zipped controller
 * image, either on the controller's share over the network or in a local folder. The static
 * ShowDialog entry point builds the form and picks the default target. The Start handler can first
 * empty the target, then sums the image's unpacked size and starts a worker thread running
 * ExtractFiles. That thread reports through UpdateProgress and ends in ExtractionFinished, and
 * both marshal back to the UI thread. The Abort button and the worker share the abortExtract flag,
 * which is read and written under a lock on the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Threading;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    /// <summary>
    /// Dialog that can only be opened through the static ShowDialog, since the constructor is
    /// private and ShowDialog is the only place that supplies the service provider and device
    /// family path.
    /// </summary>
    public class InitializeFlashcardForm : BaseDialog
    {
        private Zallevia.EditorSDK.Forms.Button buttonSelectFolder;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSettings;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxDeleteContents;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Button buttonStart;
        private Zallevia.EditorSDK.Forms.Button buttonClose;
        private Zallevia.EditorSDK.Forms.Button buttonAbort;
        private System.Windows.Forms.ProgressBar minorProgressBar;
        private System.Windows.Forms.ProgressBar majorProgressBar;
        private Zallevia.EditorSDK.Forms.Label labelStatus;
        private Zallevia.EditorSDK.Forms.TextBox textBoxSelectedFolder;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonFolder;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonOnline;

        /// <summary>
        /// Builds the controls, then sets the translation keys that replace the designer's
        /// placeholder texts and the help bookmarks for each control.
        /// </summary>
        private InitializeFlashcardForm()
        {
            InitializeComponent();

            // initialize strings
            this.textBoxSelectedFolder.ValueVar = "Directories.FlashCard";
            this.radioButtonOnline.TransKey = "InitializeFlashcard_InitializeController";
            this.radioButtonFolder.TransKey = "InitializeFlashcard_InitializeDirectory";
            this.buttonSelectFolder.TranslationKey = "InitializeFlashcard_SelectPath";
            this.checkBoxDeleteContents.TranslationKey = "InitializeFlashcard_DeleteContents";
            this.groupBoxSettings.TransKey = "InitializeFlashcard_Header";
            this.buttonAbort.TranslationKey = "InitializeFlashcard_ButtonAbort";
            this.buttonStart.TranslationKey = "InitializeFlashcard_ButtonStart";
            this.buttonClose.TranslationKey = "InitializeFlashcard_ButtonClose";

            // initialize help info
            this.radioButtonOnline.HelpInfo.Bookmark = "InitializeFlashcard_InitializeController";
            this.radioButtonFolder.HelpInfo.Bookmark = "InitializeFlashcard_InitializeDirectory";
            this.buttonSelectFolder.HelpInfo.Bookmark = "InitializeFlashcard_SelectPath";
            this.checkBoxDeleteContents.HelpInfo.Bookmark = "InitializeFlashcard_DeleteContents";
            this.buttonAbort.HelpInfo.Bookmark = "InitializeFlashcard_ButtonAbort";
            this.buttonStart.HelpInfo.Bookmark = "InitializeFlashcard_ButtonStart";
            this.buttonClose.HelpInfo.Bookmark = "InitializeFlashcard_ButtonClose";
            this.HelpInfo.HelpFile = "InitializeFlashcard_Title";
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the dialog, stores the service provider and device family path it needs later,
        /// sets the translated title with the local firmware version, and shows it modally.
        /// </summary>
        public static void ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider, string deviceFamilyPath)
        {
            InitializeFlashcardForm dlg = new InitializeFlashcardForm();
            dlg.ServiceProvider = serviceProvider;
            dlg.deviceFamilyPath = deviceFamilyPath;
            dlg.Text = serviceProvider.TransTable.Translate(
                "InitializeFlashcard_Title",
                VariableAccess.GetVariables(serviceProvider).Runtime.FirmwareVersionLocal.Raw.Value);

            // enable only optione which are usable. 
            dlg.radioButtonOnline.Enabled = VariableAccess.GetVariables(serviceProvider).Drives.Device.Status.Online.Value;
            // When the device is offline the folder option is checked instead, which raises
            // CheckedChanged and enables the folder text box and browse button.
            if (dlg.radioButtonOnline.Enabled)
                dlg.radioButtonOnline.Checked = true;
            else
                dlg.radioButtonFolder.Checked = true;

            dlg.ShowDialog(owner);
        }

        #region control interaction

        /// <summary>
        /// Lets the user browse for the target folder and writes the choice back to the
        /// Directories.FlashCard variable, which the Start handler reads in folder mode.
        /// </summary>
        private void selectFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            string path = VariableAccess.GetVariables(this.ServiceProvider).Directories.FlashCard.Value;

            // The current value is used as the starting folder only if it exists, so a stale path
            // does not reach the browser.
            if( Directory.Exists( path ) )
                dlg.SelectedPath = path;

            DialogResult r = dlg.ShowDialog();
            if (r == DialogResult.OK)
                VariableAccess.GetVariables(this.ServiceProvider).Directories.FlashCard.Value = dlg.SelectedPath;
            dlg.Dispose();
        }

        /// <summary>
        /// Cancel flag shared between the UI thread, which sets it from the Abort button, and the
        /// extraction thread, which polls it between chunks. Both accessors lock on the form.
        /// </summary>
        private bool AbortExtract
        {
            get
            {
                lock (this)
                {
                    return abortExtract;
                }
            }
            set
            {
                lock (this)
                {
                    abortExtract = value;
                }
            }
        }

        /// <summary>
        /// Directory that holds complete.img for the device family, given by ShowDialog.
        /// </summary>
        private string deviceFamilyPath;
        /// <summary>
        /// Target root chosen in startButton_Click; ExtractFiles writes every entry below it.
        /// </summary>
        private string selectedFolder;
        private string imageFile;
        private Thread extractThread;
        private bool abortExtract;

        /// <summary>
        /// Totals behind the two bars: the image's summed unpacked size and extracted byte count
        /// drive the major bar, and the current entry's size and bytes drive the minor bar.
        /// </summary>
        private double zipFileSize = 0;     // unzipped file size
        private double singleFileSize = 0;  // size for a actual extracted file
        private long overallExtractedSize = 0;   // sum of extracted file sizes
        private long fileExtractedSize = 0;      // unzipped size of actual file

        /// <summary>
        /// Resolves the target, checks that the image and target exist, optionally clears the
        /// target, measures the image, then hands extraction to a worker thread. Controls are
        /// disabled here and re-enabled only in ExtractionFinished.
        /// </summary>
        private void startButton_Click(object sender, EventArgs e)
        {
            if (radioButtonOnline.Checked)
            {
                long controllerIP = VariableAccess.GetVariables(this.ServiceProvider).InterfaceSettings.IpAddress.Value;
                string ipAddr = string.Format(VariantFormat.DefaultFormat, "{0:IP}", controllerIP);

                // In online mode the target is the appldisk share on the controller, reached as a
                // UNC path built from the configured IP address.
                selectedFolder = @"\\" + ipAddr + @"\appldisk"; 
            }
            else
            {
                selectedFolder = VariableAccess.GetVariables(this.ServiceProvider).Directories.FlashCard.Value;
            }

            // A missing image throws out of the click handler instead of showing a message, before
            // any control is disabled.
            imageFile = Path.Combine(deviceFamilyPath, "complete.img");
            if (!File.Exists(imageFile))
                throw new FileNotFoundException("Internal error: The controller fileimage does not exist!", imageFile);

            // An unreachable target only warns, leaving the dialog as it was so the user can pick
            // again.
            if (!Directory.Exists(selectedFolder))
            {
                MessageBox.Show(
                    this,
                    this.ServiceProvider,
                    "InitializeFlashcard_InvalidDirectory",
                    "MessageBoxTitle_Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else
            {

                // disable all other controls
                this.buttonStart.Enabled = false;
                // Everything but Abort is locked so the target and options cannot change while
                // files are removed or written.
                this.buttonClose.Enabled = false;
                this.radioButtonOnline.Enabled = false;
                this.radioButtonFolder.Enabled = false;
                this.textBoxSelectedFolder.Enabled = false;
                this.buttonSelectFolder.Enabled = false;
                this.checkBoxDeleteContents.Enabled = false;
                if (this.checkBoxDeleteContents.Checked)
                {
                    labelStatus.TranslationKey = "InitializeFlashcard_StatusRemoving";
                    try
                    {
                        // get complete file count in directory, because only this number is valid!!
                        DirectoryInfo directoryFlashcard = new DirectoryInfo(selectedFolder);
                        // The check only runs for a non-empty target, and it asks for confirmation
                        // unless both the application and system subfolders are present.
                        if ((directoryFlashcard.GetDirectories().Length > 0) ||
                            (directoryFlashcard.GetFiles().Length > 0))
                        {
                            // flashcard-directory must contain directory "application" or "system"
                            // otherwise possible harm can be done, such as " remove from folder 
                            // "c:/windows"...
                            if ((Directory.Exists(Path.Combine(directoryFlashcard.FullName, "application")) == false) ||
                                (Directory.Exists(Path.Combine(directoryFlashcard.FullName, "system")) == false))
                            {
                                // Cancel ends the run through ExtractionFinished(false), which
                                // shows the error message and re-enables the controls.
                                DialogResult ret = MessageBox.Show(
                                    this,
                                    this.ServiceProvider,
                                    "InitializeFlashcard_Warning_PossibleInvalidFlashcardDirectory",
                                    "MessageBoxTitle_Warning",
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Warning);
                                // Any result other than OK, including closing the box, counts as a
                                // cancel.
                                if (ret != DialogResult.OK)
                                {
                                    ExtractionFinished(false);
                                    return;
                                }
                            }
                        }

                        // The minor bar counts removed items here, so its maximum is set to the
                        // file count before removal starts.
                        Int64 fileCount = Utils.CountFiles(directoryFlashcard);
                        this.minorProgressBar.Maximum = (int)fileCount;
                        // UpdateProgressBar is passed as the per-item callback, advancing the
                        // minor bar by one step each time it is called.
                        Utils.RemoveDirectoryContents(selectedFolder, UpdateProgressBar);
                    }
                    catch
                    {
                        MessageBox.Show(
                            this,
                            this.ServiceProvider,
                            "InitializeFlashcard_Error_RemovingFiles",
                            "MessageBoxTitle_Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        ExtractionFinished(false);
                        return;
                    }
                }
                // Any failure while counting or removing lands in the catch above, which reports
                // the error and stops before copying.
                labelStatus.TranslationKey = "InitializeFlashcard_StatusCopying";

                // count unzipped size of zip-file for major progressbar
                using (ZipFile zippedFile = new ZipFile(imageFile))
                {
                    // The same password is set again on the ZipInputStream in ExtractFiles, so
                    // both reads of the image must agree.
                    zippedFile.Password = "ZIP_PASSWORD_PLACEHOLDER";
                    zipFileSize = 0;
                    overallExtractedSize = 0;

                    // Only file entries count, so zipFileSize is the total unpacked bytes that
                    // overallExtractedSize climbs toward during extraction.
                    foreach (ZipEntry entry in zippedFile)
                        if (entry.IsFile)
                            zipFileSize += entry.Size;
                }

                // Both bars are reset to a 0 to 100 percent scale, because UpdateProgress writes
                // percentages rather than byte counts.
                this.minorProgressBar.Maximum = 100;
                this.minorProgressBar.Value = 0;
                this.majorProgressBar.Maximum = 100;
                this.majorProgressBar.Value = 0;
                // Extraction runs off the UI thread so the form keeps handling Abort clicks and
                // redraws.
                extractThread = new Thread(ExtractFiles);
                extractThread.Start();
                // Abort takes Start's place; the designer puts both buttons at the same spot, so
                // only one is ever visible.
                this.buttonAbort.Enabled = true;
                this.buttonAbort.Visible = true;
                this.buttonStart.Visible = false;
            }
        }

        /// <summary>
        /// Delegates used to re-invoke the two callbacks on the UI thread.
        /// </summary>
        delegate void ExtractionFinishedDelegate(bool success);
        delegate void UpdateProgressBarDelegate();

        /// <summary>
        /// Advances the minor bar by one step for each item reported during removal, marshalling to
        /// the UI thread when needed.
        /// </summary>
        private void UpdateProgressBar()
        {
            if (minorProgressBar.InvokeRequired)
            {
                UpdateProgressBarDelegate d = new UpdateProgressBarDelegate(UpdateProgressBar);
                this.minorProgressBar.Invoke(d);
            }
            else
            {
                // reset progressbar if counted files are greater than "maxValue"
                // this happens only in case of changed files
                if (minorProgressBar.Value >= minorProgressBar.Maximum)
                    minorProgressBar.Maximum = minorProgressBar.Value + 1;
                // If the real count passes the estimate, the maximum is raised first; for example,
                // a value of 10 with a maximum of 10 becomes a maximum of 11 and a value of 11.
                minorProgressBar.Value++; 
                // Removal runs on the UI thread, so pumping messages here keeps the bar repainting
                // during the loop.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The form has no control box, so this button is the only way to close it, and it is
        /// disabled while work runs.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Worker thread body: streams each zip entry into the target, creating folders as needed,
        /// copying 64 KiB chunks, and carrying over each entry's timestamp. It always ends by
        /// calling ExtractionFinished, with true only when every entry was written.
        /// </summary>
        private void ExtractFiles()
        {
            // try to extract files from image file
            try
            {
                DirectoryInfo directoryFlashcard = new DirectoryInfo(selectedFolder);

                // A ZipInputStream reads entries one after another, so each Read call returns data
                // only for the current entry until it is used up.
                using (ZipInputStream s = new ZipInputStream(File.OpenRead(imageFile)))
                {
                    s.Password = "ZIP_PASSWORD_PLACEHOLDER";
                    ZipEntry theEntry;

                    // GetNextEntry returns null after the last entry, which ends the loop
                    // normally.
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        // The per-entry counters reset before the first progress update, so the
                        // minor bar starts at 0 for each entry.
                        fileExtractedSize = 0;
                        singleFileSize = theEntry.Size;
                        UpdateProgress();
                        // An entry such as sub/a.bin yields directory sub and file a.bin, and a
                        // top-level name gives an empty directory part, so no folder is created.
                        string directoryName = Path.GetDirectoryName(theEntry.Name);
                        string fileName = Path.GetFileName(theEntry.Name);

                        // create directory if not exist
                        if (directoryName.Length > 0)
                            directoryFlashcard.CreateSubdirectory(directoryName);

                        // Directory-only entries have an empty file name and only create their
                        // folder.
                        if (fileName != null && fileName.Length > 0)
                        {
                            // open filestream to output file
                            string outputName = Path.Combine(selectedFolder, theEntry.Name);
                            using (FileStream streamWriter = File.Create(outputName))
                            {
                                // Chunk buffer of 65536 bytes; abort is checked before each read,
                                // so cancel takes effect within one chunk.
                                byte[] data = new byte[65536];
                                while (true)
                                {
                                    // The partly written file is left in place and the run is
                                    // reported as failed.
                                    if (AbortExtract)
                                    {
                                        ExtractionFinished(false);
                                        return;
                                    }

                                    // read bytes to buffer
                                    int size = s.Read(data, 0, data.Length);

                                    // write buffer if readed bytes are > 0
                                    if (size > 0)
                                    {
                                        // Both counters grow by the bytes read, so one chunk
                                        // advances both bars.
                                        streamWriter.Write(data, 0, size);
                                        fileExtractedSize += size;
                                        overallExtractedSize += size;
                                        UpdateProgress();
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }

                            // set same datetime out of zip file into temporary output file
                            FileInfo f = new FileInfo(outputName);
                            // Applied after the using block closes the stream, so the timestamp is
                            // set once the file is complete.
                            f.LastWriteTime = theEntry.DateTime;
                        }
                    }
                }
                // Reached only after the final entry, meaning every entry was written.
                ExtractionFinished(true);
                
            }
            catch
            {
                // Any I/O or zip error on the worker is reported as a failed run on the UI thread.
                ExtractionFinished(false);
            }
        }

        /// <summary>
        /// Converts the byte counters to percentages; calls from the worker are re-run on the UI
        /// thread with Invoke, which blocks until done.
        /// </summary>
        private void UpdateProgress()
        {
            if (majorProgressBar.InvokeRequired)
            {
                this.majorProgressBar.Invoke(new MethodInvoker(this.UpdateProgress));
            }
            else
            {
                // For example, 25000 of 100000 bytes written sets the major bar to 25.
                majorProgressBar.Value = (int)((double)overallExtractedSize / zipFileSize * 100.0);
                // For example, 65536 of 131072 bytes of the current entry gives 50, and an entry
                // of size zero or less shows 0.
                minorProgressBar.Value = (int)(singleFileSize > 0 ? (double)fileExtractedSize / singleFileSize * 100.0 : 0);
            }
        }

        /// <summary>
        /// Common end point for success, failure, cancel and abort: it shows the result message and
        /// puts the controls back in their idle state.
        /// </summary>
        private void ExtractionFinished(bool success)
        {
            if (buttonStart.InvokeRequired)
            {
                ExtractionFinishedDelegate d = new ExtractionFinishedDelegate(ExtractionFinished);
                // BeginInvoke queues the call without waiting, so the worker can return right
                // after posting it.
                buttonStart.BeginInvoke(d, success);
            }
            else
            {
                // Cleared so the next Start begins without a pending abort.
                AbortExtract = false;
                if (success)
                {
                    MessageBox.Show(
                        this,
                        this.ServiceProvider,
                        "InitializeFlashcard_FinishedSuccessful",
                        "InitializeFlashcard_FinishedSuccessfulTitle",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(
                        this,
                        this.ServiceProvider,
                        "InitializeFlashcard_FinishedError",
                        "InitializeFlashcard_FinishedErrorTitle",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                // Bars go back to 0 either way, so a later run starts from empty.
                this.majorProgressBar.Value = 0;
                this.minorProgressBar.Value = 0;

                labelStatus.TranslationKey = null;
                labelStatus.Text = String.Empty;
                buttonClose.Enabled = true;
                radioButtonOnline.Enabled = true;
                radioButtonFolder.Enabled = true;
                // Folder controls are re-enabled only in folder mode, matching
                // TargetSelectionChange.
                if (this.radioButtonFolder.Checked)
                {
                    this.textBoxSelectedFolder.Enabled = true;
                    this.buttonSelectFolder.Enabled = true;
                }
                this.checkBoxDeleteContents.Enabled = true;
                this.buttonStart.Enabled = true;
                this.buttonStart.Visible = true;
                this.buttonAbort.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// Only sets the flag; the worker notices it before its next read and ends the run through
        /// ExtractionFinished.
        /// </summary>
        private void abortButton_Click(object sender, EventArgs e)
        {
            this.buttonAbort.Enabled = false;
            AbortExtract = true;
        }

        /// <summary>
        /// Also fires when the online option becomes checked, since that unchecks this button, so
        /// both switches keep the folder controls in step.
        /// </summary>
        private void radioButtonFolder_CheckedChanged(object sender, EventArgs e)
        {
            TargetSelectionChange();
        }

        /// <summary>
        /// The folder text box and browse button are usable only while the folder option is
        /// selected.
        /// </summary>
        private void TargetSelectionChange()
        {
            this.textBoxSelectedFolder.Enabled = this.buttonSelectFolder.Enabled = this.radioButtonFolder.Checked;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the folder controls start disabled, the delete option starts checked,
        /// the Abort button starts hidden over the Start button, and the form has no control box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonSelectFolder = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textBoxSelectedFolder = new Zallevia.EditorSDK.Forms.TextBox();
            this.radioButtonFolder = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonOnline = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.checkBoxDeleteContents = new Zallevia.EditorSDK.Forms.CheckBox();
            this.buttonClose = new Zallevia.EditorSDK.Forms.Button();
            this.buttonStart = new Zallevia.EditorSDK.Forms.Button();
            this.minorProgressBar = new System.Windows.Forms.ProgressBar();
            this.buttonAbort = new Zallevia.EditorSDK.Forms.Button();
            this.majorProgressBar = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSelectFolder
            // 
            this.buttonSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectFolder.Command = null;
            this.buttonSelectFolder.Enabled = false;
            this.buttonSelectFolder.Location = new System.Drawing.Point(352, 64);
            this.buttonSelectFolder.MouseDownCommand = null;
            this.buttonSelectFolder.MouseUpCommand = null;
            this.buttonSelectFolder.Name = "buttonSelectFolder";
            this.buttonSelectFolder.Size = new System.Drawing.Size(80, 23);
            this.buttonSelectFolder.TabIndex = 1;
            this.buttonSelectFolder.Text = "buttonSelectFolder";
            this.buttonSelectFolder.Click += new System.EventHandler(this.selectFolderButton_Click);
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSettings.ComponentsEnabled = true;
            this.groupBoxSettings.Controls.Add(this.textBoxSelectedFolder);
            this.groupBoxSettings.Controls.Add(this.radioButtonFolder);
            this.groupBoxSettings.Controls.Add(this.radioButtonOnline);
            this.groupBoxSettings.Controls.Add(this.checkBoxDeleteContents);
            this.groupBoxSettings.Controls.Add(this.buttonSelectFolder);
            this.groupBoxSettings.Location = new System.Drawing.Point(8, 8);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(448, 136);
            this.groupBoxSettings.TabIndex = 0;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "groupBoxSettings";
            this.groupBoxSettings.TransKey = null;
            // 
            // textBoxSelectedFolder
            // 
            this.textBoxSelectedFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSelectedFolder.Enabled = false;
            this.textBoxSelectedFolder.Location = new System.Drawing.Point(32, 64);
            this.textBoxSelectedFolder.Name = "textBoxSelectedFolder";
            this.textBoxSelectedFolder.Size = new System.Drawing.Size(312, 20);
            this.textBoxSelectedFolder.TabIndex = 5;
            this.textBoxSelectedFolder.Text = "";
            this.textBoxSelectedFolder.ValueVarLink = null;
            // 
            // radioButtonFolder
            // 
            this.radioButtonFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonFolder.Location = new System.Drawing.Point(16, 40);
            this.radioButtonFolder.Name = "radioButtonFolder";
            this.radioButtonFolder.Size = new System.Drawing.Size(416, 24);
            this.radioButtonFolder.TabIndex = 4;
            this.radioButtonFolder.Text = "Verzeichnis initialisieren";
            this.radioButtonFolder.TransKey = null;
            this.radioButtonFolder.CheckedChanged += new System.EventHandler(this.radioButtonFolder_CheckedChanged);
            // 
            // radioButtonOnline
            // 
            this.radioButtonOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonOnline.Checked = true;
            this.radioButtonOnline.Location = new System.Drawing.Point(16, 16);
            this.radioButtonOnline.Name = "radioButtonOnline";
            this.radioButtonOnline.Size = new System.Drawing.Size(416, 24);
            this.radioButtonOnline.TabIndex = 3;
            this.radioButtonOnline.TabStop = true;
            this.radioButtonOnline.Text = "Controller über Online-Verbindung initialisieren";
            this.radioButtonOnline.TransKey = null;
            // 
            // checkBoxDeleteContents
            // 
            this.checkBoxDeleteContents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDeleteContents.Checked = true;
            this.checkBoxDeleteContents.CheckedVarLink = null;
            this.checkBoxDeleteContents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDeleteContents.Location = new System.Drawing.Point(16, 104);
            this.checkBoxDeleteContents.Name = "checkBoxDeleteContents";
            this.checkBoxDeleteContents.Size = new System.Drawing.Size(416, 24);
            this.checkBoxDeleteContents.TabIndex = 2;
            this.checkBoxDeleteContents.Text = "checkBoxDeleteContents";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Command = null;
            this.buttonClose.Location = new System.Drawing.Point(376, 216);
            this.buttonClose.MouseDownCommand = null;
            this.buttonClose.MouseUpCommand = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStart.Command = null;
            this.buttonStart.Location = new System.Drawing.Point(288, 216);
            this.buttonStart.MouseDownCommand = null;
            this.buttonStart.MouseUpCommand = null;
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(80, 23);
            this.buttonStart.TabIndex = 5;
            this.buttonStart.Text = "buttonStart";
            this.buttonStart.Click += new System.EventHandler(this.startButton_Click);
            // 
            // minorProgressBar
            // 
            this.minorProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.minorProgressBar.Location = new System.Drawing.Point(8, 176);
            this.minorProgressBar.Name = "minorProgressBar";
            this.minorProgressBar.Size = new System.Drawing.Size(448, 23);
            this.minorProgressBar.TabIndex = 6;
            // 
            // buttonAbort
            // 
            this.buttonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAbort.Command = null;
            this.buttonAbort.Location = new System.Drawing.Point(288, 216);
            this.buttonAbort.MouseDownCommand = null;
            this.buttonAbort.MouseUpCommand = null;
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(80, 23);
            this.buttonAbort.TabIndex = 1;
            this.buttonAbort.Text = "buttonAbort";
            this.buttonAbort.Visible = false;
            this.buttonAbort.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // majorProgressBar
            // 
            this.majorProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.majorProgressBar.Location = new System.Drawing.Point(8, 152);
            this.majorProgressBar.Name = "majorProgressBar";
            this.majorProgressBar.Size = new System.Drawing.Size(448, 23);
            this.majorProgressBar.Step = 1;
            this.majorProgressBar.TabIndex = 8;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatus.Location = new System.Drawing.Point(8, 216);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(272, 23);
            this.labelStatus.TabIndex = 9;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStatus.TextVarLink = null;
            // 
            // InitializeFlashcardForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(466, 247);
            this.ControlBox = false;
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.majorProgressBar);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.minorProgressBar);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "InitializeFlashcardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Initialize Flashcard";
            this.groupBoxSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
