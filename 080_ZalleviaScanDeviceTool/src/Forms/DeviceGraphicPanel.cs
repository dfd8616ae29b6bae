/*
 * Wraps one device-graphic control, created in the designer code with single selection and
 * tooltips off, in a dockable panel that has no close button. Its properties and methods forward
 * straight to that control. The control's selection and firmware drag-drop events are raised again
 * as this panel's own events. Handlers are attached in the constructor and removed in the
 * designer's Dispose, so the inner control has to exist for the panel's whole lifetime.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.DeviceTool.Forms
{
    public partial class DeviceGraphicPanel : DockContent, IEditorService
    {
        public DeviceGraphicPanel()
        {
            InitializeComponent();
            // Subscribing has to come after InitializeComponent, because deviceDrawer is null
            // until that call creates it.
            deviceDrawer.SelectionChanged += DeviceGraphicSelectionChanged;
            deviceDrawer.OnDeviceFwDragDrop += DeviceDrawerOnDeviceFwDragDrop;
        }

        #region Events

        public event EventHandler<DeviceSelectionEventArgs> SelectionChanged;
        public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;

        #endregion Events

        #region Properties
        public bool DisableFirmwareCheckOnDownload
        {
            get { return deviceDrawer.DisableFirmwareCheckOnDownload; }
            set { deviceDrawer.DisableFirmwareCheckOnDownload = value; }
        }
        #endregion Properties

        public List<ScanInformationVar> SelectedDevices
        {
            get { return deviceDrawer.GetSelectedDevices(); }
        }

        #region IEditorService Members

        private IEditorServiceProvider serviceProvider;
        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            // Any value is stored, but only a non-null provider is also passed to
            // UserControl.SetServiceProvider along with this panel. Assigning null just clears the
            // stored field.
            set
            {
                serviceProvider = value;
                if (serviceProvider != null)
                {
                    UserControl.SetServiceProvider(this, serviceProvider);
                }
            }
        }
        #endregion IEditorService members

        /// <summary>
        /// This overrides rather than hides the base property, so code that holds the panel as a
        /// DockContent still reads and sets the inner control's colour.
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get
            {
                return deviceDrawer.BackColor;
            }
            set
            {
                deviceDrawer.BackColor = value;
            }
        }
        public override bool AutoScroll
        {
            get { return deviceDrawer.AutoScroll; }
            set { deviceDrawer.AutoScroll = value; }
        }
        #region Public Methods
        public void SetCommandHandler(ICommandHandler handler)
        {
            deviceDrawer.SetCommandHandler(handler);
        }

        public void SetSelection(List<ScanInformationVar> scanInfoVars)
        {
            deviceDrawer.SetSelection(scanInfoVars);
        }

        #endregion Public Methods

        #region event handling
        private void DeviceGraphicSelectionChanged(object sender, DeviceSelectionEventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(sender, e);
        }

        /// <summary>
        /// The selection event keeps the inner control as its sender, but this event is raised with
        /// the panel itself as the sender.
        /// </summary>
        private void DeviceDrawerOnDeviceFwDragDrop(object sender, FwDragDropEventArgs e)
        {
            if (OnDeviceFwDragDrop != null)
                OnDeviceFwDragDrop(this, e);
        }
        #endregion event handling
    }
}
