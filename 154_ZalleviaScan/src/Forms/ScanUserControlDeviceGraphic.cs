/*
 * Hosts a DeviceDrawerContainer that fills the control and relays the drawer's events to this
 * control's own subscribers. A left or right mouse-down on a device raises SelectionChanged with
 * the drawer's selected devices, and FwDragDrop events are passed on with this control as sender.
 * Most IControlView calls hand off to the drawer: reading and setting the selection, setting the
 * command handler, and clearing the selection when a Scan command starts. Progress and busy calls
 * are accepted and do nothing. Handlers are attached in the constructor after InitializeComponent
 * and detached in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.Scan.Forms.DeviceGraphic;
using Zallevia.Scan.Devices;

namespace Zallevia.Scan.Forms
{
	public class ScanUserControlDeviceGraphic : Zallevia.EditorSDK.Forms.UserControl, IControlView
	{
		private EventHandler<DeviceSelectionEventArgs> m_SelectionChanged;
        private EventHandler<FwDragDropEventArgs> m_OnDeviceFwDragDrop;

        /// <summary>
        /// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
        /// calls do not overwrite each other's change to the backing delegate.
        /// </summary>
        public event EventHandler<DeviceSelectionEventArgs> SelectionChanged { [MethodImpl(MethodImplOptions.Synchronized)] add { m_SelectionChanged += value; } [MethodImpl(MethodImplOptions.Synchronized)] remove { m_SelectionChanged -= value; } }

        public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop { [MethodImpl(MethodImplOptions.Synchronized)] add { m_OnDeviceFwDragDrop += value; } [MethodImpl(MethodImplOptions.Synchronized)] remove { m_OnDeviceFwDragDrop -= value; } }

        private Zallevia.Scan.Forms.DeviceGraphic.DeviceDrawerContainer deviceDrawerContainer;
		
        private bool m_ShowToolTips;
		private bool m_EnableMultiSelection;
		private ScanHandlerContainer m_ScanHandlerContainer;

        public bool ShowToolTips { get { return m_ShowToolTips; } set { m_ShowToolTips = value; } }
        public bool EnableMultiSelection { get { return m_EnableMultiSelection; } set { m_EnableMultiSelection = value; } }
        public ScanHandlerContainer ScanHandlerContainer { get { return m_ScanHandlerContainer; } set { m_ScanHandlerContainer = value; } }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ScanUserControlDeviceGraphic()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // These subscriptions must follow InitializeComponent, because that is where
            // deviceDrawerContainer is created; before it, the field is null.
            this.deviceDrawerContainer.OnDeviceMouseDown += new System.EventHandler<ScanDeviceDrawerEventArgs>(DeviceDrawerContainerOnDeviceMouseDown);
            this.deviceDrawerContainer.OnDeviceFwDragDrop += new System.EventHandler<FwDragDropEventArgs>(DeviceDrawerContainerOnDeviceFwDragDrop);
        }

        public List<ScanInformationVar> GetSelectedDevices()
        {
            return this.deviceDrawerContainer.SelectedDevices;
        }

        public void SetCommandHandler(ICommandHandler commandHandler)
        {
            this.deviceDrawerContainer.CommandHandler = commandHandler;
        }

        /// <summary>
        /// This view shows no progress or busy state, so both calls have no effect.
        /// </summary>
        public void SetProgressValue(double currentValue) { }

        public void SetBusy(bool busy) { }

        /// <summary>
        /// BeforeCommand and AfterCommand both go through EnableScanning, which tells them apart by
        /// the enable flag.
        /// </summary>
        public void BeforeCommand(Commands command)
        {
            EnableScanning(false, command);
        }
        public void AfterCommand(Commands command)
        {
            EnableScanning(true, command);
        }
        
        public void SetSelection(List<ScanInformationVar> scanInfoVars)
        {
            this.deviceDrawerContainer.SetSelection(scanInfoVars);
        }

		private void EnableScanning(bool enable, Commands command)
        {
            // For example, BeforeCommand(Commands.Scan) passes enable=false and clears the
            // selection, while AfterCommand(Commands.Scan) passes true and leaves it alone. Other
            // commands never clear it.
            if (!enable && command == Commands.Scan)
                this.deviceDrawerContainer.SelectedDevices.Clear();
        }

        protected virtual void OnDeviceSelectionChanged(List<ScanInformationVar> selectedDevices)
        {
            // The event is raised only when at least one handler is attached.
            if (m_SelectionChanged != null)
                m_SelectionChanged(this, new DeviceSelectionEventArgs(selectedDevices));
        }

		private void DeviceDrawerContainerOnDeviceMouseDown(object sender, ScanDeviceDrawerEventArgs e)
		{
			// Other buttons, such as the middle button, do not raise SelectionChanged.
			if (e.Args.Button == System.Windows.Forms.MouseButtons.Left || e.Args.Button == System.Windows.Forms.MouseButtons.Right)
				OnDeviceSelectionChanged(e.SelectedDevices);
		}

        private void DeviceDrawerContainerOnDeviceFwDragDrop(object sender, FwDragDropEventArgs e)
		{
            // The same args object is re-raised, with this control rather than the drawer as
            // sender.
            if (m_OnDeviceFwDragDrop != null)
                m_OnDeviceFwDragDrop(this, e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{       
            if( disposing )
            {
                if(components != null)
                {
                    // Removing a freshly created delegate still detaches the original handler,
                    // because delegate removal matches on target and method.
                    this.deviceDrawerContainer.OnDeviceMouseDown -= new System.EventHandler<ScanDeviceDrawerEventArgs>(DeviceDrawerContainerOnDeviceMouseDown);
                    this.deviceDrawerContainer.OnDeviceFwDragDrop -= new System.EventHandler<FwDragDropEventArgs>(DeviceDrawerContainerOnDeviceFwDragDrop);
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.deviceDrawerContainer = new Zallevia.Scan.Forms.DeviceGraphic.DeviceDrawerContainer();
            this.SuspendLayout();

            this.deviceDrawerContainer.AutoScroll = true;
            this.deviceDrawerContainer.BackColor = System.Drawing.Color.White;
            this.deviceDrawerContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceDrawerContainer.Location = new System.Drawing.Point(0, 0);
            this.deviceDrawerContainer.Name = "deviceDrawerContainer";
            this.deviceDrawerContainer.ServiceProvider = null;
            this.deviceDrawerContainer.Size = new System.Drawing.Size(589, 104);
            this.deviceDrawerContainer.TabIndex = 3;

            this.Controls.Add(this.deviceDrawerContainer);

            
            this.Name = "ScanUserControlDeviceGrafic";
            this.Size = new System.Drawing.Size(832, 152);
            this.ResumeLayout(false);
        }
		#endregion
	}

	/// <summary>
	/// Carries the device list given to SelectionChanged. The setter is private, so the reference
	/// cannot change after construction.
	/// </summary>
	public class DeviceSelectionEventArgs : EventArgs
	{
		private List<ScanInformationVar> m_Devices;

		public List<ScanInformationVar> Devices { get { return m_Devices; } private set { m_Devices = value; } }

		/// <summary>
		/// The list is stored as passed, so a null argument is kept as null.
		/// </summary>
		public DeviceSelectionEventArgs(List<ScanInformationVar> devices)
		{
			Devices = devices;
		}
    }
}
