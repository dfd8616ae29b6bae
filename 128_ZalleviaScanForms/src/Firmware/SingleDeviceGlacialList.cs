/*
 * Shows one row per scanned device in a GlacialList, with a status icon column and text columns
 * for name, address, device type, MAC and firmware. GuiDevices maps each device object to its row
 * so callers can later update its firmware text or status icon, with lookups falling back to a
 * case-insensitive MAC match. Each public mutator called off the UI thread re-posts itself there
 * with BeginInvoke and returns at once. Setting ServiceProvider translates three headers, and
 * hovering a row shows a translated tooltip for its current icon.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.Scan.Forms.GlacialListView;
using Zallevia.EditorSDK;
using Zallevia.Common.Design.Editors;


namespace Zallevia.Scan.Forms.Firmware
{
    public class SingleDeviceGlacialList : GlacialList, IEditorService
    {
        /// <summary>
        /// Each value is a SubItems index, so this order must match the order AddDevice adds
        /// sub-items and InitializeComponent adds columns.
        /// </summary>
        enum SingleDeviceColumns
        {
            ProgressImage,
            DeviceName,
            IPAddress,
            DeviceType,
            MAC,
            Firmware,
        };

        /// <summary>
        /// Icon indices into progressImageList; Finished aliases OK (3). OnHoverEvent switches on
        /// the raw numbers 0 to 5, so reordering these changes the tooltips.
        /// </summary>
        public enum ProgressImageIndex
        {
            Connecting,
            Connected,
            InProgress,
            OK,
            Failed,
            Idle,
            Finished = OK,
        };

        private IEditorServiceProvider serviceProvider;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ImageList progressImageList;
        private ToolTip hoverToolTip;

        private bool _virgin = true;
        /// <summary>
        /// Matching relies on ScanInformationVar equality; RemoveDevices clears this together with
        /// Items to keep both in step.
        /// </summary>
        protected Dictionary<ScanInformationVar, GLItem> GuiDevices { get; private set; }

        /// <summary>
        /// Overridden to attach the design-time collection editor and hide the collection from
        /// serialization; the getter returns the base collection unchanged.
        /// </summary>
        [Browsable(true)]
        [Category("Header")]
        [Description("Column Collection")]
        [Editor(typeof(CustomCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override GLColumnCollection Columns
        {
            get { return base.Columns; }
        }

        public SingleDeviceGlacialList()
        {
            InitializeComponent();
            GuiDevices = new Dictionary<ScanInformationVar, GLItem>();
        }

        public void SetDeviceFirmwareVersion(ScanInformationVar scanInformationVar, string firmwareVersion)
        {
            // The queued call runs later on the UI thread, so the row has not changed when this
            // returns.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetDeviceFirmwareVersion(scanInformationVar, firmwareVersion)));
                return;
            }
            GLItem guiDevice = GetGuiDevice(scanInformationVar);
            if(guiDevice != null) guiDevice.SubItems[(int)SingleDeviceColumns.Firmware].Text = firmwareVersion;
        }

        public void SetDeviceProgressState(ScanInformationVar scanInformationVar, ProgressImageIndex imageIndex)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetDeviceProgressState(scanInformationVar, imageIndex)));
                return;
            }
            GLItem guiDevice = GetGuiDevice(scanInformationVar);
            // The enum value is the icon index directly; for example, Failed selects image 4.
            if (guiDevice != null) guiDevice.SubItems[(int)SingleDeviceColumns.ProgressImage].ImageIndex = (int)imageIndex;
        }

        public void RemoveDevices()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => RemoveDevices()));
                return;
            }
            GuiDevices.Clear();
            Items.Clear();
        }

        public void AddDevice(ScanInformationVar scanInformationVar)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => AddDevice(scanInformationVar)));
                return;
            }

            // A repeat add is ignored and the existing row keeps its values.
            if (GuiDevices.ContainsKey(scanInformationVar)) return;

            GLItem guiDevice = new GLItem();
            // A new row starts with the Idle icon, index 5.
            guiDevice.SubItems.Add(new GLSubItem { ImageIndex = (int)ProgressImageIndex.Idle });
            guiDevice.SubItems.Add(new GLSubItem { Text = scanInformationVar.DeviceName });
            guiDevice.SubItems.Add(new GLSubItem { Text = scanInformationVar.Address });
            guiDevice.SubItems.Add(new GLSubItem { Text = scanInformationVar.DeviceTypeDisplayName });
            guiDevice.SubItems.Add(new GLSubItem { Text = scanInformationVar.MAC });
            guiDevice.SubItems.Add(new GLSubItem { Text = scanInformationVar.AppVersion });

            GuiDevices.Add(scanInformationVar, guiDevice);
            Items.Add(guiDevice);
            Invalidate();
        }

        public virtual IEditorServiceProvider ServiceProvider
        {
            get
            {
                return this.serviceProvider;
            }
            set
            {
                this.serviceProvider = value;
                // Only columns 1 to 3 (name, address, type) are translated; the MAC and firmware
                // headers keep their designer text.
                if (this.serviceProvider != null)
                {
                    Columns[1].Text = ServiceProvider.TransTable.Translate("Devicename");
                    Columns[2].Text = ServiceProvider.TransTable.Translate("IP Address");
                    Columns[3].Text = ServiceProvider.TransTable.Translate("DeviceType");
                }
            }
        }

        #region HelperMethods

        private GLItem GetGuiDevice(ScanInformationVar scanInformationVar)
        {
            // Exact key lookup first; a null device yields null without searching.
            GLItem glItem = (scanInformationVar != null) ? (GuiDevices.ContainsKey(scanInformationVar) ? GuiDevices[scanInformationVar] : null) : null;
            if (glItem != null) return glItem;

            // Fallback compares MACs ignoring case, so a different object for the same device,
            // with "aa:bb" against "AA:BB", still finds the row.
            foreach (var knownGuiDevice in GuiDevices)
            {
                if (scanInformationVar != null && knownGuiDevice.Key.MAC.ToUpperInvariant() == scanInformationVar.MAC.ToUpperInvariant())
                    return knownGuiDevice.Value;
            }
            return null;
        }

        private void OnHoverEvent(object source, HoverEventArgs e)
        {
            if (e.Region == GLListRegion.client)
            {
                // Created on first hover and added to components, then reused.
                ToolTip tooltip = hoverToolTip ?? (hoverToolTip = new ToolTip(this.components));
               
                if ((ServiceProvider != null) && (ServiceProvider.TransTable != null))
                {
                    string sToolTip = "";

                    // Values 0 to 5 follow ProgressImageIndex; any other index gets the default
                    // text.
                    switch (Items[e.ItemIndex].SubItems[(int)SingleDeviceColumns.ProgressImage].ImageIndex)
                    {
                        case 0:
                            sToolTip = ServiceProvider.TransTable.Translate("ConnectingToDevice");
                            break;
                        case 1:
                            sToolTip = ServiceProvider.TransTable.Translate("ConnectedToDevice");
                            break;
                        case 2:
                            sToolTip = ServiceProvider.TransTable.Translate("DownloadInProgress");
                            break;
                        case 3:
                            sToolTip = ServiceProvider.TransTable.Translate("DeviceConnectionOK");
                            break;
                        case 4:
                            sToolTip = ServiceProvider.TransTable.Translate("DeviceConnectionFailed");
                            break;
                        case 5:
                            sToolTip = ServiceProvider.TransTable.Translate("DeviceConnectionIdle");
                            break;
                        default:
                            sToolTip = ServiceProvider.TransTable.Translate("Firmware incompatible!");
                            break;
                    }
                    // Shown at the cursor, converted to client coordinates, for 2000 ms.
                    tooltip.Show(sToolTip, this, this.PointToClient(System.Windows.Forms.Cursor.Position), 2000);
                }
            }
        }

        #endregion

        #region WinForms Designer

        /// <summary>
        /// Adds six columns in SingleDeviceColumns order, loads images 0 to 5 from resources in
        /// ProgressImageIndex order, and wires hover events to OnHoverEvent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SingleDeviceGlacialList));
            GLColumn columnProgressImage = new GLColumn();
            GLColumn columnDeviceName = new GLColumn();
            GLColumn columnIPAddress = new GLColumn();
            GLColumn columnDeviceType = new GLColumn();
            GLColumn columnMAC = new GLColumn();
            GLColumn columnFirmware = new GLColumn();
            this.progressImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // progressImageList
            // 
            this.progressImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("progressImageList.ImageStream")));
            this.progressImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.progressImageList.Images.SetKeyName(0, "Disconnected_16x16.png");
            this.progressImageList.Images.SetKeyName(1, "Connected_16x16.png");
            this.progressImageList.Images.SetKeyName(2, "Down_16x16.png");
            this.progressImageList.Images.SetKeyName(3, "Ok_16x16.png");
            this.progressImageList.Images.SetKeyName(4, "Failed_16x16.png");
            this.progressImageList.Images.SetKeyName(5, "Help_16x16.png");
            // 
            // SingleDeviceGlacialList
            // 
            this.AutoHeight = false;
            columnProgressImage.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.TextBox;
            columnProgressImage.CheckBoxes = false;
            columnProgressImage.ImageIndex = -1;
            columnProgressImage.LastSortState = SortDirections.SortDescending;
            columnProgressImage.Name = "ProgressImage";
            columnProgressImage.NumericSort = false;
            columnProgressImage.SizeFixed = true;
            columnProgressImage.Text = "";
            columnProgressImage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnProgressImage.Width = 20;
            columnProgressImage.MinWidth = 20;
            columnDeviceName.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.TextBox;
            columnDeviceName.CheckBoxes = false;
            columnDeviceName.ImageIndex = -1;
            columnDeviceName.LastSortState = SortDirections.SortDescending;
            columnDeviceName.Name = "DeviceName";
            columnDeviceName.NumericSort = false;
            columnDeviceName.SizeFixed = true;
            columnDeviceName.Text = "Device name";
            columnDeviceName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnDeviceName.Width = 225;
            columnDeviceName.MinWidth = 225;
            columnIPAddress.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.TextBox;
            columnIPAddress.CheckBoxes = false;
            columnIPAddress.ImageIndex = -1;
            columnIPAddress.LastSortState = SortDirections.SortDescending;
            columnIPAddress.Name = "IPAddress";
            columnIPAddress.NumericSort = false;
            columnIPAddress.SizeFixed = true;
            columnIPAddress.Text = "IP Address";
            columnIPAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnIPAddress.Width = 125;
            columnIPAddress.MinWidth = 125;
            columnDeviceType.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.TextBox;
            columnDeviceType.CheckBoxes = false;
            columnDeviceType.ImageIndex = -1;
            columnDeviceType.LastSortState = SortDirections.SortDescending;
            columnDeviceType.Name = "DeviceType";
            columnDeviceType.NumericSort = false;
            columnDeviceType.SizeFixed = true;
            columnDeviceType.Text = "Device type";
            columnDeviceType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnDeviceType.Width = 150;
            columnDeviceType.MinWidth = 150;
            columnMAC.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.TextBox;
            columnMAC.CheckBoxes = false;
            columnMAC.ImageIndex = -1;
            columnMAC.LastSortState = SortDirections.SortDescending;
            columnMAC.Name = "MAC";
            columnMAC.NumericSort = false;
            columnMAC.SizeFixed = true;
            columnMAC.Text = "MAC";
            columnMAC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnMAC.Width = 125;
            columnMAC.MinWidth = 125;
            columnFirmware.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.TextBox;
            columnFirmware.CheckBoxes = false;
            columnFirmware.ImageIndex = -1;
            columnFirmware.LastSortState = SortDirections.SortDescending;
            columnFirmware.Name = "Firmware";
            columnFirmware.NumericSort = false;
            columnFirmware.SizeFixed = false;
            columnFirmware.Text = "Firmware";
            columnFirmware.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnFirmware.MinWidth = 100;
            columnFirmware.Width = 100;
            this.Columns.AddRange(new GLColumn[] {
            columnProgressImage,
            columnDeviceName,
            columnIPAddress,
            columnDeviceType,
            columnMAC,
            columnFirmware});
            this.HoverEvents = true;
            this.ImageList = this.progressImageList;
            this.HoverEvent += new GlacialList.HoverEventDelegate(this.OnHoverEvent);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
