using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Log;
using Zallevia.EditorSDK.Html;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms.Firmware.Panels;
using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.Forms.Firmware
{
    public partial class MultipleDeviceParallelFirmwareDownloader : FirmwareDownloaderBase, IMultipleDeviceFirmwareDownloaderGui
    {
        private const string LayoutFile = "multiFwDownloadLayout.xml";

        /// <summary>
        /// Device type of the first device; shown in the window title
        /// </summary>
        private readonly string firmwareDownloaderDeviceType;

        #region Private Variables

        private Panels.MultiDeviceFirmwareDownloadPanel mainPanel;

        #endregion

        #region Constructor

        public MultipleDeviceParallelFirmwareDownloader()
        {
            InitializeComponent();

            RecoverWindowSize();
        }

        public MultipleDeviceParallelFirmwareDownloader(IEditorServiceProvider serviceProvider,
            ScanInformationVarList scanInformationVars): base(serviceProvider)
        {
            InitializeComponent();

            Initialize(serviceProvider);

            // The title shows the first device's type; with a null or empty list the plain title
            // is used.
            firmwareDownloaderDeviceType = (scanInformationVars != null && scanInformationVars.Count > 0) ? scanInformationVars[0].DeviceType : string.Empty;

            if (scanInformationVars != null)
            {
                foreach (var scanInformationVar in scanInformationVars)
                {
                    this.mainPanel.AddDevice(scanInformationVar);
                }
            }
        }

        #endregion

        #region Form Methods

        private void Initialize(IEditorServiceProvider serviceProvider)
        {
            DialogResult = DialogResult.Cancel;

            RecoverWindowSize();

            // The main panel is created in code rather than the designer because the layout
            // callback must be able to return this same instance.
            this.mainPanel = new MultiDeviceFirmwareDownloadPanel();

            // LoadLayout asks this callback to map each persisted type name to a panel instance;
            // unknown names return null and are not restored. If no saved layout could be loaded,
            // the default layout below is used.
            if (!dockPanelBase.LoadLayout(LayoutFile, persistString =>
            {
                if (persistString == typeof(LogPanel).ToString())
                {
                    return (IDockContent)this.logPanel;
                }

                if (persistString == typeof(FirmwareFileInfoPanel).ToString())
                {
                    return this.firmwareFileInfoPanel;
                }

                if (persistString == typeof(MultiDeviceFirmwareDownloadPanel).ToString())
                {
                    return this.mainPanel;
                }

                return null;
            }))
            {
                this.logPanel.Show(this.dockPanelBase, DockState.DockBottomAutoHide);
                this.firmwareFileInfoPanel.Show(this.dockPanelBase, DockState.DockBottomAutoHide);
                this.mainPanel.Show(this.dockPanelBase, DockState.Document);
            }

            // A saved layout may leave the log or file info panel closed, so both are shown again
            // to keep them reachable.
            if (this.logPanel.IsHidden)
                this.logPanel.Show(this.dockPanelBase, DockState.DockBottomAutoHide);
            if (this.firmwareFileInfoPanel.IsHidden)
                this.firmwareFileInfoPanel.Show(this.dockPanelBase, DockState.DockBottomAutoHide);

            // These handlers are detached again in Dispose, so add or remove them in both places.
            this.mainPanel.OnFirmwareFileSelectionChanged += MainPanelOnFirmwareFileSelectionChanged;
            this.mainPanel.OnFirmwareFileSelectionClicked += MainPanelOnFirmwareFileSelectionClicked;
            this.mainPanel.OnDownloadClicked += MainPanelOnMainClicked;
            this.mainPanel.OnFileDragDrop += MainPanelOnFileDragDrop;
            this.mainPanel.OnFileDragEnter += MainPanelOnFileDragEnter;
            if (serviceProvider != null)
            {
                Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
            }
        }

        #endregion

        #region Implementation of IMultipleDeviceFirmwareDownloaderGui

        /// <summary>
        /// Called when the download process for a single device gets canceled.
        /// </summary>
        /// <param name="device">The scan information variable of the affected device.</param>
        /// <param name="text">In addition provided cancel text.</param>
        public override void ConnectionCanceled(ScanInformationVar device, string text)
        {
            // Only the last device to finish forwards the cancel to the base class, so one device
            // cancelling does not end the whole run while others are still working.
            if (OnIsLastDevice()) base.ConnectionCanceled(device, text);
        }

        /// <summary>
        /// Informs about the connecting state.
        /// </summary>
        /// <param name="device">The scan information variable of the affected device.</param>
        /// <param name="text">In addition provided text.</param>
        public override void Connecting(ScanInformationVar device, string text)
        {
            base.Connecting(device, text);
            SetListViewGUIState(device, SingleDeviceGlacialList.ProgressImageIndex.Connecting, text);
            // Download stays disabled from the first connect attempt until the last device reports
            // back.
            this.mainPanel.DownloadButtonEnabled = false;

        }

        /// <summary>
        /// Informs about the connected state.
        /// </summary>
        /// <param name="device">The scan information variable of the affected device.</param>
        /// <param name="text">In addition provided text.</param>
        public override void Connected(ScanInformationVar device, string text)
        {
        }

        /// <summary>
        /// Informs about the Not connected state.
        /// </summary>
        /// <param name="device">The scan information variable of the affected device.</param>
        /// <param name="text">In addition provided text.</param>
        /// <param name="checkFailed">if the usererrorstate is VersionCheckErrorResume or ResumeVersionCheckError</param>
        public override void NotConnected(ScanInformationVar device, string text, bool checkFailed )
        {
            SetListViewGUIState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed, text);
            // The browse and download controls come back only after the last device reports, so a
            // new download cannot start while other devices are still busy.
            if (OnIsLastDevice())
            {
                EnableBrowseButton(true);
                this.mainPanel.DownloadButtonEnabled = true;
            }
        }

        /// <summary>
        /// Informs about the starting download process.
        /// </summary>
        /// <param name="device">The scan information variable of the affected device.</param>
        /// <param name="text">In addition provided text.</param>
        public override void BeforeFirmwareDownload(ScanInformationVar device, string text)
        {
            SetListViewGUIState(device, SingleDeviceGlacialList.ProgressImageIndex.InProgress, text);
        }

        /// <summary>
        /// Informs about the ending download process.
        /// </summary>
        /// <param name="device">The scan information variable of the affected device.</param>
        /// <param name="text">In addition provided text.</param>
        /// <param name="success">true if this firmware download to this device was successful.</param>
        public override void EndFirmwareDownload(ScanInformationVar device, string text, bool success)
        {
            SetListViewGUIState(device, success ? SingleDeviceGlacialList.ProgressImageIndex.OK : SingleDeviceGlacialList.ProgressImageIndex.Failed, text);
            // When the last device ends, the progress bars are reset to zero and browsing is
            // allowed again.
            if (OnIsLastDevice())
            {
                this.mainPanel.UpdateProgressBars(0, 0);
                EnableBrowseButton(true);
            }
        }

        /// <summary>
        /// The same value drives both progress bars.
        /// </summary>
        public void SetOverallProgress(double progress)
        {
            this.mainPanel.UpdateProgressBars(progress, progress);
        }

        /// <summary>
        /// Sets the progress bar of the affected device.
        /// </summary>
        /// <param name="device">The scan information variable of the affected device.</param>
        /// <param name="actionText">In addition provided text.</param>
        /// <param name="progress">Download progress.</param>
        /// <param name="subprogress">Erase memory progress.</param>
        /// <param name="additionalInfo">Optional Information</param>
        public override void SetProgress(ScanInformationVar device, string actionText, double progress,
                                         double subprogress, string additionalInfo)
        {
            // Progress can arrive from worker threads, so the call is re-posted to the UI thread
            // with BeginInvoke; the re-entered call then takes the else branch. The base
            // SetProgress runs only in the else branch, so it runs once, on the UI thread.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(() =>
                {
                    // Exceptions here are swallowed because the form may already be closing or
                    // disposed when the posted delegate runs.
                    try
                    {
                        SetProgress(device, actionText, progress, subprogress, additionalInfo);
                    }
                    catch (Exception)
                    {
                        // We do not care about updating the GUI while shutting down
                    }
                }));
            else
            {
                try
                {
                    this.mainPanel.SetDeviceProgress(device, progress, actionText);
                }
                catch (Exception)
                {
                    // We do not care about updating the GUI while shutting down
                }

                // A log line is written only when there is some text; e.g. actionText "Erasing"
                // with additionalInfo "3/8" logs "<ip>: Erasing(3/8)".
                if (!string.IsNullOrEmpty(actionText) || !string.IsNullOrEmpty(additionalInfo)) 
                    this.logPanel.AddLogMessage(string.Format("{0}: {1}{2}", device.IPAddress, actionText,
                        string.IsNullOrEmpty(additionalInfo) ? string.Empty : "(" + additionalInfo + ")"));
                base.SetProgress(device, actionText, progress, subprogress, additionalInfo);
            }
        }

        /// <summary>
        /// Sets the state of the listed downloading device.
        /// </summary>
        /// <param name="devices">The list of devices which are to be setup</param>
        public void SetDevicesStateToFailed(ScanInformationVarList devices)
        {
            // Marks every listed device as failed without adding any status text.
            foreach (var device in devices)
                SetListViewGUIState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed, string.Empty);
        }

        public void SetDevicesStateToVirgin(ScanInformationVarList devices)
        {
            foreach (var device in devices)
                SetListViewGUIState(device, SingleDeviceGlacialList.ProgressImageIndex.Idle, string.Empty);
        }

        public event EventHandler<CancelEventArgs> StopDownload;

        /// <summary>
        /// The flag passed in becomes the initial Cancel value that subscribers can read or change.
        /// </summary>
        protected void OnStopDownload(bool stop)
        {
            var eventVars = new CancelEventArgs(stop);
            if (StopDownload != null) StopDownload(this, eventVars);
        }

        /// <summary>
        /// Download is enabled only when the selected file loaded or matched; any other load state
        /// keeps it disabled.
        /// </summary>
        private void MainPanelOnFirmwareFileSelectionChanged(object sender, FirmwareFileSelection.FirmwareFileSelectionArgs e)
        {
            this.SelectedInfo = e.FirmwareInfo;
            var file = e.FirmwareInfo.File;
            OnLoadFirmwareFile(file);
            this.mainPanel.DownloadButtonEnabled = e.FirmwareInfo.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded ||
                e.FirmwareInfo.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileMatch;
            this.Update();
        }

        private void MainPanelOnFirmwareFileSelectionClicked(object sender, EventArgs e)
        {
            var args = new FirmwareInformationEventArgs(SelectedInfo.File);
            OnDownloadFirmware(args);
        }

        private void MainPanelOnMainClicked(object sender, EventArgs e)
        {
            var args = new FirmwareInformationEventArgs(SelectedInfo.File);
            OnDownloadFirmware(args);
        }

        private void MainPanelOnFileDragEnter(object sender, DragEventArgs e)
        {
            // The copy effect is shown only for a file drop that yields a firmware file name, so
            // other drops are refused before release.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && GetDragDropFirmwareFile(e) != string.Empty)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void MainPanelOnFileDragDrop(object sender, DragEventArgs e)
        {
            var filename = GetDragDropFirmwareFile(e);

            if (!string.IsNullOrEmpty(filename))
            {
                // The wait cursor covers loading and adding the file, which run on the UI thread.
                Cursor.Current = Cursors.WaitCursor;
                var args = OnLoadFirmwareFile(filename);
                this.OnAddFirmware(args);
                Cursor.Current = Cursors.Default;
                this.mainPanel.DownloadButtonEnabled = args.FirmwareInformation.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded ||
                    args.FirmwareInformation.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileMatch;
                this.Update();
            }
        }

        public event EventHandler<StateEventArgs> IsLastDevice;

        /// <summary>
        /// Asks the subscriber whether the device reporting now is the last one still running. With
        /// no subscriber the state stays at its default, so controls are not re-enabled.
        /// </summary>
        private bool OnIsLastDevice()
        {
            var eventVars = new StateEventArgs();
            if (IsLastDevice != null) IsLastDevice(this, eventVars);
            return eventVars.State;
        }


        public override void SetGuiFirmwareInformationList(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmware)
        {
            this.mainPanel.ShowFirmwareFiles(firmwareInfos);
        }

        #endregion

        #region Protected overridden methods

        /// <summary>
        /// Sets the window title on the first activation.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // This runs once per window; later activations skip the title setup and OnInitialized.
            if (!VirginActivated)
            {
                VirginActivated = true;

                var normalTitle = ServiceProvider.TransTable.Translate("Multiple device Firmware downloader");
                this.Text = !string.IsNullOrEmpty(firmwareDownloaderDeviceType) ? firmwareDownloaderDeviceType + " - " + normalTitle : normalTitle;
                OnInitialized();
                BringToFront();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The layout is saved before the panels are torn down, so the next window opens with
            // the same arrangement.
            dockPanelBase.SaveLayout(LayoutFile);
            if (this.mainPanel != null)
            {
                this.mainPanel.OnFirmwareFileSelectionChanged -= MainPanelOnFirmwareFileSelectionChanged;
                this.mainPanel.OnFirmwareFileSelectionClicked -= MainPanelOnFirmwareFileSelectionClicked;
                this.mainPanel.OnDownloadClicked -= MainPanelOnMainClicked;
                this.mainPanel.OnFileDragDrop -= MainPanelOnFileDragDrop;
                this.mainPanel.OnFileDragEnter -= MainPanelOnFileDragEnter;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sets the device's status icon and then its status text. An empty text leaves the
        /// previous action text in place.
        /// </summary>
        private void SetListViewGUIState(ScanInformationVar scanInformationVar,
            SingleDeviceGlacialList.ProgressImageIndex progressImage, string text)
        {
            this.mainPanel.SetDeviceProgressState(scanInformationVar, progressImage);

            if (string.IsNullOrEmpty(text))
                return;

            // Every state except Failed replaces the given text with a fixed translated label;
            // Failed prefixes the translated word to the given text.
            switch (progressImage)
            {
                case SingleDeviceGlacialList.ProgressImageIndex.Idle:
                    text = ServiceProvider.TransTable.Translate("idle");
                    break;
                case SingleDeviceGlacialList.ProgressImageIndex.Connecting:
                    text = ServiceProvider.TransTable.Translate("Connecting");
                    break;
                case SingleDeviceGlacialList.ProgressImageIndex.Connected:
                    text = ServiceProvider.TransTable.Translate("Connected");
                    break;
                case SingleDeviceGlacialList.ProgressImageIndex.InProgress:
                    text = ServiceProvider.TransTable.Translate("Downloading firmware");
                    break;
                case SingleDeviceGlacialList.ProgressImageIndex.OK:
                    text = ServiceProvider.TransTable.Translate("Finished");
                    break;
                case SingleDeviceGlacialList.ProgressImageIndex.Failed:
                    text = string.Format("{0}{1}", ServiceProvider.TransTable.Translate("Failed"), text);
                    break;
            }

            this.mainPanel.SetDeviceAction(scanInformationVar, text);
        }
        #endregion
    }
}
