/*
 * A Windows Forms dialog built on SingleDeviceFirmwareDownloader that shows one list row per
 * device for a serial firmware download. It keeps a per-device progress bar and a Stop/Continue
 * button. Initialize fills the rows and records each device's row in guiDevices, and SetProgress
 * later uses that map to find the row to update. Before Connecting, NotConnected and
 * EndFirmwareDownload reset the controls, the dialog raises IsLastDevice and lets its subscriber
 * decide whether the active device is the final one. Earlier devices only update their rows. A
 * Stop or Continue click flips the button and raises StopDownload, whose Cancel value carries the
 * choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Scan.Forms.GlacialListView;
using Zallevia.Scan.Firmware;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Forms.Firmware
{
    /// <summary>
    /// To download firmware to multiple devices
    /// </summary>
    public class MultipleDeviceSerialFirmwareDownloader : SingleDeviceFirmwareDownloader, IMultipleDeviceFirmwareDownloaderGui
    {
        /// <summary>
        /// These literals serve as both the button caption and, lowercased, its Tag. StopClicked
        /// reads the Tag to decide the next state, so changing one string changes both.
        /// </summary>
        private const string TextStop = "Stop";
        private const string TextContinue = "Continue";

        #region instance fields

        /// <summary>
        /// Maps each device to the row created for it in Initialize. SetProgress looks rows up here
        /// by the same ScanInformationVar instance, so lookups depend on that type's equality.
        /// </summary>
        private readonly Dictionary<ScanInformationVar, GLItem> guiDevices;
        private System.EventHandler<CancelEventArgs> stopDownload;
        private System.EventHandler<StateEventArgs> isLastDevice;
        private System.ComponentModel.IContainer components = null;

        #endregion instance fields


        /// <summary>
        /// Initializes a new instance of the <see cref="MultipleDeviceSerialFirmwareDownloader"/> class.
        /// </summary>
        public MultipleDeviceSerialFirmwareDownloader()
        {
            // This constructor leaves guiDevices empty. Initialize must run before any SetProgress
            // call, or the dictionary lookup there throws KeyNotFoundException.
            InitializeComponent();
            CloseOnEndFirwmareDownload = false;
            guiDevices = new Dictionary<ScanInformationVar, GLItem>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MultipleDeviceSerialFirmwareDownloader"/> class.
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <param name="scanInformationVars">The scan information vars.</param>
        public MultipleDeviceSerialFirmwareDownloader(IEditorServiceProvider serviceProvider, ScanInformationVarList scanInformationVars)
            : base(scanInformationVars[0].DeviceTypeAttached, serviceProvider, false, Zallevia.Scan.Interfaces.DialogStartPosition.CenterScreen)
        {
            InitializeComponent();
            CloseOnEndFirwmareDownload = false;
            guiDevices = new Dictionary<ScanInformationVar, GLItem>();
            // Runs after the base constructor, so ServiceProvider and the designer controls
            // already exist when the rows are built.
            Initialize(serviceProvider, scanInformationVars, Zallevia.Scan.Interfaces.DialogStartPosition.CenterScreen);
        }

        /// <summary>
        /// Fills the device list, one row per device, and places the window.
        /// </summary>
        public void Initialize(IEditorServiceProvider serviceProvider, ScanInformationVarList scanInformationVars, Zallevia.Scan.Interfaces.DialogStartPosition startPosition)
        {
            ServiceProvider = serviceProvider;
            // The cast maps by numeric value, so the members of DialogStartPosition must line up
            // with those of FormStartPosition.
            StartPosition = (FormStartPosition)startPosition;

            // Column 0 is the image column, so text headers start at index 1. Columns 4 (MAC) and
            // 5 (Firmware) keep their designer captions untranslated.
            devices.Columns[1].Text = ServiceProvider.TransTable.Translate("Devicename");
            devices.Columns[2].Text = ServiceProvider.TransTable.Translate("IP Address");
            devices.Columns[3].Text = ServiceProvider.TransTable.Translate("DeviceType");
            devices.Columns[6].Text = ServiceProvider.TransTable.Translate("State");
            devices.Columns[7].Text = ServiceProvider.TransTable.Translate("Progress");

            GLItem item;
            foreach (ScanInformationVar device in scanInformationVars)
            {
                item = new GLItem();
                // Sub-items are added in column order, starting with the image column. Other code
                // reads cells by position, so this order must match the GLColumn order in
                // InitializeComponent.
                item.SubItems.Add(new GLSubItem { ImageIndex = 5 });
                item.SubItems.Add(new GLSubItem { Text = device.DeviceName });
                item.SubItems.Add(new GLSubItem { Text = device.Address });
                item.SubItems.Add(new GLSubItem { Text = device.DeviceType });
                item.SubItems.Add(new GLSubItem { Text = device.MAC });
                item.SubItems.Add(new GLSubItem { Text = device.AppVersion });
                item.SubItems.Add(new GLSubItem { Text = ServiceProvider.TransTable.Translate("idle") });
                devices.Items.Add(item);
                // Dictionary.Add throws ArgumentException for a device that appears twice. By then
                // its row is already in the list, so the list and the map fall out of step.
                guiDevices.Add(device, item);
            }
        }

        /// <summary>
        /// Sets the firmware information.
        /// </summary>
        /// <param name="firmwareInformation">The firmware information.</param>
        public override void SetInformationOnLoadedFirmware(IFirmwareInformation firmwareInformation)
        {
            base.SetInformationOnLoadedFirmware(firmwareInformation);
            // Download stays enabled only for the two load states where a file is usable, either
            // just loaded or matching. Any other state disables it.
            EnableControl(fwDownload, firmwareInformation.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded ||
                                             firmwareInformation.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileMatch);
        }

        #region IFirmwareDownloaderGui Members

        /// <summary>
        /// Notify the gui that the firmware download is canceled.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="text">The text.</param>
        public override void ConnectionCanceled(ScanInformationVar device, string text)
        {
            // Only the final device's cancellation reaches the base handler. A cancel on an
            // earlier device does not reset the dialog while the serial run goes on.
            if (OnIsLastDevice())
            {
                base.ConnectionCanceled(device, text);
            }
        }
        
        /// <summary>
        /// When device is connecting.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="text">The text.</param>
        public override void Connecting(ScanInformationVar device, string text)
        {
            base.Connecting(device, text);
        }

        /// <summary>
        /// Notify the gui that the device is connected.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="text">The text.</param>
        public override void Connected(ScanInformationVar device, string text)
        {
        }

        /// <summary>
        /// Notify the gui that the device could not be connected.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="text">The text.</param>
        /// <param name="checkFailed">if set to <c>true</c> [check failed].</param>
        public override void NotConnected(ScanInformationVar device, string text, bool checkFailed)
        {
            // Only the last device resets the controls. The button returns to "Stop" and download
            // is re-enabled, so a new run can start. Earlier failures leave the button as it is.
            if (OnIsLastDevice())
            {
                SetStopState(false);
                EnableControl(fwDownload, true);
                Update();
            }
        }

        /// <summary>
        /// Notify the gui before the firmware download.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="text">The text.</param>
        public override void BeforeFirmwareDownload(ScanInformationVar device, string text)
        {
        }

        /// <summary>
        /// Ends the firmware file download.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="text">The text.</param>
        /// <param name="success">A value indicating whether the firmware download was completed successfully.</param>
        public override void EndFirmwareDownload(ScanInformationVar device, string text, bool success)
        {
            // Same reset as NotConnected, so the dialog becomes usable again only once the final
            // device has finished, whether or not that device succeeded.
            if (OnIsLastDevice())
            {
                SetStopState(false);
                EnableControl(fwDownload, true);
                Update();
            }
        }

        /// <summary>
        /// Sets the overall progress.
        /// </summary>
        /// <param name="progress">The progress that is the progress of the download of several devices.</param>
        public void SetOverallProgress(double progress)
        { }

        /// <summary>
        /// Sets the progress.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="action">The action.</param>
        /// <param name="actionText">The action text.</param>
        /// <param name="progress">The progress that is the progress of the download of one  devices.</param>
        /// <param name="subprogress">The value to set the progress.</param>
        public override void SetProgress(ScanInformationVar device, DeviceActions action, string actionText, double progress, double subprogress)
        {
            base.SetProgress(device, action, actionText, progress, subprogress);

            // Index 7 is the eighth column, declared with the ProgressBar embedded type. Progress
            // is scaled by 100 and truncated, so 0.425 becomes 42. A value outside the bar's
            // Minimum to Maximum range makes the setter throw inside the queued delegate.
            // BeginInvoke posts the change to the UI thread without waiting for it.
            GLItem item = guiDevices[device];
            BeginInvoke(
                new MethodInvoker(
                    delegate
                    {
                        ((ProgressBar)item.SubItems[7].Control).Value = (int)(progress * 100);
                    }));
        }

        /// <summary>
        /// Sets the devices state to failed.
        /// </summary>
        /// <param name="devices">The devices.</param>
        public void SetDevicesStateToFailed(ScanInformationVarList devices)
        {
        }

        /// <summary>
        /// Sets the devices state to virgin.
        /// </summary>
        /// <param name="devices">The devices.</param>
        public void SetDevicesStateToVirgin(ScanInformationVarList devices)
        {
        }

        #endregion IFirmwareDownloaderGui Members

        #region custom events

        /// <summary>
        /// Ocurs when the stop button reaches the device.
        /// </summary>
        public event EventHandler<CancelEventArgs> StopDownload
        {
            // Synchronized accessors lock on this instance, so adding and removing handlers from
            // different threads is serialized.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                stopDownload += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                stopDownload -= value;
            }
        }

        /// <summary>
        /// Raises the <see cref="StopDownload"/> event.
        /// </summary>
        /// <param name="stop"></param>
        protected void OnStopDownload(bool stop)
        {
            // Cancel carries the user's choice: true after a Stop click, false after a Continue
            // click.
            CancelEventArgs e = new CancelEventArgs(stop);
            if (stopDownload != null)
                stopDownload(this, e);
        }

        /// <summary>
        /// Occurs when the gui asks whether the current device is the last one.
        /// </summary>
        public event EventHandler<StateEventArgs> IsLastDevice
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                isLastDevice += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                isLastDevice -= value;
            }
        }

        /// <summary>
        /// Raises the <see cref="IsLastDevice"/> event.
        /// </summary>
        private bool OnIsLastDevice()
        {
            // With no subscriber, the result is the State that StateEventArgs starts with.
            // NotConnected, EndFirmwareDownload and ConnectionCanceled all branch on this value.
            StateEventArgs e = new StateEventArgs();
            if (isLastDevice != null)
                isLastDevice(this, e);
            return e.State;
        }

        #endregion custom events

        #region Overrides of SingleDeviceFirmwareDownloader

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Activated"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // VirginActivated makes OnInitialized and BringToFront run only on the first
            // activation. Later focus changes only run the base handler.
            if (!VirginActivated)
            {
                VirginActivated = true;
                OnInitialized();
                BringToFront();
            }
        }

        /// <summary>
        /// This private method hides Control.Update. Off the UI thread, the repaint is queued with
        /// BeginInvoke and the call returns at once. On the UI thread it repaints directly.
        /// </summary>
        private void Update()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(delegate { base.Update(); }));
            else
                base.Update();
        }
        #endregion


        /// <summary>
        /// Sets the state of the stop button.
        /// </summary>
        /// <param name="stop">if set to <c>true</c> next state will be stop.</param>
        private void SetStopState(bool stop)
        {
            // The caption names the next action. When stop is true the button shows "Continue" and
            // its Tag becomes "continue"; when stop is false it shows "Stop" with Tag "stop".
            // Invoke waits for the UI thread, so the Tag is set before OnStopDownload runs.
            string buttonText = stop ? TextContinue : TextStop;
            if (InvokeRequired)
                Invoke(new MethodInvoker(delegate
                                         {
                                             stopButton.Text = buttonText;
                                             stopButton.Tag = buttonText.ToLowerInvariant();
                                         }));
            else
            {
                stopButton.Text = buttonText;
                stopButton.Tag = buttonText.ToLowerInvariant();
            }
        }

        private void StopClicked(object sender, EventArgs e)
        {
            // The designer never sets a Tag, so the first click counts as Stop. Trace: the first
            // click has a null Tag, so stop is true, the button shows Continue and Cancel is true.
            // The next click has Tag "continue", so stop is false, the button shows Stop and
            // Cancel is false.
            bool stop = stopButton.Tag == null || (string)stopButton.Tag == TextStop.ToLowerInvariant();
            SetStopState(stop);
            OnStopDownload(stop);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form disposes the
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private GlacialList devices;
        private ColumnHeader deviceName;
        private ColumnHeader ipAddress;
        private ColumnHeader deviceType;
        private ColumnHeader mac;
        private ColumnHeader firmware_;
        private ColumnHeader state;
        private Button stopButton;

        /// <summary>
        /// The GLColumn order fixes the cell indexes that Initialize and SetProgress rely on. The
        /// stop button sits where the hidden connectToDevice button was, at the same location.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.Scan.Forms.GlacialListView.GLColumn column1 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn column2 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn column3 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn column4 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn column5 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn column6 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn column7 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn column8 = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zallevia.Scan.Forms.Firmware.MultipleDeviceSerialFirmwareDownloader));
            this.devices = new Zallevia.Scan.Forms.GlacialListView.GlacialList();
            this.deviceName = new System.Windows.Forms.ColumnHeader();
            this.ipAddress = new System.Windows.Forms.ColumnHeader();
            this.deviceType = new System.Windows.Forms.ColumnHeader();
            this.mac = new System.Windows.Forms.ColumnHeader();
            this.firmware_ = new System.Windows.Forms.ColumnHeader();
            this.state = new System.Windows.Forms.ColumnHeader();
            this.stopButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // deviceConnectionStatusGroup
            // 
            this.deviceConnectionStatusGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceConnectionStatusGroup.Location = new System.Drawing.Point(7, 147);
            this.deviceConnectionStatusGroup.Size = new System.Drawing.Size(780, 56);
            // 
            // fwDownload
            // 
            this.fwDownload.Location = new System.Drawing.Point(664, 490);
            // 
            // connectToDevice
            // 
            this.connectToDevice.Location = new System.Drawing.Point(592, 490);
            this.connectToDevice.Visible = false;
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
            this.devices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.devices.AutoHeight = true;
            this.devices.AutoSizeColumns = true;
            this.devices.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.devices.BackgroundStretchToFit = true;
            column1.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            column1.CheckBoxes = false;
            column1.ImageIndex = -1;
            column1.Name = "ProgressImage";
            column1.NumericSort = false;
            column1.SizeFixed = true;
            column1.Text = "";
            column1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column1.Width = 20;
            column2.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            column2.CheckBoxes = false;
            column2.ImageIndex = -1;
            column2.Name = "DeviceName";
            column2.NumericSort = false;
            column2.SizeFixed = true;
            column2.Text = "Device name";
            column2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column2.Width = 100;
            column3.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            column3.CheckBoxes = false;
            column3.ImageIndex = -1;
            column3.Name = "IPAddress";
            column3.NumericSort = false;
            column3.SizeFixed = true;
            column3.Text = "IP Address";
            column3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column3.Width = 90;
            column4.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            column4.CheckBoxes = false;
            column4.ImageIndex = -1;
            column4.Name = "DeviceType";
            column4.NumericSort = false;
            column4.SizeFixed = true;
            column4.Text = "Device type";
            column4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column4.Width = 90;
            column5.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            column5.CheckBoxes = false;
            column5.ImageIndex = -1;
            column5.Name = "MAC";
            column5.NumericSort = false;
            column5.SizeFixed = true;
            column5.Text = "MAC";
            column5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column5.Width = 110;
            column6.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            column6.CheckBoxes = false;
            column6.ImageIndex = -1;
            column6.Name = "Firmware";
            column6.NumericSort = false;
            column6.SizeFixed = true;
            column6.Text = "Firmware";
            column6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column6.Width = 100;
            column7.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            column7.CheckBoxes = false;
            column7.ImageIndex = -1;
            column7.Name = "State";
            column7.NumericSort = false;
            column7.SizeFixed = true;
            column7.Text = "State";
            column7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column7.Width = 135;
            column8.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.ProgressBar;
            column8.CheckBoxes = false;
            column8.ImageIndex = -1;
            column8.Name = "Progress";
            column8.NumericSort = false;
            column8.SizeFixed = false;
            column8.Text = "Progress";
            column8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            column8.Width = 130;
            this.devices.Columns.AddRange(new Zallevia.Scan.Forms.GlacialListView.GLColumn[] {
            column1,
            column2,
            column3,
            column4,
            column5,
            column6,
            column7,
            column8});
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
            // firmware
            // 
            this.firmware_.Text = "Firmware";
            this.firmware_.Width = 90;
            // 
            // state
            // 
            this.state.Text = "Status";
            this.state.Width = 224;
            // 
            // stopButton
            // 
            this.stopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stopButton.Location = new System.Drawing.Point(592, 490);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(64, 20);
            this.stopButton.TabIndex = 37;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.StopClicked);
            // 
            // MultipleDeviceFirmwareDownloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 523);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.devices);
            this.MinimumSize = new System.Drawing.Size(800, 550);
            this.Name = "MultipleDeviceFirmwareDownloader";
            this.Controls.SetChildIndex(this.devices, 0);
            this.Controls.SetChildIndex(this.stopButton, 0);
            this.Controls.SetChildIndex(this.fwDownload, 0);
            this.Controls.SetChildIndex(this.connectToDevice, 0);
            this.Controls.SetChildIndex(this.deviceConnectionStatusGroup, 0);
            this.Controls.SetChildIndex(this.progressStatus, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
