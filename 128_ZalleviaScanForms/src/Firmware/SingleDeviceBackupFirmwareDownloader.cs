/*
 * Runs a docking dialog that drives a firmware or backup download for one attached device.
 * Initialize builds the main and option panels, restores or creates the dock layout, and wires the
 * panel events. Button clicks become the Start and OptionSelectionChanged events, and file picks
 * go through the base loader. The base workflow calls the overrides with progress and connection
 * state; these hop to the UI thread and update the panels, the log and the shared
 * _isWorkInProgress and lastAction fields. The first activation fires a one-shot initialize timer,
 * and closing saves the layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms.Firmware.Panels;
using Zallevia.Scan.Interfaces;
using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.Forms.Firmware
{
    public class SingleDeviceBackupFirmwareDownloader : FirmwareDownloaderBase, ISingleDeviceBackupFirmwareDownloaderGui
    {
        /// <summary>
        /// One-shot timer created on first activation; it is disposed in OnClosed so it cannot call
        /// into a closed window.
        /// </summary>
        private System.Threading.Timer timer; 
        private readonly ScanInformationVar scanInformationVar;
        /// <summary>
        /// Name under which the dock arrangement is loaded in Initialize and saved in OnClosed.
        /// </summary>
        private const string LayoutFile = "SingleDeviceBackupFirmwareDownloaderLayout.xml";

        private SingleDeviceBackupFirmwareDownloadPanel mainPanel;
        private OptionPanel backupPanel;
        /// <summary>
        /// Last action text written to the log, so repeated progress calls with the same text add
        /// one log line, not many.
        /// </summary>
        private string lastAction;
        /// <summary>
        /// Set between OnSequenceStart and OnSequenceEnd; while true, a new firmware selection does
        /// not re-enable the download button.
        /// </summary>
        private bool _isWorkInProgress;
        private DockPanelBase dockPanelBase;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Cached copy of the option panel's selection, seeded in Initialize and refreshed before
        /// OptionSelectionChanged is raised.
        /// </summary>
        public int OptionSelection { get; private set; }

        /// <summary>
        /// Forwards to mainPanel, which exists only after Initialize has run.
        /// </summary>
        public string User
        {
            get { return mainPanel.User; }
            set { mainPanel.User = value; }
        }

        public string Password
        {
            get { return mainPanel.Password; }
            set { mainPanel.Password = value; }
        }

        /// <summary>
        /// ISingleDeviceBackupFirmwareDownloaderGui
        /// </summary>
        public List<string> FileList => backupPanel.FtpBrowser.FileList;

        /// <summary>
        /// ISingleDeviceBackupFirmwareDownloaderGui
        /// </summary>
        public DeviceType.BackupSelection Selection => (DeviceType.BackupSelection)backupPanel.Selection;

        /// <summary>
        /// The option panel's FTP browser, which also supplies FileList.
        /// </summary>
        public Zallevia.Scan.Backup.IFtpBrowserGui FtpBrowserGui => backupPanel.FtpBrowser;

        public SingleDeviceBackupFirmwareDownloader(IModel model) : base(model)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parameterless constructor for visual studio designer, do not use.
        /// </summary>
        protected SingleDeviceBackupFirmwareDownloader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the designer controls first, because Initialize needs dockPanelBase and the info
        /// panels to exist.
        /// </summary>
        public SingleDeviceBackupFirmwareDownloader(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider, DialogStartPosition startPosition) :
            base(serviceProvider)
        {
            components = null;
            InitializeComponent();
            Initialize(serviceProvider, scanInformationVar);
            this.scanInformationVar = scanInformationVar;
            // The value is cast by number, so DialogStartPosition members must match
            // FormStartPosition values one for one.
            StartPosition = (System.Windows.Forms.FormStartPosition)startPosition;
        }

        /// <summary>
        /// Must run once after InitializeComponent and before the form is shown; the User,
        /// Password, FileList and Selection members all reach into the panels created here.
        /// </summary>
        public void Initialize(IEditorServiceProvider serviceProvider, ScanInformationVar scanInformation)
        {
            // Cancel is the default result, so closing the window any way other than an explicit
            // result reports Cancel.
            DialogResult = DialogResult.Cancel;
            RecoverWindowSize();

            mainPanel = new SingleDeviceBackupFirmwareDownloadPanel
            {
                ConnectButtonVisible = false, 
                DownloadButtonEnabled = true,
                DownloadButtonTranslationKey = "Start"
            };
            // The option panel is filled with the backup data that the attached device type
            // reports for this device.
            backupPanel = new OptionPanel(scanInformation.DeviceTypeAttached.SupportedBackupData(scanInformation));
            OptionSelection = backupPanel.Selection;
            // The callback maps each saved persist string, which is a panel's type name, to the
            // panel instance that already exists; unknown names return null and are skipped.
            bool layoutLoaded = dockPanelBase.LoadLayout(LayoutFile, persistString =>
            {
                if (persistString == typeof (LogPanel).ToString())
                    return logPanel;
                if (persistString == typeof (DeviceInfoPanel).ToString())
                    return deviceInfoPanel;
                if (persistString == typeof (FirmwareFileInfoPanel).ToString())
                    return firmwareFileInfoPanel;
                if (persistString == typeof (SingleDeviceBackupFirmwareDownloadPanel).ToString())
                    return mainPanel;
                if (persistString == typeof (OptionPanel).ToString())
                    return backupPanel;
                return null;
            });
            // With no saved layout, the default arrangement is built: log, device and firmware
            // info auto-hide at the bottom, options at the right using 40% of the width, and the
            // main panel as the document.
            if (!layoutLoaded)
            {
                logPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
                deviceInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
                dockPanelBase.DockRightPortion = 0.4;
                backupPanel.AutoHidePortion = 0.4;
                backupPanel.Show(dockPanelBase, DockState.DockRightAutoHide);
                firmwareFileInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
                mainPanel.Show(dockPanelBase, DockState.Document);
            }
            // A saved layout can leave a panel hidden or missing, so every panel is forced visible
            // in its default place.
            if (logPanel.IsHidden) logPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
            if (deviceInfoPanel.IsHidden) deviceInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
            if (firmwareFileInfoPanel.IsHidden) firmwareFileInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
            if (backupPanel.IsHidden) backupPanel.Show(dockPanelBase, DockState.DockRightAutoHide);
            if (mainPanel.IsHidden) mainPanel.Show(dockPanelBase, DockState.Document);

            // Register events
            mainPanel.OnFirmwareFileSelectionChanged += MainPanelOnFirmwareFileSelectionChanged;
            mainPanel.OnFirmwareFileSelectionClicked += MainPanelOnFirmwareFileSelectionClicked;
            mainPanel.OnConnectClicked += MainPanelOnConnectClicked;
            mainPanel.OnDownloadClicked += MainPanelOnMainClicked;
            mainPanel.OnFileDragDrop += MainPanelOnFileDragDrop;
            mainPanel.OnFileDragEnter += MainPanelOnFileDragEnter;
            mainPanel.OnFirmwareFileBrowse += MainPanelOnFileBrowse;
            backupPanel.SelectionChanged += BackupPanelSelectionChanged;

            // Without a service provider, the translation and other services are not set on the
            // form or panels.
            if (serviceProvider != null)
            {
                Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
                mainPanel.ServiceProvider = serviceProvider;
                backupPanel.ServiceProvider = serviceProvider;
            }

            _isWorkInProgress = false;
        }

        public void AddLogMessage(string message)
        {
            logPanel.AddLogMessage(message);
        }

        /// <summary>
        /// Can be called from a worker thread; it re-queues itself on the UI thread, then disables
        /// download and browse while work runs.
        /// </summary>
        public void OnSequenceStart()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(OnSequenceStart));
                return;
            }

            mainPanel.DownloadButtonEnabled = false;
            mainPanel.BrowseButtonEnabled = false;
            _isWorkInProgress = true;
        }

        /// <summary>
        /// Mirrors OnSequenceStart: it clears the busy flag first, then re-enables both buttons.
        /// </summary>
        public void OnSequenceEnd()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(OnSequenceEnd));
                return;
            }

            _isWorkInProgress = false;
            mainPanel.DownloadButtonEnabled = true;
            mainPanel.BrowseButtonEnabled = true;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Runs only on the first activation; 250 ms later the timer callback runs
            // OnInitialized once, because a period of Timeout.Infinite stops it repeating.
            if (!VirginActivated)
            {
                VirginActivated = true;
                timer = new System.Threading.Timer(OnInitializedTimerProc, null, 250, Timeout.Infinite); // Trigger an initialize event
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // The layout is saved and the start timer stopped when the window closes: the callers
            // never dispose the window, and neither a finalizer nor a late timer may touch it.
            dockPanelBase.SaveLayout(LayoutFile);
            timer?.Dispose();
            base.OnClosed(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Unregister events
            if (disposing && mainPanel != null && backupPanel != null)
            {
                mainPanel.OnFirmwareFileSelectionChanged -= MainPanelOnFirmwareFileSelectionChanged;
                mainPanel.OnFirmwareFileSelectionClicked -= MainPanelOnFirmwareFileSelectionClicked;
                mainPanel.OnConnectClicked -= MainPanelOnConnectClicked;
                mainPanel.OnDownloadClicked -= MainPanelOnMainClicked;
                mainPanel.OnFileDragDrop -= MainPanelOnFileDragDrop;
                mainPanel.OnFileDragEnter -= MainPanelOnFileDragEnter;
                backupPanel.SelectionChanged -= BackupPanelSelectionChanged;
            }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void OnStart()
        {
            if (Start != null) Start(this, EventArgs.Empty);
        }

        /// <summary>
        /// The timer runs on a pool thread, so Invoke blocks that thread until OnInitialized has
        /// finished on the UI thread.
        /// </summary>
        private void OnInitializedTimerProc(object state)
        {
            if (InvokeRequired) Invoke(new MethodInvoker(OnInitialized));
            else OnInitialized();            
        }

        /// <summary>
        /// Null or empty text is ignored, so the previous status text stays on screen.
        /// </summary>
        private void SetProgressStatusText(string text)
        {
            if (!string.IsNullOrEmpty(text))
                mainPanel.SetProgressStatusText(text);
        }

        /// <summary>
        /// A failure inside the panel's progress update is written to debug output and swallowed,
        /// so a progress report cannot abort the workflow.
        /// </summary>
        private void UpdateProgressBars(double progress, double subProgress)
        {
            try
            {
                mainPanel.UpdateProgressBars(progress, subProgress);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
            }
            finally
            {
                // The repaint is queued, not run at once, and only while the form is not disposed,
                // because BeginInvoke on a disposed control throws.
                if (!IsDisposed) BeginInvoke(new MethodInvoker(Update));
            }
        }

        private void SetDeviceConnectionState(bool connected)
        {
            // Both status strings come from the translation table, so ServiceProvider must be set
            // by this point.
            mainPanel.SetProgressStatusText(connected ?
                ((TranslationTable)ServiceProvider.TransTable).Translate("ConnectedToDevice") :
                ((TranslationTable)ServiceProvider.TransTable).Translate("NotConnectedWithDevice"));
            Update();
        }

        /// <summary>
        /// The cached selection is updated before listeners are told, so handlers that read
        /// OptionSelection see the new value.
        /// </summary>
        private void BackupPanelSelectionChanged(object sender, EventArgs e)
        {
            OptionSelection = backupPanel.Selection;
            if (OptionSelectionChanged != null) OptionSelectionChanged(this, e);
        }

        /// <summary>
        /// Selecting a file loads it through the base loader. Download is enabled only when no
        /// sequence is running and the load state is OK or Warning; for example, a valid file
        /// picked mid-download keeps the button disabled until OnSequenceEnd.
        /// </summary>
        private void MainPanelOnFirmwareFileSelectionChanged(object sender, FirmwareFileSelection.FirmwareFileSelectionArgs e)
        {
            SelectedInfo = e.FirmwareInfo;
            var fw = OnLoadFirmwareFile(e.FirmwareInfo.File);
            mainPanel.DownloadButtonEnabled = !_isWorkInProgress && (fw.State == FirmwareLoadState.OK || fw.State == FirmwareLoadState.Warning);
            Update();
        }

        private void MainPanelOnFirmwareFileSelectionClicked(object sender, EventArgs e)
        {

        }

        private void MainPanelOnMainClicked(object sender, EventArgs e)
        {
            OnStart();
        }

        private void MainPanelOnConnectClicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The drop is offered as a copy only when the data holds dropped files and a firmware file
        /// path can be taken from them; otherwise the cursor shows no drop.
        /// </summary>
        private void MainPanelOnFileDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && GetDragDropFirmwareFile(e) != string.Empty)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void MainPanelOnFileDragDrop(object sender, DragEventArgs e)
        {
            var fw = GetDragDropFirmwareFile(e);
            if (!string.IsNullOrEmpty(fw)) AddFirmwareFile(fw);
        }

        private void MainPanelOnFileBrowse(object sender, FirmwareInformationEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.FirmwareFile)) AddFirmwareFile(e.FirmwareFile);
        }

        /// <summary>
        /// Loads the file under a wait cursor, then passes the load result to the base so it can be
        /// added to the firmware list.
        /// </summary>
        private void AddFirmwareFile(string fwFile)
        {
            Cursor.Current = Cursors.WaitCursor;
            FirmwareInformationEventArgs args = OnLoadFirmwareFile(fwFile);
            OnAddFirmware(args);
            Cursor.Current = Cursors.Default;
            Update();
        }

        #region FirmwareDownloaderBase

        /// <summary>
        /// Calls from other threads are re-queued with the same arguments and return at once; the
        /// queued call then takes the UI branch.
        /// </summary>
        public override void SetProgress(ScanInformationVar device, string actionText, double progress, double subprogress, string additionalInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke(
                    new MethodInvoker(
                        () => SetProgress(device, actionText, progress, subprogress, additionalInfo)));
                return;
            }
            else
            {
                // When actionText and additionalInfo are both empty, only the bars are updated and
                // the log is left alone.
                SetProgressStatusText(actionText);
                UpdateProgressBars(progress, subprogress);
                if ( !string.IsNullOrEmpty(actionText) || !string.IsNullOrEmpty(additionalInfo)   )
                    if (actionText != lastAction)
                    {
                        lastAction = actionText;
                        logPanel.AddLogMessage(string.Format("{0} - {1}{2}", DateTime.Now, actionText,
                    string.IsNullOrEmpty(additionalInfo) ? string.Empty : "(" + additionalInfo + ")"));
                    }
            }
            // Reached only on the UI thread, so the base is notified once, after the UI update
            // has run.
            base.SetProgress(device, actionText, progress, subprogress, additionalInfo);
        }

        /// <summary>
        /// Uses the same thread hop as SetProgress. A non-null device is added to the main list,
        /// and the info dictionary is always written to the device info panel.
        /// </summary>
        public override void SetGuiDeviceTypeInformation(ScanInformationVar device, Dictionary<string, object> deviceInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke(
                    new MethodInvoker(
                        () => SetGuiDeviceTypeInformation(device, deviceInfo)));
                return;
            }
            else
            {
                if (device != null)
                {
                    mainPanel.AddDevice(device);
                    Update();
                }
                SetInformationText(deviceInfoPanel.DeviceInfo, deviceInfo, string.Empty);
            }
            // As in SetProgress, the base call is made once, on the UI thread.
            base.SetGuiDeviceTypeInformation(device, deviceInfo);
        }

        /// <summary>
        /// Unlike the progress overrides, this makes no thread check and writes to the panel
        /// directly.
        /// </summary>
        public override void SetGuiFirmwareInformationList(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmwareFile)
        {
            mainPanel.ShowFirmwareFiles(firmwareInfos, selectedFirmwareFile);
        }

        /// <summary>
        /// Marks the device as in progress in the list and repaints before the base runs the
        /// download step.
        /// </summary>
        public override void BeforeFirmwareDownload(ScanInformationVar device, string text)
        {
            mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.InProgress);
            Update();
            base.BeforeFirmwareDownload(device, text);
        }

        public override void Connecting(ScanInformationVar device, string text)
        {
            mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Connecting);
            SetProgressStatusText(text);
            Update();
            base.Connecting(device, text);
        }

        /// <summary>
        /// While the form is closing, panel updates are skipped, but the base is still notified.
        /// </summary>
        public override void ConnectionCanceled(ScanInformationVar device, string text)
        {
            if (!InClosing)
            {
                mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed);
                SetProgressStatusText(text);
                Update();
            }
            base.ConnectionCanceled(device, text);
        }

        /// <summary>
        /// Shows the caller's text first, then SetDeviceConnectionState overwrites it with the
        /// translated connected message.
        /// </summary>
        public override void Connected(ScanInformationVar device, string text)
        {
            mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Connected);
            SetProgressStatusText(text);
            SetDeviceConnectionState(true);
            Update();
            base.Connected(device, text);
        }

        /// <summary>
        /// Marks the device as failed and shows the translated not-connected status; the caller's
        /// text reaches only the base.
        /// </summary>
        public override void NotConnected(ScanInformationVar device, string text, bool checkFailed)
        {
            mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed);
            SetDeviceConnectionState(false);
            base.NotConnected(device, text, checkFailed);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DockPanelSkin dockPanelSkin1 = new DockPanelSkin();
            AutoHideStripSkin autoHideStripSkin1 = new AutoHideStripSkin();
            DockPanelGradient dockPanelGradient1 = new DockPanelGradient();
            TabGradient tabGradient1 = new TabGradient();
            DockPaneStripSkin dockPaneStripSkin1 = new DockPaneStripSkin();
            DockPaneStripGradient dockPaneStripGradient1 = new DockPaneStripGradient();
            TabGradient tabGradient2 = new TabGradient();
            DockPanelGradient dockPanelGradient2 = new DockPanelGradient();
            TabGradient tabGradient3 = new TabGradient();
            DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new DockPaneStripToolWindowGradient();
            TabGradient tabGradient4 = new TabGradient();
            TabGradient tabGradient5 = new TabGradient();
            DockPanelGradient dockPanelGradient3 = new DockPanelGradient();
            TabGradient tabGradient6 = new TabGradient();
            TabGradient tabGradient7 = new TabGradient();
            this.dockPanelBase = new DockPanelBase();
            this.SuspendLayout();
            // 
            // deviceInfoPanel
            // 
            this.deviceInfoPanel.Location = new Point(100, 100);
            // 
            // firmwareFileInfoPanel
            // 
            this.firmwareFileInfoPanel.Location = new Point(125, 125);
            // 
            // logPanel
            // 
            this.logPanel.Location = new Point(150, 150);
            // 
            // dockPanelBase
            // 
            this.dockPanelBase.ActiveAutoHideContent = null;
            this.dockPanelBase.Dock = DockStyle.Fill;
            this.dockPanelBase.DockBackColor = SystemColors.Control;
            this.dockPanelBase.DocumentStyle = DocumentStyle.DockingSdi;
            this.dockPanelBase.Location = new Point(5, 5);
            this.dockPanelBase.Name = "dockPanelBase";
            this.dockPanelBase.ServiceProvider = null;
            this.dockPanelBase.Size = new Size(799, 806);
            dockPanelGradient1.EndColor = SystemColors.ControlLight;
            dockPanelGradient1.StartColor = SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = SystemColors.Control;
            tabGradient1.StartColor = SystemColors.Control;
            tabGradient1.TextColor = SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new Font("Segoe UI", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = SystemColors.ControlLightLight;
            tabGradient2.StartColor = SystemColors.ControlLightLight;
            tabGradient2.TextColor = SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = SystemColors.Control;
            dockPanelGradient2.StartColor = SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = SystemColors.ControlLight;
            tabGradient3.StartColor = SystemColors.ControlLight;
            tabGradient3.TextColor = SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new Font("Segoe UI", 9F);
            tabGradient4.EndColor = SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = SystemColors.Control;
            tabGradient5.StartColor = SystemColors.Control;
            tabGradient5.TextColor = SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = SystemColors.ControlLight;
            dockPanelGradient3.StartColor = SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = Color.Transparent;
            tabGradient7.StartColor = Color.Transparent;
            tabGradient7.TextColor = SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanelBase.Skin = dockPanelSkin1;
            this.dockPanelBase.TabIndex = 0;
            // 
            // SingleDeviceBackupFirmwareDownloader
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(809, 816);
            this.Controls.Add(this.dockPanelBase);
            this.MinimumSize = new Size(800, 825);
            this.Name = "SingleDeviceBackupFirmwareDownloader";
            this.Text = "Firmware Downloader";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Explicit interface member that routes the dialog interface's Close to the form's Close.
        /// </summary>
        void IDialogView.Close()
        {
            Close();
        }

        /// <summary>
        /// Forwards subscriptions to the form's own Closed event, so interface subscribers are
        /// raised when the window closes.
        /// </summary>
        event EventHandler IDialogView.Closed
        {
            add
            {
                ((System.Windows.Forms.Form)this).Closed += value;
            }
            remove
            {
                ((System.Windows.Forms.Form)this).Closed -= value;
            }
        }

        /// <summary>
        /// Reads and writes the form's own Enabled state for callers that hold the view interface.
        /// </summary>
        bool IView.Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value;}
        }

        /// <summary>
        /// Raised when the main panel's download button, shown as Start, is clicked.
        /// </summary>
        public event EventHandler<EventArgs> Start;
        /// <summary>
        /// Raised after the option panel's selection changes and OptionSelection has been
        /// refreshed.
        /// </summary>
        public event EventHandler<EventArgs> OptionSelectionChanged;
    }
}
