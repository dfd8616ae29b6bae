using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.Scan.Utils;

namespace Zallevia.Scan.Forms.DeviceGraphic
{
	/// <summary>
	/// Container for a DeviceDrawer that is resizeable.
	/// The DeviceDrawer itself if not resizeable.
	/// </summary>
	class DeviceDrawerContainer : Panel, IEditorService
	{
		#region DLL imports
		[DllImport("user32.dll")]
		public static extern bool EnableScrollBar(IntPtr hWnd, uint wSBflags, uint wArrows);

		private const UInt32 SB_HORZ = 0x0;
		private const UInt32 SB_VERT = 0x1;
		private const UInt32 ESB_DISABLE_BOTH = 0x3;
		private const UInt32 ESB_ENABLE_BOTH = 0x0;
		#endregion

		#region Events

		/// <summary>
		/// Event is thrown when a device ScanGraphicObject is clicked with the mouse.
		/// </summary>
		public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseClick;

		/// <summary>
		/// Event is thrown when a device ScanGraphicObject is clicked with the mouse down button.
		/// </summary>
		public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseDown;

		/// <summary>
		/// Event is thrown when a device ScanGraphicObject is clicked with the mouse up button.
		/// </summary>
		public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseUp;

		/// <summary>
		/// Event is thrown when firmware is dragged over a ScanGraphicObject of this ScanDeviceDrawer.
		/// </summary>
		public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;
		#endregion

		#region Services
		/// <summary>
		/// Editor service provider to utilize editor services such us opened file, etc.
		/// </summary>
		private IEditorServiceProvider serviceProvider;
		#endregion

		#region Helpers
		/// <summary>
		/// The helper that is responsible for the context menu.
		/// </summary>
		private MenuHelper contextMenuHelper;

		/// <summary>
		/// The context menu shown last; it is disposed when the next one is shown.
		/// </summary>
		private ContextMenu contextMenu;
		#endregion

		#region Members
		/// <summary>
		/// Gets or sets the editor service provider.
		/// </summary>
		public IEditorServiceProvider ServiceProvider
		{
			get
			{
				return serviceProvider;
			}
			set
			{
				this.serviceProvider = value;
				// The drawer is assumed to exist here, which only holds after InitializeComponent
				// has run.
				this.deviceDrawer.ServiceProvider = value;

				// A null provider leaves any previously created menu helper in place.
				if (serviceProvider != null)
					this.contextMenuHelper = new MenuHelper(serviceProvider);
			}
		}

		/// <summary>
		/// Returns the list of selected devices.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public List<ScanInformationVar> SelectedDevices
		{
			get { return this.deviceDrawer.SelectedDevices; }
		}

		/// <summary>
		/// Member of CommandHandler property.
		/// </summary>
		private ICommandHandler commandHandler;

		/// <summary>
		/// Returns the device's command handler.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ICommandHandler CommandHandler
		{
			get { return commandHandler; }
			set { commandHandler = value; }
		}

		#endregion

		#region Properties
		
		public override Color BackColor
		{
			get { return base.BackColor; }
			set 
			{ 
				base.BackColor = value;
				this.deviceDrawer.BackColor = value;
			}
		}

		protected override System.Drawing.Point ScrollToControl(System.Windows.Forms.Control activeControl)
		{
			// Returning the current display location stops the panel from jumping to bring the
			// drawer into view when it gets focus.
			return this.DisplayRectangle.Location;
		}
		
		public override bool AutoScroll
		{
			// Scrolling is required for this container, so AutoScroll always reports true and any
			// attempt to turn it off is ignored.
			get { return true; }
			set { base.AutoScroll = true; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public DeviceDrawerContainer()
		{
			// create components of the gui
			InitializeComponent();

			// order components in gui
			deviceDrawer.Location = new Point(0, 0);
		    deviceDrawer.Anchor = AnchorStyles.Top | AnchorStyles.Left;
		    // These override the Fill docking set in InitializeComponent, so the drawer keeps its
		    // own size and scrolls inside the panel instead of being stretched to fit it.
		    deviceDrawer.Dock = DockStyle.None;
                       
			// register to events of components
			deviceDrawer.OnDeviceMouseUp += new EventHandler<ScanDeviceDrawerEventArgs>(DeviceDrawerOnDeviceMouseUp);
			deviceDrawer.OnDeviceMouseDown += new EventHandler<ScanDeviceDrawerEventArgs>(DeviceDrawerOnDeviceMouseDown);
			deviceDrawer.OnDeviceMouseClick += new EventHandler<ScanDeviceDrawerEventArgs>(DeviceDrawerOnDeviceMouseClick);
			// The drawer sizes itself from its contents, so its size changes must refresh the
			// scrollbar state as well as the container's own resizes.
			deviceDrawer.SizeChanged += new EventHandler(DeviceDrawerSizeChanged);
			deviceDrawer.OnDeviceFwDragDrop += new EventHandler<FwDragDropEventArgs>(DeviceDrawerFwDragDrop);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Sets the count of devices per row.
		/// If zero all devices are drawn in one row.
		/// </summary>
		/// <param name="count"></param>
		public void SetMaxDeviceCountPerRow(uint count)
		{
			deviceDrawer.SetMaxDeviceCountPerRow(count);
		}

		/// <summary>
		/// Sets the selection.
		/// </summary>
		/// <param name="scanInfoVars"></param>
		public void SetSelection(List<ScanInformationVar> scanInfoVars)
		{
			deviceDrawer.SetSelection(scanInfoVars);
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// Handles to scrolling behavior.
		/// </summary>
		private void HandleScrollbars()
		{
				// A bar is enabled only while the drawer is larger than the visible client area in
				// that direction; equal or smaller sizes disable it. Example: a client width of
				// 358 with a drawer width of 400 enables the horizontal bar.
				EnableScrollBar(this.Handle, SB_HORZ, (uint)((this.ClientSize.Width < this.deviceDrawer.Width) ? ESB_ENABLE_BOTH : ESB_DISABLE_BOTH));
				EnableScrollBar(this.Handle, SB_VERT, (uint)((this.ClientSize.Height < this.deviceDrawer.Height) ? ESB_ENABLE_BOTH : ESB_DISABLE_BOTH));
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			
			HandleScrollbars();
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams parms = base.CreateParams;
				// WS_VSCROLL and WS_HSCROLL are set at creation, so both scrollbars always exist
				// and HandleScrollbars only greys them out instead of showing and hiding them.
				parms.Style |= 0x00200000;
				parms.Style |= 0x00100000;

				return parms;
			}
		}
		#endregion

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// With Ctrl held, the wheel is not used to scroll the panel, which leaves that gesture
			// free for other handling.
			if (!Keyboard.IsKeyDown(System.Windows.Forms.Keys.ControlKey))
			{
				base.OnMouseWheel(e);
			}
		}

		#region Events
		private void DeviceDrawerSizeChanged(object sender, EventArgs e)
		{
			HandleScrollbars();
		}
		

		private void DeviceDrawerOnDeviceMouseUp(object sender, ScanDeviceDrawerEventArgs e)
		{
			if (OnDeviceMouseUp != null)
				OnDeviceMouseUp(this, e);

			if (e.Args.Button == MouseButtons.Right)
			{
				// Right-click menus appear only when a command handler has been assigned;
				// subscribers to OnDeviceMouseUp are still notified first.
				if (this.CommandHandler != null)
				{
					List<CommandGroup> groups;

					//If we have exactly one object selected, display the context menus of the object
					if (e.SelectedDevices.Count == 1)
					{
						groups = this.CommandHandler.GetCommands(e.SelectedDevices[0]);
					}
					else
					{
						groups = this.CommandHandler.GetCommands(e.SelectedDevices);
					}

					MenuItem[] items = MenuToCommandWrapper.GetMenuItems(groups).ToArray();

					// No menu is shown when the command groups produce no items.
					if (items.Length > 0)
					{
					    List<System.Windows.Forms.MenuItem> collectionItems = new List<MenuItem>(items);

						if (this.contextMenu != null)
							this.contextMenu.Dispose();
						ContextMenu menu = this.contextMenu = new ContextMenu(collectionItems.ToArray());
						
						// contextMenuHelper only exists once a non-null ServiceProvider has been
						// set; without one this line throws when a menu has items.
						this.contextMenuHelper.AttachClickHandler(menu.MenuItems, e.SelectedDevices);

						// Cursor.Position is in screen coordinates and must be converted to this
						// panel's client coordinates for Show.
						menu.Show(this, this.PointToClient(Cursor.Position));
					}
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// A press on the panel background, outside the drawer, clears the selection and is
			// reported as a device mouse-down with an empty selection list.
			this.deviceDrawer.ClearSelection();
			this.DeviceDrawerOnDeviceMouseDown(this, new ScanDeviceDrawerEventArgs(e, new List<ScanInformationVar>()));
		}   

		private void DeviceDrawerOnDeviceMouseDown(object sender, ScanDeviceDrawerEventArgs e)
		{
			if (OnDeviceMouseDown != null)
				OnDeviceMouseDown(this, e);
		}

		private void DeviceDrawerOnDeviceMouseClick(object sender, ScanDeviceDrawerEventArgs e)
		{
			if (OnDeviceMouseClick != null)
				OnDeviceMouseClick(this, e);
		}

		private void DeviceDrawerFwDragDrop(object sender, FwDragDropEventArgs e)
		{
			if (OnDeviceFwDragDrop != null)
				OnDeviceFwDragDrop(this, e);
		} 
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.contextMenu != null)
				this.contextMenu.Dispose();
			// Handlers are unhooked only when the designer container exists, which
			// InitializeComponent does not create, so this block may not run.
			if (disposing && (components != null))
			{
				// unregister events of components
				deviceDrawer.OnDeviceMouseUp -= new EventHandler<ScanDeviceDrawerEventArgs>(DeviceDrawerOnDeviceMouseUp);
				deviceDrawer.OnDeviceMouseDown -= new EventHandler<ScanDeviceDrawerEventArgs>(DeviceDrawerOnDeviceMouseDown);
				deviceDrawer.OnDeviceMouseClick -= new EventHandler<ScanDeviceDrawerEventArgs>(DeviceDrawerOnDeviceMouseClick);
				deviceDrawer.SizeChanged -= new System.EventHandler(DeviceDrawerSizeChanged);
				deviceDrawer.OnDeviceFwDragDrop -= new EventHandler<FwDragDropEventArgs>(DeviceDrawerFwDragDrop);
                
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Device drawer of this container that displays all scanned devices.
		/// </summary>
		private DeviceDrawer deviceDrawer;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.deviceDrawer = new Zallevia.Scan.Forms.DeviceGraphic.DeviceDrawer();
			this.SuspendLayout();
			// 
			// deviceDrawer
			// 
			this.deviceDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.deviceDrawer.Location = new System.Drawing.Point(0, 0);
			this.deviceDrawer.Name = "deviceDrawer";
			this.deviceDrawer.Size = new System.Drawing.Size(358, 216);
			this.deviceDrawer.TabIndex = 0;
			// 
			// DeviceDrawerContainer
			// 
			this.Controls.Add(this.deviceDrawer);
			this.Name = "DeviceDrawer";
			this.Size = new System.Drawing.Size(358, 216);
			this.ResumeLayout(false);

		}
		#endregion

    }
}
