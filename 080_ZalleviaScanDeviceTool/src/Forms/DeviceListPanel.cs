/*
 * Hosts a device list control inside a dockable panel without a close button; the designer code
 * creates the control with multi-selection and tooltips turned on. Every property and method
 * passes through to that control, including its help file and bookmark. The list's selection and
 * firmware drag-drop events are raised again as events of the panel. The constructor attaches both
 * handlers after InitializeComponent, and the designer's Dispose removes them.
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
    public partial class DeviceListPanel : DockContent, IEditorService
    {
        public DeviceListPanel()
        {
            InitializeComponent();
            devices.SelectionChanged += DeviceListSelectionChanged;
            devices.OnDeviceFwDragDrop += DevicesOnDeviceFwDragDrop;
        }

        #region Events

        public event EventHandler<DeviceSelectionEventArgs> SelectionChanged;
        public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;

        #endregion Events

        #region Properties
        public bool DisableFirmwareCheckOnDownload
        {
            get { return devices.DisableFirmwareCheckOnDownload; }
            set { devices.DisableFirmwareCheckOnDownload = value; }
        }

        /// <summary>
        /// Declared with new instead of override, so only callers that hold a DeviceListPanel
        /// reference reach the list's colour. Through a base-class reference, the panel's own
        /// BackColor is used.
        /// </summary>
        public new System.Drawing.Color BackColor
        {
            get
            {
                return devices.BackColor;
            }
            set
            {
                devices.BackColor = value;
            }
        }

        public List<ScanInformationVar> SelectedDevices
        {
            get { return devices.GetSelectedDevices(); }
        }

        public bool ShowToolTips
        {
            get { return devices.ShowToolTips; }
            set { devices.ShowToolTips = value; }
        }

        /// <summary>
        /// Read and written directly on the list control, with no copy kept in the panel, so the
        /// designer's null value stays until a caller assigns one.
        /// </summary>
        public ScanHandlerContainer ScanHandlerContainer
        {
            get { return devices.ScanHandlerContainer; }
            set { devices.ScanHandlerContainer = value; }
        }

        public bool EnableMultiSelection
        {
            get { return devices.EnableMultiSelection; }
            set { devices.EnableMultiSelection = value; }
        }

        #region IHelp Members

        /// <summary>
        /// Both help values live on the list control's HelpInfo object, which must be non-null for
        /// these accessors to work.
        /// </summary>
        public string HelpFile
        {
            get { return devices.HelpInfo.HelpFile; }
            set { devices.HelpInfo.HelpFile = value; }
        }

        public string Bookmark
        {
            get { return devices.HelpInfo.Bookmark; }
            set { devices.HelpInfo.Bookmark = value; }
        }



        #endregion IHelp Members

        #endregion Properties

        #region IEditorService Members

        private IEditorServiceProvider serviceProvider;
        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            // A null provider is stored but not passed on; only a non-null one reaches
            // UserControl.SetServiceProvider.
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

        #region Public Methods
        public void SetCommandHandler(ICommandHandler handler)
        {
            devices.SetCommandHandler(handler);
        }

        public void SetSelection(List<ScanInformationVar> scanInfoVars)
        {
            devices.SetSelection(scanInfoVars);
        }

        #endregion Public Methods

        #region event handling
        private void DeviceListSelectionChanged(object sender, DeviceSelectionEventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(sender, e);
        }

        /// <summary>
        /// Raised with the panel as the sender, whereas selection changes keep the list control as
        /// the sender.
        /// </summary>
        private void DevicesOnDeviceFwDragDrop(object sender, FwDragDropEventArgs e)
        {
            if (OnDeviceFwDragDrop != null)
                OnDeviceFwDragDrop(this, e);
        }
        #endregion event handling
    }
}
