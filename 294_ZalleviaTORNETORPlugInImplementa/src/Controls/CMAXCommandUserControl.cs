/*
 * Builds a vertical panel of command buttons for a CMAX drive editor and keeps their enabled state
 * in step with both caller-set flags and the device's online status. The constructor creates the
 * buttons, binds command strings to sync, help, next, previous and stop, and loads the trace and
 * stop images. InitSP needs a ServiceProvider because it reads Params and Translations; it sets
 * translation keys and tooltips, subscribes to online changes, and CleanupSP removes that
 * subscription. Every *Enabled setter stores its flag and calls UpdateButtons. UpdateButtons
 * applies the device-related flags only while online; offline it disables those buttons and resets
 * the trace state to off. Upload and download ask for confirmation before sending their command,
 * and the trace button sends its current state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using EditorSDK = Zallevia.EditorSDK.Forms;
using Dialog = Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// CommandButtonControl is a control that implements the buttons that are used
    /// 
    /// If some action should be done with the knowledge about the tooltip text, the meaning of the
    /// particular command is handled here.
    /// 
    /// Use this only if you need some specific command/behaviour that is not provided by the base class
    /// </summary>
    public class CMAXCommandUserControl : CommandUserControl
    {
        #region Local Data
        /// <summary>
        /// Owns the tooltip provider created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Button helpButton;
        private Zallevia.EditorSDK.Forms.Button syncButton;
        private Zallevia.EditorSDK.Forms.Button uploadButton;
        private Zallevia.EditorSDK.Forms.Button downloadButton;
        private Zallevia.EditorSDK.Forms.Button previousButton;
        private Zallevia.EditorSDK.Forms.Button nextButton;
        private Zallevia.EditorSDK.Forms.Button traceButton;
        private Zallevia.EditorSDK.Forms.Button stopButton;
        private Zallevia.EditorSDK.Forms.ToolTipProvider toolTipProvider;
        private Zallevia.EditorSDK.Forms.Panel commandPanel;

        /// <summary>
        /// Loaded once in the constructor; UpdateTraceButtonImage picks one of these three
        /// according to traceButtonState.
        /// </summary>
        private System.Drawing.Image imageTraceOff;
        private System.Drawing.Image imageTraceWaiting;
        private System.Drawing.Image imageTraceActive;

        /// <summary>
        /// The Visible flags mirror what callers set. Their setters also write straight to the
        /// button, so visibility is not gated by online status.
        /// </summary>
        bool helpButtonVisible = true;
        bool syncButtonVisible = true;
        bool uploadButtonVisible = true;
        bool downloadButtonVisible = true;
        bool previousButtonVisible = true;
        bool nextButtonVisible = true;
        bool traceButtonVisible = true;
        bool stopButtonVisible = true;

        /// <summary>
        /// The Enabled flags are requests rather than final state. UpdateButtons always applies
        /// help, next and previous, but applies the rest only while the device is online.
        /// </summary>
        bool helpButtonEnabled = true;
        bool syncButtonEnabled = true;
        bool uploadButtonEnabled = true;
        bool downloadButtonEnabled = true;
        bool previousButtonEnabled = true;
        bool nextButtonEnabled = true;
        bool traceButtonEnabled = true;
        bool stopButtonEnabled = true;

        /// <summary>
        /// Starts off and is forced back to off whenever UpdateButtons finds the device offline.
        /// </summary>
        CommandUserControl.TraceState traceButtonState = CommandUserControl.TraceState.TraceStateOff;
        #endregion

        #region Construction and Destruction
        //Added the following to set the commands to the buttons
        //Added image for traceButton and stopButton in the constructor itself
        public CMAXCommandUserControl()
            : base()
        {
            // This must run first because the following lines dereference the buttons it creates.
            // These Command strings replace the nulls set in the designer code. Upload, download
            // and trace keep a null Command and act through their Click handlers instead.
            this.InitializeComponent();
            this.syncButton.Command = "SyncCommand";
            this.helpButton.Command = "HelpCommand";
            this.nextButton.Command = "NextCommand";
            this.previousButton.Command = "PreviousCommand";
            this.stopButton.Command = "StopCommand";

            // The three trace images come from embedded resources through the base class's
            // LoadImage and are kept for the control's lifetime.
            this.imageTraceOff = this.LoadImage("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.TraceOff.bmp");
            this.imageTraceWaiting = this.LoadImage("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.TraceWaiting.bmp");
            this.imageTraceActive = this.LoadImage("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.TraceActive.bmp");

            // The stop image is read from this assembly's manifest resources, and its lime pixels
            // are made transparent so the button background shows through. If the resource name
            // does not match, GetManifestResourceStream returns null and the constructor throws.
            Bitmap temp = (Bitmap)Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly()
                            .GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Stop.bmp"));
            temp.MakeTransparent(Color.Lime);

            this.stopButton.Image = (Image)temp;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed-disposal path releases components. base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code.
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpButton = new Zallevia.EditorSDK.Forms.Button();
            this.syncButton = new Zallevia.EditorSDK.Forms.Button();
            this.uploadButton = new Zallevia.EditorSDK.Forms.Button();
            this.downloadButton = new Zallevia.EditorSDK.Forms.Button();
            this.previousButton = new Zallevia.EditorSDK.Forms.Button();
            this.nextButton = new Zallevia.EditorSDK.Forms.Button();
            this.commandPanel = new Zallevia.EditorSDK.Forms.Panel();
            this.traceButton = new Zallevia.EditorSDK.Forms.Button();
            this.stopButton = new Zallevia.EditorSDK.Forms.Button();
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.commandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpButton
            // 
            this.helpButton.Command = null;
            this.helpButton.HelpInfo.Bookmark = "HelpButton";
            this.helpButton.Location = new System.Drawing.Point(4, 316);
            this.helpButton.MouseDownCommand = null;
            this.helpButton.MouseUpCommand = null;
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(96, 23);
            this.helpButton.TabIndex = 5;
            this.helpButton.Text = "helpButton";
            // 
            // syncButton
            // 
            this.syncButton.Command = null;
            this.syncButton.HelpInfo.Bookmark = "SyncButton";
            this.syncButton.Location = new System.Drawing.Point(4, 152);
            this.syncButton.MouseDownCommand = null;
            this.syncButton.MouseUpCommand = null;
            this.syncButton.Name = "syncButton";
            this.syncButton.Size = new System.Drawing.Size(96, 23);
            this.syncButton.TabIndex = 2;
            this.syncButton.Text = "syncButton";
            // 
            // uploadButton
            // 
            this.uploadButton.Command = null;
            this.uploadButton.HelpInfo.Bookmark = "UploadButton";
            this.uploadButton.Location = new System.Drawing.Point(4, 88);
            this.uploadButton.MouseDownCommand = null;
            this.uploadButton.MouseUpCommand = null;
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new System.Drawing.Size(96, 23);
            this.uploadButton.TabIndex = 0;
            this.uploadButton.Text = "uploadButton";
            this.uploadButton.Click += new System.EventHandler(this.UploadButton_Click);
            // 
            // downloadButton
            // 
            this.downloadButton.Command = null;
            this.downloadButton.HelpInfo.Bookmark = "DownloadButton";
            this.downloadButton.Location = new System.Drawing.Point(4, 120);
            this.downloadButton.MouseDownCommand = null;
            this.downloadButton.MouseUpCommand = null;
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(96, 23);
            this.downloadButton.TabIndex = 1;
            this.downloadButton.Text = "downloadButton";
            this.downloadButton.Click += new System.EventHandler(this.DownloadButton_Click);
            // 
            // previousButton
            // 
            this.previousButton.Command = null;
            this.previousButton.HelpInfo.Bookmark = "PreviousButton";
            this.previousButton.Location = new System.Drawing.Point(4, 40);
            this.previousButton.MouseDownCommand = null;
            this.previousButton.MouseUpCommand = null;
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(96, 23);
            this.previousButton.TabIndex = 1;
            this.previousButton.Text = "previousButton";
            // 
            // nextButton
            // 
            this.nextButton.Command = null;
            this.nextButton.HelpInfo.Bookmark = "NextButton";
            this.nextButton.Location = new System.Drawing.Point(4, 10);
            this.nextButton.MouseDownCommand = null;
            this.nextButton.MouseUpCommand = null;
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(96, 23);
            this.nextButton.TabIndex = 0;
            this.nextButton.Text = "nextButton";
            // 
            // commandPanel
            // 
            this.commandPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.commandPanel.Controls.Add(this.helpButton);
            this.commandPanel.Controls.Add(this.previousButton);
            this.commandPanel.Controls.Add(this.nextButton);
            this.commandPanel.Controls.Add(this.syncButton);
            this.commandPanel.Controls.Add(this.uploadButton);
            this.commandPanel.Controls.Add(this.downloadButton);
            this.commandPanel.Controls.Add(this.traceButton);
            this.commandPanel.Controls.Add(this.stopButton);
            this.commandPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.commandPanel.Location = new System.Drawing.Point(0, 0);
            this.commandPanel.Name = "commandPanel";
            this.commandPanel.Size = new System.Drawing.Size(105, 379);
            this.commandPanel.TabIndex = 0;
            this.commandPanel.TabStop = true;
            // 
            // traceButton
            // 
            this.traceButton.Command = null;
            this.traceButton.HelpInfo.Bookmark = "TraceButton";
            this.traceButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.traceButton.Location = new System.Drawing.Point(4, 184);
            this.traceButton.MouseDownCommand = null;
            this.traceButton.MouseUpCommand = null;
            this.traceButton.Name = "traceButton";
            this.traceButton.Size = new System.Drawing.Size(96, 46);
            this.traceButton.TabIndex = 3;
            this.traceButton.Text = "traceButton";
            this.traceButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.traceButton.Click += new System.EventHandler(this.traceButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Command = null;
            this.stopButton.HelpInfo.Bookmark = "StopButton";
            this.stopButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.stopButton.Location = new System.Drawing.Point(4, 239);
            this.stopButton.MouseDownCommand = null;
            this.stopButton.MouseUpCommand = null;
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(96, 46);
            this.stopButton.TabIndex = 4;
            this.stopButton.Text = "stopButton";
            this.stopButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.stopButton.Translate = true;
            // 
            // CMAXCommandUserControl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(40, 348);
            this.Controls.Add(this.commandPanel);
            this.HelpInfo.HelpFile = "CommandButtons";
            this.Name = "CMAXCommandUserControl";
            this.Size = new System.Drawing.Size(110, 379);
            this.commandPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #region Methods
        /// <summary>
        /// Runs the setup that depends on ServiceProvider. It ends with UpdateButtons and
        /// UpdateTraceButtonImage so the first visible state reflects the current online value and
        /// trace state.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            helpButton.TranslationKey = Translations.HelpButton.ID;
            syncButton.TranslationKey = Translations.SyncButton.ID;
            uploadButton.TranslationKey = Translations.UploadButton.ID;
            downloadButton.TranslationKey = Translations.DownloadButton.ID;
            previousButton.TranslationKey = Translations.PreviousButton.ID;
            nextButton.TranslationKey = Translations.NextButton.ID;

            // Stop's enabling is linked to the device's TORNETORControlAndEnableOperation status
            // variable. Unlike the links on download and sync, this one is set once here and never
            // cleared when offline.
            stopButton.TranslationKey = Translations.CommandControlStop.ID;
            stopButton.EnabledVarLink = Params.Drives.Device.Status.TORNETORControlAndEnableOperation;

            // Only six buttons get tooltips; trace and stop get none. The trace button's label is
            // set separately by UpdateTraceButtonImage.
            toolTipProvider.SetToolTip(nextButton, Translations.TooltipNextPage.ID);
            toolTipProvider.SetToolTip(previousButton, Translations.TooltipPreviousPage.ID);
            toolTipProvider.SetToolTip(uploadButton, Translations.TooltipUpload.ID);
            toolTipProvider.SetToolTip(downloadButton, Translations.TooltipDownload.ID);
            toolTipProvider.SetToolTip(syncButton, Translations.TooltipSync.ID);
            toolTipProvider.SetToolTip(helpButton, Translations.TooltipHelp.ID);

            // React on changes in online status
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
            UpdateButtons();
            UpdateTraceButtonImage();
        }

        /// <summary>
        /// Removes the handler added in InitSP. A new delegate with the same target and method
        /// still matches the earlier subscription, because delegate equality compares those two.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
            base.CleanupSP();
        }

        #region ICommandUserControl Members

        /// <summary>
        /// Each Visible property stores the flag and sets the button's visibility immediately.
        /// </summary>
        public override bool SyncButtonVisible
        {
            get
            {
                return this.syncButtonVisible;
            }
            set
            {
                this.syncButtonVisible = value;
                this.syncButton.Visible = value;
            }
        }

        public override bool TraceButtonVisible
        {
            get
            {
                return this.traceButtonVisible;
            }
            set
            {
                this.traceButtonVisible = value;
                this.traceButton.Visible = value;
            }
        }

        public override bool HelpButtonVisible
        {
            get
            {
                return this.helpButtonVisible;
            }
            set
            {
                this.helpButtonVisible = value;
                this.helpButton.Visible = value;
            }
        }

        public override bool UploadButtonVisible
        {
            get
            {
                return this.uploadButtonVisible;
            }
            set
            {
                this.uploadButtonVisible = value;
                this.uploadButton.Visible = value;
            }
        }

        public override bool DownloadButtonVisible
        {
            get
            {
                return this.downloadButtonVisible;
            }
            set
            {
                this.downloadButtonVisible = value;
                this.downloadButton.Visible = value;
            }
        }

        public override bool PreviousButtonVisible
        {
            get
            {
                return this.previousButtonVisible;
            }
            set
            {
                this.previousButtonVisible = value;
                this.previousButton.Visible = value;
            }
        }

        public override bool NextButtonVisible
        {
            get
            {
                return this.nextButtonVisible;
            }
            set
            {
                this.nextButtonVisible = value;
                this.nextButton.Visible = value;
            }
        }

        /// <summary>
        /// Each Enabled property goes through UpdateButtons so online gating applies. For example,
        /// setting UploadButtonEnabled to true while offline leaves the button disabled until
        /// Online becomes true.
        /// </summary>
        public override bool HelpButtonEnabled
        {
            get
            {
                return this.helpButtonEnabled;
            }
            set
            {
                this.helpButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override bool SyncButtonEnabled
        {
            get
            {
                return this.syncButtonEnabled;
            }
            set
            {
                this.syncButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override bool UploadButtonEnabled
        {
            get
            {
                return this.uploadButtonEnabled;
            }
            set
            {
                this.uploadButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override bool DownloadButtonEnabled
        {
            get
            {
                return this.downloadButtonEnabled;
            }
            set
            {
                this.downloadButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override bool PreviousButtonEnabled
        {
            get
            {
                return this.previousButtonEnabled;
            }
            set
            {
                this.previousButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override bool NextButtonEnabled
        {
            get
            {
                return this.nextButtonEnabled;
            }
            set
            {
                this.nextButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override bool TraceButtonEnabled
        {
            get
            {
                return this.traceButtonEnabled;
            }
            set
            {
                this.traceButtonEnabled = value;
                UpdateButtons();
            }
        }

        /// <summary>
        /// Setting the state refreshes the trace image and label. UpdateButtons also sets this
        /// property to off when the device goes offline.
        /// </summary>
        public override CommandUserControl.TraceState TraceButtonState
        {
            get
            {
                return this.traceButtonState;
            }
            set
            {
                this.traceButtonState = value;
                UpdateTraceButtonImage();
            }
        }

        /// <summary>
        /// The Store, Restore and StoreEncoder properties always return false, and their setters
        /// ignore the value because this panel has none of those buttons.
        /// </summary>
        public override bool StoreButtonEnabled
        {
            get
            {
                // CMAX has no Store button
                return false;
            }
            set
            {
                // CMAX has no Store button
            }
        }

        public override bool StopButtonEnabled
        {
            get
            {
                return this.stopButtonEnabled;
            }
            set
            {
                this.stopButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override bool StoreButtonVisible
        {
            get
            {
                // CMAX has no Store button
                return false;
            }
            set
            {
                // CMAX has no Store button
            }
        }

        public override bool StopButtonVisible
        {
            get
            {
                return this.stopButtonVisible;
            }
            set
            {
                this.stopButtonVisible = value;
                this.stopButton.Visible = value;
            }
        }

        public override bool RestoreButtonEnabled
        {
            get
            {
                // CMAX has no Restore button
                return false;
            }
            set
            {
                // CMAX has no Restore button
            }
        }

        public override bool RestoreButtonVisible
        {
            get
            {
                // CMAX has no Restore button
                return false;
            }
            set
            {
                // CMAX has no Restore button
            }
        }

        public override bool StoreEncoderButtonEnabled
        {
            get
            {
                // CMAX has no StoreEncoder button
                return false;
            }
            set
            {
                // CMAX has no StoreEncoder button
            }
        }

        public override bool StoreEncoderButtonVisible
        {
            get
            {
                // CMAX has no StoreEncoder button
                return false;
            }
            set
            {
                // CMAX has no StoreEncoder button
            }
        }

        #endregion
        #endregion
        #region Properties
        /// <summary>
        /// Casts ServiceProvider.GlobalVariables on every access. It is valid only once
        /// ServiceProvider is set, and the cast throws if the globals are not ICMAXVarsT.
        /// </summary>
        protected ICMAXVarsT Params
        {
            get
            {
                return (ICMAXVarsT)this.ServiceProvider.GlobalVariables;
            }
        }

        /// <summary>
        /// Like Params, this casts on every access and needs ServiceProvider to be set.
        /// </summary>
        protected CMAXTranslationTable Translations
        {
            get
            {
                return (CMAXTranslationTable)this.ServiceProvider.TransTable;
            }
        }


        // Asks for confirmation before uploading
        private void UploadButton_Click(object sender, System.EventArgs e)
        {
            // Button2 makes No the default choice, so pressing Enter does not confirm the upload.
            // UploadCommand is sent only on Yes.
            DialogResult result = Dialog.MessageBox.Show(this, this.ServiceProvider, Translations.MessageDialogUpload.ID,
                                Translations.MessageDialogUploadTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                 MessageBoxDefaultButton.Button2);
            if (DialogResult.Yes == result)
            {
                this.ServiceProvider.SendCommand("UploadCommand", CommandEventArgs.Empty);
            }

        }

        // Asks for confirmation before downloading
        private void DownloadButton_Click(object sender, System.EventArgs e)
        {
            DialogResult result = Dialog.MessageBox.Show(this, this.ServiceProvider, Translations.MessageDialogDownload.ID,
                Translations.MessageDialogDownloadTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                 MessageBoxDefaultButton.Button2);
            if (DialogResult.Yes == result)
            {
                // The partial-download flag is cleared before the command is sent, so it already
                // reads false when DownloadCommand is handled.
                Params.Runtime.Device.PartialDownloadPossible.Value = false;   //  Because partial download is not there in CMAX
                this.ServiceProvider.SendCommand("DownloadCommand", CommandEventArgs.Empty);
            }
        }

        #region Event-Handler

        /// <summary>
        /// Raised on each online-status change; it re-evaluates every button against the new value.
        /// </summary>
        void Online_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtons();
        }

        private void traceButton_Click(object sender, System.EventArgs e)
        {
            // Sends the state as it is at click time. This control changes its own trace state
            // only when TraceButtonState is set from outside, or when UpdateButtons resets it
            // offline.
            ServiceProvider.SendCommand("TraceCommand", new CommandEventArgs(traceButtonState));
        }
        #endregion

        #region Updating of Controls
        /// <summary>
        /// Update trace button image with respect to current trace state.
        /// </summary>
        void UpdateTraceButtonImage()
        {
            // Without a ServiceProvider, Translations cannot be read, so the button is left
            // untouched until InitSP runs. Waiting and Active both show the stop-trace label, and
            // Off shows the start-trace label. An unlisted state leaves the image and label
            // unchanged.
            if (this.ServiceProvider != null)
            {
                switch (traceButtonState)
                {
                    case TraceState.TraceStateOff:
                        this.traceButton.Image = imageTraceOff;
                        this.traceButton.TranslationKey = this.Translations.CommandControlTraceStart.ID;
                        break;
                    case TraceState.TraceStateWaiting:
                        this.traceButton.Image = imageTraceWaiting;
                        this.traceButton.TranslationKey = this.Translations.CommandControlTraceStop.ID;
                        break;
                    case TraceState.TraceStateActive:
                        this.traceButton.Image = imageTraceActive;
                        this.traceButton.TranslationKey = this.Translations.CommandControlTraceStop.ID;
                        break;
                    default:
                        break;
                }
            }
        }

        void UpdateButtons()
        {
            // Navigation and help do not depend on the device, so their flags are applied even
            // when offline.
            this.helpButton.Enabled = this.helpButtonEnabled;
            this.nextButton.Enabled = this.nextButtonEnabled;
            this.previousButton.Enabled = this.previousButtonEnabled;

            // Defaults to false when there is no provider, so any call before InitSP treats the
            // device as offline.
            bool online = false;
            if ( this.ServiceProvider != null )
            {
                online = Params.Drives.Device.Status.Online.Value;
            }

            if ( online )
            {
                this.downloadButton.Enabled = this.downloadButtonEnabled;
                this.uploadButton.Enabled = this.uploadButtonEnabled;
                this.syncButton.Enabled = this.syncButtonEnabled;
                this.traceButton.Enabled = this.traceButtonEnabled;
                this.stopButton.Enabled = this.stopButtonEnabled;
                // While online, download and sync are also linked to the plugin's WriteAccess
                // status variable. These links are re-set on every online update.
                this.downloadButton.EnabledVarLink = Params.Drives.Plugin.Status.WriteAccess;
                this.syncButton.EnabledVarLink = Params.Drives.Plugin.Status.WriteAccess;
            }
            else
            {
                // The WriteAccess links are removed before the buttons are disabled. For example,
                // going offline with downloadButtonEnabled set to true still leaves download
                // disabled and unlinked.
                this.downloadButton.EnabledVarLink = null;
                this.syncButton.EnabledVarLink = null;
                this.downloadButton.Enabled = false;
                this.uploadButton.Enabled = false;
                this.syncButton.Enabled = false;
                this.traceButton.Enabled = false;
                this.stopButton.Enabled = false;
                // This goes through the property setter, so the trace image and label also return
                // to their start-trace form.
                this.TraceButtonState = TraceState.TraceStateOff;
            }
        }
        #endregion
        #endregion
    }
}
