/*
 * Shows one row per scanned device in a GlacialList: a status icon column, then name, address,
 * device type, MAC and firmware text. AddDevice builds a row and records it in GuiDevices, keyed
 * by the device object. SetDeviceProgressState finds the row by that key, or else by
 * case-insensitive MAC, and swaps its icon. RemoveDevices empties the dictionary and the list
 * together. Each of these three re-posts itself to the UI thread with BeginInvoke when called from
 * another thread. Hovering a row shows a translated tooltip for its icon, so ServiceProvider is
 * expected to be set before hovering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.Scan.Forms.GlacialListView;

namespace Zallevia.Scan.Forms.Firmware
{
    public class SingleDeviceGlacialList : GlacialList, IEditorService
    {
        private IEditorServiceProvider serviceProvider;
        /// <summary>
        /// Created lazily on the first client-area hover and added to the components container, so
        /// it is disposed along with the control.
        /// </summary>
        private ToolTip hoverToolTip;

        #region ProgressImageIndex-Enum
        /// <summary>
        /// The values 0 to 5 match the image order registered in progressImageList, so casting a
        /// value to int selects its icon. Connecting maps to image 0 and Idle to image 5.
        /// </summary>
        public enum ProgressImageIndex
        {
            Connecting,
            Connected,
            InProgress,
            OK,
            Failed,
            Idle
        }
        #endregion

        #region SingleDeviceColumns-Enum
        /// <summary>
        /// Mirrors the column order built in InitializeComponent and the sub-item order added in
        /// AddDevice.
        /// </summary>
        private enum SingleDeviceColumns
        {
            ProgressImage,
            DeviceName,
            IPAddress,
            DeviceType,
            MAC,
            Firmware
        }
        #endregion

        /// <summary>
        /// list of the current devices
        /// </summary>
        protected Dictionary<ScanInformationVar, GLItem> GuiDevices { get; private set; }

        /// <summary>
        /// colection of all columns
        /// </summary>
        [Category("Header"), Description("Column Collection"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
        Editor(typeof(CustomCollectionEditor), typeof(System.Drawing.Design.UITypeEditor)),
        Browsable(true)]
        public override GLColumnCollection Columns
        {
            get
            {
                return base.Columns;
            }
        }

        #region Ctor

        public SingleDeviceGlacialList()
        {
            InitializeComponent();
            GuiDevices = new Dictionary<ScanInformationVar, GLItem>();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Off the UI thread, the call is queued and returns at once, so the icon changes later. A
        /// device matching no row is ignored.
        /// </summary>
        public void SetDeviceProgressState(ScanInformationVar scanInformationVar, ProgressImageIndex imageIndex)
        {
            MethodInvoker invoker = delegate
                                     {
                                         SetDeviceProgressState(scanInformationVar, imageIndex);
                                     };

            if (InvokeRequired)
            {
                this.BeginInvoke(invoker);
                return;
            }
   
            GLItem item = GetGuiDevice(scanInformationVar);
            if (item != null)
                item.SubItems[0].ImageIndex = (int) imageIndex;
        }

        /// <summary>
        /// Both collections are cleared together so that GuiDevices never refers to rows the list
        /// no longer holds.
        /// </summary>
        public void RemoveDevices()
        {
            if (InvokeRequired)
            {               
                this.BeginInvoke(new MethodInvoker(RemoveDevices));
                return;
            }

            GuiDevices.Clear();
            Items.Clear();
        }

        /// <summary>
        /// Like SetDeviceProgressState, this re-posts itself when called off the UI thread and then
        /// runs on the UI thread.
        /// </summary>
        public void AddDevice(ScanInformationVar scanInformationVar)
        {
            MethodInvoker invoker = delegate
            {
                AddDevice(scanInformationVar);
            };

            if (InvokeRequired)
            {
                BeginInvoke(invoker);
                return;
            }          

            // Duplicates are detected through the key type's own equality, and a repeated device
            // is skipped without updating its row.
            if (GuiDevices.ContainsKey(scanInformationVar))
                return;

            // Sub-items must be added in column order. Index 0 carries only the icon, starting at
            // Idle, and AppVersion fills the Firmware column.
            GLItem item = new GLItem();
            item.SubItems.Add(new GLSubItem
                                   {
                                       ImageIndex = (int)ProgressImageIndex.Idle
                                   });
            item.SubItems.Add(new GLSubItem
                                   {
                                       Text = scanInformationVar.DeviceName
                                   });
            item.SubItems.Add(new GLSubItem
                                   {
                                       Text = scanInformationVar.Address
                                   });
            item.SubItems.Add(new GLSubItem
                                   {
                                       Text = scanInformationVar.DeviceType
                                   });
            item.SubItems.Add(new GLSubItem
                                   {
                                       Text = scanInformationVar.MAC
                                   });
            item.SubItems.Add(new GLSubItem
                                   {
                                       Text = scanInformationVar.AppVersion
                                   });
            // Adding to GuiDevices and to Items together keeps the lookup in GetGuiDevice
            // consistent with the visible rows.
            GuiDevices.Add(scanInformationVar, item);
            Items.Add(item);
            // Repaints the control so the new row appears.
            Invalidate();
        }
        #endregion

        #region Public Properties
        public virtual IEditorServiceProvider ServiceProvider
        {
            get
            {
                return this.serviceProvider;
            }
            set
            {

                this.serviceProvider = value;
                // A null provider leaves the headers unchanged. The headers are addressed by
                // index, so columns 1 to 3 must stay name, address and type.
                if (this.serviceProvider != null)
                {
                    //overide some texts from the base class     
                    this.Columns[1].Text = ((TranslationTable)ServiceProvider.TransTable).Translate("Devicename");
                    this.Columns[2].Text = ((TranslationTable)ServiceProvider.TransTable).Translate("IP Address");
                    this.Columns[3].Text = ((TranslationTable)ServiceProvider.TransTable).Translate("DeviceType");
                }
            }
        }
        #endregion

        #region Private Helper methods       
        /// <summary>
        /// gets a device by mac
        /// </summary>
        /// <param name="scanInformationVar">device protocol</param>
        /// <returns>GUI device or null</returns>
        private GLItem GetGuiDevice(ScanInformationVar scanInformationVar)
        {
            // A null argument yields null. Otherwise the dictionary is tried first for an exact
            // key match.
            GLItem device = scanInformationVar != null ? GuiDevices.ContainsKey(scanInformationVar) ? GuiDevices[scanInformationVar] : null : null;
            //Test for exact matching device first
            if (device != null)
                return device;

            //No match found this, search case insensive for mac device
            foreach (KeyValuePair<ScanInformationVar, GLItem> ListDevice in GuiDevices)
            {
                // The fallback scans every row and compares uppercased MACs, so a different object
                // reporting "aa:bb" still finds the row stored under "AA:BB". The first match in
                // enumeration order wins.
                if (scanInformationVar != null && ListDevice.Key.MAC.ToUpperInvariant() == scanInformationVar.MAC.ToUpperInvariant())
                    return ListDevice.Value;
            }
            return null;
        }

        /// <summary>
        /// hover event handler 
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnHoverEvent(object source, HoverEventArgs e)
        {
            string strStatus;

            // Hovers over headers or other regions are ignored, so Items[e.ItemIndex] is read only
            // for client hovers.
            if (e.Region != GLListRegion.client)
                return;
            ToolTip toolTip = hoverToolTip ?? (hoverToolTip = new ToolTip(components));
            // The status text depends only on the row's current icon index. Any index outside the
            // six enum values gets the default text.
            switch (Items[e.ItemIndex].SubItems[0].ImageIndex)
            {
                case (int)ProgressImageIndex.Connecting:
                    strStatus = ((TranslationTable)ServiceProvider.TransTable).Translate("ConnectingToDevice");
                    break;
                case (int)ProgressImageIndex.Connected:
                    strStatus = ((TranslationTable)ServiceProvider.TransTable).Translate("ConnectedToDevice");
                    break;
                case (int)ProgressImageIndex.Failed:
                    strStatus = ((TranslationTable)ServiceProvider.TransTable).Translate("DeviceConnectionFailed");
                    break;
                case (int)ProgressImageIndex.Idle:
                    strStatus = ((TranslationTable)ServiceProvider.TransTable).Translate("DeviceConnectionIdle");
                    break;
                case (int)ProgressImageIndex.InProgress:
                    strStatus = ((TranslationTable)ServiceProvider.TransTable).Translate("DownloadInProgress");
                    break;
                case (int)ProgressImageIndex.OK:
                    strStatus = ((TranslationTable)ServiceProvider.TransTable).Translate("DeviceConnectionOK");
                    break;
                default:
                    strStatus = ((TranslationTable)ServiceProvider.TransTable).Translate("Firmware incompatible!");
                    break;
            }
            // One ToolTip is reused for every hover and shown at the cursor for 2000 ms.
            toolTip.Show(strStatus, this, this.PointToClient(Cursor.Position), 2000);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.ImageList progressImageList;

        /// <summary>
        /// Loads the six status images from resources, then adds the six columns in the order that
        /// AddDevice and the header translation depend on. It also assigns the image list and
        /// subscribes OnHoverEvent with hover events enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleDeviceGlacialList));
            Zallevia.Scan.Forms.GlacialListView.GLColumn ProgressImage = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn DeviceName = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn IPAddress = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn DeviceType = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn MAC = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
            Zallevia.Scan.Forms.GlacialListView.GLColumn Firmware = new Zallevia.Scan.Forms.GlacialListView.GLColumn();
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
            // DeviceList
            // 
            this.AutoHeight = false;
            ProgressImage.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            ProgressImage.CheckBoxes = false;
            ProgressImage.ImageIndex = -1;
            ProgressImage.LastSortState = Zallevia.Scan.Forms.GlacialListView.SortDirections.SortDescending;
            ProgressImage.Name = "ProgressImage";            
            ProgressImage.NumericSort = false;
            ProgressImage.SizeFixed = true;
            ProgressImage.Text = "";
            ProgressImage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ProgressImage.Width = 20;
            DeviceName.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            DeviceName.CheckBoxes = false;
            DeviceName.ImageIndex = -1;
            DeviceName.LastSortState = Zallevia.Scan.Forms.GlacialListView.SortDirections.SortDescending;
            DeviceName.MinWidth = 125;
            DeviceName.Name = "DeviceName";
            DeviceName.NumericSort = false;
            DeviceName.SizeFixed = false;
            DeviceName.Text = "Device name";
            DeviceName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            DeviceName.Width = 125;
            IPAddress.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            IPAddress.CheckBoxes = false;
            IPAddress.ImageIndex = -1;
            IPAddress.LastSortState = Zallevia.Scan.Forms.GlacialListView.SortDirections.SortDescending;
            IPAddress.Name = "IPAddress";
            IPAddress.NumericSort = false;
            IPAddress.SizeFixed = true;
            IPAddress.Text = "IP Address";
            IPAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            IPAddress.Width = 100;
            DeviceType.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            DeviceType.CheckBoxes = false;
            DeviceType.ImageIndex = -1;
            DeviceType.LastSortState = Zallevia.Scan.Forms.GlacialListView.SortDirections.SortDescending;
            DeviceType.MinWidth = 75;
            DeviceType.Name = "DeviceType";
            DeviceType.NumericSort = false;
            DeviceType.SizeFixed = false;
            DeviceType.Text = "Device type";
            DeviceType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            DeviceType.Width = 90;
            MAC.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            MAC.CheckBoxes = false;
            MAC.ImageIndex = -1;
            MAC.LastSortState = Zallevia.Scan.Forms.GlacialListView.SortDirections.SortDescending;
            MAC.Name = "MAC";
            MAC.NumericSort = false;
            MAC.SizeFixed = true;
            MAC.Text = "MAC";
            MAC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            MAC.Width = 110;
            Firmware.ActivatedEmbeddedType = Zallevia.Scan.Forms.GlacialListView.GLActivatedEmbeddedTypes.TextBox;
            Firmware.CheckBoxes = false;
            Firmware.ImageIndex = -1;
            Firmware.LastSortState = Zallevia.Scan.Forms.GlacialListView.SortDirections.SortDescending;
            Firmware.Name = "Firmware";
            Firmware.NumericSort = false;
            Firmware.SizeFixed = false;
            Firmware.Text = "Firmware";
            Firmware.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            Firmware.Width = 250;
            this.Columns.AddRange(new Zallevia.Scan.Forms.GlacialListView.GLColumn[] {
            ProgressImage,
            DeviceName,
            IPAddress,
            DeviceType,
            MAC,
            Firmware});
            this.HoverEvents = true;
            ImageList = progressImageList;
            this.HoverEvent += new HoverEventDelegate(OnHoverEvent);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
