/*
 * A dialog that runs the inherited single-device firmware download once for each device in a list,
 * on a background thread. The constructor builds one list row per device and keeps a map from
 * device to row. DownloadFirmware asks for confirmation and starts DownloadWorker, which for each
 * device sets the base class's current ScanInformationVar, calls ConnectToDevice and blocks on the
 * connected event, then calls base.DownloadFirmware and blocks on downloadFinished.
 * FirmwareHandlerProgress turns the handler's actions into the downloadFirmware and downloadFailed
 * flags and signals those events. Devices that fail or are skipped after Stop are kept, so the
 * next download retries only them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Forms.GlacialListView;
using Zallevia.Scan.Net;

using GLItem = Zallevia.Scan.Forms.GlacialListView.GLItem;
using GLSubItem = Zallevia.Scan.Forms.GlacialListView.GLSubItem;

namespace Zallevia.Scan.Forms.Firmware
{
    /// <summary>
    /// Download firmware for multiple ScanInformationVars.
    /// </summary>
    public class MultipleDeviceFirmwareDownloader : FirmwareDownloader
    {
        #region Inner types
        /// <summary>
        /// Each value is used both as an index into progressImageList and to pick the status text,
        /// so the order must match the image order set in InitializeComponent.
        /// </summary>
        private enum ProgressImageIndex
        {
            Connecting = 0,
            InProgress,
            OK,
            Failed
        }
        #endregion

        #region Fields
        private ScanInformationVarList scanInformationVars;
        /// <summary>
        /// Set by FirmwareHandlerProgress when a download ends or errors; DownloadWorker blocks on
        /// it after starting each device's download.
        /// </summary>
        private AutoResetEvent downloadFinished;
        /// <summary>
        /// Set by FirmwareHandlerProgress on NotConnected, CheckNotOK or CheckOK; DownloadWorker
        /// blocks on it after each ConnectToDevice call.
        /// </summary>
        private AutoResetEvent connected;
        /// <summary>
        /// True only after a CheckOK action for the current device; the worker clears it before
        /// each device.
        /// </summary>
        private bool downloadFirmware;
        private Zallevia.Scan.Forms.GlacialListView.GlacialList devices;
        private System.Windows.Forms.ColumnHeader deviceName;
        private System.Windows.Forms.ColumnHeader ipAddress;
        private System.Windows.Forms.ColumnHeader deviceType;
        private System.Windows.Forms.ColumnHeader mac;
        private System.Windows.Forms.ColumnHeader firmware_;
        private System.Windows.Forms.ColumnHeader state;
        /// <summary>
        /// Maps each device to its row; the indexer in SetGUIStatus and SetProgress throws
        /// KeyNotFoundException for a device that was not added here.
        /// </summary>
        private readonly Dictionary<ScanInformationVar, GLItem> guiDevices;
        private IContainer components = null;
        private System.Windows.Forms.Button stop;
        /// <summary>
        /// Written by the Stop button on the UI thread and read by the worker before each device.
        /// </summary>
        private bool stopDownload;
        private bool downloadFailed;
        private ImageList progressImageList;
        #endregion

        #region Constructor
        public MultipleDeviceFirmwareDownloader()
        {
            InitializeComponent();
            this.CloseOnEndFirwmareDownload = false;
            guiDevices = new Dictionary<ScanInformationVar, GLItem>();
        }

        /// <summary>
        /// The base is handed the first device of the list as its starting current device.
        /// </summary>
        public MultipleDeviceFirmwareDownloader(IEditorServiceProvider serviceProvider, ScanInformationVarList scanInformationVars, Zallevia.Scan.Firmware.IFirmwareHandler firmwareHandler)
            : base(serviceProvider, scanInformationVars[0], null, firmwareHandler, false)
        {
            InitializeComponent();
            CloseOnEndFirwmareDownload = false;
            guiDevices = new Dictionary<ScanInformationVar, GLItem>();
            this.scanInformationVars = scanInformationVars;
            // Only columns 1, 2, 3, 6 and 7 get translated headers; column 0 is the untitled image
            // column and columns 4 and 5 keep their designer text.
            this.devices.Columns[1].Text = ServiceProvider.TransTable.Translate("Devicename");
            this.devices.Columns[2].Text = ServiceProvider.TransTable.Translate("IP Address");
            this.devices.Columns[3].Text = ServiceProvider.TransTable.Translate("DeviceType");
            this.devices.Columns[6].Text = ServiceProvider.TransTable.Translate("State");
            this.devices.Columns[7].Text = ServiceProvider.TransTable.Translate("Progress");

            foreach (ScanInformationVar var in scanInformationVars)
            {
                // Cells follow the column order: an empty image cell 0, then name, address, type,
                // MAC, firmware version and a state cell 6 that starts as "idle".
                GLItem item = new GLItem();
                item.SubItems.Add(new GLSubItem());
                item.SubItems.Add(new GLSubItem { Text = var.DeviceName });
                item.SubItems.Add(new GLSubItem { Text = var.Address });
                item.SubItems.Add(new GLSubItem { Text = var.DeviceType });
                item.SubItems.Add(new GLSubItem { Text = var.MAC });
                item.SubItems.Add(new GLSubItem { Text = var.AppVersion });
                item.SubItems.Add(new GLSubItem { Text = ServiceProvider.TransTable.Translate("idle") });
                devices.Items.Add(item);
                // A device equal to one already added makes Dictionary.Add throw
                // ArgumentException.
                guiDevices.Add(var, item);
            }

        }
        #endregion

        protected override void SetFirmwareLoadedStatus(Zallevia.Scan.Firmware.FirmwareLoadStatus status, string fwFile)
        {
            base.SetFirmwareLoadedStatus(status, fwFile);
            // Besides the base handling, the download button becomes clickable as soon as a
            // firmware is loaded.
            if (status == Zallevia.Scan.Firmware.FirmwareLoadStatus.FirmwareLoaded)
                fwDownload.Enabled = true;
        }

        protected override void DownloadFirmware()
        {
            if (!IsFirmwareLoaded())
                return;

            string re = ServiceProvider.TransTable.Translate("ReallyDownloadFirmwareMultipleDevices");
            string yes;
            if (DisableFirmwareCheckOnDownload)
            {
                yes = ServiceProvider.TransTable.Translate("DownloadFirmwareWithoutFirmwareCheck");
                // With the firmware check disabled, that warning is put before the normal
                // question, separated by a blank line.
                re = yes + "\r\n\r\n" + re;
                if (MessageBox.Show(this, re, AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }
            else if (MessageBox.Show(this, re, AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            FirmwareHandler.Silent = true;
            // New events for each run, so a signal left over from an earlier run cannot release
            // the worker early.
            downloadFinished = new AutoResetEvent(false);
            connected = new AutoResetEvent(false);
            stopDownload = false;
            Thread t = new Thread(DownloadWorker);
            // A background thread does not keep the process alive once the dialog's application
            // exits.
            t.IsBackground = true;
            t.Start();
        }
        /// <summary>
        /// Called from the worker thread; the text is picked on the calling thread and both cell
        /// updates are posted to the UI thread with BeginInvoke, so the call returns without
        /// waiting.
        /// </summary>
        private void SetGUIStatus(ScanInformationVar scanInformationVar, ProgressImageIndex index)
        {
            string statusText = "";
            GLItem item = guiDevices[scanInformationVar];
            switch (index)
            {
                case ProgressImageIndex.Connecting:
                    statusText = ServiceProvider.TransTable.Translate("Connecting");
                    break;
                case ProgressImageIndex.InProgress:
                    statusText = ServiceProvider.TransTable.Translate("Downloading firmware");
                    break;
                case ProgressImageIndex.OK:
                    statusText = ServiceProvider.TransTable.Translate("Finished");
                    break;
                case ProgressImageIndex.Failed:
                    statusText = ServiceProvider.TransTable.Translate("Failed");
                    break;
            }
            this.BeginInvoke(new MethodInvoker(delegate
            {
                item.SubItems[0].ImageIndex = (int)index;
            }));
            this.BeginInvoke(new MethodInvoker(delegate
            {
                item.SubItems[6].Text = statusText;
            }));
        }

        /// <summary>
        /// Progress is a fraction scaled to percent, for example 0.42 becomes 42; a value outside
        /// the bar's Minimum..Maximum range throws on the UI thread.
        /// </summary>
        private void SetProgress(ScanInformationVar scanInformationVar, double progress)
        {
            GLItem item = guiDevices[scanInformationVar];
            this.BeginInvoke(new MethodInvoker(delegate
            {
                ((System.Windows.Forms.ProgressBar)item.SubItems[7].Control).Value = (int)(progress * 100);
            }));
        }

        private void DownloadWorker()
        {
            ScanInformationVarList notDownloaded = new ScanInformationVarList();
            foreach (ScanInformationVar scanInformationVar in scanInformationVars)
            {
                // Making the device current tells ConnectToDevice, base.DownloadFirmware and
                // UpdateProgressBars which device to act on.
                this.ScanInformationVar = scanInformationVar;
                downloadFirmware = false;
                downloadFailed = false;
                // Once stopped, every remaining device is marked failed without connecting and
                // kept for the next attempt.
                if (stopDownload)
                {
                    notDownloaded.Add(scanInformationVar);
                    SetGUIStatus(scanInformationVar, ProgressImageIndex.Failed);
                    continue;
                }
                SetGUIStatus(scanInformationVar, ProgressImageIndex.Connecting);
                connected.Reset();
                Debug.WriteLine("Connect to device ...");
                ConnectToDevice();
                // No timeout: only NotConnected, CheckNotOK or CheckOK in FirmwareHandlerProgress
                // let the loop go on.
                connected.WaitOne();
                if (downloadFirmware)
                {
                    SetGUIStatus(scanInformationVar, ProgressImageIndex.InProgress);
                    downloadFinished.Reset();
                    base.DownloadFirmware();

                    // Released only by EndFirmwareDownload or ErrorDownloading.
                    downloadFinished.WaitOne();

                    // The row is marked OK first; if ErrorDownloading set downloadFailed, the next
                    // block overwrites it with Failed and resets progress to 0.
                    SetGUIStatus(scanInformationVar, ProgressImageIndex.OK);
                    SetProgress(scanInformationVar, 1.0);

                }
                // Covers both a failed connection or check and a failed download.
                if ((!downloadFirmware) || downloadFailed)
                {
                    notDownloaded.Add(scanInformationVar);
                    SetGUIStatus(scanInformationVar, ProgressImageIndex.Failed);
                    SetProgress(scanInformationVar, 0.0);
                    continue;
                }
            }
            if (notDownloaded.Count == 0)
            {
                // Invoke blocks the worker until the message is dismissed and the dialog is closed
                // on the UI thread.
                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(this, ServiceProvider.TransTable.Translate("MultipleDeviceDownloadFinished"), AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CloseDialog(DialogResult.OK);
                }));
            }
            else
            {
                // Only the failed or skipped devices remain, so clicking download again retries
                // just those; Stop is reset and the download button re-enabled.
                scanInformationVars = notDownloaded;
                this.Invoke(new MethodInvoker(delegate
                {
                    SetStopState(false);
                }));
                fwDownload.Invoke(new MethodInvoker(delegate
                {
                    fwDownload.Enabled = true;
                }));
                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(this, ServiceProvider.TransTable.Translate("MultipleDeviceDownloadFailed"), AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }));
            }
        }

        /// <summary>
        /// Also sends the overall progress to the current device's row.
        /// </summary>
        protected override void UpdateProgressBars(double progress, double subProgress)
        {
            base.UpdateProgressBars(progress, subProgress);
            SetProgress(ScanInformationVar, progress);

        }
        protected override void FirmwareHandlerProgress(object sender, Zallevia.Scan.Firmware.FirmwareHandlerProgressEventArgs e)
        {
            Debug.WriteLine("FirmwareHandlerProgress before base.FirmwareHandlerProgress(sender, e) " + System.Enum.GetName(typeof(Zallevia.Scan.Firmware.DeviceActions), e.Action));
            base.FirmwareHandlerProgress(sender, e);
            Debug.WriteLine("FirmwareHandlerProgress after base.FirmwareHandlerProgress(sender, e) " + System.Enum.GetName(typeof(Zallevia.Scan.Firmware.DeviceActions), e.Action));
            // Any other action is handled by the base only.
            switch (e.Action)
            {
                case Zallevia.Scan.Firmware.DeviceActions.EndFirmwareDownload:
                    // EndFirmwareDownload clears the failure flag before releasing the worker, so
                    // the device counts as done.
                    downloadFailed = false; 
                    downloadFinished.Set();
                    break;

                case Zallevia.Scan.Firmware.DeviceActions.ErrorDownloading:
                    downloadFailed = true; 
                    downloadFinished.Set();
                    break;

                case Zallevia.Scan.Firmware.DeviceActions.NotConnected:
                    downloadFirmware = false;
                    connected.Set();
                    break;

                case Zallevia.Scan.Firmware.DeviceActions.CheckNotOK:
                    downloadFirmware = false;
                    connected.Set();
                    break;

                case Zallevia.Scan.Firmware.DeviceActions.CheckOK:
                    downloadFirmware = true;
                    connected.Set();
                    break;
            }
        }

        /// <summary>
        /// The button's Tag records what the next click does: "stop" halts, "continue" resumes.
        /// </summary>
        private void SetStopState(bool stop)
        {
            if (stop)
            {
                stopDownload = true;
                this.stop.Text = "Continue";
                this.stop.Tag = "continue";
            }
            else
            {
                stopDownload = false;
                this.stop.Text = "Stop";
                this.stop.Tag = "stop";
            }
        }

        private void stop_Click(object sender, EventArgs e)
        {
            // A null Tag, before SetStopState has run, counts as "stop", so the first click stops;
            // the next click sees "continue" and resumes.
            SetStopState(stop.Tag == null || (string)stop.Tag == "stop");
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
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
        /// Moves the inherited controls and builds the eight list columns, whose order must match
        /// the cell indices used in the constructor, SetGUIStatus and SetProgress; the Stop button
        /// sits at the same location as connectToDevice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.Scan.Forms.GlacialListView.GLColumn glColumn1 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn glColumn2 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn glColumn3 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn glColumn4 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn glColumn5 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn glColumn6 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn glColumn7 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn glColumn8 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleDeviceFirmwareDownloader));
            this.devices = new Zallevia.Scan.Forms.GlacialListView.GlacialList();
            this.progressImageList = new System.Windows.Forms.ImageList(this.components);
            this.deviceName = new System.Windows.Forms.ColumnHeader();
            this.ipAddress = new System.Windows.Forms.ColumnHeader();
            this.deviceType = new System.Windows.Forms.ColumnHeader();
            this.mac = new System.Windows.Forms.ColumnHeader();
            this.firmware_ = new System.Windows.Forms.ColumnHeader();
            this.state = new System.Windows.Forms.ColumnHeader();
            this.stop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // deviceConnectionStatusGroup
            // 
            ((Control)(this.deviceConnectionStatusGroup)).Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            ((Control)(this.deviceConnectionStatusGroup)).Location = new Point(7, 147);
            ((Control)(this.deviceConnectionStatusGroup)).Size = new Size(780, 56);
            // 
            // fwDownload
            // 
            ((Control)(this.fwDownload)).Location = new Point(664, 490);
            // 
            // connectToDevice
            // 
            ((Control)(this.connectToDevice)).Location = new Point(592, 490);
            // 
            // firmwareGroup
            // 
            ((Control)(this.firmwareGroup)).Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            ((Control)(this.firmwareGroup)).Location = new Point(7, 210);
            ((Control)(this.firmwareGroup)).Size = new Size(780, 179);
            // 
            // progressStatus
            // 
            this.progressStatus.Location = new System.Drawing.Point(7, 395);
            this.progressStatus.Size = new System.Drawing.Size(780, 80);
            // 
            // devices
            // 
            this.devices.AllowColumnResize = false;
            this.devices.AllowMultiselect = false;
            this.devices.AlternateBackground = System.Drawing.SystemColors.ControlLight;
            this.devices.AlternatingColors = false;
            this.devices.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.devices.AutoHeight = true;
            this.devices.AutoSizeColumns = true;
            this.devices.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.devices.BackgroundStretchToFit = true;
            glColumn1.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            glColumn1.CheckBoxes = false;
            glColumn1.ImageIndex = -1;
            glColumn1.Name = "ProgressImage";
            glColumn1.NumericSort = false;
            glColumn1.SizeFixed = true;
            glColumn1.Text = "";
            glColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn1.Width = 20;
            glColumn2.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            glColumn2.CheckBoxes = false;
            glColumn2.ImageIndex = -1;
            glColumn2.Name = "DeviceName";
            glColumn2.NumericSort = false;
            glColumn2.SizeFixed = true;
            glColumn2.Text = "Device name";
            glColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn2.Width = 100;
            glColumn3.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            glColumn3.CheckBoxes = false;
            glColumn3.ImageIndex = -1;
            glColumn3.Name = "IPAddress";
            glColumn3.NumericSort = false;
            glColumn3.SizeFixed = true;
            glColumn3.Text = "IP Address";
            glColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn3.Width = 90;
            glColumn4.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            glColumn4.CheckBoxes = false;
            glColumn4.ImageIndex = -1;
            glColumn4.Name = "DeviceType";
            glColumn4.NumericSort = false;
            glColumn4.SizeFixed = true;
            glColumn4.Text = "Device type";
            glColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn4.Width = 90;
            glColumn5.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            glColumn5.CheckBoxes = false;
            glColumn5.ImageIndex = -1;
            glColumn5.Name = "MAC";
            glColumn5.NumericSort = false;
            glColumn5.SizeFixed = true;
            glColumn5.Text = "MAC";
            glColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn5.Width = 110;
            glColumn6.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            glColumn6.CheckBoxes = false;
            glColumn6.ImageIndex = -1;
            glColumn6.Name = "Firmware";
            glColumn6.NumericSort = false;
            glColumn6.SizeFixed = true;
            glColumn6.Text = "Firmware";
            glColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn6.Width = 100;
            glColumn7.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            glColumn7.CheckBoxes = false;
            glColumn7.ImageIndex = -1;
            glColumn7.Name = "State";
            glColumn7.NumericSort = false;
            glColumn7.SizeFixed = true;
            glColumn7.Text = "State";
            glColumn7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn7.Width = 135;
            glColumn8.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.ProgressBar;
            glColumn8.CheckBoxes = false;
            glColumn8.ImageIndex = -1;
            glColumn8.Name = "Progress";
            glColumn8.NumericSort = false;
            glColumn8.SizeFixed = false;
            glColumn8.Text = "Progress";
            glColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn8.Width = 130;
            this.devices.Columns.AddRange(new Zallevia.Scan.Forms.GlacialListView.GLColumn[] {
            glColumn1,
            glColumn2,
            glColumn3,
            glColumn4,
            glColumn5,
            glColumn6,
            glColumn7,
            glColumn8});
            this.devices.ControlStyle = Zallevia.Scan.Forms.GlacialListView.GLControlStyles.Normal;
            this.devices.Enabled = false;
            this.devices.FullRowSelect = true;
            this.devices.GridColor = System.Drawing.Color.LightGray;
            this.devices.GridLines = Zallevia.Scan.Forms.GlacialListView.GLGridLines.gridBoth;
            this.devices.GridLineStyle = Zallevia.Scan.Forms.GlacialListView.GLGridLineStyles.gridSolid;
            this.devices.GridTypes = Zallevia.Scan.Forms.GlacialListView.GLGridTypes.gridOnExists;
            this.devices.HeaderHeight = 22;
            this.devices.HeaderVisible = true;
            this.devices.HeaderWordWrap = false;
            this.devices.HotColumnTracking = false;
            this.devices.HotItemTracking = false;
            this.devices.HotTrackingColor = System.Drawing.Color.LightGray;
            this.devices.HoverEvents = false;
            this.devices.HoverTime = 1;
            this.devices.ImageList = this.progressImageList;
            this.devices.ItemHeight = 17;
            this.devices.ItemWordWrap = false;
            this.devices.Location = new System.Drawing.Point(7, 23);
            this.devices.Name = "devices";
            this.devices.Selectable = false;
            this.devices.SelectedTextColor = System.Drawing.Color.White;
            this.devices.SelectionColor = System.Drawing.Color.DarkBlue;
            this.devices.ShowBorder = true;
            this.devices.ShowFocusRect = false;
            this.devices.Size = new System.Drawing.Size(779, 118);
            this.devices.SortType = Zallevia.Scan.Forms.GlacialListView.SortTypes.InsertionSort;
            this.devices.SuperFlatHeaderColor = System.Drawing.Color.White;
            this.devices.TabIndex = 36;
            // 
            // progressImageList
            // 
            this.progressImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("progressImageList.ImageStream")));
            this.progressImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.progressImageList.Images.SetKeyName(0, "FirmwareDownload_Connecting.ico");
            this.progressImageList.Images.SetKeyName(1, "FirmwareDownload_InProgress.ico");
            this.progressImageList.Images.SetKeyName(2, "FirmwareDownload_OK.ico");
            this.progressImageList.Images.SetKeyName(3, "FirmwareDownload_Failed.ico");
            // 
            // deviceName
            // 
            this.deviceName.Text = "Gerätename";
            this.deviceName.Width = 110;
            // 
            // ipAddress
            // 
            this.ipAddress.Text = "IP Adresse";
            this.ipAddress.Width = 141;
            // 
            // deviceType
            // 
            this.deviceType.Text = "Gerätetyp";
            this.deviceType.Width = 103;
            // 
            // mac
            // 
            this.mac.Text = "MAC";
            this.mac.Width = 107;
            // 
            // firmware_
            // 
            this.firmware_.Text = "Firmware";
            this.firmware_.Width = 90;
            // 
            // state
            // 
            this.state.Text = "Status";
            this.state.Width = 224;
            // 
            // stop
            // 
            this.stop.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.stop.Location = new System.Drawing.Point(592, 490);
            this.stop.Name = "stop";
            this.stop.Size = new System.Drawing.Size(64, 20);
            this.stop.TabIndex = 37;
            this.stop.Text = "Stop";
            this.stop.UseVisualStyleBackColor = true;
            this.stop.Click += new System.EventHandler(this.stop_Click);
            // 
            // MultipleDeviceFirmwareDownloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 523);
            this.Controls.Add(this.stop);
            this.Controls.Add(this.devices);
            this.MinimumSize = new System.Drawing.Size(800, 550);
            this.Name = "MultipleDeviceFirmwareDownloader";
            this.Controls.SetChildIndex(this.devices, 0);
            this.Controls.SetChildIndex(this.stop, 0);
            this.Controls.SetChildIndex(this.fwDownload, 0);
            this.Controls.SetChildIndex(this.connectToDevice, 0);
            this.Controls.SetChildIndex(this.firmwareGroup, 0);
            this.Controls.SetChildIndex(this.deviceConnectionStatusGroup, 0);
            this.Controls.SetChildIndex(this.progressStatus, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code
    }
}
