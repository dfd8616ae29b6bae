/*
 * Hosts a docked firmware-download window for a single device that also offers backup options, and
 * relays the download sequence's reports to its panels. The constructors build the dock layout: it
 * is restored from a saved file or a default arrangement, and panel events are wired to handlers
 * that raise Start or load firmware files. Sequence callbacks move to the UI thread where needed.
 * They then update the device list, status text, progress bars and log before passing on to the
 * base class. Dispose saves the layout and unhooks the same six panel events that Initialize
 * hooked.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms.Backup;
using Zallevia.Scan.Forms.Backup.Panels;
using Zallevia.Scan.Forms.Firmware.Panels;
using Zallevia.Scan.Forms.Restore;
using System.Diagnostics;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.Scan.Forms.Firmware
{
    public class SingleDeviceBackupFirmwareDownloader : FirmwareDownloaderBase, ISingleDeviceBackupFirmwareDownloaderGui
    {
        /// <summary>
        /// File name passed to both LoadLayout and SaveLayout, so the dock arrangement saved on
        /// dispose is the one restored on the next open.
        /// </summary>
        private const string LayoutFile = "singleFwDownloadWithBackupLayout.xml";

        /// <summary>
        /// One-shot timer started on first activation; keeping it in a field keeps it reachable
        /// until its single callback fires.
        /// </summary>
        private System.Threading.Timer timer;
        private readonly ScanInformationVar scanInformationVar;
        private SingleDeviceBackupFirmwareDownloadPanel mainPanel;
        private OptionPanel backupPanel;
        /// <summary>
        /// Action text of the last log entry, compared in SetProgress so repeated reports of the
        /// same action add no new log lines.
        /// </summary>
        private string lastAction;
        /// <summary>
        /// Created in InitializeComponent, which is why both constructors call InitializeComponent
        /// before Initialize uses it to load the layout.
        /// </summary>
        private DockPanelBase dockPanelBase;

        /// <summary>
        /// User and Password read and write straight through to the main panel, so they hold
        /// whatever is currently typed there.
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
        /// The backup-related properties below all read from the option panel, either directly or
        /// through its FTP browser.
        /// </summary>
        public IRestoreOptions Options
        {
            get { return backupPanel.Options; }
        }

        public List<string> FileList
        {
            get { return backupPanel.FtpBrowser.FileList; }
        }

        public DeviceType.BackupSelection Selection
        {
            get { return backupPanel.Options.Selection; }
        }

        public IFtpBrowserGui FtpBrowserGui
        {
            get { return backupPanel.FtpBrowser; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parameterless constructor passes null for both arguments, so no service provider is
        /// attached and the option panel gets a null device.
        /// </summary>
        protected SingleDeviceBackupFirmwareDownloader()
        {
            InitializeComponent();
            Initialize(null, null);
        }

        public SingleDeviceBackupFirmwareDownloader(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            InitializeComponent();
            // Initialize receives the device as a parameter, so assigning the readonly field
            // afterwards does not affect the panels it builds.
            Initialize(serviceProvider, scanInformationVar);
            this.scanInformationVar = scanInformationVar;
        }

        /// <summary>
        /// Starts with a Cancel dialog result, restores the window size, and creates the main and
        /// option panels. It then places every panel in the dock, hooks the main panel's events and
        /// finally attaches the service provider when one is given.
        /// </summary>
        private void Initialize(IEditorServiceProvider serviceProvider, ScanInformationVar scanInformationVar)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            RecoverWindowSize();

            mainPanel = new SingleDeviceBackupFirmwareDownloadPanel
                            {
                                ConnectButtonVisible = false,
                                DownloadButtonEnabled = true,
                                DownloadButtonTranslationKey = "Start"
                            };
            backupPanel = new OptionPanel(scanInformationVar);

            // The delegate turns each saved persist string, a panel's type name, back into the
            // live panel instance; unknown strings yield null. A false result from LoadLayout
            // triggers the default arrangement below.
            if (!dockPanelBase.LoadLayout(LayoutFile, delegate (string persistString)
            {
                if (persistString == typeof(LogPanel).ToString())
                {
                    return logPanel;
                }
                if (persistString == typeof(DeviceInfoPanel).ToString())
                {
                    return deviceInfoPanel;
                }
                if (persistString == typeof(FirmwareFileInfoPanel).ToString())
                {
                    return firmwareFileInfoPanel;
                }
                if (persistString == typeof(SingleDeviceBackupFirmwareDownloadPanel).ToString())
                {
                    return mainPanel;
                }
                if (persistString == typeof(OptionPanel).ToString())
                {
                    return backupPanel;
                }
                return null;
            }))
            {
                // Default arrangement: the log, device-info and firmware-file panels auto-hide at
                // the bottom, the option panel auto-hides on the right at 0.4 of the width, and
                // the main panel fills the document area.
                logPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
                deviceInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
                dockPanelBase.DockRightPortion = 0.4;
                backupPanel.AutoHidePortion = 0.4;
                backupPanel.Show(dockPanelBase, DockState.DockRightAutoHide);
                firmwareFileInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
                mainPanel.Show(dockPanelBase, DockState.Document);
            }
            // Runs after either path, so a panel that a saved layout left closed is shown again in
            // its default position; the main panel is not part of these checks.
            if (logPanel.IsHidden)
                logPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
            if (deviceInfoPanel.IsHidden)
                deviceInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
            if (firmwareFileInfoPanel.IsHidden)
                firmwareFileInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
            if (backupPanel.IsHidden)
                backupPanel.Show(dockPanelBase, DockState.DockRightAutoHide);

            // These six subscriptions are removed one for one in Dispose, so any handler added
            // here needs a matching removal there.
            mainPanel.OnFirmwareFileSelectionChanged += MainPanelOnFirmwareFileSelectionChanged;
            mainPanel.OnFirmwareFileSelectionClicked += MainPanelOnFirmwareFileSelectionClicked;
            mainPanel.OnConnectClicked += MainPanelOnConnectClicked;
            mainPanel.OnDownloadClicked += MainPanelOnMainClicked;
            mainPanel.OnFileDragDrop += MainPanelOnFileDragDrop;
            mainPanel.OnFileDragEnter += MainPanelOnFileDragEnter;

            if (serviceProvider != null)
            {
                UserControl.SetServiceProvider(this, serviceProvider);
            }
        }

        public void AddLogMessage(string message)
        {
            logPanel.AddLogMessage(message);
        }

        public event EventHandler<EventArgs> Start;

        /// <summary>
        /// Posts itself to the UI thread when called from another thread, and disables the download
        /// button so the sequence cannot be started twice.
        /// </summary>
        public void OnSequenceStart()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(OnSequenceStart));
            }
            else
            {
                mainPanel.DownloadButtonEnabled = false;
            }
        }

        public void OnSequenceEnd()
        {
        }

        #region Overrides of FirmwareDownloaderBase

        /// <summary>
        /// Called from the download sequence on any thread; when a marshal is needed the whole
        /// call, base included, is reposted to the UI thread and runs once there.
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
                SetProgressStatusText(actionText);
                UpdateProgressBars(progress, subprogress);

                // The log gets a line only when the action text differs from the previous one. For
                // example, reports "Erase"/"block 1" then "Erase"/"block 2" give a single line
                // "<now> - Erase(block 1)". A change in additional info alone adds nothing, and a
                // null action text never differs from the initial null.
                if (!string.IsNullOrEmpty(actionText) || !string.IsNullOrEmpty(additionalInfo))
                {
                    if (actionText != lastAction)
                    {
                        lastAction = actionText;
                        logPanel.AddLogMessage(string.Format("{0} - {1}{2}", DateTime.Now, actionText,
                                                             string.IsNullOrEmpty(additionalInfo)
                                                                 ? string.Empty
                                                                 : "(" + additionalInfo + ")"));
                    }
                }
            }

            // Runs only on the UI thread, so the base receives every report once.
            base.SetProgress(device, actionText, progress, subprogress, additionalInfo);
        }

        /// <summary>
        /// Sets the Device Type Information in the GUI to view on the left side of the Dialog.
        /// </summary>
        /// <param name="device">The device</param>
        /// <param name="deviceInfo">The device Information</param>
        public override void SetGuiDeviceTypeInformation(ScanInformationVar device, Dictionary<string, object> deviceInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetGuiDeviceTypeInformation(device, deviceInfo)));
                return;
            }
            else
            {
                // A null device skips the device list but still refreshes the info panel from the
                // dictionary.
                if (device != null)
                {
                    mainPanel.AddDevice(device);
                    Update();
                }
                SetInformationText(deviceInfoPanel.DeviceInfo, deviceInfo, string.Empty);
            }

            // Like SetProgress, this runs only on the UI thread, after any reposted call.
            base.SetGuiDeviceTypeInformation(device, deviceInfo);
        }

        /// <summary>
        /// Sets the firmware fields for download.
        /// </summary>
        /// <param name="firmwareInfos">The information on the firmware files.</param>
        /// <param name="selectedFirmwareFile">The firmware file information that is selected for download.</param>
        public override void SetGuiFirmwareInformationList(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmwareFile)
        {
            // Hands the list and current selection to the main panel; unlike the other overrides
            // there is no thread check and no base call.
            mainPanel.ShowFirmwareFiles(firmwareInfos, selectedFirmwareFile);
        }

        /// <summary>
        /// The connection overrides below follow one pattern: set the device's progress icon,
        /// refresh the status text, repaint with Update and then call the base.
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

        public override void ConnectionCanceled(ScanInformationVar device, string text)
        {
            // While the form is closing the panels are left untouched, but the base is still told
            // about the cancellation.
            if (!InClosing)
            {
                mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed);
                SetProgressStatusText(text);
                Update();
            }

            base.ConnectionCanceled(device, text);
        }

        public override void Connected(ScanInformationVar device, string text)
        {
            // The incoming text is shown first, then SetDeviceConnectionState replaces it with the
            // translated connected message, so the translation is what remains visible.
            mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Connected);
            SetProgressStatusText(text);
            SetDeviceConnectionState(true);
            Update();

            base.Connected(device, text);
        }

        public override void NotConnected(ScanInformationVar device, string text, bool checkFailed)
        {
            // The incoming text is not displayed here; the status becomes the translated
            // not-connected message.
            mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed);
            SetDeviceConnectionState(false);

            base.NotConnected(device, text, checkFailed);
        }

        #endregion

        /// <summary>
        /// Event for Activated Form event	
        /// Intended use to get a Initialized Event after activation and the activation is finished	
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // VirginActivated makes this a one-time step: the timer fires once after 250 ms,
            // because its period is Timeout.Infinite, so OnInitialized runs after the first
            // activation has completed.
            if (!VirginActivated)
            {
                VirginActivated = true;
                timer = new System.Threading.Timer(OnInitializedTimerProc, null, 250, System.Threading.Timeout.Infinite);
            }
        }

        /// <summary>
        /// Frees managed ressources
        /// </summary>
        /// <param name="disposing">true if components should be disposed, otherwise false</param>
        protected override void Dispose(bool disposing)
        {
            // The layout is saved before base.Dispose tears down the controls, and it is saved
            // whether or not disposing is true.
            dockPanelBase.SaveLayout(LayoutFile);

            mainPanel.OnFirmwareFileSelectionChanged -= MainPanelOnFirmwareFileSelectionChanged;
            mainPanel.OnFirmwareFileSelectionClicked -= MainPanelOnFirmwareFileSelectionClicked;
            mainPanel.OnConnectClicked -= MainPanelOnConnectClicked;
            mainPanel.OnDownloadClicked -= MainPanelOnMainClicked;
            mainPanel.OnFileDragDrop -= MainPanelOnFileDragDrop;
            mainPanel.OnFileDragEnter -= MainPanelOnFileDragEnter;

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Raises Start for subscribers; with none attached a click on the main button does nothing
        /// further.
        /// </summary>
        private void OnStart()
        {
            if (Start != null)
                Start(this, EventArgs.Empty);
        }

        /// <summary>
        /// The timer callback runs on a thread-pool thread, so OnInitialized is marshalled to the
        /// UI thread with a blocking Invoke.
        /// </summary>
        private void OnInitializedTimerProc(object state)
        {
            if (InvokeRequired) Invoke(new MethodInvoker(OnInitialized));
            else OnInitialized();
        }

        /// <summary>
        /// Sets the Progressstatus in the Panel
        /// </summary>
        /// <param name="text"></param>
        private void SetProgressStatusText(string text)
        {
            // Null or empty text is ignored, so the previous status stays on screen.
            if (!string.IsNullOrEmpty(text))
                mainPanel.SetProgressStatusText(text);
        }

        /// <summary>
        /// Sets the DownloadProgressbar in the Panel
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="subProgress"></param>
        private void UpdateProgressBars(double progress, double subProgress)
        {
            // Any exception from the panel is only written to debug output. The finally block
            // still queues a repaint unless the form is already disposed.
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
                if (!IsDisposed)
                    BeginInvoke(new MethodInvoker(Update));
            }
        }

        /// <summary>
        /// Sets the connection state to Inactive or Active.
        /// </summary>
        /// <param name="connected">True if connection is active, otherwise false.</param>
        private void SetDeviceConnectionState(bool connected)
        {
            // Both messages come from translation keys looked up in the service provider's table,
            // which must be a TranslationTable for the cast to succeed.
            mainPanel.SetProgressStatusText(connected
                                                ? ((TranslationTable)ServiceProvider.TransTable).Translate("ConnectedToDevice")
                                                : ((TranslationTable)ServiceProvider.TransTable).Translate("NotConnectedWithDevice"));
            Update();
        }

        /// <summary>
        /// The selection in the file selection combobox was changed.
        /// </summary>
        private void MainPanelOnFirmwareFileSelectionChanged(object sender, FirmwareFileSelection.FirmwareFileSelectionArgs e)
        {
            // SelectedInfo is stored before the file is loaded, so the load sees the new
            // selection.
            SelectedInfo = e.FirmwareInfo;
            string path = e.FirmwareInfo.File;
            OnLoadFirmwareFile(path);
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

        private void MainPanelOnFileDragEnter(object sender, DragEventArgs e)
        {
            // A drop is offered as Copy only for file-drop data from which a firmware file name
            // can be taken; anything else shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && (GetDragDropFirmwareFile(e) != string.Empty))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void MainPanelOnFileDragDrop(object sender, DragEventArgs e)
        {
            // Drops without a usable path are ignored. Otherwise the file is loaded and its
            // information added to the firmware list under a wait cursor.
            string path = GetDragDropFirmwareFile(e);
            if (!String.IsNullOrEmpty(path))
            {
                Cursor.Current = Cursors.WaitCursor;
                FirmwareInformationEventArgs newInfo = OnLoadFirmwareFile(path);
                OnAddFirmware(newInfo);
                Cursor.Current = Cursors.Default;
                Update();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the dock panel that fills the form in single-document mode with a system-colour
        /// skin, gives the log, device-info and firmware-file panels starting locations, and
        /// enables dropping on the form with an 800 by 825 minimum size.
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
            this.deviceInfoPanel.Location = new System.Drawing.Point(100, 100);
            // 
            // firmwareFileInfoPanel
            // 
            this.firmwareFileInfoPanel.Location = new System.Drawing.Point(125, 125);
            // 
            // logPanel
            // 
            this.logPanel.Location = new System.Drawing.Point(150, 150);
            // 
            // dockPanelBase
            // 
            this.dockPanelBase.ActiveAutoHideContent = null;
            this.dockPanelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelBase.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanelBase.DocumentStyle = DocumentStyle.DockingSdi;
            this.dockPanelBase.Location = new System.Drawing.Point(5, 5);
            this.dockPanelBase.Name = "dockPanelBase";
            this.dockPanelBase.ServiceProvider = null;
            this.dockPanelBase.Size = new System.Drawing.Size(799, 806);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanelBase.Skin = dockPanelSkin1;
            this.dockPanelBase.TabIndex = 0;
            // 
            // SingleDeviceBackupFirmwareDownloader
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 816);
            this.Controls.Add(this.dockPanelBase);
            this.MinimumSize = new System.Drawing.Size(800, 825);
            this.Name = "SingleDeviceBackupFirmwareDownloader";
            this.Text = "Firmware Downloader";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
