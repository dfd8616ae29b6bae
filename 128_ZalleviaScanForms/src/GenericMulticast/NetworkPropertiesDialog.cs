/*
 * Shows a network settings dialog for an attached scan device: it edits the device name and the
 * static IP address, subnet mask, gateway and DNS server, and shows the current values in
 * read-only labels. The constructor builds the controls and hands the OK and Cancel buttons to the
 * base dialog. OnLoad then links each text box and label to a named entry of the model's
 * ScanInformationVar and sets the addressing mode. The IPConfigStatus setter keeps the radio
 * buttons, the enabled state of the static fields and the model's AddressType in step; both OnLoad
 * and the dynamic radio button's CheckedChanged handler call it.
 */
namespace Zallevia.Scan.Forms.GenericMulticast
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.Scan;
    using Zallevia.Scan.Interfaces;
    using Zallevia.Scan.Net;
    using Zallevia.Scan.Net.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class NetworkPropertiesDialog : Zallevia.Scan.Forms.NetworkPropertiesDialog
    {
        /// <summary>
        /// Owns the group boxes and radio buttons that are created with it, so Dispose releases
        /// them together.
        /// </summary>
        private IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBox1;
        private Zallevia.EditorSDK.Forms.Label label_IPAddressStatic;
        private Zallevia.EditorSDK.Forms.TextBox textbox_ipAddressStatic;
        private Zallevia.EditorSDK.Forms.TextBox textbox_netmaskStatic;
        private Zallevia.EditorSDK.Forms.TextBox textbox_gatewayStatic;
        private Zallevia.EditorSDK.Forms.Label label_subnetmaskStatic;
        private Zallevia.EditorSDK.Forms.Label label_gatewayStatic;
        private Zallevia.EditorSDK.Forms.Label label_dnsServerStatic;
        private Zallevia.EditorSDK.Forms.TextBox textbox_dnsServerStatic;
        private Zallevia.EditorSDK.Forms.RadioButton radiobutton_static;
        private Zallevia.EditorSDK.Forms.RadioButton radiobutton_dynamic;
        private Zallevia.EditorSDK.Forms.TextBox textbox_deviceName;
        private Zallevia.EditorSDK.Forms.Label label_devicename;
        private Zallevia.EditorSDK.Forms.Button button_OK;
        private Zallevia.EditorSDK.Forms.Button button_Cancel;
        private Zallevia.EditorSDK.Forms.Label label_IPAddress;
        private Zallevia.EditorSDK.Forms.Label label_subnetmask;
        private Zallevia.EditorSDK.Forms.Label label_gateway;
        private Zallevia.EditorSDK.Forms.GroupBox groupbox_recentSettings;
        private Zallevia.EditorSDK.Forms.Label label_currentDNSserver;
        private Zallevia.EditorSDK.Forms.Label label_currentGateway;
        private Zallevia.EditorSDK.Forms.Label label_currentSubnetmask;
        private Zallevia.EditorSDK.Forms.Label label_currentIP;
        private Zallevia.EditorSDK.Forms.Label label_dnsServer;

        public NetworkPropertiesDialog(IModel model) : base(model)
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because the button fields are still null until
            // it creates them.
            base._okButton = this.button_OK;
            base._cancelButton = this.button_Cancel;
        }

        private void button_cancel_click(object sender, EventArgs e)
        {
            // Click handlers do no work of their own; they pass the pressed button to the base
            // dialog as OK or Cancel.
            base.OnButtonClicked(sender, Zallevia.Scan.Interfaces.DialogViewButton.Cancel);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            base.OnButtonClicked(sender, Zallevia.Scan.Interfaces.DialogViewButton.OK);
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            // Reading only the dynamic button is enough, because the IPConfigStatus setter always
            // sets the static button to the opposite state.
            this.IPConfigStatus = this.radiobutton_dynamic.Checked ? Zallevia.Scan.Net.Utils.IPUtils.IPAddressConfig.dynamic : Zallevia.Scan.Net.Utils.IPUtils.IPAddressConfig.@static;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with every value and text link set to null; OnLoad binds them to the
        /// model once it is available.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(NetworkPropertiesDialog));
            this.groupBox1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.label_IPAddressStatic = new Zallevia.EditorSDK.Forms.Label();
            this.textbox_ipAddressStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.textbox_netmaskStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.textbox_gatewayStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.label_subnetmaskStatic = new Zallevia.EditorSDK.Forms.Label();
            this.label_gatewayStatic = new Zallevia.EditorSDK.Forms.Label();
            this.label_dnsServerStatic = new Zallevia.EditorSDK.Forms.Label();
            this.textbox_dnsServerStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.radiobutton_static = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radiobutton_dynamic = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.textbox_deviceName = new Zallevia.EditorSDK.Forms.TextBox();
            this.label_devicename = new Zallevia.EditorSDK.Forms.Label();
            this.button_OK = new Zallevia.EditorSDK.Forms.Button();
            this.button_Cancel = new Zallevia.EditorSDK.Forms.Button();
            this.label_IPAddress = new Zallevia.EditorSDK.Forms.Label();
            this.label_subnetmask = new Zallevia.EditorSDK.Forms.Label();
            this.label_gateway = new Zallevia.EditorSDK.Forms.Label();
            this.groupbox_recentSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.label_currentDNSserver = new Zallevia.EditorSDK.Forms.Label();
            this.label_currentGateway = new Zallevia.EditorSDK.Forms.Label();
            this.label_currentSubnetmask = new Zallevia.EditorSDK.Forms.Label();
            this.label_currentIP = new Zallevia.EditorSDK.Forms.Label();
            this.label_dnsServer = new Zallevia.EditorSDK.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupbox_recentSettings.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.ComponentsEnabled = true;
            this.groupBox1.Controls.Add(this.label_IPAddressStatic);
            this.groupBox1.Controls.Add(this.textbox_ipAddressStatic);
            this.groupBox1.Controls.Add(this.textbox_netmaskStatic);
            this.groupBox1.Controls.Add(this.textbox_gatewayStatic);
            this.groupBox1.Controls.Add(this.label_subnetmaskStatic);
            this.groupBox1.Controls.Add(this.label_gatewayStatic);
            this.groupBox1.Controls.Add(this.label_dnsServerStatic);
            this.groupBox1.Controls.Add(this.textbox_dnsServerStatic);
            this.groupBox1.Location = new System.Drawing.Point(20, 0xe5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(300, 0x8a);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Translate = false;
            this.groupBox1.TranslationKey = "";
            this.label_IPAddressStatic.DisplayFormat.ReadOnly = false;
            this.label_IPAddressStatic.Location = new System.Drawing.Point(13, 0x1d);
            this.label_IPAddressStatic.Name = "label_IPAddressStatic";
            this.label_IPAddressStatic.Size = new Size(0x7f, 13);
            this.label_IPAddressStatic.TabIndex = 10;
            this.label_IPAddressStatic.Text = "IP-Address:";
            this.label_IPAddressStatic.TextAlign = ContentAlignment.MiddleLeft;
            this.label_IPAddressStatic.TextVarLink = null;
            this.label_IPAddressStatic.TranslationKey = "IPAddress";
            this.textbox_ipAddressStatic.DisplayFormat.FormatString = "IP";
            this.textbox_ipAddressStatic.DisplayFormat.ReadOnly = false;
            this.textbox_ipAddressStatic.EditFormat.FormatString = "IP";
            this.textbox_ipAddressStatic.EditFormat.ReadOnly = false;
            this.textbox_ipAddressStatic.ImmediateVarUpdate = true;
            this.textbox_ipAddressStatic.Location = new System.Drawing.Point(160, 0x19);
            this.textbox_ipAddressStatic.Name = "textbox_ipAddressStatic";
            this.textbox_ipAddressStatic.Size = new Size(0x7f, 20);
            this.textbox_ipAddressStatic.TabIndex = 0;
            this.textbox_ipAddressStatic.TabOnReturn = false;
            this.textbox_ipAddressStatic.ValueVarLink = null;
            this.textbox_netmaskStatic.DisplayFormat.FormatString = "IP";
            this.textbox_netmaskStatic.DisplayFormat.ReadOnly = false;
            this.textbox_netmaskStatic.EditFormat.FormatString = "IP";
            this.textbox_netmaskStatic.EditFormat.ReadOnly = false;
            this.textbox_netmaskStatic.ImmediateVarUpdate = true;
            this.textbox_netmaskStatic.Location = new System.Drawing.Point(160, 0x35);
            this.textbox_netmaskStatic.Name = "textbox_netmaskStatic";
            this.textbox_netmaskStatic.Size = new Size(0x7f, 20);
            this.textbox_netmaskStatic.TabIndex = 1;
            this.textbox_netmaskStatic.TabOnReturn = false;
            this.textbox_netmaskStatic.ValueVarLink = null;
            this.textbox_gatewayStatic.DisplayFormat.FormatString = "IP";
            this.textbox_gatewayStatic.DisplayFormat.ReadOnly = false;
            this.textbox_gatewayStatic.EditFormat.FormatString = "IP";
            this.textbox_gatewayStatic.EditFormat.ReadOnly = false;
            this.textbox_gatewayStatic.ImmediateVarUpdate = true;
            this.textbox_gatewayStatic.Location = new System.Drawing.Point(160, 0x51);
            this.textbox_gatewayStatic.Name = "textbox_gatewayStatic";
            this.textbox_gatewayStatic.Size = new Size(0x7f, 20);
            this.textbox_gatewayStatic.TabIndex = 2;
            this.textbox_gatewayStatic.TabOnReturn = false;
            this.textbox_gatewayStatic.ValueVarLink = null;
            this.label_subnetmaskStatic.DisplayFormat.ReadOnly = false;
            this.label_subnetmaskStatic.Location = new System.Drawing.Point(13, 0x38);
            this.label_subnetmaskStatic.Name = "label_subnetmaskStatic";
            this.label_subnetmaskStatic.Size = new Size(0x7f, 14);
            this.label_subnetmaskStatic.TabIndex = 7;
            this.label_subnetmaskStatic.Text = "Subnetmask:";
            this.label_subnetmaskStatic.TextAlign = ContentAlignment.MiddleLeft;
            this.label_subnetmaskStatic.TextVarLink = null;
            this.label_subnetmaskStatic.TranslationKey = "Subnetmask";
            this.label_gatewayStatic.DisplayFormat.ReadOnly = false;
            this.label_gatewayStatic.Location = new System.Drawing.Point(13, 0x52);
            this.label_gatewayStatic.Name = "label_gatewayStatic";
            this.label_gatewayStatic.Size = new Size(0x7f, 14);
            this.label_gatewayStatic.TabIndex = 9;
            this.label_gatewayStatic.Text = "Standardgateway:";
            this.label_gatewayStatic.TextAlign = ContentAlignment.MiddleLeft;
            this.label_gatewayStatic.TextVarLink = null;
            this.label_gatewayStatic.Translate = false;
            this.label_dnsServerStatic.DisplayFormat.ReadOnly = false;
            this.label_dnsServerStatic.Location = new System.Drawing.Point(13, 0x6f);
            this.label_dnsServerStatic.Name = "label_dnsServerStatic";
            this.label_dnsServerStatic.Size = new Size(0x7f, 14);
            this.label_dnsServerStatic.TabIndex = 10;
            this.label_dnsServerStatic.Text = "DNS-Server:";
            this.label_dnsServerStatic.TextAlign = ContentAlignment.MiddleLeft;
            this.label_dnsServerStatic.TextVarLink = null;
            this.label_dnsServerStatic.Translate = false;
            this.textbox_dnsServerStatic.DisplayFormat.FormatString = "IP";
            this.textbox_dnsServerStatic.DisplayFormat.ReadOnly = false;
            this.textbox_dnsServerStatic.EditFormat.FormatString = "IP";
            this.textbox_dnsServerStatic.EditFormat.ReadOnly = false;
            this.textbox_dnsServerStatic.ImmediateVarUpdate = true;
            this.textbox_dnsServerStatic.Location = new System.Drawing.Point(160, 0x6c);
            this.textbox_dnsServerStatic.Name = "textbox_dnsServerStatic";
            this.textbox_dnsServerStatic.Size = new Size(0x7f, 20);
            this.textbox_dnsServerStatic.TabIndex = 3;
            this.textbox_dnsServerStatic.TabOnReturn = false;
            this.textbox_dnsServerStatic.ValueVarLink = null;
            this.radiobutton_static.Location = new System.Drawing.Point(0x22, 0xe1);
            this.radiobutton_static.Name = "radiobutton_static";
            this.radiobutton_static.Size = new Size(0xce, 0x15);
            this.radiobutton_static.TabIndex = 2;
            this.radiobutton_static.Text = "Use the following IP-Address:";
            this.radiobutton_static.TranslationKey = "IPStatic";
            this.radiobutton_dynamic.Location = new System.Drawing.Point(0x22, 0xcd);
            this.radiobutton_dynamic.Name = "radiobutton_dynamic";
            this.radiobutton_dynamic.Size = new Size(0xce, 20);
            this.radiobutton_dynamic.TabIndex = 1;
            this.radiobutton_dynamic.Text = "Retrieve IP-Address automatically:";
            this.radiobutton_dynamic.TranslationKey = "IPDynamic";
            this.textbox_deviceName.DisplayFormat.ReadOnly = false;
            this.textbox_deviceName.EditFormat.ReadOnly = false;
            this.textbox_deviceName.ImmediateVarUpdate = true;
            this.textbox_deviceName.Location = new System.Drawing.Point(100, 14);
            this.textbox_deviceName.Name = "textbox_deviceName";
            this.textbox_deviceName.Size = new Size(220, 20);
            this.textbox_deviceName.TabIndex = 0;
            this.textbox_deviceName.TabOnReturn = false;
            this.textbox_deviceName.ValueVarLink = null;
            this.label_devicename.DisplayFormat.ReadOnly = false;
            this.label_devicename.Location = new System.Drawing.Point(20, 0x10);
            this.label_devicename.Name = "label_devicename";
            this.label_devicename.Size = new Size(0x49, 14);
            this.label_devicename.TabIndex = 5;
            this.label_devicename.Text = "Devicename:";
            this.label_devicename.TextAlign = ContentAlignment.MiddleLeft;
            this.label_devicename.TextVarLink = null;
            this.label_devicename.TranslationKey = "Devicename:";
            this.button_OK.Command = null;
            this.button_OK.Location = new System.Drawing.Point(0xb7, 0x180);
            this.button_OK.MouseDownCommand = null;
            this.button_OK.MouseUpCommand = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(0x43, 0x15);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new EventHandler(this.buttonOK_Click);
            this.button_Cancel.Command = null;
            this.button_Cancel.Location = new System.Drawing.Point(0x100, 0x180);
            this.button_Cancel.MouseDownCommand = null;
            this.button_Cancel.MouseUpCommand = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(0x43, 0x15);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.TranslationKey = "Cancel";
            this.button_Cancel.Click += new EventHandler(this.button_cancel_click);
            this.label_IPAddress.DisplayFormat.ReadOnly = false;
            this.label_IPAddress.Location = new System.Drawing.Point(0x21, 0x4c);
            this.label_IPAddress.Name = "label_IPAddress";
            this.label_IPAddress.Size = new Size(0x7f, 14);
            this.label_IPAddress.TabIndex = 7;
            this.label_IPAddress.Text = "IP-Address:";
            this.label_IPAddress.TextAlign = ContentAlignment.MiddleLeft;
            this.label_IPAddress.TextVarLink = null;
            this.label_IPAddress.TranslationKey = "IPAddress";
            this.label_subnetmask.DisplayFormat.ReadOnly = false;
            this.label_subnetmask.Location = new System.Drawing.Point(0x21, 0x68);
            this.label_subnetmask.Name = "label_subnetmask";
            this.label_subnetmask.Size = new Size(0x7f, 14);
            this.label_subnetmask.TabIndex = 8;
            this.label_subnetmask.Text = "Subnetmask:";
            this.label_subnetmask.TextAlign = ContentAlignment.MiddleLeft;
            this.label_subnetmask.TextVarLink = null;
            this.label_subnetmask.TranslationKey = "Subnetmask";
            this.label_gateway.DisplayFormat.ReadOnly = false;
            this.label_gateway.Location = new System.Drawing.Point(0x21, 0x84);
            this.label_gateway.Name = "label_gateway";
            this.label_gateway.Size = new Size(0x7f, 14);
            this.label_gateway.TabIndex = 9;
            this.label_gateway.Text = "Standardgateway:";
            this.label_gateway.TextAlign = ContentAlignment.MiddleLeft;
            this.label_gateway.TextVarLink = null;
            this.label_gateway.Translate = false;
            this.groupbox_recentSettings.ComponentsEnabled = true;
            this.groupbox_recentSettings.Controls.Add(this.label_currentDNSserver);
            this.groupbox_recentSettings.Controls.Add(this.label_currentGateway);
            this.groupbox_recentSettings.Controls.Add(this.label_currentSubnetmask);
            this.groupbox_recentSettings.Controls.Add(this.label_currentIP);
            this.groupbox_recentSettings.Controls.Add(this.label_dnsServer);
            this.groupbox_recentSettings.Location = new System.Drawing.Point(20, 0x31);
            this.groupbox_recentSettings.Name = "groupbox_recentSettings";
            this.groupbox_recentSettings.Size = new Size(300, 0x8a);
            this.groupbox_recentSettings.TabIndex = 6;
            this.groupbox_recentSettings.TabStop = false;
            this.groupbox_recentSettings.Text = "Current Network Settings:";
            this.groupbox_recentSettings.TranslationKey = "RecentSettings";
            this.label_currentDNSserver.DisplayFormat.FormatString = "IP";
            this.label_currentDNSserver.DisplayFormat.ReadOnly = false;
            this.label_currentDNSserver.Location = new System.Drawing.Point(0xa7, 0x6f);
            this.label_currentDNSserver.Name = "label_currentDNSserver";
            this.label_currentDNSserver.Size = new Size(120, 14);
            this.label_currentDNSserver.TabIndex = 4;
            this.label_currentDNSserver.TextAlign = ContentAlignment.MiddleLeft;
            this.label_currentDNSserver.TextVarLink = null;
            this.label_currentDNSserver.Translate = false;
            this.label_currentGateway.DisplayFormat.FormatString = "IP";
            this.label_currentGateway.DisplayFormat.ReadOnly = false;
            this.label_currentGateway.Location = new System.Drawing.Point(0xa7, 0x53);
            this.label_currentGateway.Name = "label_currentGateway";
            this.label_currentGateway.Size = new Size(120, 14);
            this.label_currentGateway.TabIndex = 2;
            this.label_currentGateway.TextAlign = ContentAlignment.MiddleLeft;
            this.label_currentGateway.TextVarLink = null;
            this.label_currentGateway.Translate = false;
            this.label_currentSubnetmask.DisplayFormat.FormatString = "IP";
            this.label_currentSubnetmask.DisplayFormat.ReadOnly = false;
            this.label_currentSubnetmask.Location = new System.Drawing.Point(0xa7, 0x37);
            this.label_currentSubnetmask.Name = "label_currentSubnetmask";
            this.label_currentSubnetmask.Size = new Size(120, 14);
            this.label_currentSubnetmask.TabIndex = 1;
            this.label_currentSubnetmask.TextAlign = ContentAlignment.MiddleLeft;
            this.label_currentSubnetmask.TextVarLink = null;
            this.label_currentSubnetmask.Translate = false;
            this.label_currentIP.DisplayFormat.FormatString = "IP";
            this.label_currentIP.DisplayFormat.ReadOnly = false;
            this.label_currentIP.Location = new System.Drawing.Point(0xa7, 0x1c);
            this.label_currentIP.Name = "label_currentIP";
            this.label_currentIP.Size = new Size(120, 14);
            this.label_currentIP.TabIndex = 0;
            this.label_currentIP.TextAlign = ContentAlignment.MiddleLeft;
            this.label_currentIP.TextVarLink = null;
            this.label_currentIP.Translate = false;
            this.label_dnsServer.DisplayFormat.ReadOnly = false;
            this.label_dnsServer.Location = new System.Drawing.Point(13, 0x6f);
            this.label_dnsServer.Name = "label_dnsServer";
            this.label_dnsServer.Size = new Size(0x7f, 14);
            this.label_dnsServer.TabIndex = 3;
            this.label_dnsServer.Text = "DNS-Server:";
            this.label_dnsServer.TextAlign = ContentAlignment.MiddleLeft;
            this.label_dnsServer.TextVarLink = null;
            this.label_dnsServer.Translate = false;
            this.AcceptButton = this.button_OK;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x152, 0x19e);
            base.Controls.Add(this.button_Cancel);
            base.Controls.Add(this.button_OK);
            base.Controls.Add(this.textbox_deviceName);
            base.Controls.Add(this.label_devicename);
            base.Controls.Add(this.label_subnetmask);
            base.Controls.Add(this.label_gateway);
            base.Controls.Add(this.label_IPAddress);
            base.Controls.Add(this.groupbox_recentSettings);
            base.Controls.Add(this.radiobutton_dynamic);
            base.Controls.Add(this.radiobutton_static);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NetworkPropertiesDialog";
            base.ShowInTaskbar = false;
            this.Text = "NetworkProperties";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupbox_recentSettings.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Binds the controls before calling base.OnLoad, so the fields already show model values
        /// and the correct enabled state when the base load logic runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.textbox_deviceName.ValueVarLink = this.Model.ScanInformationVar["DeviceName"];
            this.textbox_ipAddressStatic.ValueVarLink = this.Model.ScanInformationVar["StaticIpAddress"];
            this.textbox_gatewayStatic.ValueVarLink = this.Model.ScanInformationVar["StaticGateway"];
            this.textbox_netmaskStatic.ValueVarLink = this.Model.ScanInformationVar["StaticSubnetmask"];
            this.textbox_dnsServerStatic.ValueVarLink = this.Model.ScanInformationVar["StaticDNSserver"];
            this.label_currentIP.TextVarLink = this.Model.ScanInformationVar["Address"];
            this.label_currentGateway.TextVarLink = this.Model.ScanInformationVar["Gateway"];
            this.label_currentSubnetmask.TextVarLink = this.Model.ScanInformationVar["Subnetmask"];
            this.label_currentDNSserver.TextVarLink = this.Model.ScanInformationVar["DNSserver"];
            // Runs before the CheckedChanged handler is attached, so setting the radio buttons
            // here does not call the handler again.
            this.IPConfigStatus = this.Model.ScanInformationVar.AddressType;
            // The mode switch stays usable only when the value 2 bit is set in the returned flags.
            // For example, 3 & 2 = 2 attaches the handler, while 1 & 2 = 0 disables both radio
            // buttons and leaves the loaded mode fixed.
            if ((this.Model.ScanInformationVar.DeviceTypeAttached.IPAddressConfigPossibility(null) & 2) == 2)
            {
                // When the setter changes Checked, the handler runs again and assigns the same
                // mode; Checked no longer changes, so the calls stop.
                this.radiobutton_dynamic.CheckedChanged += new EventHandler(this.CheckedChanged);
            }
            else
            {
                this.radiobutton_dynamic.Enabled = false;
                this.radiobutton_static.Enabled = false;
            }
            // The title is set from the translation table here; InitializeComponent's fixed
            // "NetworkProperties" text is only a placeholder.
            base.Text = base.ServiceProvider.TransTable.Translate("NetworkProperties");
            base.OnLoad(e);
        }

        private void StaticNetworkSettings(bool staticSettings)
        {
            this.label_gatewayStatic.Enabled = staticSettings;
            this.label_IPAddressStatic.Enabled = staticSettings;
            this.label_subnetmaskStatic.Enabled = staticSettings;
            this.label_dnsServerStatic.Enabled = staticSettings;
            // The gateway and DNS boxes also need the base dialog's enable flags, while their
            // labels follow only staticSettings. For example, static mode with
            // EnableStandardGatewaySettings false leaves the gateway label enabled but its box
            // disabled.
            this.textbox_gatewayStatic.Enabled = staticSettings & base.EnableStandardGatewaySettings;
            this.textbox_ipAddressStatic.Enabled = staticSettings;
            this.textbox_netmaskStatic.Enabled = staticSettings;
            this.textbox_dnsServerStatic.Enabled = staticSettings & base.EnableDNSServerSettings;
        }

        /// <summary>
        /// This write-only property is the single place where the radio buttons, field enablement
        /// and the model's AddressType are changed together.
        /// </summary>
        private Zallevia.Scan.Net.Utils.IPUtils.IPAddressConfig IPConfigStatus
        {
            set
            {
                switch (value)
                {
                    case Zallevia.Scan.Net.Utils.IPUtils.IPAddressConfig.@static:
                        this.StaticNetworkSettings(true);
                        this.radiobutton_static.Checked = true;
                        this.radiobutton_dynamic.Checked = false;
                        this.Model.ScanInformationVar.AddressType = value;
                        return;

                    case Zallevia.Scan.Net.Utils.IPUtils.IPAddressConfig.dynamic:
                        this.StaticNetworkSettings(false);
                        this.radiobutton_dynamic.Checked = true;
                        this.radiobutton_static.Checked = false;
                        this.Model.ScanInformationVar.AddressType = value;
                        return;
                }
                // Any value other than static or dynamic is treated as static and written back to
                // the model as static, so the model ends up with one of the two modes.
                this.StaticNetworkSettings(true);
                this.radiobutton_static.Checked = true;
                this.radiobutton_dynamic.Checked = false;
                this.Model.ScanInformationVar.AddressType = Zallevia.Scan.Net.Utils.IPUtils.IPAddressConfig.@static;
            }
        }
    }
}
