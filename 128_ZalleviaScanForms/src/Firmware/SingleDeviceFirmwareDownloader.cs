/*
 * Runs a firmware download to one device as a Windows Forms dialog. It arranges a log panel, a
 * device information panel, a firmware file panel and a main download panel in a docking host,
 * restoring that arrangement from a layout file on start and saving it again on close. User
 * actions on the main panel (browse, drag and drop, file selection, connect, download) turn into
 * base-class calls or into the Connect and IsConnected events, which the owner answers. The owner
 * reports connection and download stages back through the overridden state methods, which switch
 * the panel's buttons and progress icons. Progress and device reports that arrive off the UI
 * thread are reposted to it with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms.Firmware.Panels;
using Zallevia.Scan.Interfaces;
using Zallevia.Sys.Persistance;
using WeifenLuo.WinFormsUI.Docking;
using Timer = System.Threading.Timer;

namespace Zallevia.Scan.Forms.Firmware
{
    public class SingleDeviceFirmwareDownloader : FirmwareDownloaderBase, ISingleDeviceFirmwareDownloaderGui
    {
        /// <summary>
        /// When true, the main panel's connect button is hidden. Initialize reads this field once,
        /// so it must already be set when Initialize runs, as the four-argument constructor does.
        /// </summary>
        private bool _connect;
        /// <summary>
        /// One-shot timer created on the first activation and disposed in OnClosed.
        /// </summary>
        private Timer _timer;
        private const string LayoutFile = "SingleDeviceFirmwareDownloaderLayout.xml";
        private SingleDeviceFirmwareDownloadPanel _mainPanel;
        /// <summary>
        /// Action text last written to the log, so repeated progress reports for the same action
        /// produce one log line.
        /// </summary>
        private string _lastAction;
        private readonly IEditorServiceProvider _serviceProvider;
        private System.ComponentModel.IContainer components;
        private DockPanelBase dockPanelBase;


        /// <summary>
        /// Setting this after construction changes only the field; the connect button's visibility
        /// was fixed by Initialize.
        /// </summary>
        public bool ConnectButt
        {
            get => _connect;
            set => _connect = value;
        }

        public SingleDeviceFirmwareDownloader(IModel model)
            : base(model)
        {
            InitializeComponent();
            Initialize();
        }

        protected SingleDeviceFirmwareDownloader()
        {
            InitializeComponent();
            Initialize();
        }

        public SingleDeviceFirmwareDownloader(IDeviceType deviceType, IEditorServiceProvider serviceProvider, bool connect, DialogStartPosition startPosition)
            : base(serviceProvider)
        {
            InitializeComponent();
            // Assigned before Initialize so the main panel is built with the matching connect
            // button visibility.
            _connect = connect;
            Initialize();
            // A plain cast, so DialogStartPosition values must carry the same numbers as
            // FormStartPosition.
            StartPosition = (System.Windows.Forms.FormStartPosition)startPosition;
        }

        /// <summary>
        /// The controls the older multi-device view derived from this one (MultipleDeviceSerialFirmwareDownloader) places
        /// and enables: download and connect button and progress status of the main panel, the device information panel.
        /// </summary>
        protected EditorSDK.Forms.Button fwDownload => _mainPanel.DownloadButton;

        protected EditorSDK.Forms.Button connectToDevice => _mainPanel.ConnectButton;

        protected ProgressStatus progressStatus => _mainPanel.ProgressStatus;

        protected Control deviceConnectionStatusGroup => deviceInfoPanel;

        /// <summary>
        /// Closes the window after a successful download.
        /// </summary>
        protected bool CloseOnEndFirwmareDownload { get; set; }

        public SingleDeviceFirmwareDownloader(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            InitializeComponent();
            Initialize();
            _serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Builds the main panel, restores or creates the dock layout and wires the panel events.
        /// </summary>
        private void Initialize()
        {
            // Cancel is the default result; only EndFirmwareDownload sets OK, after a successful
            // download when CloseOnEndFirwmareDownload is set.
            DialogResult = DialogResult.Cancel;
            RecoverWindowSize();
            _mainPanel = new SingleDeviceFirmwareDownloadPanel
            {
                ConnectButtonVisible = !_connect,
            };

            // The callback maps each persisted type name back to the existing panel instance and
            // returns null for any other name. If LoadLayout returns false, the default
            // arrangement is used: the three tool panels auto-hidden at the bottom and the main
            // panel as the document.
            if (!dockPanelBase.LoadLayout(LayoutFile, persistString =>
                {
                    if (persistString == typeof(LogPanel).ToString())
                        return logPanel;
                    if (persistString == typeof(DeviceInfoPanel).ToString())
                        return deviceInfoPanel;
                    if (persistString == typeof(FirmwareFileInfoPanel).ToString())
                        return firmwareFileInfoPanel;
                    if (persistString == typeof(SingleDeviceFirmwareDownloadPanel).ToString())
                        return _mainPanel;
                    return null;
                }))
            {
                logPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
                deviceInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
                firmwareFileInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
                _mainPanel.Show(dockPanelBase, DockState.Document);
            }

            // A restored layout can still leave a tool panel hidden; each of the three is shown
            // again at the bottom. The main panel gets no such check.
            if (logPanel.IsHidden)
                logPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
            if (deviceInfoPanel.IsHidden)
                deviceInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
            if (firmwareFileInfoPanel.IsHidden)
                firmwareFileInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);

            _mainPanel.OnFirmwareFileSelectionChanged += MainPanelOnFirmwareFileSelectionChanged;
            _mainPanel.OnFirmwareFileSelectionClicked += MainPanelOnFirmwareFileSelectionClicked;
            _mainPanel.OnConnectClicked += MainPanelOnConnectClicked;
            _mainPanel.OnDownloadClicked += MainPanelOnMainClicked;
            _mainPanel.OnFileDragDrop += MainPanelOnFileDragDrop;
            _mainPanel.OnFileDragEnter += MainPanelOnFileDragEnter;
            _mainPanel.OnFirmwareFileBrowse += MainPanelOnFileBrowse;
            // File selection stays off until Connected turns it on.
            _mainPanel.FileSelectionEnabled = false;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            _mainPanel.BeforeClosing();

            base.OnClosing(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Only the first activation starts the timer; later activations, such as returning
            // focus to the window, do nothing here.
            if (!VirginActivated)
            {
                VirginActivated = true;
                // Fires once after 250 ms (an Infinite period means no repeat), so OnInitialized
                // runs after the form has been activated rather than during activation.
                _timer = new Timer(OnInitializedTimerProc, null, 250, Timeout.Infinite);
            }
        }
        private void OnInitializedTimerProc(object state)
        {
            // The callback runs on a thread-pool thread, so Invoke normally marshals OnInitialized
            // to the UI thread and waits for it.
            if (InvokeRequired)
                Invoke(new MethodInvoker(OnInitialized));
            else
                OnInitialized();
        }

        private void MainPanelOnFileDragEnter(object sender, DragEventArgs e)
        {
            // The drop is accepted as a copy only when the data holds files and
            // GetDragDropFirmwareFile yields a name other than the empty string.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && GetDragDropFirmwareFile(e) != string.Empty)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// A dropped file is added but not selected in the panel, unlike a browsed one.
        /// </summary>
        private void MainPanelOnFileDragDrop(object sender, DragEventArgs e)
        {
            var fwFile = GetDragDropFirmwareFile(e);
            if (!string.IsNullOrEmpty(fwFile))
            {
                bool exists;
                AddFirmwareFile(fwFile, out exists);
            }
        }

        /// <summary>
        /// The browsed file is added and then selected only when the event reports no error. The
        /// Exists flag from the load is passed on to the panel.
        /// </summary>
        private void MainPanelOnFileBrowse(object sender, FirmwareInformationEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.FirmwareFile))
            {
                bool exists;
                AddFirmwareFile(e.FirmwareFile, out exists);
                if (!e.Error)
                {
                    _mainPanel.SelectFirmwareFile(e.FirmwareFile, exists);
                }
            }
        }

        /// <summary>
        /// Loads the file through the base, hands the result to OnAddFirmware and returns its
        /// Exists flag. The wait cursor is shown during the load, and the form is repainted
        /// afterwards.
        /// </summary>
        private void AddFirmwareFile(string fwFile, out bool exists)
        {
            exists = false;

            Cursor.Current = Cursors.WaitCursor;
                var eventArgs = OnLoadFirmwareFile(fwFile);
                OnAddFirmware(eventArgs);
                exists = eventArgs.Exists;
            Cursor.Current = Cursors.Default;

            Update();
        }

        protected override void OnClosed(EventArgs e)
        {
            // The layout is written and the start timer stopped when the window closes (the callers
            // never dispose it, and neither a finalizer nor a late timer may touch it); the next
            // session finds the layout where Initialize reads it.
            dockPanelBase.SaveLayout(LayoutFile);
            _timer?.Dispose();
            base.OnClosed(e);
        }

        /// <summary>
        /// The panel handlers are detached on every call, whether or not disposing is set;
        /// components are released only when disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _mainPanel.OnFirmwareFileSelectionChanged -= MainPanelOnFirmwareFileSelectionChanged;
            _mainPanel.OnFirmwareFileSelectionClicked -= MainPanelOnFirmwareFileSelectionClicked;
            _mainPanel.OnConnectClicked -= MainPanelOnConnectClicked;
            _mainPanel.OnDownloadClicked -= MainPanelOnMainClicked;
            _mainPanel.OnFileDragDrop -= MainPanelOnFileDragDrop;
            _mainPanel.OnFileDragEnter -= MainPanelOnFileDragEnter;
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
        /// Null or empty text is ignored, so a progress report without action text keeps the
        /// previous status line.
        /// </summary>
        private void SetProgressStatusText(string text)
        {
            if (!string.IsNullOrEmpty(text))
                _mainPanel.SetProgressStatusText(text);
        }

        /// <summary>
        /// Exceptions from the panel are written to debug output and swallowed, so a progress
        /// report does not throw back into its caller. A repaint is queued unless the form is
        /// already disposed.
        /// </summary>
        private void UpdateProgressBars(double progress, double subProgress)
        {
            try
            {
                _mainPanel.UpdateProgressBars(progress, subProgress);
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
        /// When it is visible, the connect button is enabled only while no device is connected. The
        /// status text is translated, and browsing is enabled in both states.
        /// </summary>
        private void SetDeviceConnectionState(bool connected)
        {
            if (_mainPanel.ConnectButtonVisible)
                _mainPanel.ConnectButtonEnabled = !connected;

            _mainPanel.SetProgressStatusText(connected ? ServiceProvider.TransTable.Translate("ConnectedToDevice") : ServiceProvider.TransTable.Translate("NotConnectedWithDevice"));
            _mainPanel.BrowseButtonEnabled = true;
            Update();
        }

        /// <summary>
        /// Clicking a file entry starts a download only if that file is already Loaded. A file in
        /// any other state does nothing here, while the download button accepts any selected file.
        /// </summary>
        private void MainPanelOnFirmwareFileSelectionClicked(object sender, EventArgs e)
        {
            if (SelectedInfo != null && SelectedInfo.FirmwareFileLoadState == FirmwareLoadState.Loaded)
                OnDownloadFirmware(new FirmwareInformationEventArgs(SelectedInfo.File));
        }

        /// <summary>
        /// Needs a selection with a non-empty file name; otherwise an error box is shown and
        /// nothing is downloaded.
        /// </summary>
        private void MainPanelOnMainClicked(object sender, EventArgs e)
        {
            if (SelectedInfo != null && !string.IsNullOrEmpty(SelectedInfo.File))
                OnDownloadFirmware(new FirmwareInformationEventArgs(SelectedInfo.File));
            else
                MessageBox.Show(ServiceProvider.TransTable.Translate("No firmware file selected!"), ServiceProvider.TransTable.Translate("FirmwareFile"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void MainPanelOnConnectClicked(object sender, EventArgs e)
        {
            OnConnect();
        }

        /// <summary>
        /// The owner answers by setting State on the arguments. With no subscriber, OnIsConnected
        /// returns the value a new StateEventArgs holds.
        /// </summary>
        public event EventHandler<StateEventArgs> IsConnected;
        private bool OnIsConnected()
        {
            var eventArgs = new StateEventArgs();

            if (IsConnected != null)
                IsConnected(this, eventArgs);

            return eventArgs.State;
        }

        /// <summary>
        /// The lock on logPanel serializes log writes from different callers. Each message is
        /// prefixed with DateTime.Now in the default format and " - ".
        /// </summary>
        private void AddLog(string message)
        {
            lock (logPanel)
            {
                logPanel.AddLogMessage(string.Format("{0} - {1}", DateTime.Now, message));
            }
        }

        public override void SetProgress(ScanInformationVar device, string actionText, double progress, double subprogress, string additionalInfo)
        {
            // Progress reports come from the download thread; the call reposts itself to the UI
            // thread, where the base method is then called once.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(() => SetProgress(device, actionText, progress, subprogress, additionalInfo)));
            else
            {
                SetProgressStatusText(actionText);
                UpdateProgressBars(progress, subprogress);

                // Any progress report disables a visible connect button; EndFirmwareDownload
                // enables it again.
                if (_mainPanel.ConnectButtonVisible && _mainPanel.ConnectButtonEnabled)
                    _mainPanel.ConnectButtonEnabled = false;

                // Example: reports "Writing", "Writing", then "Verifying" with additional info
                // "2/10" log "Writing" and "Verifying(2/10)". A report with only additional info
                // logs "(info)" when the last action was non-empty, and it resets _lastAction.
                if (!string.IsNullOrEmpty(actionText) || !string.IsNullOrEmpty(additionalInfo))
                    if (actionText != _lastAction)
                    {
                        _lastAction = actionText;

                        var info = string.IsNullOrEmpty(additionalInfo) ? string.Empty : "(" + additionalInfo + ")";
                        AddLog(actionText + info);
                    }
                base.SetProgress(device, actionText, progress, subprogress, additionalInfo);
            }
        }

        /// <summary>
        /// Progress of a device's action.
        /// </summary>
        public virtual void SetProgress(ScanInformationVar device, DeviceActions action, string actionText, double progress, double subprogress)
        {
            // The action value is dropped; only the text reaches the status line and the log.
            SetProgress(device, actionText, progress, subprogress, string.Empty);
        }

        /// <summary>
        /// Shows the loaded firmware's version, release date and notes.
        /// </summary>
        public virtual void SetInformationOnLoadedFirmware(IFirmwareInformation firmwareInformation)
        {
            // Only the version goes into the dictionary; the release date and the notes are passed
            // separately.
            SetGuiFirmwareInformation(new Dictionary<string, object> { { "Version", firmwareInformation.Version } }, firmwareInformation.ReleaseDate,
                firmwareInformation.ShortReleaseNotes, firmwareInformation.LongReleaseNotes);
        }

        public override void SetGuiDeviceTypeInformation(ScanInformationVar device, Dictionary<string, object> deviceInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetGuiDeviceTypeInformation(device, deviceInfo)));
            }
            else
            {
                if (device != null)
                {
                    _mainPanel.AddDevice(device);

                    var initialDirectory = string.Empty;
                    // The key joins the scan handler's runtime type name and the hardware type id,
                    // so each device kind remembers its own last firmware directory. For example,
                    // handler type "N.Handler" with id 7 gives "N.Handler-7".
                    var varName = string.Format("{0}-{1}", ((object) device.DeviceTypeAttached.ScanHandler).GetType(), device.DeviceTypeAttached.HardwareTypeId);
                    // If nothing is stored under the key, the panel keeps its current directory.
                    if (StorageManager.LoadStringValue(Path.Combine("FirmwareDownloader", varName), "Directory", ref initialDirectory))
                        _mainPanel.FirmwareDirectory = initialDirectory;
                    _mainPanel.FirmwareFileExtensions = device.DeviceTypeAttached.GetFirmwareFileExtensions(device);

                    Update();
                }

                // The device info text is set even when device is null, in which case the device
                // list is left unchanged.
                SetInformationText(deviceInfoPanel.DeviceInfo, deviceInfo, string.Empty);
                base.SetGuiDeviceTypeInformation(device, deviceInfo);
            }
        }

        /// <summary>
        /// Unlike SetProgress, this touches the panel without a thread check, so it must be called
        /// on the UI thread, like the stage methods below.
        /// </summary>
        public override void SetGuiFirmwareInformationList(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmwareFile)
        {
            _mainPanel.ShowFirmwareFiles(firmwareInfos, selectedFirmwareFile);
        }

        /// <summary>
        /// Marks the device as in progress and locks download and browse before the base is
        /// notified.
        /// </summary>
        public override void BeforeFirmwareDownload(ScanInformationVar device, string text)
        {
            _mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.InProgress);
            _mainPanel.DownloadButtonEnabled = false;
            _mainPanel.BrowseButtonEnabled = false;
            Update();
            base.BeforeFirmwareDownload(device, text);
        }

        /// <summary>
        /// Locks download and browse again for each download stage report.
        /// </summary>
        public override void FirmwareDownload(ScanInformationVar device, string text)
        {
            _mainPanel.DownloadButtonEnabled = false;
            _mainPanel.BrowseButtonEnabled = false;
        }

        /// <summary>
        /// Sets the device icon to Finished or Failed and enables a visible connect button again;
        /// download and browse stay as they were. The window closes only after the base has handled
        /// the end, and only on success with CloseOnEndFirwmareDownload set.
        /// </summary>
        public override void EndFirmwareDownload(ScanInformationVar device, string text, bool success)
        {
            _mainPanel.SetDeviceProgressState(device, success ? SingleDeviceGlacialList.ProgressImageIndex.Finished : SingleDeviceGlacialList.ProgressImageIndex.Failed);
            if (_mainPanel.ConnectButtonVisible)
                _mainPanel.ConnectButtonEnabled = true;
            Update();
            base.EndFirmwareDownload(device, text, success);
            if (success && CloseOnEndFirwmareDownload)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        public override void AddLogMessage(string message)
        {
            AddLog(message);
        }

        public event EventHandler<EventArgs> Connect;
        private void OnConnect()
        {
            if (Connect != null)
                Connect(this, EventArgs.Empty);
        }

        /// <summary>
        /// Locks all three buttons while a connection is attempted; Connected, NotConnected or
        /// ConnectionCanceled unlocks them as each one decides.
        /// </summary>
        public override void Connecting(ScanInformationVar device, string text)
        {
            _mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Connecting);
            SetProgressStatusText(text);
            _mainPanel.DownloadButtonEnabled = false;
            _mainPanel.BrowseButtonEnabled = false;
            if (_mainPanel.ConnectButtonVisible)
                _mainPanel.ConnectButtonEnabled = false;
            Update();
            base.Connecting(device, text);
        }

        public override void ConnectionCanceled(ScanInformationVar device, string text)
        {
            // While the window is closing, the panel is left alone, but the base is still
            // notified. Otherwise download stays off and browse is enabled again.
            if (!InClosing)
            {
                _mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed);
                SetProgressStatusText(text);
                _mainPanel.DownloadButtonEnabled = false;
                _mainPanel.BrowseButtonEnabled = true;
                Update();
            }
            base.ConnectionCanceled(device, text);
        }

        /// <summary>
        /// This is where file selection first becomes possible, since Initialize turned it off.
        /// </summary>
        public override void Connected(ScanInformationVar device, string text)
        {
            _mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Connected);
            _mainPanel.FileSelectionEnabled = true;
            SetProgressStatusText(text);
            SetDeviceConnectionState(true);
            _mainPanel.BrowseButtonEnabled = true;
            Update();
            base.Connected(device, text);
        }

        /// <summary>
        /// Marks the device Failed. SetDeviceConnectionState re-enables connect and browse, and
        /// file selection stays as it was.
        /// </summary>
        public override void NotConnected(ScanInformationVar device, string text, bool checkFailed)
        {
            _mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed);
            SetDeviceConnectionState(false);
            base.NotConnected(device, text, checkFailed);
        }

        public override void SetDeviceFirmwareVersion(ScanInformationVar scanInformationVar, string firmwareVersion)
        {
            _mainPanel.SetDeviceFirmwareVersion(scanInformationVar, firmwareVersion);
            base.SetDeviceFirmwareVersion(scanInformationVar, firmwareVersion);
        }
        /// <summary>
        /// Stores the selection and loads its file through the base.
        /// </summary>
        private void MainPanelOnFirmwareFileSelectionChanged(object sender, FirmwareFileSelection.FirmwareFileSelectionArgs e)
        {
            SelectedInfo = e.FirmwareInfo;

            if (SelectedInfo != null)
            {
                var fwFile = SelectedInfo.File;
                OnLoadFirmwareFile(fwFile);
            }
            // Download is enabled only for a selected file while the owner reports a connection,
            // and only in the UnLoaded or Loaded state; any other load state keeps it off. Because
            // of short-circuit evaluation, IsConnected is raised only when something is selected.
            _mainPanel.DownloadButtonEnabled = SelectedInfo != null && OnIsConnected() &&
                                               (e.FirmwareInfo.FirmwareFileLoadState == FirmwareLoadState.UnLoaded || 
                                                   e.FirmwareInfo.FirmwareFileLoadState == FirmwareLoadState.Loaded);

            Update();
        }

        #region Windows Kram

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.dockPanelBase = new Zallevia.Scan.Forms.DockPanelBase();
            this.SuspendLayout();
            // 
            // deviceInfoPanel
            // 
            this.deviceInfoPanel.Location = new System.Drawing.Point(200, 200);
            // 
            // firmwareFileInfoPanel
            // 
            this.firmwareFileInfoPanel.Location = new System.Drawing.Point(25, 25);
            // 
            // logPanel
            // 
            this.logPanel.Location = new System.Drawing.Point(50, 50);
            // 
            // dockPanelBase
            // 
            this.dockPanelBase.ActiveAutoHideContent = null;
            this.dockPanelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelBase.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanelBase.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanelBase.Location = new System.Drawing.Point(5, 5);
            this.dockPanelBase.Name = "dockPanelBase";
            this.dockPanelBase.ServiceProvider = null;
            this.dockPanelBase.Size = new System.Drawing.Size(934, 676);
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
            // SingleDeviceFirmwareDownloader
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(944, 686);
            this.Controls.Add(this.dockPanelBase);
            this.MinimumSize = new System.Drawing.Size(960, 720);
            this.Name = "SingleDeviceFirmwareDownloader";
            this.Text = "Firmware downloader";
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Explicit IDialogView member that forwards to the form's own Close.
        /// </summary>
        void IDialogView.Close() => Close();

        /// <summary>
        /// Interface subscribers are attached to the form's own Closed event, so they are called
        /// when the form raises it.
        /// </summary>
        event EventHandler IDialogView.Closed
        {
            add => ((System.Windows.Forms.Form)this).Closed += value;
            remove => ((System.Windows.Forms.Form)this).Closed -= value;
        }

        /// <summary>
        /// Maps IView.Enabled onto the control's Enabled property.
        /// </summary>
        bool IView.Enabled
        {
            get => Enabled;
            set => Enabled = value;
        }
    }
}
