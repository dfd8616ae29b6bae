/*
 * Shows a docking window that reports firmware downloads to several devices at once, turning the
 * base downloader's per-device connect, download and progress callbacks into row states in a
 * device list, lines in a log panel and overall progress bars. The constructors that take a model
 * or a service provider build the main panel, restore the dock layout and hook the panel's
 * file-selection, download and drag-drop events. The public Initialize overload must come after
 * that, because it adds devices to _mainPanel. Whether a callback belongs to the last unfinished
 * device is decided by IsLastDevice subscribers, and only then are the bars reset and the buttons
 * re-enabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Firmware;
using Zallevia.Common;
using Zallevia.Scan.Forms.Firmware.Panels;
using Zallevia.Scan.Interfaces;
using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.Forms.Firmware
{
    public class MultipleDeviceParallelFirmwareDownloader : Zallevia.Scan.Forms.Firmware.FirmwareDownloaderBase, IMultipleDeviceFirmwareDownloaderGui
    {
        /// <summary>
        /// Holds the DeviceType of the first entry passed to the public Initialize, or empty when
        /// the list is null or empty. OnActivated uses it to prefix the window caption.
        /// </summary>
        private string _firmwareDownloaderDeviceType;

        // The name of the layout file
        private const string LayoutFile = "MultipleDeviceParallelFirmwareDownloaderLayout.xml";

        // The controls to show
        private MultiDeviceFirmwareDownloadPanel _mainPanel;

        /// <summary>
        /// Created in InitializeComponent, so it already exists when Initialize(serviceProvider)
        /// loads the layout into it.
        /// </summary>
        private DockPanelBase dockPanelBase;

        private System.ComponentModel.IContainer components = null;

        #region constructor
        /// <summary>
        /// This constructor never creates _mainPanel or loads the layout, so the members that use
        /// _mainPanel, apart from Dispose, depend on one of the other constructors.
        /// </summary>
        public MultipleDeviceParallelFirmwareDownloader()
        {
            InitializeComponent();
            RecoverWindowSize();
        }
        
        /// <summary>
        /// Passing null to Initialize skips handing a service provider to the child controls.
        /// </summary>
        public MultipleDeviceParallelFirmwareDownloader(IModel model)
            : base(model)
        {
            InitializeComponent();
            Initialize(null);
        }
        
        public MultipleDeviceParallelFirmwareDownloader(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {

            InitializeComponent();
            Initialize(serviceProvider);
        }
        #endregion

        /// <summary>
        /// Needs _mainPanel, so it works only after the model or service-provider constructor.
        /// Devices are added in list order, and a null list adds none.
        /// </summary>
        public void Initialize(IEditorServiceProvider serviceProvider, ScanInformationVarList scanInformationVars, DialogStartPosition startPosition)
        {
            this.ServiceProvider = serviceProvider;
            // For example, if the first entry has DeviceType "X", the caption later becomes "X - "
            // followed by the translated title.
            this._firmwareDownloaderDeviceType = (scanInformationVars != null && scanInformationVars.Count > 0) ? scanInformationVars[0].DeviceType : string.Empty;


            #region main panel
            if (scanInformationVars != null)
            {

                foreach (ScanInformationVar scanInformationVar in scanInformationVars)
                {
                    _mainPanel.AddDevice(scanInformationVar);
                }
                
            }
            #endregion //main panel
            // The cast keeps the numeric value, so it assumes DialogStartPosition numbers match
            // FormStartPosition.
            this.StartPosition = (System.Windows.Forms.FormStartPosition)startPosition;
        }

        void Initialize(IEditorServiceProvider serviceProvider)
        {
            // Sets the result to Cancel up front, so it stays Cancel unless later code changes it.
            DialogResult = DialogResult.Cancel;
            RecoverWindowSize();

            // Created before LoadLayout so the layout callback can hand this instance back.
            _mainPanel = new MultiDeviceFirmwareDownloadPanel();
            
            //The Layout
            if (dockPanelBase.LoadLayout(LayoutFile, delegate(string persistString)
            {
                if (persistString == typeof(LogPanel).ToString())
                {
                    return logPanel;
                }
                else if (persistString == typeof(FirmwareFileInfoPanel).ToString())
                {
                    return firmwareFileInfoPanel;
                }
                else if (persistString == typeof(MultiDeviceFirmwareDownloadPanel).ToString())
                {
                    return _mainPanel;
                }
                return null;
            }))
            {
                logPanel.Show(dockPanelBase, DockState.Document);
                firmwareFileInfoPanel.Show(dockPanelBase, DockState.Document);
                _mainPanel.Show(dockPanelBase, DockState.Document);
            }


            //Make sure all essential Panels are visible	
            if (logPanel.IsHidden) logPanel.Show(dockPanelBase, DockState.Document);
            if (firmwareFileInfoPanel.IsHidden) firmwareFileInfoPanel.Show(dockPanelBase, DockState.Document);


            // Attached once per construction and detached in Dispose. The selection-click and
            // download-click handlers both start a download.
            _mainPanel.OnFirmwareFileSelectionChanged += new EventHandler<FirmwareFileSelection.FirmwareFileSelectionArgs>(MainPanelOnFirmwareFileSelectionChanged);
            _mainPanel.OnFirmwareFileSelectionClicked += new EventHandler<EventArgs>(MainPanelOnFirmwareFileSelectionClicked);
            _mainPanel.OnDownloadClicked += new EventHandler<EventArgs>(MainPanelOnMainClicked);
            _mainPanel.OnFileDragDrop += new EventHandler<DragEventArgs>(MainPanelOnFileDragDrop);
            _mainPanel.OnFileDragEnter += new EventHandler<DragEventArgs>(MainPanelOnFileDragEnter);

            if (serviceProvider != null)
            {
                Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
            }

        }

        #region Connect events/functions

        /// <summary>
        /// Calls the base only when a subscriber marks this device as the last. With no
        /// subscribers, State stays false and the base is never called.
        /// </summary>
        public override void ConnectionCanceled(ScanInformationVar device,String text)
        {

            if (OnIsLastDevice(false))
                base.ConnectionCanceled(device, text);
        }

        public override void Connecting(ScanInformationVar device, String text)
        {
            base.Connecting(device, text);
            // Sets the row to Connecting before the button is disabled, so a second download can't
            // start while connecting.
            SetListViewGUIState(device, SingleDeviceGlacialList.ProgressImageIndex.Connecting, text);
            //Disable the buttons since we couldnt have connected so far
            _mainPanel.DownloadButtonEnabled = false;
        }

        /// <summary>
        /// Does nothing on purpose, so the row keeps its Connecting image until
        /// BeforeFirmwareDownload sets it to InProgress.
        /// </summary>
        public override void Connected(ScanInformationVar device, String text)
        {
        }

        public override void NotConnected(ScanInformationVar device, String text, Boolean checkFailed)
        {
            SetListViewGUIState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed, text);
            // Starts with true, unlike EndFirmwareDownload. With no subscribers, any failed
            // connection resets the bars and re-enables Browse and Download.
            if (OnIsLastDevice(true))
            {
                _mainPanel.UpdateProgressBars(0d, 0d);
                EnableBrowseButton(true);
                _mainPanel.DownloadButtonEnabled = true;
            }
        }

        #endregion //Connect events/functions

        #region Download events/functions
        public override void BeforeFirmwareDownload(ScanInformationVar device, String text)
        {
            SetListViewGUIState(device, SingleDeviceGlacialList.ProgressImageIndex.InProgress, text);
        }

        public override void EndFirmwareDownload(ScanInformationVar device, String text, Boolean success)
        {
            // The row's final image follows success. The incoming text is only used when
            // non-empty, as SetListViewGUIState requires.
            SetListViewGUIState(device, success ? SingleDeviceGlacialList.ProgressImageIndex.OK : SingleDeviceGlacialList.ProgressImageIndex.Failed, text);
            if (OnIsLastDevice(false))
            {
                _mainPanel.UpdateProgressBars(0d, 0d);
                EnableBrowseButton(true);
                _mainPanel.DownloadButtonEnabled = true;
            }
        }
        #endregion //Download events/functions

        //---- Progress of all Operations
        public void SetOverallProgress(double progress)
        {

            // The same value goes to both bars, so the overall and sub-progress bars always match
            // here.
            _mainPanel.UpdateProgressBars(progress, progress );

        }


        #region Progress
        /// <summary>
        /// On a worker thread it posts itself to the UI thread with BeginInvoke and returns at
        /// once. The posted call then takes the else branch, and any exception it throws is
        /// swallowed.
        /// </summary>
        override public void SetProgress(ScanInformationVar device, String actionText, double progress, double subprogress, String additionalInfo)
        {   
            if (this.InvokeRequired)
            {
                BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
                                                      {
                                                          try
                                                          {
                                                              SetProgress(device, actionText, progress, subprogress, additionalInfo);
                                                          }
                                                          
                                                          catch (Exception)
                                                          {
                                                              
                                                          }
                                                      }));
            }
            else
            {

                try
                {
                    // Exceptions from the per-device panel update are swallowed, so the log line
                    // and the base notification still happen.
                    _mainPanel.SetDeviceProgress(device, progress, actionText);
                }
                catch (Exception)
                {
                    
                }


                // For actionText "Erase" and additionalInfo "block 3", the log gets "<IPAddress>:
                // Erase(block 3)". Without additionalInfo the parentheses are dropped, and with
                // both empty nothing is logged.
                if (!string.IsNullOrEmpty(actionText) || !string.IsNullOrEmpty(additionalInfo))
                    logPanel.AddLogMessage(String.Format("{0}: {1}{2}", device.IPAddress, actionText, string.IsNullOrEmpty(additionalInfo) ? String.Empty : "(" + additionalInfo + ")"));
                // This runs only on the UI thread, so the base class is notified once per report.
                base.SetProgress(device, actionText, progress, subprogress, additionalInfo);
            }
        }

        #endregion Progress

        #region listView Actions

        /// <summary>
        /// Passes empty text, so only the row image changes and the action text stays as it was.
        /// </summary>
        public void SetDevicesStateToFailed(ScanInformationVarList devices)
        {
            foreach (ScanInformationVar scanInformationVar in devices)
                SetListViewGUIState(scanInformationVar, SingleDeviceGlacialList.ProgressImageIndex.Failed, String.Empty);
        }


        /// <summary>
        /// Resets each listed row to the Idle image, again leaving the action text as it was.
        /// </summary>
        public void SetDevicesStateToVirgin(ScanInformationVarList devices)
        {
            foreach (ScanInformationVar scanInformationVar in devices)
                SetListViewGUIState(scanInformationVar, SingleDeviceGlacialList.ProgressImageIndex.Idle, String.Empty);
        }

        #endregion listView Action

        public event EventHandler<CancelEventArgs> StopDownload;

        /// <summary>
        /// Handlers get a CancelEventArgs whose Cancel starts as the stop argument.
        /// </summary>
        protected void OnStopDownload(Boolean stop)
        {
            CancelEventArgs eventArgs = new CancelEventArgs(stop);
            if (StopDownload != null) StopDownload(this, eventArgs);
        }



        #region listView actions

        /// <summary>
        /// Loads the chosen file through the base, then allows Download only for the Virgin or
        /// Updated load state. Any other state disables it.
        /// </summary>
        private void MainPanelOnFirmwareFileSelectionChanged(object sender, FirmwareFileSelection.FirmwareFileSelectionArgs e)
        {
            SelectedInfo = e.FirmwareInfo;
            String fwFilePath = SelectedInfo.File;


            OnLoadFirmwareFile(fwFilePath);
            _mainPanel.DownloadButtonEnabled = ((e.FirmwareInfo.FirmwareFileLoadState == FirmwareLoadState.Virgin) ||
                                                (e.FirmwareInfo.FirmwareFileLoadState == FirmwareLoadState.Updated));
            this.Update();
        }

        /// <summary>
        /// Reads SelectedInfo without a null check, so it expects a value such as the one
        /// MainPanelOnFirmwareFileSelectionChanged stores.
        /// </summary>
        private void MainPanelOnFirmwareFileSelectionClicked(object sender, EventArgs e)
        {
            FirmwareInformationEventArgs args = new FirmwareInformationEventArgs(SelectedInfo.File);
            OnDownloadFirmware(args);
        }

        private void MainPanelOnMainClicked(object sender, EventArgs e)
        {
            FirmwareInformationEventArgs args = new FirmwareInformationEventArgs(SelectedInfo.File);
            OnDownloadFirmware(args);
        }

        private void MainPanelOnFileDragEnter(object sender, DragEventArgs e)
        {
            // Allows a copy only when the data is a file drop and GetDragDropFirmwareFile finds a
            // non-empty firmware path. Otherwise the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && (GetDragDropFirmwareFile(e) != String.Empty))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void MainPanelOnFileDragDrop(object sender, DragEventArgs e)
        {
            // The same path test as in drag-enter, so a refused drop does nothing here.
            String path = GetDragDropFirmwareFile(e);

            if (!string.IsNullOrEmpty(path))
            {
                Cursor.Current = Cursors.WaitCursor;
                // The file is loaded first and its result passed to OnAddFirmware. The Download
                // button then follows the same Virgin/Updated rule as a list selection.
                FirmwareInformationEventArgs eventArgs = OnLoadFirmwareFile(path);
                OnAddFirmware(eventArgs);
                Cursor.Current = Cursors.Default;

                //Update the view and Buttons
                _mainPanel.DownloadButtonEnabled = ((eventArgs.FirmwareInformation.FirmwareFileLoadState == FirmwareLoadState.Virgin) ||
                                                    (eventArgs.FirmwareInformation.FirmwareFileLoadState == FirmwareLoadState.Updated));
                this.Update();
            }
        }
        #endregion //listview actions

        #region IsLastDevice Event

        public event EventHandler<StateEventArgs> IsLastDevice;  // e is true when last Device is done with the operation

        /// <summary>
        /// Each subscriber sees the same args and may overwrite State, so the last subscriber to
        /// write decides the result. With none, initialState is returned unchanged.
        /// </summary>
        private Boolean OnIsLastDevice(Boolean initialState=false)
        {
            StateEventArgs isLastDeviceArgs = new StateEventArgs{State=initialState };
            if (IsLastDevice != null) IsLastDevice(this, isLastDeviceArgs);
            return isLastDeviceArgs.State;

        }

        #endregion IsLastDevice Event

        #region BaseClass functions
        public override void SetGuiFirmwareInformationList(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmware)
        {
            // Only the list reaches the panel; selectedFirmware is not passed on.
            _mainPanel.ShowFirmwareFiles(firmwareInfos);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // VirginActivated limits this to the first activation: caption, OnInitialized and
            // BringToFront happen once. It reads ServiceProvider.TransTable, so ServiceProvider
            // must be set by then.
            if (VirginActivated == false)
            {
                VirginActivated = true;
                String translCaption = ServiceProvider.TransTable.Translate("Multiple device Firmware downloader");
                // With an empty device type the caption is just the translated title.
                this.Text = !String.IsNullOrEmpty(_firmwareDownloaderDeviceType) ? _firmwareDownloaderDeviceType + " - " + translCaption : translCaption;

                // ReSharper disable OnInitialized
                OnInitialized();
                // ReSharper restore OnInitialized

                this.BringToFront();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Saves the dock layout when the window closes (the callers never dispose it, and a
            // finalizer must not touch it), so the next window opened with the same layout file
            // restores the arrangement the user left.
            dockPanelBase.SaveLayout(LayoutFile);
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The guard covers the parameterless constructor, which never creates _mainPanel.
            // Removing with new delegate instances works because delegate equality compares target
            // and method.
            if (_mainPanel != null)
            {
                _mainPanel.OnFirmwareFileSelectionChanged -= new EventHandler<FirmwareFileSelection.FirmwareFileSelectionArgs>(MainPanelOnFirmwareFileSelectionChanged);
                _mainPanel.OnFirmwareFileSelectionClicked -= new EventHandler<EventArgs>(MainPanelOnFirmwareFileSelectionClicked);
                _mainPanel.OnDownloadClicked -= new EventHandler<EventArgs>(MainPanelOnMainClicked);
                _mainPanel.OnFileDragDrop -= new EventHandler<DragEventArgs>(MainPanelOnFileDragDrop);
                _mainPanel.OnFileDragEnter -= new EventHandler<DragEventArgs>(MainPanelOnFileDragEnter);
            }


            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Component cleanup happens only when disposing is true, and then the base runs last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The row image is always set. The action text is written only when the incoming text is
        /// non-empty, and it is then replaced by the translated state label.
        /// </summary>
        private void SetListViewGUIState(ScanInformationVar scanInformationVar, SingleDeviceGlacialList.ProgressImageIndex progressImage, String text)
        {
            _mainPanel.SetDeviceProgressState(scanInformationVar, progressImage);


            if (!String.IsNullOrEmpty(text))
            {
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
                        // Only Failed keeps the incoming text, after the translated word. If
                        // "Failed" translates to itself, text ": timeout" becomes "Failed:
                        // timeout".
                        text = String.Format("{0}{1}", ServiceProvider.TransTable.Translate("Failed"), text);
                        break;
                }

                _mainPanel.SetDeviceAction(scanInformationVar, text);
            }

        }
        #endregion //baseClass functions


        #region Designer Code

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleDeviceParallelFirmwareDownloader));
            this.dockPanelBase = new DockPanelBase();
            this.SuspendLayout();
            // 
            // _deviceInfoPanel
            // 
            this.deviceInfoPanel.Location = new System.Drawing.Point(25, 25);
            // 
            // _firmwareFileInfoPanel
            // 
            this.firmwareFileInfoPanel.Location = new System.Drawing.Point(50, 50);
            // 
            // _logPanel
            // 
            this.logPanel.Location = new System.Drawing.Point(150, 150);
            // 
            // dockPanelBase
            // 
            this.dockPanelBase.ActiveAutoHideContent = null;
            this.dockPanelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelBase.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanelBase.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanelBase.Location = new System.Drawing.Point(5, 5);
            this.dockPanelBase.Name = "dockPanelBase";
            this.dockPanelBase.ServiceProvider = null;
            this.dockPanelBase.Size = new System.Drawing.Size(824, 673);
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
            // MultipleDeviceParallelFirmwareDownloader
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 683);
            this.Controls.Add(this.dockPanelBase);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(850, 650);
            this.Name = "MultipleDeviceParallelFirmwareDownloader";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion //Designer code

        #region Interface Implementations

        /// <summary>
        /// These explicit interface members forward to the Form's own Close, Closed and Enabled, so
        /// code holding only the interface gets the Form's behaviour.
        /// </summary>
        void IDialogView.Close()
        {
            this.Close();
        }

        event EventHandler IDialogView.Closed
        {
            // The cast reaches Form.Closed itself, so interface subscribers get the same event as
            // direct subscribers.
            add
            {
                ((System.Windows.Forms.Form)this).Closed += value;
            }

            remove
            {
                ((System.Windows.Forms.Form)this).Closed -= value;
            }
        }

        bool IView.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        #endregion

    }
}
