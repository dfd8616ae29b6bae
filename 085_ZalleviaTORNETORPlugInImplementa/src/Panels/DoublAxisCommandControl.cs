/*
 * A fixed column of command buttons for a two-axis drive page: property overrides hard-wire which
 * buttons show, and private flags hold the enabled state the host asks for. Each flag setter, and
 * each change of the subscribed host values, ends in UpdateButtons. UpdateButtons applies the
 * flags directly to Help, Next and Previous, but gates Download, Upload, Sync, Store and Trace on
 * the device Online value. InitSP wires up commands, texts, tooltips and four value-change
 * subscriptions, and CleanupSP removes the same four. Upload, Download and Store ask for
 * confirmation in a dialog before sending their double-axis command. Trace sends its current state
 * to the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
    public class DoublAxisCommandControl : CommandUserControl
    {
        #region Variables and Properties

        /// <summary>
        /// Loaded once in the constructor. UpdateTraceButtonImage picks one of them according to
        /// traceButtonState.
        /// </summary>
        private readonly Image imageTraceActive;
        private readonly Image imageTraceOff;
        private readonly Image imageTraceWaiting;

        /// <summary>
        /// The flags start true and keep the host's requested state even while the device is
        /// offline. This lets UpdateButtons restore each button when Online becomes true again.
        /// </summary>
        private bool downloadButtonEnabled = true;
        private bool helpButtonEnabled = true;
        private bool nextButtonEnabled = true;
        private bool previousButtonEnabled = true;
        private bool storeButtonEnabled = true;
        private bool syncButtonEnabled = true;
        private bool traceButtonEnabled = true;
        private bool uploadButtonEnabled = true;
        /// <summary>
        /// Set by the host through TraceButtonState, and forced to Off by UpdateButtons when
        /// offline. It is sent unchanged as the payload of TraceCommand.
        /// </summary>
        private TraceState traceButtonState;
        private Zallevia.EditorSDK.Forms.Panel commandPanel;
        private Zallevia.EditorSDK.Forms.Button buttonHelp;
        private Zallevia.EditorSDK.Forms.Button buttonPrevious;
        private Zallevia.EditorSDK.Forms.Button buttonNext;
        private Zallevia.EditorSDK.Forms.ToolTipProvider toolTipProvider;
        private Zallevia.EditorSDK.Forms.Button buttonTrace;
        private Zallevia.EditorSDK.Forms.Button buttonSync;
        private Zallevia.EditorSDK.Forms.Button buttonDownload;
        private Zallevia.EditorSDK.Forms.Button buttonUpload;
        private Zallevia.EditorSDK.Forms.Button buttonStore;
        private IContainer components = null;

        #endregion

        /// <summary>
        /// InitializeComponent must run first because it creates the buttons. The trace images
        /// loaded afterwards are not put on the button here; that only happens when
        /// TraceButtonState is set or UpdateButtons goes offline while a service provider exists.
        /// </summary>
        public DoublAxisCommandControl()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //

            InitializeComponent();

            //Initialize images for the trace button
            imageTraceOff = LoadImage("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.TraceOff.bmp");
            imageTraceWaiting = LoadImage("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.TraceWaiting.bmp");
            imageTraceActive = LoadImage("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.TraceActive.bmp");
        }

        /// <summary>
        /// Casts the host's global variables to the CMMX type, so it needs a non-null
        /// ServiceProvider whose GlobalVariables is an ICMMXBaseVarsT. UpdateButtons checks
        /// ServiceProvider before reading it.
        /// </summary>
        private ICMMXBaseVarsT Params
        {
            get { return ((ICMMXBaseVarsT) ServiceProvider.GlobalVariables); }
        }

        /// <summary>
        /// Same precondition as Params. This needs a non-null ServiceProvider whose TransTable is a
        /// CMMXBaseTranslationTable.
        /// </summary>
        private CMMXBaseTranslationTable Translations
        {
            get { return ((CMMXBaseTranslationTable) ServiceProvider.TransTable); }
        }

        #region Defaults of visibility

        /// <summary>
        /// The visibility overrides return constants and discard any value set. Sync, Store, Trace,
        /// Help, Upload, Download, Previous and Next always show, and Stop, StoreEncoder and
        /// Restore never do.
        /// </summary>
        public override Boolean SyncButtonVisible
        {
            get { return true; }
            set { }
        }

        public override Boolean StoreButtonVisible
        {
            get { return true; }
            set { }
        }

        public override Boolean StopButtonVisible
        {
            get { return false; }
            set { }
        }

        public override Boolean StoreEncoderButtonVisible
        {
            get { return false; }
            set { }
        }

        public override Boolean RestoreButtonVisible
        {
            get { return false; }
            set { }
        }

        public override Boolean TraceButtonVisible
        {
            get { return true; }
            set { }
        }

        public override Boolean HelpButtonVisible
        {
            get { return true; }
            set { }
        }

        public override Boolean UploadButtonVisible
        {
            get { return true; }
            set { }
        }

        public override Boolean DownloadButtonVisible
        {
            get { return true; }
            set { }
        }

        public override Boolean PreviousButtonVisible
        {
            get { return true; }
            set { }
        }

        public override Boolean NextButtonVisible
        {
            get { return true; }
            set { }
        }

        #endregion

        #region Enabled / Disabled

        /// <summary>
        /// Each of these setters stores its flag and calls UpdateButtons at once. They can run
        /// before InitSP, because UpdateButtons treats a missing ServiceProvider as offline.
        /// </summary>
        public override Boolean HelpButtonEnabled
        {
            get { return helpButtonEnabled; }
            set
            {
                helpButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override Boolean SyncButtonEnabled
        {
            get { return syncButtonEnabled; }
            set
            {
                syncButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override Boolean UploadButtonEnabled
        {
            get { return uploadButtonEnabled; }
            set
            {
                uploadButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override Boolean DownloadButtonEnabled
        {
            get { return downloadButtonEnabled; }
            set
            {
                downloadButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override Boolean PreviousButtonEnabled
        {
            get { return previousButtonEnabled; }
            set
            {
                previousButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override Boolean NextButtonEnabled
        {
            get { return nextButtonEnabled; }
            set
            {
                nextButtonEnabled = value;
                UpdateButtons();
            }
        }

        /// <summary>
        /// Restore, Stop and StoreEncoder have no button in this control, so their enabled state is
        /// always false and set is ignored.
        /// </summary>
        public override Boolean RestoreButtonEnabled
        {
            get { return false; }
            set { }
        }

        public override Boolean TraceButtonEnabled
        {
            get { return traceButtonEnabled; }
            set
            {
                traceButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override Boolean StoreButtonEnabled
        {
            get { return storeButtonEnabled; }
            set
            {
                storeButtonEnabled = value;
                UpdateButtons();
            }
        }

        public override Boolean StopButtonEnabled
        {
            get { return false; }
            set { }
        }

        public override Boolean StoreEncoderButtonEnabled
        {
            get { return false; }
            set { }
        }

        #endregion

        /// <summary>
        /// The setter refreshes the button straight away without checking ServiceProvider.
        /// UpdateTraceButtonImage reads Translations, so the service provider must already be
        /// available when this is set.
        /// </summary>
        public override TraceState TraceButtonState
        {
            get { return traceButtonState; }
            set
            {
                traceButtonState = value;
                UpdateTraceButtonImage();
            }
        }

        #region Request from Host

        /// <summary>
        /// Base initialization runs first so that ServiceProvider, Params and Translations can be
        /// used below. Sync, Help, Next and Previous send host commands by name, while Upload,
        /// Download, Store and Trace act through the Click handlers wired in InitializeComponent.
        /// The trace button gets its text and tooltip from UpdateTraceButtonImage instead.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            buttonSync.Command = "SyncCommand";
            buttonHelp.Command = "HelpCommand";
            buttonNext.Command = "NextCommand";
            buttonPrevious.Command = "PreviousCommand";
            //Tranlations
            buttonHelp.TranslationKey = Translations.HelpButton.ID;
            buttonSync.TranslationKey = Translations.SyncButton.ID;
            buttonUpload.TranslationKey = Translations.UploadButton.ID;
            buttonDownload.TranslationKey = Translations.DownloadButton.ID;
            buttonPrevious.TranslationKey = Translations.PreviousButton.ID;
            buttonNext.TranslationKey = Translations.NextButton.ID;
            buttonStore.TranslationKey = Translations.StoreButton.ID;
            //Tooltips
            toolTipProvider.SetToolTip(buttonNext, Translations.TooltipNextPage.ID);
            toolTipProvider.SetToolTip(buttonPrevious, Translations.TooltipPreviousPage.ID);
            toolTipProvider.SetToolTip(buttonUpload, Translations.TooltipUpload.ID);
            toolTipProvider.SetToolTip(buttonDownload, Translations.TooltipDownload.ID);
            toolTipProvider.SetToolTip(buttonSync, Translations.TooltipSync.ID);
            toolTipProvider.SetToolTip(buttonHelp, Translations.TooltipHelp.ID);
            toolTipProvider.SetToolTip(buttonStore, Translations.TooltipStore.ID);
            // Both axes share one handler, and any of the four changes recomputes all buttons.
            // UpdateButtons only reads Online; the other three values just trigger a refresh.
            Params.Drives.Device.Status.Online.ValueChanged += OnlineValueChanged;
            Params.Runtime.OnlineAxisIndex.ValueChanged += OnlineAxisIndexValueChanged;
            Params.Cmmx.Axis[0].Device.Initialized.ValueChanged += InitializedValueChanged;
            Params.Cmmx.Axis[1].Device.Initialized.ValueChanged += InitializedValueChanged;
            // Applies the real online state now that Params can be reached. Before this, every
            // device-dependent button stays disabled.
            UpdateButtons();
        }

        /// <summary>
        /// Removes exactly the four handlers InitSP added, before base cleanup runs, which is the
        /// reverse of the order in InitSP.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.Drives.Device.Status.Online.ValueChanged -= OnlineValueChanged;
            Params.Runtime.OnlineAxisIndex.ValueChanged -= OnlineAxisIndexValueChanged;
            Params.Cmmx.Axis[0].Device.Initialized.ValueChanged -= InitializedValueChanged;
            Params.Cmmx.Axis[1].Device.Initialized.ValueChanged -= InitializedValueChanged;
            base.CleanupSP();
        }

        #endregion

        #region Transfer Down/Upload

        /// <summary>
        /// The using block disposes the dialog. Only DialogResult.Yes sends DoubleAxisUpload; any
        /// other result sends nothing.
        /// </summary>
        private void UploadButtonClick(object sender, EventArgs e)
        {
            using (var uploadDialog = new CommandControlDialog(ServiceProvider, CommandControlDialog.Request.Upload))
            {
                DialogResult result = uploadDialog.ShowDialog(this);

                if (DialogResult.Yes == result)
                {
                    ServiceProvider.SendCommand("DoubleAxisUpload", CommandEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Same confirm-then-send pattern as upload, with the Download request and the
        /// DoubleAxisDownload command.
        /// </summary>
        private void DownloadButtonClick(object sender, EventArgs e)
        {
            using (var downloadDialog = new CommandControlDialog(ServiceProvider, CommandControlDialog.Request.Download))
            {
                DialogResult result = downloadDialog.ShowDialog(this);

                if (DialogResult.Yes == result)
                {
                    ServiceProvider.SendCommand("DoubleAxisDownload", CommandEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Same confirm-then-send pattern, with the Store request and the DoubleAxisStore command.
        /// </summary>
        private void StoreButtonClick(object sender, EventArgs e)
        {
            using (var storeDialog = new CommandControlDialog(ServiceProvider, CommandControlDialog.Request.Store))
            {
                DialogResult result = storeDialog.ShowDialog(this);

                if (DialogResult.Yes == result)
                {
                    ServiceProvider.SendCommand("DoubleAxisStore", CommandEventArgs.Empty);
                }
            }
        }

        #endregion

        #region Update Cockpit

        /// <summary>
        /// These three handlers ignore their sender and arguments and recompute the whole button
        /// state.
        /// </summary>
        private void OnlineValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void InitializedValueChanged(Object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void OnlineAxisIndexValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        #endregion

        #region Trace button

        /// <summary>
        /// Sends the current state, not a next one, and does not change traceButtonState itself.
        /// The display only changes when TraceButtonState is set or the device goes offline.
        /// </summary>
        private void TraceButtonClick(object sender, EventArgs e)
        {
            ServiceProvider.SendCommand("TraceCommand", new CommandEventArgs(traceButtonState));
        }

        /// <summary>
        /// Off shows the start text and tooltip. Waiting and Active both show stop and differ only
        /// in the image. Any other value leaves the button as it was.
        /// </summary>
        private void UpdateTraceButtonImage()
        {
            if (traceButtonState == TraceState.Off)
            {
                buttonTrace.Image = imageTraceOff;
                buttonTrace.TranslationKey = Translations.TraceButtonStart.ID;
                toolTipProvider.SetToolTip(buttonTrace, Translations.TooltipTraceStart.ID);
            }
            else if (traceButtonState == TraceState.Waiting)
            {
                buttonTrace.Image = imageTraceWaiting;
                buttonTrace.TranslationKey = Translations.TraceButtonStop.ID;
                toolTipProvider.SetToolTip(buttonTrace, Translations.TooltipTraceStop.ID);
            }
            else if (traceButtonState == TraceState.Active)
            {
                buttonTrace.Image = imageTraceActive;
                buttonTrace.TranslationKey = Translations.TraceButtonStop.ID;
                toolTipProvider.SetToolTip(buttonTrace, Translations.TooltipTraceStop.ID);
            }
        }

        #endregion

        /// <summary>
        /// Help, Next and Previous follow their flags whether online or not. The remaining buttons
        /// also need the device to be online.
        /// </summary>
        private void UpdateButtons()
        {
            buttonHelp.Enabled = helpButtonEnabled;
            buttonNext.Enabled = nextButtonEnabled;
            buttonPrevious.Enabled = previousButtonEnabled;

            // With no ServiceProvider the device counts as offline, so this is safe to call before
            // InitSP or after the host goes away.
            bool isOnline = false;
            if (ServiceProvider != null)
            {
                isOnline = Params.Drives.Device.Status.Online.Value;
            }

            // Upload and Trace only follow their flags. Download, Sync and Store also get
            // EnabledVar bound to the plugin's write-access variable, by full name.
            if (isOnline)
            {
                buttonDownload.Enabled = downloadButtonEnabled;
                buttonUpload.Enabled = uploadButtonEnabled;
                buttonSync.Enabled = syncButtonEnabled;
                buttonStore.Enabled = storeButtonEnabled;
                buttonTrace.Enabled = traceButtonEnabled;
                // For example, online with downloadButtonEnabled true gives Enabled true and
                // EnabledVar set to the WriteAccess name. With the flag false it gives Enabled
                // false and EnabledVar null.
                buttonDownload.EnabledVar = downloadButtonEnabled
                                                ? Params.Drives.Plugin.Status.WriteAccess.FullName
                                                : null;
                buttonSync.EnabledVar = syncButtonEnabled
                                            ? Params.Drives.Plugin.Status.WriteAccess.FullName
                                            : null;
                buttonStore.EnabledVar = storeButtonEnabled
                                             ? Params.Drives.Plugin.Status.WriteAccess.FullName
                                             : null;
            }
            else
            {
                // Offline clears every EnabledVar binding and disables all five device buttons,
                // whatever their flags say.
                buttonDownload.EnabledVar = null;
                buttonSync.EnabledVar = null;
                buttonStore.EnabledVar = null;
                buttonDownload.Enabled = false;
                buttonUpload.Enabled = false;
                buttonSync.Enabled = false;
                buttonStore.Enabled = false;
                buttonTrace.Enabled = false;
                // Going offline always resets the trace display to Off. Its image and text are
                // refreshed only while the service provider is available.
                traceButtonState = TraceState.Off;
                if (ServiceProvider != null)
                {
                    UpdateTraceButtonImage();
                }
            }
        }

        /// <summary>
        /// components holds the tooltip provider created in InitializeComponent, so disposing it
        /// releases the tooltips with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.commandPanel = new Zallevia.EditorSDK.Forms.Panel();
            this.buttonStore = new Zallevia.EditorSDK.Forms.Button();
            this.buttonDownload = new Zallevia.EditorSDK.Forms.Button();
            this.buttonUpload = new Zallevia.EditorSDK.Forms.Button();
            this.buttonSync = new Zallevia.EditorSDK.Forms.Button();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.buttonPrevious = new Zallevia.EditorSDK.Forms.Button();
            this.buttonNext = new Zallevia.EditorSDK.Forms.Button();
            this.buttonTrace = new Zallevia.EditorSDK.Forms.Button();
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.commandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // commandPanel
            // 
            this.commandPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.commandPanel.Controls.Add(this.buttonDownload);
            this.commandPanel.Controls.Add(this.buttonUpload);
            this.commandPanel.Controls.Add(this.buttonStore);
            this.commandPanel.Controls.Add(this.buttonSync);
            this.commandPanel.Controls.Add(this.buttonHelp);
            this.commandPanel.Controls.Add(this.buttonPrevious);
            this.commandPanel.Controls.Add(this.buttonNext);
            this.commandPanel.Controls.Add(this.buttonTrace);
            this.commandPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.commandPanel.Location = new System.Drawing.Point(0, 0);
            this.commandPanel.Name = "commandPanel";
            this.commandPanel.Size = new System.Drawing.Size(105, 379);
            this.commandPanel.TabIndex = 1;
            this.commandPanel.TabStop = true;
            // 
            // buttonStore
            // 
            this.buttonStore.Command = null;
            this.buttonStore.HelpInfo.Bookmark = "SaveButton";
            this.buttonStore.Location = new System.Drawing.Point(10, 179);
            this.buttonStore.MouseDownCommand = null;
            this.buttonStore.MouseUpCommand = null;
            this.buttonStore.Name = "buttonStore";
            this.buttonStore.Size = new System.Drawing.Size(85, 23);
            this.buttonStore.TabIndex = 8;
            this.buttonStore.Text = "buttonStore";
            this.buttonStore.Click += new System.EventHandler(this.StoreButtonClick);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Command = null;
            this.buttonDownload.HelpInfo.Bookmark = "DownloadButton";
            this.buttonDownload.Location = new System.Drawing.Point(10, 115);
            this.buttonDownload.MouseDownCommand = null;
            this.buttonDownload.MouseUpCommand = null;
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(85, 23);
            this.buttonDownload.TabIndex = 2;
            this.buttonDownload.Text = "buttonDownload";
            this.buttonDownload.Click += new System.EventHandler(this.DownloadButtonClick);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Command = null;
            this.buttonUpload.HelpInfo.Bookmark = "UploadButton";
            this.buttonUpload.Location = new System.Drawing.Point(10, 83);
            this.buttonUpload.MouseDownCommand = null;
            this.buttonUpload.MouseUpCommand = null;
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(85, 23);
            this.buttonUpload.TabIndex = 1;
            this.buttonUpload.Text = "buttonUpload";
            this.buttonUpload.Click += new System.EventHandler(this.UploadButtonClick);
            // 
            // buttonSync
            // 
            this.buttonSync.Command = null;
            this.buttonSync.HelpInfo.Bookmark = "SyncButton";
            this.buttonSync.Location = new System.Drawing.Point(10, 147);
            this.buttonSync.MouseDownCommand = null;
            this.buttonSync.MouseUpCommand = null;
            this.buttonSync.Name = "buttonSync";
            this.buttonSync.Size = new System.Drawing.Size(85, 23);
            this.buttonSync.TabIndex = 6;
            this.buttonSync.Text = "buttonSync";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Command = null;
            this.buttonHelp.HelpInfo.Bookmark = "HelpButton";
            this.buttonHelp.Location = new System.Drawing.Point(10, 350);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(85, 23);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Text = "buttonHelp";
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Command = null;
            this.buttonPrevious.HelpInfo.Bookmark = "PreviousButton";
            this.buttonPrevious.Location = new System.Drawing.Point(10, 39);
            this.buttonPrevious.MouseDownCommand = null;
            this.buttonPrevious.MouseUpCommand = null;
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(85, 23);
            this.buttonPrevious.TabIndex = 1;
            this.buttonPrevious.Text = "buttonPrevious";
            // 
            // buttonNext
            // 
            this.buttonNext.Command = null;
            this.buttonNext.HelpInfo.Bookmark = "NextButton";
            this.buttonNext.Location = new System.Drawing.Point(10, 10);
            this.buttonNext.MouseDownCommand = null;
            this.buttonNext.MouseUpCommand = null;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(85, 23);
            this.buttonNext.TabIndex = 0;
            this.buttonNext.Text = "buttonNext";
            // 
            // buttonTrace
            // 
            this.buttonTrace.Command = null;
            this.buttonTrace.HelpInfo.Bookmark = "TraceButton";
            this.buttonTrace.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonTrace.Location = new System.Drawing.Point(10, 254);
            this.buttonTrace.MouseDownCommand = null;
            this.buttonTrace.MouseUpCommand = null;
            this.buttonTrace.Name = "buttonTrace";
            this.buttonTrace.Size = new System.Drawing.Size(85, 62);
            this.buttonTrace.TabIndex = 3;
            this.buttonTrace.Text = "buttonTrace";
            this.buttonTrace.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonTrace.Click += new System.EventHandler(this.TraceButtonClick);
            // 
            // DoublAxisCommandControl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(40, 250);
            this.Controls.Add(this.commandPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DoublAxisCommandControl";
            this.Size = new System.Drawing.Size(110, 379);
            this.commandPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
