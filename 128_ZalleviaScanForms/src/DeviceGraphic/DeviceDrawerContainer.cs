/*
 * Hosts a device drawer inside a scrolling panel and re-raises its mouse and firmware drag-drop
 * events with the container as sender. A right mouse release asks CommandHandler for commands on
 * the selected devices and shows them as a context menu, whose clicks MenuHelper binds to those
 * devices. The drawer keeps its own size at the top-left, and scroll bars are always created but
 * enabled or disabled through user32 depending on whether the drawer is larger than the client
 * area. ServiceProvider must be set before a right-click menu can be wired, since it creates the
 * menu helper.
 */
using Zallevia.Scan.ServiceProviderCommands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms.Utils;

namespace Zallevia.Scan.Forms.DeviceGraphic
{
    internal class DeviceDrawerContainer : Panel, IEditorService
    {
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseClick;
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseDown;
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseUp;
        public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;

        /// <summary>
        /// Forwards straight to CommandHandler, so it throws while no command handler is set.
        /// </summary>
        public bool DisableFirmwareCheckOnDownload
        {
            get => CommandHandler.DisableFirmwareCheckOnDownload;
            set => CommandHandler.DisableFirmwareCheckOnDownload = value;
        }

        public bool ShowFavorites
        {
            get => _showFavoriteColumn;
            set
            {
                // Setting the same value again returns early and does not touch the drawer.
                if (_showFavoriteColumn == value)
                    return;
                _showFavoriteColumn = value;
                deviceDrawer.ShowFavorites = _showFavoriteColumn;
            }
        }

        public IEditorServiceProvider ServiceProvider
        {
            get => _serviceProvider;
            set
            {
                _serviceProvider = value;
                deviceDrawer.ServiceProvider = value;
                // The menu helper is replaced on each non-null assignment; a null provider keeps
                // the previous helper.
                if (_serviceProvider != null)
                    _contextMenuHelper = new MenuHelper(_serviceProvider);
            }
        }

        [Browsable(false)]
        public List<ScanInformationVar> SelectedDevices => deviceDrawer.SelectedDevices;

        [Browsable(false)]
        public ICommandHandler CommandHandler { get; set; }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                deviceDrawer.BackColor = value;
            }
        }

        /// <summary>
        /// Returning the current display position stops the panel from scrolling to a child when it
        /// gets focus, so the view stays where the user left it.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return DisplayRectangle.Location;
        }

        /// <summary>
        /// Scrolling is always on: the getter ignores the stored value and the setter stores true
        /// whatever is passed.
        /// </summary>
        public override bool AutoScroll
        {
            get
            {
                return true;
            }
            set
            {
                base.AutoScroll = true;
            }
        }

        private IEditorServiceProvider _serviceProvider;

        private MenuHelper _contextMenuHelper;

        private ContextMenu _contextMenu;

        private bool _showFavoriteColumn;

        private const uint SB_HORZ = 0;
        private const uint SB_VERT = 1;

        private const uint ESB_DISABLE_BOTH = 3;
        private const uint ESB_ENABLE_BOTH = 0;

        private System.ComponentModel.IContainer components = null;

        private DeviceDrawer deviceDrawer;

        public DeviceDrawerContainer()
        {
            InitializeComponent();

            // Undoes the designer's Fill docking so the drawer keeps its own size and can grow
            // past the client area, which is what makes scrolling possible.
            deviceDrawer.Location = new Point(0, 0);
            deviceDrawer.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            deviceDrawer.Dock = DockStyle.None;
            deviceDrawer.OnDeviceMouseUp += DeviceDrawerOnDeviceMouseUp;
            deviceDrawer.OnDeviceMouseDown += DeviceDrawerOnDeviceMouseDown;
            deviceDrawer.OnDeviceMouseClick += DeviceDrawerOnDeviceMouseClick;
            deviceDrawer.SizeChanged += DeviceDrawerSizeChanged;
            deviceDrawer.OnDeviceFwDragDrop += DeviceDrawerFwDragDrop;
        }

        public void SetMaxDeviceCountPerRow(uint count)
        {
            deviceDrawer.SetMaxDeviceCountPerRow(count);
        }

        public void SetSelection(List<ScanInformationVar> scanInfoVars)
        {
            deviceDrawer.SetSelection(scanInfoVars);
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool EnableScrollBar(IntPtr hWnd, uint wSBflags, uint wArrows);

        private void HandleScrollbars()
        {
            // user32 exists on Windows only; elsewhere (Mono) the bars stay as the window style made them.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            // A bar is enabled only when the drawer is larger in that direction, e.g. client width
            // 300 against drawer width 358 enables horizontal scrolling, while width 400 disables
            // it.
            EnableScrollBar(Handle, SB_HORZ, (uint)(ClientSize.Width < deviceDrawer.Width ? ESB_ENABLE_BOTH : ESB_DISABLE_BOTH));
            EnableScrollBar(Handle, SB_VERT, (uint)(ClientSize.Height < deviceDrawer.Height ? ESB_ENABLE_BOTH : ESB_DISABLE_BOTH));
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
                CreateParams cp = base.CreateParams;
                // The styles are added on every handle creation so both bars always exist;
                // HandleScrollbars then only greys them in or out.
                cp.Style |= 2097152; // WS_HSCROLL 
                cp.Style |= 1048576; // WS_VSCROLL
                return cp;
            }
        }


        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // While the Control key is held, the wheel does not scroll the panel.
            if (!Keyboard.IsKeyDown(Keys.ControlKey))
            {
                base.OnMouseWheel(e);
            }
        }

        private void DeviceDrawerSizeChanged(object sender, EventArgs e)
        {
            HandleScrollbars();
        }

        private void DeviceDrawerOnDeviceMouseUp(object sender, ScanDeviceDrawerEventArgs e)
        {
            // Subscribers are told first; the context menu is built afterwards and only for the
            // right button with a command handler present.
            OnDeviceMouseUp?.Invoke(this, e);
            if (e.Args.Button == MouseButtons.Right && CommandHandler != null)
            {
                var commandGroups = CommandHandler.GetCommands(e.SelectedDevices);

                var menuItems = MenuToCommandWrapper.GetMenuItems(commandGroups).ToArray();
                // No commands means no menu, and the earlier menu is kept.
                if (menuItems.Length == 0)
                    return;

                // Only one menu is held at a time; the previous one is disposed before a new one
                // takes its place.
                _contextMenu?.Dispose();
                var contextMenu = _contextMenu = new ContextMenu();
                foreach (var menuItem in menuItems)
                {
                    contextMenu.MenuItems.Add(menuItem);
                }
                _contextMenuHelper.AttachClickHandler(contextMenu.MenuItems,
                    new CommandParameterScanInfoVariableList(e.SelectedDevices, DisableFirmwareCheckOnDownload));
                // The cursor is in screen coordinates and is converted to client coordinates
                // because Show places the menu relative to this control.
                contextMenu.Show(this, PointToClient(Cursor.Position));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Clear selection when clicking on a spot with no device on it
            deviceDrawer.ClearSelection();
            // Subscribers get an empty device list, so they see the click as a deselection.
            DeviceDrawerOnDeviceMouseDown(this, new ScanDeviceDrawerEventArgs(e, new List<ScanInformationVar>()));
        }

        private void DeviceDrawerOnDeviceMouseDown(object sender, ScanDeviceDrawerEventArgs e)
        {
            OnDeviceMouseDown?.Invoke(this, e);
        }

        private void DeviceDrawerOnDeviceMouseClick(object sender, ScanDeviceDrawerEventArgs e)
        {
            OnDeviceMouseClick?.Invoke(this, e);
        }

        private void DeviceDrawerFwDragDrop(object sender, FwDragDropEventArgs e)
        {
            OnDeviceFwDragDrop?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            // The last context menu is owned here and is released with the container.
            if (disposing)
                _contextMenu?.Dispose();
            if (disposing && (components != null))
            {
                deviceDrawer.OnDeviceMouseUp -= DeviceDrawerOnDeviceMouseUp;
                deviceDrawer.OnDeviceMouseDown -= DeviceDrawerOnDeviceMouseDown;
                deviceDrawer.OnDeviceMouseClick -= DeviceDrawerOnDeviceMouseClick;
                deviceDrawer.SizeChanged -= DeviceDrawerSizeChanged;
                deviceDrawer.OnDeviceFwDragDrop -= DeviceDrawerFwDragDrop;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.deviceDrawer = new global::Zallevia.Scan.Forms.DeviceGraphic.DeviceDrawer();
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
    }
}
