/*
 * Hosts a DeviceDrawerContainer that fills the control and draws scanned devices as graphics,
 * adapting it to IControlView. The firmware check, favourites, command handler and selection pass
 * straight through to the container. Mouse-down and firmware drag-drop events from the container
 * are re-raised as SelectionChanged and OnDeviceFwDragDrop with this control as sender. The
 * constructor subscribes after InitializeComponent creates the container, and Dispose unsubscribes
 * before disposing the components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms.DeviceGraphic;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// User control showing the scanned devices as graphics
    /// </summary>
    public class ScanUserControlDeviceGraphic : EditorSDK.Forms.UserControl, IControlView
    {
        /// <summary>
        /// Raised on a left or right mouse-down over a device, carrying the selection reported in
        /// the container's event args.
        /// </summary>
        public event EventHandler<DeviceSelectionEventArgs> SelectionChanged;
        /// <summary>
        /// device fw drag drop
        /// </summary>
        public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;


        /// <summary>
        /// Gets or sets the disable firmware check on download.
        /// </summary>
        /// <value>
        /// The disable firmware check on download.
        /// </value>
        public bool DisableFirmwareCheckOnDownload
        {
            // Delegates to the container, so the value is held there rather than in this control.
            get { return deviceDrawerContainer.DisableFirmwareCheckOnDownload; }
            set { deviceDrawerContainer.DisableFirmwareCheckOnDownload = value; }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [show tool tips].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show tool tips]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowToolTips
        {
            get; set;
        }

        private bool _showFavoriteColumn;
        /// <summary>
        /// Gets or sets a value indicating whether [show favorites].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show favorites]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowFavorites
        {
            get { return _showFavoriteColumn; }
            set
            {
                // Skips the container update when the value is unchanged; the field starts false.
                if (_showFavoriteColumn == value) return;
                _showFavoriteColumn = value;
                deviceDrawerContainer.ShowFavorites = _showFavoriteColumn;
            }
        }
        public bool EnableMultiSelection { get; set; }
        public ScanHandlerContainer ScanHandlerContainer { get; set; }

        /// <summary>
        /// Created in InitializeComponent, so every member that touches it needs the constructor to
        /// have run.
        /// </summary>
        private Forms.DeviceGraphic.DeviceDrawerContainer deviceDrawerContainer;
        private System.ComponentModel.IContainer components = null;

        public ScanUserControlDeviceGraphic()
        {
            InitializeComponent();
            // Subscriptions must follow InitializeComponent, which is where the container instance
            // is created.
            deviceDrawerContainer.OnDeviceMouseDown += DeviceDrawerContainerOnDeviceMouseDown;
            deviceDrawerContainer.OnDeviceFwDragDrop += DeviceDrawerContainerOnDeviceFwDragDrop;
        }


        public List<ScanInformationVar> GetSelectedDevices()
        {
            return deviceDrawerContainer.SelectedDevices;
        }


        #region Implementation of IControlView


        /// <summary>
        /// Sets the command handler.
        /// </summary>
        /// <param name="commandHandler">The command handler.</param>
        public void SetCommandHandler(ICommandHandler commandHandler)
        {
            deviceDrawerContainer.CommandHandler = commandHandler;
        }


        /// <summary>
        /// Sets the progress value.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        public void SetProgressValue(double currentValue)
        {
        }


        /// <summary>
        /// Sets the busy.
        /// </summary>
        /// <param name="busy">if set to <c>true</c> [busy].</param>
        public void SetBusy(bool busy)
        {
        }


        /// <summary>
        /// Called before a command runs; passing enable=false lets EnableScanning clear the
        /// selection.
        /// </summary>
        public void BeforeCommand(Commands command)
        {
            EnableScanning(false, command);
        }


        /// <summary>
        /// Counterpart of BeforeCommand; with enable=true EnableScanning changes nothing in this
        /// control.
        /// </summary>
        public void AfterCommand(Commands command)
        {
            EnableScanning(true, command);
        }


        /// <summary>
        /// Sets the selection.
        /// </summary>
        /// <param name="scanInfoVars">The scan information vars.</param>
        public void SetSelection(List<ScanInformationVar> scanInfoVars)
        {
            deviceDrawerContainer.SetSelection(scanInfoVars);
        }

        #endregion


        private void EnableScanning(bool enable, Commands command)
        {
            // Only the pre-command call for Commands.NoCommand clears the selection:
            // BeforeCommand(NoCommand) empties SelectedDevices, while AfterCommand(NoCommand) or
            // BeforeCommand with any other command leaves it alone.
            if (!enable && command == Commands.NoCommand)
                deviceDrawerContainer.SelectedDevices.Clear();
        }

        /// <summary>Code associated to the OnDeviceSelectionChanged event</summary>
        protected virtual void OnDeviceSelectionChanged(List<ScanInformationVar> selectedDevices)
        {
            // Copying the delegate first keeps a handler removed on another thread, between the
            // null check and the call, from causing a null dereference.
            var handler = SelectionChanged;
            if (handler != null)
                handler(this, new DeviceSelectionEventArgs(selectedDevices));
        }


        private void DeviceDrawerContainerOnDeviceMouseDown(object sender, Zallevia.Scan.Forms.DeviceGraphic.ScanDeviceDrawerEventArgs e)
        {
            // Middle, extra-button or no-button presses raise nothing; left and right both report
            // the selection carried in the event args.
            if (e.Args.Button == MouseButtons.Left || e.Args.Button == MouseButtons.Right)
                OnDeviceSelectionChanged(e.SelectedDevices);
        }


        private void DeviceDrawerContainerOnDeviceFwDragDrop(object sender, FwDragDropEventArgs e)
        {
            // Re-raises the container's event with this control as sender and the same args.
            var handler = OnDeviceFwDragDrop;
            if (handler != null)
                handler(this, e);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing sits inside the components check, which InitializeComponent
                // satisfies when it creates the container.
                if (components != null)
                {
                    deviceDrawerContainer.OnDeviceMouseDown -= DeviceDrawerContainerOnDeviceMouseDown;
                    deviceDrawerContainer.OnDeviceFwDragDrop -= DeviceDrawerContainerOnDeviceFwDragDrop;
                    components.Dispose();
                }
            }

            // Base disposal runs last, whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.deviceDrawerContainer = new Zallevia.Scan.Forms.DeviceGraphic.DeviceDrawerContainer();
            this.SuspendLayout();
            // 
            // deviceDrawerContainer
            // 
            this.deviceDrawerContainer.AutoScroll = true;
            this.deviceDrawerContainer.BackColor = System.Drawing.Color.White;
            this.deviceDrawerContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceDrawerContainer.Location = new System.Drawing.Point(0, 0);
            this.deviceDrawerContainer.Name = "deviceDrawerContainer";
            this.deviceDrawerContainer.ServiceProvider = null;
            this.deviceDrawerContainer.Size = new System.Drawing.Size(589, 104);
            this.deviceDrawerContainer.TabIndex = 3;
            // 
            // ScanUserControlDeviceGrafic
            // 
            this.Controls.Add(this.deviceDrawerContainer);
            this.Name = "ScanUserControlDeviceGrafic";
            this.Size = new System.Drawing.Size(832, 152);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
