/*
 * Hosts a DeviceDataGrid that lists scanned devices and adapts it to IControlView. Tooltips,
 * multi-selection, the firmware check and the scan handler container are forwarded to the grid,
 * and ShowFavorites removes or restores the grid's first column style. Grid selection changes and
 * firmware drag-drop events are re-raised as SelectionChanged and OnDeviceFwDragDrop with this
 * control as sender. Before and after each command the grid's devices are disabled or enabled,
 * marshalled onto the grid's thread when needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;
using SourceGrid2;
using Control = System.Windows.Forms.Control;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// User control showing the scanned devices as a list
    /// </summary>
    public class ScanUserControlDeviceList : EditorSDK.Forms.UserControl, IControlView
    {
        /// <summary>
        /// delegate event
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
            // Reaches through the grid's CommandHandler, which InitializeComponent sets to null,
            // so SetCommandHandler must supply a handler before this property is used.
            get { return devices.CommandHandler.DisableFirmwareCheckOnDownload; }
            set { devices.CommandHandler.DisableFirmwareCheckOnDownload = value; }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [show tool tips].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show tool tips]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowToolTips
        {
            get { return devices.ShowToolTips; }
            set { devices.ShowToolTips = value; }
        }

        /// <summary>
        /// Starts true because the favourites column style is present once InitializeComponent has
        /// run.
        /// </summary>
        private bool _showFavorites = true;
        /// <summary>
        /// The grid's first column style, captured in the constructor so it can be removed and
        /// later put back.
        /// </summary>
        private readonly ColumnStyle _favColumnStyle;
        /// <summary>
        /// Gets or sets a value indicating whether [show favorites].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show favorites]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowFavorites
        {
            get { return _showFavorites; }
            set
            {
                if (_showFavorites == value) return;
                _showFavorites = value;
                // Hiding removes the saved style; showing reinserts it at index 0, so it becomes
                // the first column again.
                if (!_showFavorites)
                    devices.ColumnStyles.Remove(_favColumnStyle);
                else
                    devices.ColumnStyles.Insert(0, _favColumnStyle);
            }
        }

        public bool EnableMultiSelection
        {
            get { return devices.EnableMultiSelection; }
            set { devices.EnableMultiSelection = value; }
        }

        private ScanHandlerContainer _scanHandlerContainer;
        public ScanHandlerContainer ScanHandlerContainer
        {
            get { return _scanHandlerContainer; }
            set
            {
                // Both this control and the grid keep the reference; DevicesSelectionChange reads
                // the field to test Clearing.
                _scanHandlerContainer = value;
                devices.ScanHandlerContainer = value;
            }
        }

        DeviceDataGrid devices;
        private System.ComponentModel.IContainer components = null;

        public ScanUserControlDeviceList()
        {
            InitializeComponent();
            // Relies on column 0 of the freshly built grid being the favourites column.
            _favColumnStyle = devices.ColumnStyles[0];
            // Help settings are skipped when the process is devenv, the Visual Studio designer
            // host.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                devices.HelpInfo.HelpFile = "Dialog_DeviceManager";
                devices.HelpInfo.Bookmark = " ";
            }
            // Handlers are attached after InitializeComponent and detached again in Dispose.
            devices.Selection.SelectionChange += DevicesSelectionChange;
            devices.OnDeviceFwDragDrop += DevicesOnDeviceFwDragDrop;
        }




        public List<ScanInformationVar> GetSelectedDevices()
        {
            return devices.SelectedDevices;
        }


        #region Implementation of IControlView


        /// <summary>
        /// Sets the command handler.
        /// </summary>
        /// <param name="commandHandler">The command handler.</param>
        public void SetCommandHandler(ICommandHandler commandHandler)
        {
            devices.CommandHandler = commandHandler;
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


        public void BeforeCommand(Commands command)
        {
            // Passing enable=false disables the grid's devices and, for Commands.NoCommand only,
            // clears the selection.
            EnableScanning(false, command);
        }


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
            devices.SetSelection(scanInfoVars);
        }

        #endregion


        private void EnableScanning(bool enable, Commands command)
        {
            // BeginInvoke queues EnableDevices on the grid's thread and returns at once, so from a
            // worker thread the selection clear below can run before the grid is updated.
            if (devices.InvokeRequired)
                devices.BeginInvoke(new MethodInvoker(() => devices.EnableDevices(enable, command)));
            else
                devices.EnableDevices(enable, command);
            // Only BeforeCommand with Commands.NoCommand clears the selection; all other calls
            // leave it.
            if (!enable && command == Commands.NoCommand)
                devices.SelectedDevices.Clear();
        }

        /// <summary>Code associated to the OnDeviceSelectionChanged event</summary>
        protected virtual void OnDeviceSelectionChanged(List<ScanInformationVar> selectedDevices)
        {
            // Copying the delegate first keeps a concurrent unsubscribe from causing a null
            // dereference between the check and the call.
            var handler = SelectionChanged;
            if (handler != null)
                handler(this, new DeviceSelectionEventArgs(selectedDevices));
        }


        private void DevicesOnDeviceFwDragDrop(object sender, FwDragDropEventArgs e)
        {
            var handler = OnDeviceFwDragDrop;
            if (handler != null)
                handler(this, e);
        }


        private void DevicesSelectionChange(object sender, SelectionChangeEventArgs e)
        {
            switch (e.EventType)
            {
                // Added and removed both report the whole current selection rather than the
                // changed rows; an empty selection is passed as a new empty list instead of the
                // grid's own list.
                case SelectionChangeEventType.SelectionAdded:
                case SelectionChangeEventType.SelectionRemoved:
                    // don't fire events without a container or when we are about to delete
                    if (_scanHandlerContainer != null && !_scanHandlerContainer.Clearing)
                        OnDeviceSelectionChanged(devices.SelectedDevices.Count > 0 ? devices.SelectedDevices : new List<ScanInformationVar>());
                    break;
                // A cleared selection raises SelectionChanged with an empty list even when no
                // container is set or Clearing is true.
                case SelectionChangeEventType.Clear:
                    OnDeviceSelectionChanged(new List<ScanInformationVar>());
                    break;
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing sits inside the components check, which InitializeComponent
                // satisfies when it creates the grid.
                if (components != null)
                {
                    devices.Selection.SelectionChange -= DevicesSelectionChange;
                    devices.OnDeviceFwDragDrop -= DevicesOnDeviceFwDragDrop;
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
            this.devices = new DeviceDataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.devices)).BeginInit();
            this.SuspendLayout();
            // 
            // devices
            // 
            this.devices.AllowDrop = true;
            this.devices.Autosort = true;
            this.devices.BackColor = System.Drawing.SystemColors.Window;
            this.devices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.devices.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Stretch;
            this.devices.CommandHandler = null;
            this.devices.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devices.EnableMultiSelection = true;
            this.devices.GridToolTipActive = true;
            this.devices.Location = new System.Drawing.Point(0, 0);
            this.devices.Name = "devices";
            this.devices.RowHeaderColumn.Comparer = null;
            this.devices.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.devices.RowHeaderColumn.Editable = false;
            this.devices.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.devices.ScanHandlerContainer = null;
            this.devices.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            this.devices.ShowToolTips = true;
            this.devices.Size = new System.Drawing.Size(832, 152);
            this.devices.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.devices.TabIndex = 2;
            this.devices.TabStop = true;
            this.devices.ViewDeviceProperties = false;
            // 
            // ScanUserControlDeviceList
            // 
            this.Controls.Add(this.devices);
            this.Name = "ScanUserControlDeviceList";
            this.Size = new System.Drawing.Size(832, 152);
            ((System.ComponentModel.ISupportInitialize)(this.devices)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
