/*
 * A Windows Forms panel for downloading firmware to one device, holding a one-row device list, the
 * inherited firmware file selection, a two-bar progress status, and Browse, Connect and Download
 * buttons. Clicks and file-selection changes are passed on as the panel's own public events, so
 * the hosting code decides what connecting, downloading and browsing do. That code then calls back
 * into the panel to add devices, show firmware files and report progress. The Enabled setters go
 * through EnableControl, so they can be called from a worker thread.
 */
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zallevia.Scan.Forms.GlacialListView;

namespace Zallevia.Scan.Forms.Firmware.Panels
{
    public class SingleDeviceFirmwareDownloadPanel : DeviceFirmwareDownloadPanel
    {
        protected ProgressStatus progressStatus;
        private EditorSDK.Forms.GroupBox statusGroup;
        protected EditorSDK.Forms.Button fwDownload;
        protected EditorSDK.Forms.Button connectToDevice;
        private SingleDeviceGlacialList deviceList;
        protected EditorSDK.Forms.Button browseFile;
        private System.ComponentModel.IContainer components = null;

        public event EventHandler<FirmwareFileSelection.FirmwareFileSelectionArgs> OnFirmwareFileSelectionChanged;
        public event EventHandler<EventArgs> OnFirmwareFileSelectionClicked;
        public event EventHandler<EventArgs> OnDownloadClicked;
        public event EventHandler<EventArgs> OnConnectClicked;
        public event EventHandler<FirmwareInformationEventArgs> OnFirmwareFileBrowse;

        /// <summary>
        /// Starting folder of the Browse dialog; the constructor sets it to the user's temp path.
        /// </summary>
        public string FirmwareDirectory { get; set; }
        /// <summary>
        /// Each entry becomes one filter pair in the Browse dialog; for example "bin" gives
        /// "BIN|*.bin".
        /// </summary>
        public List<string> FirmwareFileExtensions { get; set; }

        #region Public Properties
        public bool ConnectButtonVisible
        {
            get
            {
                return connectToDevice.Visible;
            }
            set
            {
                connectToDevice.Visible = value;
            }
        }

        public bool ConnectButtonEnabled
        {
            get
            {
                return connectToDevice.Enabled;
            }
            set
            {
                // EnableControl may queue the change to the UI thread, so the getter can still
                // return the old value right after this setter returns.
                EnableControl(connectToDevice,value);
            }
        }

        public bool DownloadButtonVisible
        {
            get
            {
                return fwDownload.Visible;
            }
            set
            {
                fwDownload.Visible = value;
            }
        }

        /// <summary>
        /// The download and connect buttons and the progress status, for downloader views that place them themselves.
        /// </summary>
        public EditorSDK.Forms.Button DownloadButton => fwDownload;

        public EditorSDK.Forms.Button ConnectButton => connectToDevice;

        public ProgressStatus ProgressStatus => progressStatus;

        public bool DownloadButtonEnabled
        {
            get
            {
                return fwDownload.Enabled;
            }
            set
            {
                EnableControl(fwDownload, value);
            }
        }
        public bool BrowseButtonVisible
        {
            get
            {
                return browseFile.Visible;
            }
            set
            {
                browseFile.Visible = value;
            }
        }

        public bool BrowseButtonEnabled
        {
            get
            {
                return browseFile.Enabled;
            }
            set
            {
                EnableControl(browseFile,value);
            }
        }

        public bool FileSelectionEnabled
        {
            get
            {
                return firmwareFileSelection.Enabled;
            }
            set
            {
                EnableControl(firmwareFileSelection,value);
            }
        }

        /// <summary>
        /// Replaces the "DownloadFirmware" key that InitializeComponent gives the download button.
        /// </summary>
        public string DownloadButtonTranslationKey
        {
            get
            {
                return fwDownload.TranslationKey;
            }
            set
            {
                fwDownload.TranslationKey = value;
            }
        }
        #endregion

        #region Constructor
        public SingleDeviceFirmwareDownloadPanel()
            : base()
        {
            // Must run first, because the properties and methods below reach into the controls it
            // creates.
            InitializeComponent();
            FirmwareDirectory = Path.GetTempPath();
            FirmwareFileExtensions = new List<string>{ "*.*"};
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// The device list finds the row by the given ScanInformationVar.
        /// </summary>
        public void SetDeviceFirmwareVersion(ScanInformationVar scanInformationVar, string firmwareVersion)
        {
            deviceList.SetDeviceFirmwareVersion(scanInformationVar, firmwareVersion);
        }

        public void SetDeviceProgressState(ScanInformationVar scanInformationVar, SingleDeviceGlacialList.ProgressImageIndex imageIndex)
        {
            deviceList.SetDeviceProgressState(scanInformationVar, imageIndex);
        }

        public void RemoveDevices()
        {
            deviceList.RemoveDevices();
        }

        public void AddDevice(ScanInformationVar scanInformationVar)
        {
            deviceList.AddDevice(scanInformationVar);
        }

        public void SelectFirmwareFile(string firmwareFile, bool exists = true)
        {
            firmwareFileSelection.SelectFirmwareFile(firmwareFile, exists);
        }

        public void ShowFirmwareFiles(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmwareFile)
        {
            firmwareFileSelection.ShowFirmwareFiles(firmwareInfos, selectedFirmwareFile);
        }

        public void SetProgressStatusText(string text)
        {
            progressStatus.CurrentAction = text;
        }

        /// <summary>
        /// Updates both bars and the matching percent properties, overall action first and then
        /// sub-action.
        /// </summary>
        public void UpdateProgressBars(double progress,double subProgress)
        {
            progressStatus.SetProgressBarActionPercentage(progress);
            progressStatus.SetProgressBarSubActionPercentage(subProgress);
            progressStatus.ActionPercent = progress;
            progressStatus.SubActionPercent = subProgress;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Off the UI thread, BeginInvoke posts the same call to the control's thread and returns
        /// without waiting. On that thread, Enabled is assigned only when the value actually
        /// changes.
        /// </summary>
        protected static void EnableControl(Control control, bool enable)
        {

            if (control.InvokeRequired)
                control.BeginInvoke((MethodInvoker)(() => EnableControl(control, enable)));
            else
                if (control.Enabled != enable)
                    control.Enabled = enable;
        }
        #endregion

        #region UI Event Handler Methods
        /// <summary>
        /// The button is passed on as sender, not the panel.
        /// </summary>
        private void connectToDevice_Click(object sender, EventArgs e)
        {
            OnConnectClicked?.Invoke(sender, e);
        }

        private void fwDownload_Click(object sender, EventArgs e)
        {
            OnDownloadClicked?.Invoke(sender, e);
        }

        private void firmwareFileSelection_SelectionClicked(object sender, EventArgs e)
        {
            OnFirmwareFileSelectionClicked?.Invoke(sender, e);
        }

        private void firmwareFileSelection_SelectionChanged(object sender, FirmwareFileSelection.FirmwareFileSelectionArgs e)
        {
            OnFirmwareFileSelectionChanged?.Invoke(sender, e);
        }
        #endregion
        #region Control Event Handler Methods
        /// <summary>
        /// Builds the dialog filter by joining one pair per extension with "|". For example,
        /// ["bin", "hex"] gives "BIN|*.bin|HEX|*.hex", and the one-based FilterIndex of 2 then
        /// preselects the HEX pair.
        /// </summary>
        private void browseFile_Click(object sender, EventArgs e)
        {
            string filter = string.Empty;
            foreach (string extension in FirmwareFileExtensions)
            {
                if (!string.IsNullOrEmpty(filter))
                    filter += "|";
                filter += string.Format("{0}|*.{1}", extension.ToUpperInvariant(), extension);
            }
            var openDialog = new OpenFileDialog()
            {
                InitialDirectory = FirmwareDirectory,
                Filter = filter,
                FilterIndex = 2,
                RestoreDirectory = true
            };

            // The event is raised only when the user confirms the dialog and a handler is
            // attached, with the panel as sender and the chosen path in the event arguments.
            if ((DialogViewResult)openDialog.ShowDialog(this) == DialogViewResult.OK && OnFirmwareFileBrowse != null)
            {
                var info = new FirmwareInformationEventArgs(openDialog.FileName);
                OnFirmwareFileBrowse(this, info);
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base class disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated Code

        /// <summary>
        /// Designer layout. The download button starts disabled until the host enables it. Because
        /// each SetChildIndex call moves its control to index 0, browseFile, the last one moved,
        /// ends up at the front of the z-order. Suspending and then resuming layout makes all these
        /// settings take effect in a single layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressStatus = new ProgressStatus();
            this.statusGroup = new EditorSDK.Forms.GroupBox(this.components);
            this.fwDownload = new EditorSDK.Forms.Button();
            this.connectToDevice = new EditorSDK.Forms.Button();
            this.deviceList = new SingleDeviceGlacialList();
            this.browseFile = new EditorSDK.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picZalleviaLogo)).BeginInit();
            this.FirmwareFileGroup.SuspendLayout();
            this.progressStatus.SuspendLayout();
            this.SuspendLayout();
            //
            // picZalleviaLogo
            //
            this.picZalleviaLogo.Location = new System.Drawing.Point(687, 15);
            this.picZalleviaLogo.Margin = new System.Windows.Forms.Padding(5);
            //
            // firmwareFileSelection
            //
            this.firmwareFileSelection.Location = new System.Drawing.Point(8, 26);
            this.firmwareFileSelection.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.firmwareFileSelection.Size = new System.Drawing.Size(734, 309);
            this.firmwareFileSelection.SelectionChanged += new System.EventHandler<FirmwareFileSelection.FirmwareFileSelectionArgs>(this.firmwareFileSelection_SelectionChanged);
            this.firmwareFileSelection.SelectionClicked += new System.EventHandler<System.EventArgs>(this.firmwareFileSelection_SelectionClicked);
            //
            // FirmwareFileGroup
            //
            this.FirmwareFileGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FirmwareFileGroup.Location = new System.Drawing.Point(16, 89);
            this.FirmwareFileGroup.Margin = new System.Windows.Forms.Padding(5);
            this.FirmwareFileGroup.Padding = new System.Windows.Forms.Padding(5);
            this.FirmwareFileGroup.Size = new System.Drawing.Size(750, 340);
            //
            // progressStatus
            //
            this.progressStatus.ActionLabelVisible = true;
            this.progressStatus.ActionMaxValue = 1000;
            this.progressStatus.ActionMinValue = 0;
            this.progressStatus.ActionProgressStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
            this.progressStatus.ActionTranslationKey = "State:";
            this.progressStatus.ActionValue = 0;
            this.progressStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressStatus.Controls.Add(this.statusGroup);
            this.progressStatus.CurrentAction = "";
            this.progressStatus.Location = new System.Drawing.Point(16, 435);
            this.progressStatus.Margin = new System.Windows.Forms.Padding(5);
            this.progressStatus.Name = "progressStatus";
            this.progressStatus.ProgressTranslationKey = "Progress:";
            this.progressStatus.ShowDetail = true;
            this.progressStatus.Size = new System.Drawing.Size(750, 98);
            this.progressStatus.SubActionLabelVisible = true;
            this.progressStatus.SubActionMaxValue = 1000;
            this.progressStatus.SubActionMinValue = 0;
            this.progressStatus.SubActionProgressStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
            this.progressStatus.SubActionValue = 0;
            this.progressStatus.TabIndex = 36;
            this.progressStatus.Title = "";
            this.progressStatus.TitleTranslationKey = "";
            //
            // statusGroup
            //
            this.statusGroup.ComponentsEnabled = true;
            this.statusGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusGroup.Location = new System.Drawing.Point(0, 0);
            this.statusGroup.Name = "statusGroup";
            this.statusGroup.Size = new System.Drawing.Size(750, 98);
            this.statusGroup.TabIndex = 28;
            this.statusGroup.TabStop = false;
            this.statusGroup.Translate = false;
            this.statusGroup.TranslationKey = "";
            //
            // fwDownload
            //
            this.fwDownload.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.fwDownload.Command = null;
            this.fwDownload.Enabled = false;
            this.fwDownload.Location = new System.Drawing.Point(606, 541);
            this.fwDownload.Margin = new System.Windows.Forms.Padding(4);
            this.fwDownload.MouseDownCommand = null;
            this.fwDownload.MouseUpCommand = null;
            this.fwDownload.Name = "fwDownload";
            this.fwDownload.Size = new System.Drawing.Size(160, 25);
            this.fwDownload.TabIndex = 57;
            this.fwDownload.Text = "Download Firmware";
            this.fwDownload.TranslationKey = "DownloadFirmware";
            this.fwDownload.Click += new System.EventHandler(this.fwDownload_Click);
            //
            // connectToDevice
            //
            this.connectToDevice.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.connectToDevice.Command = null;
            this.connectToDevice.Location = new System.Drawing.Point(512, 541);
            this.connectToDevice.Margin = new System.Windows.Forms.Padding(4);
            this.connectToDevice.MouseDownCommand = null;
            this.connectToDevice.MouseUpCommand = null;
            this.connectToDevice.Name = "connectToDevice";
            this.connectToDevice.Size = new System.Drawing.Size(85, 25);
            this.connectToDevice.TabIndex = 56;
            this.connectToDevice.Text = "Connect";
            this.connectToDevice.TranslationKey = "Connect";
            this.connectToDevice.Click += new System.EventHandler(this.connectToDevice_Click);
            //
            // deviceList
            //
            this.deviceList.AllowColumnResize = true;
            this.deviceList.AllowMultiselect = false;
            this.deviceList.AlternateBackground = System.Drawing.SystemColors.ControlLight;
            this.deviceList.AlternatingColors = false;
            this.deviceList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceList.AutoHeight = false;
            this.deviceList.AutoSizeColumns = true;
            this.deviceList.AutoSizeCorrection = 0;
            this.deviceList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.deviceList.BackgroundStretchToFit = true;
            this.deviceList.ControlStyle = GLControlStyles.Normal;
            this.deviceList.DisableScrollBars = true;
            this.deviceList.FullRowSelect = true;
            this.deviceList.GridColor = System.Drawing.Color.LightGray;
            this.deviceList.GridLines = GLGridLines.gridBoth;
            this.deviceList.GridLineStyle = GLGridLineStyles.gridSolid;
            this.deviceList.GridTypes = GLGridTypes.gridOnExists;
            this.deviceList.HeaderHeight = 22;
            this.deviceList.HeaderVisible = true;
            this.deviceList.HeaderWordWrap = false;
            this.deviceList.HotColumnTracking = false;
            this.deviceList.HotItemTracking = false;
            this.deviceList.HotTrackingColor = System.Drawing.Color.LightGray;
            this.deviceList.HoverEvents = true;
            this.deviceList.HoverTime = 1;
            this.deviceList.ItemHeight = 20;
            this.deviceList.ItemWordWrap = false;
            this.deviceList.Location = new System.Drawing.Point(16, 34);
            this.deviceList.Margin = new System.Windows.Forms.Padding(4);
            this.deviceList.Name = "deviceList";
            this.deviceList.RestoreColumnSize = false;
            this.deviceList.Selectable = false;
            this.deviceList.SelectedTextColor = System.Drawing.Color.White;
            this.deviceList.SelectionColor = System.Drawing.Color.DarkBlue;
            this.deviceList.ServiceProvider = null;
            this.deviceList.SettingsRelativePath = null;
            this.deviceList.ShowBorder = false;
            this.deviceList.ShowFocusRect = false;
            this.deviceList.Size = new System.Drawing.Size(750, 46);
            this.deviceList.SortType = SortTypes.InsertionSort;
            this.deviceList.SuperFlatHeaderColor = System.Drawing.Color.White;
            this.deviceList.TabIndex = 58;
            //
            // browseFile
            //
            this.browseFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.browseFile.Command = null;
            this.browseFile.Location = new System.Drawing.Point(16, 541);
            this.browseFile.Margin = new System.Windows.Forms.Padding(4);
            this.browseFile.MouseDownCommand = null;
            this.browseFile.MouseUpCommand = null;
            this.browseFile.Name = "browseFile";
            this.browseFile.Size = new System.Drawing.Size(127, 25);
            this.browseFile.TabIndex = 55;
            this.browseFile.Text = "Browse ...";
            this.browseFile.TranslationKey = "Browse";
            this.browseFile.Click += new System.EventHandler(this.browseFile_Click);
            //
            // SingleDeviceFirmwareDownloadPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 582);
            this.Controls.Add(this.browseFile);
            this.Controls.Add(this.deviceList);
            this.Controls.Add(this.fwDownload);
            this.Controls.Add(this.connectToDevice);
            this.Controls.Add(this.progressStatus);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.139131F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "SingleDeviceFirmwareDownloadPanel";
            this.TabText = "";
            this.Controls.SetChildIndex(this.picZalleviaLogo, 0);
            this.Controls.SetChildIndex(this.FirmwareFileGroup, 0);
            this.Controls.SetChildIndex(this.progressStatus, 0);
            this.Controls.SetChildIndex(this.connectToDevice, 0);
            this.Controls.SetChildIndex(this.fwDownload, 0);
            this.Controls.SetChildIndex(this.deviceList, 0);
            this.Controls.SetChildIndex(this.browseFile, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picZalleviaLogo)).EndInit();
            this.FirmwareFileGroup.ResumeLayout(false);
            this.progressStatus.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
