/*
 * Wraps the device grid in a user control that acts as a command view. It passes the command
 * handler, container, selection and tooltip settings through to the grid. It turns grid selection
 * changes into DeviceSelectionEventArgs and re-raises the grid's firmware drag-drop event with
 * itself as sender. Before a command runs it disables the grid, and after the command it enables
 * the grid again, marshalling to the UI thread when needed.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.EmbeddedResources;

namespace Zallevia.Scan.Forms
{
	/// <summary>
	/// The ScanUserControlDeviceList shows the scanned devices in a grid.
	/// </summary>
	public class ScanUserControlDeviceList : Zallevia.EditorSDK.Forms.UserControl, IControlView
	{
		#region Attributes

		private ScanHandlerContainer scanHandlerContainer;

		private DeviceDataGrid devices;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region MemberFunctions

        public bool ShowToolTips
        {
            get
            {
                return this.devices.ShowToolTips;
            }
            set
            {
                this.devices.ShowToolTips = value;
            }
        }

		/// <summary>
		/// Enables or disables MultiSelection of devices
		/// </summary>
		public bool EnableMultiSelection
		{
			get
			{
				return this.devices.EnableMultiSelection;
			}
			set
			{
				this.devices.EnableMultiSelection = value;
			}
		}

		/// <summary>
		/// The ScanHandlerContainer to display. 
		/// The devices of the ScanHandlerContainer will be shown in the device view of
		/// the dialog.
		/// </summary>
		public ScanHandlerContainer ScanHandlerContainer
		{
			get 
			{
				return this.scanHandlerContainer;
			}
			set 
			{
				this.scanHandlerContainer = value;
				// The container is kept here and also handed to the grid, because the selection
				// handler reads its Clearing flag.
				this.devices.ScanHandlerContainer = value;
			}
		} 

		/// <summary>
		/// Constructs a ScanUserControlDeviceList object.
		/// </summary>
		public ScanUserControlDeviceList()
		{
			InitializeComponent();

			// The help file and bookmark are set only when the process is not named devenv.
			if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
			{
				// set helpfile and bookmark for Scan
                this.devices.HelpInfo.HelpFile = @"Dialog_DeviceManager";
                this.devices.HelpInfo.Bookmark = " ";
			}

            // These subscriptions are attached after the grid's constructor has attached its own
            // selection handler, so the grid's SelectedDevices list is already updated when
            // devices_SelectionChange reads it.
            this.devices.Selection.SelectionChange += new SourceGrid2.SelectionChangeEventHandler(devices_SelectionChange);
            this.devices.OnDeviceFwDragDrop += new EventHandler<FwDragDropEventArgs>(devices_OnDeviceFwDragDrop);

		}

        public List<ScanInformationVar> GetSelectedDevices()
        {
            // Returns the grid's live list rather than a copy, so callers see and share later
            // selection changes.
            return this.devices.SelectedDevices;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					this.devices.Selection.SelectionChange -= new SourceGrid2.SelectionChangeEventHandler(devices_SelectionChange);
                    this.devices.OnDeviceFwDragDrop -= new EventHandler<FwDragDropEventArgs>(devices_OnDeviceFwDragDrop);    
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
			this.devices.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Proportional;
			this.devices.CommandHandler = null;
			this.devices.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.devices.DataSource = "DeviceData";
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

		#region IControlView methods

		public void SetCommandHandler(ICommandHandler commandHandler)
		{
			this.devices.CommandHandler = commandHandler;
		}

		public void SetProgressValue(double currentValue)
		{
		}

		public void SetBusy(bool busy)
		{
		}

        public void BeforeCommand(Commands command)
        {
            // Disables the grid while a command runs; for a Scan, EnableScanning also empties the
            // selection list.
            EnableScanning(false, command);
        }

        public void AfterCommand(Commands command)
        {
            EnableScanning(true, command);
        }
        
        public void SetSelection(List<ScanInformationVar> scanInfoVars)
        {
            this.devices.SetSelection(scanInfoVars);
        }

		#endregion
		#endregion
		#region EventHandlers

		/// <summary>
		/// Can be called from a worker thread, so the grid update is marshalled to the UI thread.
		/// The selection list is cleared on the UI thread together with the grid update.
		/// </summary>
		private void EnableScanning(bool enable, Commands command)
		{
			// BeginInvoke queues the call and returns at once, so a worker-thread caller does not
			// wait for the grid to be updated.
			if (this.devices.InvokeRequired)
                this.devices.BeginInvoke(new MethodInvoker(delegate { EnableScanning(enable, command); }));
			else
			{
				this.devices.EnableDevices(enable, command);
				// Clearing the list here as well as in the grid's Reset handling keeps
				// SelectedDevices empty for the whole scan.
				if (!enable && command == Commands.Scan)
					this.devices.SelectedDevices.Clear();
			}
		}

        /// <summary>
        /// The event handler for deviceselection event. All ScanUserControlDeviceListListeners
        /// will be informed while devicesSelection has changed
        /// </summary>
        EventHandler<DeviceSelectionEventArgs> DeviceSelectionChanged;
        /// <summary>
        /// The public event only forwards to the private delegate field, which
        /// OnDeviceSelectionChanged invokes.
        /// </summary>
        public event EventHandler<DeviceSelectionEventArgs> SelectionChanged
        {
            add
            {
                DeviceSelectionChanged += value;
            }
            remove
            {
                DeviceSelectionChanged -= value;
            }
        }

        protected virtual void OnDeviceSelectionChanged(List<ScanInformationVar> selectedDevices)
        {
            if (DeviceSelectionChanged != null)
            {
                DeviceSelectionChanged(this, new DeviceSelectionEventArgs(selectedDevices));
            }
        }

        private void devices_OnDeviceFwDragDrop(object sender, FwDragDropEventArgs e)
        {
            // The grid raises its event on a thread-pool thread, so this re-raise also reaches
            // subscribers off the UI thread, with this control as sender.
            if (OnDeviceFwDragDrop != null) OnDeviceFwDragDrop(this, e);
        }

        private void devices_SelectionChange(object sender, SourceGrid2.SelectionChangeEventArgs e)
        {
            switch (e.EventType)
            {
                case SourceGrid2.SelectionChangeEventType.Reset:
                    // A Reset always reports a fresh empty list rather than the grid's list.
                    OnDeviceSelectionChanged(new List<ScanInformationVar>());
                    break;
                case SourceGrid2.SelectionChangeEventType.AddOne:
                case SourceGrid2.SelectionChangeEventType.RemoveOne:
                    // Add and remove notifications are suppressed while the container is clearing,
                    // so removing many rows does not raise an event for each one.
                    if (!this.scanHandlerContainer.Clearing)
                    {
                        // A non-empty selection is reported as the grid's live list, and an empty
                        // one as a new list.
                        OnDeviceSelectionChanged(this.devices.SelectedDevices.Count > 0 ? this.devices.SelectedDevices : new List<ScanInformationVar>());
                    }
                    break;
            }
        }

		/// <summary>
		/// The event which fires when the FW Dialog should be opened by Drag'N'Drop
		/// </summary>
		public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;

		#endregion 
	}
}
