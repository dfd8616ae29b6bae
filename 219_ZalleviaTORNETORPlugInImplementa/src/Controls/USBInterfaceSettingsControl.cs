/*
 * Lists the USB ports whose vendor and product IDs match the drive, and lets the user pick one,
 * identify it, or release an existing link. The shared link-status variable in Params picks one of
 * three layouts: the detached message, the device list, or the linked serial number. The caller
 * sets USBPorts, then calls ReadPorts to fill the list; reading SelectedUSBPort then resolves the
 * port and can move the link status to attached or detached. The Identify button sends a command
 * for the selected port and stays disabled until a 4.5-second timer re-enables it. UpdateControls
 * re-derives visibility, title, serial text and IsValid from the status and the
 * LinkedDeviceNotFound flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Controls;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.USB;

using EditorSDKLibrary.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    public class USBInterfaceSettingsControl : CmmpInterfaceSettingsControl
    {
        /// <summary>
        /// Read once in the constructor from the passed variables; ReadPorts skips every port whose
        /// parsed Vid or Pid differs from these.
        /// </summary>
        private Int32 mVendorID;
        private Int32 mProductID;

        /// <summary>
        /// Re-enables the Identify button when it ticks; a selection change stops it early.
        /// </summary>
        private Timer identifyTimer;
        private IContainer components;
        private Zallevia.EditorSDK.Forms.Label labelTitle;
        private Zallevia.EditorSDK.Forms.Label labelMessage;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelSerialNumber;
        private ListBox listBoxDevices;
        private Zallevia.EditorSDK.Forms.Button buttonSearch;
        private Zallevia.EditorSDK.Forms.Button buttonRelease;
        private Zallevia.EditorSDK.Forms.Button buttonIdentify;
        private Zallevia.EditorSDK.Forms.Panel panelList;


        /// <summary>
        /// Raw port strings supplied by the caller. They must be set before ReadPorts or
        /// SelectedUSBPort is used, because both enumerate them.
        /// </summary>
        public List<String> USBPorts { private get; set; }


        public String SelectedUSBPort
        {
            get
            {
                //if the link to the device is established, the selected port stays the same
                if (Params.CmmpAs.USBLinkStatus.Value == CMMPASVarsT.USBLinkStatusEnum.ReadyToAttach)
                {
                    foreach (String lPort in USBPorts)
                    {
                        // ReadPorts selects index 0 for a non-empty list; with no matching
                        // device nothing is selected and no port matches.
                        UsbDevice lListBoxDevice = (UsbDevice) listBoxDevices.SelectedItem;
                        if (lListBoxDevice != null && lPort.Equals(lListBoxDevice.UsbPort))
                        {
                            Params.CmmpAs.USBLinkStatus.Value = CMMPASVarsT.USBLinkStatusEnum.LinkAttached;
                            return lPort;
                        }
                    }
                }
                else if (Params.CmmpAs.USBLinkStatus.Value == CMMPASVarsT.USBLinkStatusEnum.LinkAttached)
                {
                    // An existing link keeps the port stored in the plugin configuration, whatever
                    // is selected in the list.
                    return ((IDrivesVarsT)Params).Drives.Plugin.Configuration.ActiveComport.Value;
                }

                // Reached when the status is detached, or when it is ReadyToAttach but no port
                // matched the selection. Either way the status is forced to detached and the
                // generic "USB" is returned.
                Params.CmmpAs.USBLinkStatus.Value = CMMPASVarsT.USBLinkStatusEnum.LinkDetached;
                return "USB";

            }
            set
            {
                if (Params.CmmpAs.USBLinkStatus.Value == CMMPASVarsT.USBLinkStatusEnum.LinkAttached)
                {
                    // An attached link always counts as having a port. Otherwise the value must be
                    // one of USBPorts. With an empty list and no link, the flag keeps its previous
                    // value.
                    hasActiveComPort = true;
                }
                else if (USBPorts.Count > 0)
                {
                    hasActiveComPort = this.USBPorts.Contains(value);
                }
            }
        }

        /// <summary>
        /// True while the control is ready to attach but the previously linked device is absent. It
        /// switches the layout to the red serial number and the search button.
        /// </summary>
        private bool linkedDeviceNotFound = false;
        public bool LinkedDeviceNotFound
        {
            get { return linkedDeviceNotFound; }
            set
            {
                linkedDeviceNotFound = value;

                // User may connect other devices if link is not found
                if (linkedDeviceNotFound)
                    hasActiveComPort = true;

                // Refreshes the layout right away, so buttonSearch_Click only needs to clear this
                // flag to bring the device list back.
                UpdateControls();
            }
        }


        /// <summary>
        /// The vendor and product IDs are copied as integers here, so later changes to those
        /// variables do not affect filtering.
        /// </summary>
        public USBInterfaceSettingsControl(Variable vendorId, Variable productId)
            : base()
        {
            InitializeComponent();
            this.mVendorID = vendorId.Value.IntValue;
            this.mProductID = productId.Value.IntValue;

            identifyTimer = new Timer();
            // Timer.Interval is in milliseconds, so Identify stays disabled for 4.5 seconds after
            // a click.
            identifyTimer.Interval = 4500;
            identifyTimer.Tick += identifyTimer_Tick;

            portTypeImage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.Drives.UI.Icons.CommunicationSettings.USB.png"));

            HelpInfo.HelpFile = "USBInterfaceSettingsControl";
            buttonRelease.HelpInfo.Bookmark = "ReleaseLink";
            buttonSearch.HelpInfo.Bookmark = "SearchOtherDevices";
        }

        /// <summary>
        /// Sets translation keys after the base initialisation, then calls UpdateControls so the
        /// title and layout match the current link status.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            this.Text = Translations.USBInterfaceSettingsControlTitle.ID;
            roValuePanelSerialNumber.LabelTranslationKey 
                = Translations.USBInterfaceSettingsSerialNumber.ID;
            labelMessage.TranslationKey = Translations.USBInterfaceSettingsMessageLinkDetached.ID;
            buttonRelease.TranslationKey = Translations.USBInterfaceSettingsReleaseLink.ID;
            buttonSearch.TranslationKey = Translations.USBInterfaceSettingsSearchOtherDevices.ID;
            buttonIdentify.TranslationKey = Translations.USBInterfaceSettingsIdentify.ID;


            UpdateControls();
        }

        private void listBoxDevices_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            // identify button location
            if (e.Index != -1 && e.Index == listBoxDevices.SelectedIndex)
            {
                // Places the Identify button inside the selected row, 25 pixels from the list's
                // right edge after subtracting the button width, and 8 pixels below the row top.
                // Because this runs on every redraw of the selected item, the button follows
                // scrolling and selection.
                buttonIdentify.Location = listBoxDevices.GetItemRectangle(e.Index).Location + new Size(listBoxDevices.Location
                                          + new Size(listBoxDevices.Width - buttonIdentify.Width - 25, 8));
            }
            

            // draw text
            if (e.Index != -1)
            {
                UsbDevice lItem = (UsbDevice) listBoxDevices.Items[e.Index];
                // name
                using (Font lBoldFont = new Font(e.Font.FontFamily, e.Font.SizeInPoints, FontStyle.Bold))
                {
                    // Rows are 32 pixels high. The bold name starts 3 pixels down and the serial
                    // number 15 pixels down, both indented 10 pixels.
                    TextRenderer.DrawText(e.Graphics, lItem.Name, lBoldFont,
                        new Rectangle(e.Bounds.X + 10, e.Bounds.Y + 3, e.Bounds.Width - 5, e.Bounds.Height), 
                        e.ForeColor, TextFormatFlags.WordEllipsis);
                }

                // serial number
                TextRenderer.DrawText(e.Graphics, 
                    String.Format("S/N: {0}", lItem.SerialNumber), e.Font,
                    new Rectangle(e.Bounds.X +10, e.Bounds.Y + 15, e.Bounds.Width - 5, e.Bounds.Height), 
                    e.ForeColor, TextFormatFlags.WordEllipsis);

                //line
                using (SolidBrush lBrush = new SolidBrush(Color.LightGray))
                using (Pen lPen = new Pen(lBrush))
                {
                    // Drawn on the row's last pixel line, so it separates consecutive rows.
                    e.Graphics.DrawLine(lPen, e.Bounds.X, e.Bounds.Y + e.Bounds.Height - 1, 
                        e.Bounds.Width, e.Bounds.Y + e.Bounds.Height - 1);
                }
            }

            e.DrawFocusRectangle();
        }


        private void listBoxDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxDevices.SelectedItem != null)
            {
                // Only a device that answered the name query in ReadPorts can be identified.
                buttonIdentify.Enabled = ((UsbDevice)listBoxDevices.SelectedItem).IsAnswering;
            }
            else
            {
                buttonIdentify.Enabled = false;
            }

            buttonIdentify.Visible = !(listBoxDevices.SelectedItem == null);

            // A pending tick would otherwise set Enabled to true and override the state just
            // computed for the new selection.
            if (identifyTimer.Enabled)
            {
                identifyTimer.Stop();
            }
        }

        private void buttonRelease_Click(object sender, EventArgs e)
        {
            Params.CmmpAs.USBLinkStatus.Value = CMMPASVarsT.USBLinkStatusEnum.LinkDetached;
            UpdateControls();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            LinkedDeviceNotFound = false;
        }

        private void buttonIdentify_Click(object sender, EventArgs e)
        {
            // Disabled first so repeated clicks cannot send overlapping identify commands; the
            // timer tick re-enables it.
            buttonIdentify.Enabled = false;
            identifyTimer.Start();

            String lPort = ((UsbDevice)listBoxDevices.SelectedItem).UsbPort;
            // The command carries the selected device's port string; SelectedItem is non-null here
            // because the button is hidden when nothing is selected.
            ServiceProvider.SendCommand(Commands.USBDeviceIdentify, new CommandEventArgs(lPort));
        }


        private void identifyTimer_Tick(object sender, EventArgs e)
        {
            buttonIdentify.Enabled = true;
            identifyTimer.Stop();
        }

        /// <summary>
        /// Rebuilds the list from USBPorts. For each port with matching IDs, the device name is
        /// queried through a command, and a null reply marks the device as not answering. With null
        /// USBPorts the list is only cleared.
        /// </summary>
        public void ReadPorts()
        {
            listBoxDevices.Items.Clear();
            if (USBPorts == null)
            {
                return;
            }
            UsbSymbolicName lUsbName; 

            foreach (String lPort in USBPorts)
            {
                lUsbName = UsbSymbolicName.Parse(lPort);
                if (lUsbName.Vid != mVendorID || lUsbName.Pid != mProductID)
                {
                    continue;
                }

                CommandEventArgs lCommandArgs = new CommandEventArgs(lPort);
                ServiceProvider.SendCommand(Commands.USBDeviceReadName, lCommandArgs);
                // The command returns the name through ReturnValue; null is treated as no reply
                // from the device.
                String lDeviceName = (String) lCommandArgs.ReturnValue;
                bool lIsAnswering = true;

                // make up a name for the device
                if (lDeviceName == null)
                {
                    // Leading zeros are trimmed, so serial "000123" gives the name suffix "SN123".
                    lDeviceName = String.Format("CMMP-AS-M3_SN{0}", lUsbName.SerialNumber.TrimStart('0'));
                    lIsAnswering = false;
                }

                listBoxDevices.Items.Add(new UsbDevice(lPort, lDeviceName, lUsbName.SerialNumber, lIsAnswering));
            }

            if (listBoxDevices.Items.Count > 0)
            {
                // Selecting index 0 raises SelectedIndexChanged, which sets up the Identify button
                // for that device.
                listBoxDevices.SelectedIndex = 0;
            }

            // Validity depends on the item count, so it is recomputed after every rebuild.
            UpdateIsValid();
        }


        /// <summary>
        /// Applies one layout per link status and then fills the serial-number panel. Ends with
        /// UpdateIsValid, because leaving the ReadyToAttach state always makes the control valid.
        /// </summary>
        public void UpdateControls()
        {
            UpdateTitle();

            switch ((CMMPASVarsT.USBLinkStatusEnum)Params.CmmpAs.USBLinkStatus.Value)
            {
                case CMMPASVarsT.USBLinkStatusEnum.LinkDetached:
                    labelMessage.Visible = true;
                    roValuePanelSerialNumber.Visible = false;
                    roValuePanelSerialNumber.ValueForeColor = SystemColors.ControlText;
                    panelList.Visible = false;
                    buttonRelease.Visible = false;
                    buttonSearch.Visible = false;
                    break;
                case CMMPASVarsT.USBLinkStatusEnum.ReadyToAttach:
                    labelMessage.Visible = false;
                    roValuePanelSerialNumber.Visible = LinkedDeviceNotFound;
                    roValuePanelSerialNumber.ValueForeColor = Color.Red;
                    panelList.Visible = !LinkedDeviceNotFound;
                    buttonRelease.Visible = false;
                    buttonSearch.Visible = LinkedDeviceNotFound;
                    break;
                case CMMPASVarsT.USBLinkStatusEnum.LinkAttached:
                    labelMessage.Visible = false;
                    roValuePanelSerialNumber.Visible = true;
                    roValuePanelSerialNumber.ValueForeColor = SystemColors.ControlText;
                    panelList.Visible = false;
                    buttonRelease.Visible = true;
                    buttonSearch.Visible = false;
                    break;
            }

            // For ReadyToAttach with LinkedDeviceNotFound, this shows in red the serial of the
            // configured port, meaning the device that was linked before.
            if (Params.CmmpAs.USBLinkStatus.Value == CMMPASVarsT.USBLinkStatusEnum.LinkAttached
                || LinkedDeviceNotFound)
            {
                UsbSymbolicName lUsbName = 
                    UsbSymbolicName.Parse(((IDrivesVarsT)Params).Drives.Plugin.Configuration.ActiveComport.Value);
                roValuePanelSerialNumber.ValueText = lUsbName.SerialNumber;
            }

            UpdateIsValid();
        }

        /// <summary>
        /// The ReadyToAttach title splits on LinkedDeviceNotFound; the other two statuses each map
        /// to one fixed title.
        /// </summary>
        private void UpdateTitle()
        {
            switch ((CMMPASVarsT.USBLinkStatusEnum)Params.CmmpAs.USBLinkStatus.Value)
            {
                case CMMPASVarsT.USBLinkStatusEnum.LinkDetached:
                    labelTitle.TranslationKey 
                        = Translations.USBInterfaceSettingsTitleLinkDetached.ID;
                    break;
                case CMMPASVarsT.USBLinkStatusEnum.ReadyToAttach:
                    if (LinkedDeviceNotFound)
                    {
                        labelTitle.TranslationKey 
                              = Translations.USBInterfaceSettingsTitleLinkedDeviceNotFound.ID;
                    }
                    else 
                    {
                        labelTitle.TranslationKey 
                            = Translations.USBInterfaceSettingsTitleReadyToAttach.ID;
                    }
                    break;
                case CMMPASVarsT.USBLinkStatusEnum.LinkAttached:
                    labelTitle.TranslationKey 
                        = Translations.USBInterfaceSettingsTitleLinkAttached.ID;
                    break;
            }
        }

        /// <summary>
        /// Only ReadyToAttach needs a choice, so an empty list there makes the control invalid; the
        /// other statuses are always valid.
        /// </summary>
        private void UpdateIsValid()
        {
            if (Params.CmmpAs.USBLinkStatus.Value == CMMPASVarsT.USBLinkStatusEnum.ReadyToAttach)
            {
                IsValid = listBoxDevices.Items.Count > 0;
            }
            else
            {
                IsValid = true;
            }
        }


        /// <summary>
        /// The title sits at the top. Below it, the message, the device list and the serial panel
        /// share overlapping space, and the release and search buttons share one position at the
        /// bottom. UpdateControls shows just one of each group at a time. The Identify button lives
        /// inside panelList above the docked list box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new Zallevia.EditorSDK.Forms.Label();
            this.labelMessage = new Zallevia.EditorSDK.Forms.Label();
            this.buttonRelease = new Zallevia.EditorSDK.Forms.Button();
            this.buttonSearch = new Zallevia.EditorSDK.Forms.Button();
            this.listBoxDevices = new System.Windows.Forms.ListBox();
            this.roValuePanelSerialNumber = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.buttonIdentify = new Zallevia.EditorSDK.Forms.Button();
            this.panelList = new Zallevia.EditorSDK.Forms.Panel();
            this.panel.SuspendLayout();
            this.panelList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.buttonRelease);
            this.panel.Controls.Add(this.roValuePanelSerialNumber);
            this.panel.Controls.Add(this.buttonSearch);
            this.panel.Controls.Add(this.labelTitle);
            this.panel.Controls.Add(this.panelList);
            this.panel.Controls.Add(this.labelMessage);
            this.panel.Location = new System.Drawing.Point(5, 5);
            this.panel.Size = new System.Drawing.Size(332, 140);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 10, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(332, 23);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Title";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TextVarLink = null;
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMessage.Location = new System.Drawing.Point(0, 26);
            this.labelMessage.Margin = new System.Windows.Forms.Padding(10, 3, 10, 10);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(332, 114);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "Message";
            this.labelMessage.TextVarLink = null;
            this.labelMessage.TextWrap = true;
            // 
            // buttonRelease
            // 
            this.buttonRelease.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRelease.Command = null;
            this.buttonRelease.Location = new System.Drawing.Point(0, 111);
            this.buttonRelease.MouseDownCommand = null;
            this.buttonRelease.MouseUpCommand = null;
            this.buttonRelease.Name = "buttonRelease";
            this.buttonRelease.Size = new System.Drawing.Size(100, 23);
            this.buttonRelease.TabIndex = 2;
            this.buttonRelease.Text = "Kopplung lösen";
            this.buttonRelease.UseVisualStyleBackColor = true;
            this.buttonRelease.Click += new System.EventHandler(this.buttonRelease_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSearch.Command = null;
            this.buttonSearch.Location = new System.Drawing.Point(0, 111);
            this.buttonSearch.MouseDownCommand = null;
            this.buttonSearch.MouseUpCommand = null;
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(175, 23);
            this.buttonSearch.TabIndex = 3;
            this.buttonSearch.Text = "Nach anderen Geräten suchen";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // listBoxDevices
            // 
            this.listBoxDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDevices.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxDevices.FormattingEnabled = true;
            this.listBoxDevices.IntegralHeight = false;
            this.listBoxDevices.ItemHeight = 32;
            this.listBoxDevices.Location = new System.Drawing.Point(0, 0);
            this.listBoxDevices.Name = "listBoxDevices";
            this.listBoxDevices.Size = new System.Drawing.Size(332, 108);
            this.listBoxDevices.TabIndex = 4;
            this.listBoxDevices.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxDevices_DrawItem);
            this.listBoxDevices.SelectedIndexChanged += new System.EventHandler(this.listBoxDevices_SelectedIndexChanged);
            // 
            // roValuePanelSerialNumber
            // 
            this.roValuePanelSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.roValuePanelSerialNumber.Command = null;
            this.roValuePanelSerialNumber.LabelText = "Seriennummer:";
            this.roValuePanelSerialNumber.LabelWidth = 100F;
            this.roValuePanelSerialNumber.LinkedVar = null;
            this.roValuePanelSerialNumber.Location = new System.Drawing.Point(0, 29);
            this.roValuePanelSerialNumber.Name = "roValuePanelSerialNumber";
            this.roValuePanelSerialNumber.Size = new System.Drawing.Size(332, 24);
            this.roValuePanelSerialNumber.TabIndex = 5;
            this.roValuePanelSerialNumber.UnitText = "";
            this.roValuePanelSerialNumber.UnitWidth = 0F;
            this.roValuePanelSerialNumber.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelSerialNumber.ValueText = "???";
            this.roValuePanelSerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // buttonIdentify
            // 
            this.buttonIdentify.Command = null;
            this.buttonIdentify.Location = new System.Drawing.Point(249, 85);
            this.buttonIdentify.MouseDownCommand = null;
            this.buttonIdentify.MouseUpCommand = null;
            this.buttonIdentify.Name = "buttonIdentify";
            this.buttonIdentify.Size = new System.Drawing.Size(80, 20);
            this.buttonIdentify.TabIndex = 6;
            this.buttonIdentify.Text = "Identifizieren";
            this.buttonIdentify.UseVisualStyleBackColor = true;
            this.buttonIdentify.Visible = false;
            this.buttonIdentify.Click += new System.EventHandler(this.buttonIdentify_Click);
            // 
            // panelList
            // 
            this.panelList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelList.Controls.Add(this.buttonIdentify);
            this.panelList.Controls.Add(this.listBoxDevices);
            this.panelList.Location = new System.Drawing.Point(0, 26);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(332, 108);
            this.panelList.TabIndex = 7;
            // 
            // USBInterfaceSettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "USBInterfaceSettingsControl";
            this.Size = new System.Drawing.Size(340, 148);
            this.panel.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// List item for one matching port: its port string, display name, serial number, and
        /// whether it answered the name query. All values are fixed at construction.
        /// </summary>
        private class UsbDevice
        {
            public String UsbPort { get; private set; }
            public String Name { get; private set; }
            public String SerialNumber { get; private set; }
            public bool IsAnswering { get; private set; }

            public UsbDevice(String usbPort, String name, String serialNumber, bool isAnswering)
            {
                UsbPort = usbPort;
                Name = name;
                SerialNumber = serialNumber;
                IsAnswering = isAnswering;
            }
        }
    }
}
