/*
 * Lets the user pick a firmware file, send it to the device through service-provider commands, and
 * watch progress and elapsed time. Choosing a file enables Download. Download checks that the file
 * exists, asks for confirmation, records the start time, locks the three buttons and sends
 * DownloadFirmware with the path. Progress and completion arrive as DownloadFirmwareProgress and
 * DownloadFirmwareFinished commands. Their handlers are registered in InitSP and removed in
 * CleanupSP, so they only run while a provider is set. The finished handler reports success or
 * failure, resets the bar and time, and unlocks the buttons.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
    using Button = Zallevia.EditorSDK.Forms.Button;
    using Label = Zallevia.EditorSDK.Forms.Label;
    using TextBox = Zallevia.EditorSDK.Forms.TextBox;
    using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

    /// <summary>
    /// Dialog in which a new firmware can be downloaded to the Cmmx (needs CmmxBase plugin to be active/connected).
    /// When starting this dialog the plugin determines what kind of FW is currently in the Cmmx but the actual Download-File may
    /// be a totally different FW that overwrites the current one.
    /// </summary>
    public class FirmwareDialog : CmmxBaseDialog
    {
        #region Instances
        private IContainer components;
        private Button buttonClose;
        private Button buttonDownload;
        private Button buttonOpen;
        private Label labelFilename;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// Taken when a download is confirmed. SetProgressValue measures elapsed time from it, so
        /// before the first download it holds default(DateTime).
        /// </summary>
        private DateTime startTime;
        private TextBox textBoxFilename;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareDialog"/> class.
        /// </summary>
        /// <param name="serviceProvider"></param>
        public FirmwareDialog(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            InitializeComponent();
            // SetBookmarks copies the translation keys assigned here, so it must come after this
            // call.
            SetTranslationKeys();
            SetBookmarks();
            // Assigning the provider runs InitSP, which registers the download command handlers
            // and sets the progress range.
            base.ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// Called after base.ServiceProvider is set.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            base.ServiceProvider.RegCommandHandler("DownloadFirmwareProgress", new CommandEventHandler(DownloadProgressCommand));
            base.ServiceProvider.RegCommandHandler("DownloadFirmwareFinished", new CommandEventHandler(DownloadFirmwareFinishedCommand));
            // With a range of 0 to 100, progress parameters are read as percentages, and values
            // outside it make the ProgressBar.Value setter throw.
            progressBar.Minimum = 0;
            progressBar.Maximum = 100;
        }

        /// <summary>
        /// Called before base.ServiceProvider is set to null;
        /// </summary>
        protected override void CleanupSP()
        {
            // Removes the handlers before the provider is dropped, so the dialog stops receiving
            // download commands.
            base.ServiceProvider.UnregCommandHandler("DownloadFirmwareProgress", new CommandEventHandler(DownloadProgressCommand));
            base.ServiceProvider.UnregCommandHandler("DownloadFirmwareFinished", new CommandEventHandler(DownloadFirmwareFinishedCommand));

            // Called last because the unregister calls above still need base.ServiceProvider.
            base.CleanupSP();
        }

        /// <summary>
        /// Overwrites the TranslationKeyes with those from the Translation table.
        /// </summary>
        protected void SetTranslationKeys()
        {
            labelFilename.TranslationKey = ((TranslationItem)Translations.FirmwareDialogFileName).ID;
            buttonOpen.TranslationKey = ((TranslationItem)Translations.FirmwareDialogOpen).ID;
            buttonClose.TranslationKey = ((TranslationItem)Translations.FirmwareDialogClose).ID;
            buttonDownload.TranslationKey = ((TranslationItem)Translations.FirmwareDialogDownload).ID;
            // The title is set once as an already translated string, not through a translation
            // key.
            this.Text = ((TranslationItem)Translations.FirmwareDialogTitle).TranslatedMsg;
        }

        /// <summary>
        /// Necessary values in the HelpInfo.
        /// </summary>
        protected void SetBookmarks()
        {
            // The help file name is the runtime type name, so a subclass would look up its own
            // file.
            this.HelpInfo.HelpFile = this.GetType().Name;
            // Bookmarks reuse the translation keys, and the text box borrows the label's key.
            this.textBoxFilename.HelpInfo.Bookmark = this.labelFilename.TranslationKey;
            this.buttonOpen.HelpInfo.Bookmark = this.buttonOpen.TranslationKey;
            this.buttonClose.HelpInfo.Bookmark = this.buttonClose.TranslationKey;
            this.buttonDownload.HelpInfo.Bookmark = this.buttonDownload.TranslationKey;
        }

        #region Private event handler methods
        /// <summary>
        /// Executes when closing the form.
        /// </summary>
        private void ButtonCloseClick(object sender, EventArgs e)
        {
            // The Close button also has DialogResult OK and is the AcceptButton, so pressing Enter
            // takes this path.
            this.Close();
            // Clearing the provider runs CleanupSP, which unregisters the download handlers.
            base.ServiceProvider = null;
        }

        /// <summary>
        /// Executes when pressing the button "open file..".
        /// </summary>
        private void ButtonOpenClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.CheckFileExists = true;
            dialog.RestoreDirectory = true;
            // Only *.s files are offered, and CheckFileExists rejects typed names of files that
            // don't exist.
            dialog.Filter = "Firmware (*.s)|*.s";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBoxFilename.Text = dialog.FileName;
                // Download is not disabled in the designer, so it can be clicked before any file
                // is chosen. The File.Exists check in its handler covers that case.
                buttonDownload.Enabled = true;
            }
        }

        /// <summary>
        /// Executes when pressing the download button.
        /// </summary>
        private void ButtonDownloadClick(object sender, EventArgs e)
        {
            // An empty path or a file that has since vanished fails here and shows the no-firmware
            // error instead.
            if (File.Exists(textBoxFilename.Text))
            {
                // Button2 (Cancel) is the default, so pressing Enter does not start the download.
                DialogResult result = MessageBox.Show((IWin32Window) this, base.ServiceProvider, ((TranslationItem)Translations.MessageDialogProceedFirmwareDownload).ID,
                                            ((TranslationItem)Translations.MessageDialogProceedFirmwareDownloadTitle).ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.OK)
                {
                    startTime = System.DateTime.Now;
                    // Puts the bar at 1 and the time label at 00:00:00, because startTime was just
                    // taken.
                    SetProgressValue(1);
                    // The buttons stay disabled until DownloadFirmwareFinished arrives, which
                    // blocks Close and a second download in the meantime.
                    buttonOpen.Enabled = false;
                    buttonClose.Enabled = false;
                    buttonDownload.Enabled = false;
                    // The file path is the command parameter, and results come back only through
                    // the registered handlers.
                    base.ServiceProvider.SendCommand("DownloadFirmware", new CommandEventArgs(textBoxFilename.Text));
                }
            }
            else
            {
                MessageBox.Show((IWin32Window) this, base.ServiceProvider, ((TranslationItem)Translations.MessageDialogNoFirmwareSelected).ID,
                                ((TranslationItem)Translations.MessageDialogNoFirmwareSelectedTitle).ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Command handler for notifying the progressbar that we have progress to display.
        /// </summary>
        private void DownloadProgressCommand(String command, CommandEventArgs e)
        {
            // The parameter must be a boxed Int32 from 0 to 100. Another type fails the cast, and
            // an out-of-range value makes the ProgressBar setter throw.
            SetProgressValue((Int32) e.Parameter);
            // Forces an immediate repaint of the bar and time label instead of waiting for the
            // next paint cycle.
            progressBar.Refresh();
            labelTime.Refresh();
        }

        /// <summary>
        /// Command handler for finalizing the firmware download.
        /// </summary>
        private void DownloadFirmwareFinishedCommand(String command, CommandEventArgs e)
        {
            // The parameter must be a boxed Boolean. True shows the success message and false
            // shows the failure message.
            if ((Boolean)e.Parameter)
            {
                MessageBox.Show((IWin32Window) this, base.ServiceProvider, ((TranslationItem)Translations.MessageDialogFinishedFirmwareDownload).ID,
                                ((TranslationItem)Translations.MessageDialogFinishedFirmwareDownloadTitle).ID, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show((IWin32Window) this, base.ServiceProvider, ((TranslationItem)Translations.MessageDialogFirmwareDownloadFailed).ID,
                                ((TranslationItem)Translations.MessageDialogFirmwareDownloadFailedHeader).ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Resetting through SetProgressValue writes a time, so the label is cleared right
            // after it.
            this.SetProgressValue(0);
            this.labelTime.Text = string.Empty;
            buttonOpen.Enabled = true;
            buttonClose.Enabled = true;
            // Download is re-enabled with the same path still shown, so the file can be sent again
            // without reopening it.
            buttonDownload.Enabled = true;
        }

        /// <summary>
        /// Method to modify the progressbar value.
        /// </summary>
        private void SetProgressValue(Int32 value)
        {
            // The value is assigned directly, so it must lie between the bar's Minimum and
            // Maximum.
            progressBar.Value = value;
            // Elapsed time is computed by subtracting the start ticks from now, giving a DateTime
            // whose time of day is the duration; for example, starting at 10:00:00 and updating at
            // 10:01:30 displays 00:01:30 as a 24-hour time.
            var delta = DateTime.Now.Subtract(new TimeSpan(startTime.Ticks));
            // HH:mm:ss shows only the time of day, so durations of 24 hours or more wrap around,
            // for example 25 minutes past a full day shows 00:25:00.
            labelTime.Text = delta.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // components is null only if InitializeComponent did not run.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);    
        }
    
    
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            labelFilename = new Label();
            textBoxFilename = new TextBox();
            buttonOpen = new Button();
            buttonClose = new Button();
            buttonDownload = new Button();
            progressBar = new System.Windows.Forms.ProgressBar();
            labelTime = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // labelFilename
            // 
            labelFilename.Location = new System.Drawing.Point(8, 8);
            labelFilename.Name = "labelFilename";
            labelFilename.Size = new System.Drawing.Size(100, 23);
            labelFilename.TabIndex = 0;
            labelFilename.Text = "labelFilename";
            labelFilename.TextVarLink = null;
            // 
            // textBoxFilename
            // 
            textBoxFilename.BackColor = System.Drawing.SystemColors.Control;
            textBoxFilename.Location = new System.Drawing.Point(8, 24);
            textBoxFilename.Name = "textBoxFilename";
            textBoxFilename.ReadOnly = true;
            textBoxFilename.Size = new System.Drawing.Size(304, 20);
            textBoxFilename.TabIndex = 1;
            textBoxFilename.TabStop = false;
            textBoxFilename.ValueVarLink = null;
            // 
            // buttonOpen
            // 
            buttonOpen.Command = null;
            buttonOpen.Location = new System.Drawing.Point(320, 24);
            buttonOpen.MouseDownCommand = null;
            buttonOpen.MouseUpCommand = null;
            buttonOpen.Name = "buttonOpen";
            buttonOpen.Size = new System.Drawing.Size(80, 23);
            buttonOpen.TabIndex = 2;
            buttonOpen.Text = "buttonOpen";
            buttonOpen.Click += new System.EventHandler(this.ButtonOpenClick);
            // 
            // buttonClose
            // 
            buttonClose.Command = null;
            buttonClose.DialogResult = DialogResult.OK;
            buttonClose.Location = new System.Drawing.Point(320, 88);
            buttonClose.MouseDownCommand = null;
            buttonClose.MouseUpCommand = null;
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(80, 23);
            buttonClose.TabIndex = 3;
            buttonClose.Text = "buttonClose";
            buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
            // 
            // buttonDownload
            // 
            buttonDownload.Command = null;
            buttonDownload.Location = new System.Drawing.Point(232, 88);
            buttonDownload.MouseDownCommand = null;
            buttonDownload.MouseUpCommand = null;
            buttonDownload.Name = "buttonDownload";
            buttonDownload.Size = new System.Drawing.Size(80, 23);
            buttonDownload.TabIndex = 4;
            buttonDownload.Text = "buttonDownload";
            buttonDownload.Click += new System.EventHandler(this.ButtonDownloadClick);
            // 
            // progressBar
            // 
            progressBar.Location = new System.Drawing.Point(8, 56);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(304, 20);
            progressBar.Step = 2;
            progressBar.TabIndex = 5;
            // 
            // labelTime
            // 
            this.labelTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTime.Location = new System.Drawing.Point(320, 56);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(80, 20);
            this.labelTime.TabIndex = 6;
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FirmwareDialog
            // 
            this.AcceptButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(410, 119);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.textBoxFilename);
            this.Controls.Add(this.labelFilename);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FirmwareDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
