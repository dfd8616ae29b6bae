/*
 * Runs a dialog for editing a device's network settings: a host name, a choice between DHCP and
 * static addressing, and a static IP address, gateway, subnet mask and DNS server, shown next to
 * labels holding the current values. Each address is stored as an integer in an IntVar bound to a
 * text box or label. The string properties convert to and from dotted text through VariantInt with
 * the IP format. Host name checks turn both OK buttons on or off, and Reboot tells the caller
 * which of the two OK buttons closed the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.CoDeSys.Management;
using Zallevia.EditorSDK.Data;

namespace Zallevia.CoDeSys.Management
{
    public class NetworkPropertiesForm : Form
    {
        /// <summary>
        /// Vars for the editable static settings. The constructor binds each one to its text box in
        /// groupBox1, so the typed value and the properties below share the same integer.
        /// </summary>
        readonly IntVar ipAddressVar;
        readonly IntVar gatewayVar;
        readonly IntVar subnetMaskVar;
        readonly IntVar dnsServerVar;
        /// <summary>
        /// Vars for the values shown in groupbox_recentSettings. They are bound to labels, and the
        /// Current* setters are what give them values to display.
        /// </summary>
        readonly IntVar currentIPAddressVar;
        readonly IntVar curtrentGatewayVar;
        readonly IntVar currentSubnetMaskVar;
        readonly IntVar currentDNSServerVar;
        /// <summary>
        /// Set by the OK-and-reboot button and never cleared; the caller reads it through Reboot.
        /// </summary>
        bool reboot;
        private global::System.ComponentModel.IContainer components;
        
        private Button button_ok_and_reboot;
        
        
        private Button button_Cancel;
        
        
        private Button button_OK;
        
        
        private GroupBox groupbox_recentSettings;
        private Zallevia.EditorSDK.Forms.Label label_currentDNSserver;
        private Zallevia.EditorSDK.Forms.Label label_currentGateway;
        private Zallevia.EditorSDK.Forms.Label label_currentSubnetmask;
        private Zallevia.EditorSDK.Forms.Label label_currentIP;
        private System.Windows.Forms.Label label_dnsServer;
        private RadioButton radiobutton_dynamic;
        private RadioButton radiobutton_static;
        private GroupBox groupBox1;
        private Label label_IPAddressStatic;
        private Zallevia.EditorSDK.Forms.TextBox textbox_dnsServerStatic;
        private Zallevia.EditorSDK.Forms.TextBox textbox_ipAddressStatic;
        private Zallevia.EditorSDK.Forms.TextBox textbox_netmaskStatic;
        private Zallevia.EditorSDK.Forms.TextBox textbox_gatewayStatic;
        private Label label_subnetmaskStatic;
        private Label label_gatewayStatic;
        private Label label_dnsServerStatic;
        private ErrorProvider deviceNameErrorProvider;
        private ValidatingTextBox hostNameTextBox;
        private Label label_devicename;
        private Label label_subnetmask;
        private Label label_gateway;
        private Label label_IPAddress;
        
        
        public NetworkPropertiesForm()
        {
            // This call must come first: InitializeComponent creates the controls and sets every
            // ValueVarLink and TextVarLink to null, so the links can only be made afterwards.
            InitializeComponent();
            textbox_ipAddressStatic.ValueVarLink = ipAddressVar = new IntVar("IPAddress");
            textbox_gatewayStatic.ValueVarLink = gatewayVar = new IntVar("Gateway");
            textbox_netmaskStatic.ValueVarLink = subnetMaskVar = new IntVar("Subnetmask");
            textbox_dnsServerStatic.ValueVarLink = dnsServerVar = new IntVar("DNSServer");
            label_currentIP.TextVarLink = currentIPAddressVar = new IntVar("CurrentIPAddress");
            label_currentGateway.TextVarLink = curtrentGatewayVar = new IntVar("CurrentGateway");
            label_currentSubnetmask.TextVarLink = currentSubnetMaskVar = new IntVar("CurrentSubnetmask");
            label_currentDNSserver.TextVarLink = currentDNSServerVar = new IntVar("CurrentDNSServer");
        }

        public string IPAddress
        {
            // Turns the stored integer back into dotted IP text through VariantInt. The setter
            // parses dotted text into the integer that the bound text box shares.
            get { return string.Format(new VariantInt(ipAddressVar.Value).ToString(VariantFormat.IpFormat)); }
            set { ipAddressVar.Value = new VariantInt(value, VariantFormat.IpFormat).IntValue; }
        }

        public string Gateway
        {
            get { return string.Format(new VariantInt(gatewayVar.Value).ToString(VariantFormat.IpFormat)); }
            set { gatewayVar.Value = new VariantInt(value, VariantFormat.IpFormat).IntValue; }
        }

        public string Subnetmask
        {
            get { return string.Format(new VariantInt(subnetMaskVar.Value).ToString(VariantFormat.IpFormat)); }
            set { subnetMaskVar.Value = new VariantInt(value, VariantFormat.IpFormat).IntValue; }
        }

        public string DNSServer
        {
            get { return string.Format(new VariantInt(dnsServerVar.Value).ToString(VariantFormat.IpFormat)); }
            set { dnsServerVar.Value = new VariantInt(value, VariantFormat.IpFormat).IntValue; }
        }

        /// <summary>
        /// Uses the same conversion as IPAddress, but for a value that is displayed in the
        /// current-settings group rather than edited.
        /// </summary>
        public string CurrentIPAddress
        {
            get { return string.Format(new VariantInt(currentIPAddressVar.Value).ToString(VariantFormat.IpFormat)); }        
            set { currentIPAddressVar.Value = new VariantInt(value, VariantFormat.IpFormat).IntValue; }
        }

        public string CurrentGateway
        {
            get { return string.Format(new VariantInt(curtrentGatewayVar.Value).ToString(VariantFormat.IpFormat)); }
            set { curtrentGatewayVar.Value = new VariantInt(value, VariantFormat.IpFormat).IntValue; }
        }

        public string CurrentSubnetmask
        {
            get { return string.Format(new VariantInt(currentSubnetMaskVar.Value).ToString(VariantFormat.IpFormat)); }
            set { currentSubnetMaskVar.Value = new VariantInt(value, VariantFormat.IpFormat).IntValue; }
        }

        public string CurrentDNSServer
        {
            get { return string.Format(new VariantInt(currentDNSServerVar.Value).ToString(VariantFormat.IpFormat)); }
            set { currentDNSServerVar.Value = new VariantInt(value, VariantFormat.IpFormat).IntValue; }
        }

        /// <summary>
        /// Setting the name runs CheckDeviceName at once, so the buttons and the error icon match
        /// the new text before the user touches the box.
        /// </summary>
        public string HostName
        {
            get { return hostNameTextBox.Text; }
            set
            {
                hostNameTextBox.Text = value;
                CheckDeviceName();
            }
        }

        /// <summary>
        /// True when the dynamic radio button is checked. The setter checks one of the two buttons.
        /// Both buttons sit directly on the form, so WinForms unchecks the other one.
        /// </summary>
        public bool DHCP
        {
            get { return radiobutton_dynamic.Checked; }
            set 
            { 
                if (value) 
                    radiobutton_dynamic.Checked = true;
                else
                    radiobutton_static.Checked = true;
            }
        }

        /// <summary>
        /// Both OK buttons close the dialog with DialogResult.OK, so this flag is the only way the
        /// caller can tell that a reboot was requested.
        /// </summary>
        public bool Reboot 
        { 
            get { return reboot; } 
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so the static address boxes are enabled
        /// exactly when static addressing is selected.
        /// </summary>
        private void radiobutton_dynamic_CheckedChanged(object sender, EventArgs e)
        {
            groupBox1.Enabled = !radiobutton_dynamic.Checked;
        }

        private void button_ok_and_reboot_Click(object sender, EventArgs e)
        {
            reboot = true;
        }

        /// <summary>
        /// Checks the name again after the box has passed WinForms validation, for example when
        /// focus leaves it.
        /// </summary>
        private void hostNameTextBox_Validated(object sender, EventArgs e)
        {
            CheckDeviceName();
        }
        /// <summary>
        /// When the text box reports the name as valid, enables both OK buttons and clears the
        /// error icon. Otherwise it disables them and shows the InvalidName message with the
        /// rejected text filled in.
        /// </summary>
        private void CheckDeviceName()
        {
            if (hostNameTextBox.IsValid)
            {
                this.button_ok_and_reboot.Enabled = true;
                this.button_OK.Enabled = true;
                deviceNameErrorProvider.SetError(hostNameTextBox, null);
            }
            else
            {
                this.button_ok_and_reboot.Enabled = false;
                this.button_OK.Enabled = false;
                deviceNameErrorProvider.SetError(hostNameTextBox, string.Format(global::Zallevia.CoDeSys.Management.Properties.Resources.InvalidName, this.hostNameTextBox.Text));
            }
        }
                
        /// <summary>
        /// components holds the ErrorProvider, which was created with it, so disposing components
        /// also releases the provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
                
        /// <summary>
        /// The host name box's input pattern allows up to 32 letters, digits, underscores or
        /// hyphens. Its validation pattern accepts 1 to 32 characters: either one letter or digit
        /// alone, or a name that starts and ends with a letter, digit or underscore and has hyphens
        /// only inside it. For example, "plc-01" passes, while "-plc", "plc-" and "_" fail. The
        /// dynamic radio button starts checked, and pressing Enter activates button_OK, not the
        /// reboot button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkPropertiesForm));
            this.button_ok_and_reboot = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_devicename = new System.Windows.Forms.Label();
            this.label_subnetmask = new System.Windows.Forms.Label();
            this.label_gateway = new System.Windows.Forms.Label();
            this.label_IPAddress = new System.Windows.Forms.Label();
            this.groupbox_recentSettings = new System.Windows.Forms.GroupBox();
            this.label_currentDNSserver = new Zallevia.EditorSDK.Forms.Label();
            this.label_currentGateway = new Zallevia.EditorSDK.Forms.Label();
            this.label_currentSubnetmask = new Zallevia.EditorSDK.Forms.Label();
            this.label_currentIP = new Zallevia.EditorSDK.Forms.Label();
            this.label_dnsServer = new System.Windows.Forms.Label();
            this.radiobutton_dynamic = new System.Windows.Forms.RadioButton();
            this.radiobutton_static = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_IPAddressStatic = new System.Windows.Forms.Label();
            this.textbox_ipAddressStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.textbox_netmaskStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.textbox_gatewayStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.label_subnetmaskStatic = new System.Windows.Forms.Label();
            this.label_gatewayStatic = new System.Windows.Forms.Label();
            this.label_dnsServerStatic = new System.Windows.Forms.Label();
            this.textbox_dnsServerStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.deviceNameErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.hostNameTextBox = new ValidatingTextBox();
            this.groupbox_recentSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceNameErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ok_and_reboot
            // 
            this.button_ok_and_reboot.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_ok_and_reboot, "button_ok_and_reboot");
            this.button_ok_and_reboot.Name = "button_ok_and_reboot";
            this.button_ok_and_reboot.Click += new System.EventHandler(this.button_ok_and_reboot_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;            
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            // 
            // label_devicename
            // 
            resources.ApplyResources(this.label_devicename, "label_devicename");
            this.label_devicename.Name = "label_devicename";
            // 
            // label_subnetmask
            // 
            resources.ApplyResources(this.label_subnetmask, "label_subnetmask");
            this.label_subnetmask.Name = "label_subnetmask";
            // 
            // label_gateway
            // 
            resources.ApplyResources(this.label_gateway, "label_gateway");
            this.label_gateway.Name = "label_gateway";
            // 
            // label_IPAddress
            // 
            resources.ApplyResources(this.label_IPAddress, "label_IPAddress");
            this.label_IPAddress.Name = "label_IPAddress";
            // 
            // groupbox_recentSettings
            // 
            this.groupbox_recentSettings.Controls.Add(this.label_currentDNSserver);
            this.groupbox_recentSettings.Controls.Add(this.label_currentGateway);
            this.groupbox_recentSettings.Controls.Add(this.label_currentSubnetmask);
            this.groupbox_recentSettings.Controls.Add(this.label_currentIP);
            this.groupbox_recentSettings.Controls.Add(this.label_dnsServer);
            resources.ApplyResources(this.groupbox_recentSettings, "groupbox_recentSettings");
            this.groupbox_recentSettings.Name = "groupbox_recentSettings";
            this.groupbox_recentSettings.TabStop = false;
            // 
            // label_currentDNSserver
            // 
            this.label_currentDNSserver.DisplayFormat.FormatString = "IP";
            this.label_currentDNSserver.DisplayFormat.ReadOnly = false;
            resources.ApplyResources(this.label_currentDNSserver, "label_currentDNSserver");
            this.label_currentDNSserver.Name = "label_currentDNSserver";
            this.label_currentDNSserver.TextVarLink = null;
            this.label_currentDNSserver.Translate = false;
            // 
            // label_currentGateway
            // 
            this.label_currentGateway.DisplayFormat.FormatString = "IP";
            this.label_currentGateway.DisplayFormat.ReadOnly = false;
            resources.ApplyResources(this.label_currentGateway, "label_currentGateway");
            this.label_currentGateway.Name = "label_currentGateway";
            this.label_currentGateway.TextVarLink = null;
            this.label_currentGateway.Translate = false;
            // 
            // label_currentSubnetmask
            // 
            this.label_currentSubnetmask.DisplayFormat.FormatString = "IP";
            this.label_currentSubnetmask.DisplayFormat.ReadOnly = false;
            resources.ApplyResources(this.label_currentSubnetmask, "label_currentSubnetmask");
            this.label_currentSubnetmask.Name = "label_currentSubnetmask";
            this.label_currentSubnetmask.TextVarLink = null;
            this.label_currentSubnetmask.Translate = false;
            // 
            // label_currentIP
            // 
            this.label_currentIP.DisplayFormat.FormatString = "IP";
            this.label_currentIP.DisplayFormat.ReadOnly = false;
            resources.ApplyResources(this.label_currentIP, "label_currentIP");
            this.label_currentIP.Name = "label_currentIP";
            this.label_currentIP.TextVarLink = null;
            this.label_currentIP.Translate = false;
            // 
            // label_dnsServer
            // 
            resources.ApplyResources(this.label_dnsServer, "label_dnsServer");
            this.label_dnsServer.Name = "label_dnsServer";
            // 
            // radiobutton_dynamic
            // 
            this.radiobutton_dynamic.Checked = true;
            resources.ApplyResources(this.radiobutton_dynamic, "radiobutton_dynamic");
            this.radiobutton_dynamic.Name = "radiobutton_dynamic";
            this.radiobutton_dynamic.TabStop = true;
            this.radiobutton_dynamic.CheckedChanged += new System.EventHandler(this.radiobutton_dynamic_CheckedChanged);
            // 
            // radiobutton_static
            // 
            resources.ApplyResources(this.radiobutton_static, "radiobutton_static");
            this.radiobutton_static.Name = "radiobutton_static";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_IPAddressStatic);
            this.groupBox1.Controls.Add(this.textbox_ipAddressStatic);
            this.groupBox1.Controls.Add(this.textbox_netmaskStatic);
            this.groupBox1.Controls.Add(this.textbox_gatewayStatic);
            this.groupBox1.Controls.Add(this.label_subnetmaskStatic);
            this.groupBox1.Controls.Add(this.label_gatewayStatic);
            this.groupBox1.Controls.Add(this.label_dnsServerStatic);
            this.groupBox1.Controls.Add(this.textbox_dnsServerStatic);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label_IPAddressStatic
            // 
            resources.ApplyResources(this.label_IPAddressStatic, "label_IPAddressStatic");
            this.label_IPAddressStatic.Name = "label_IPAddressStatic";
            // 
            // textbox_ipAddressStatic
            // 
            this.textbox_ipAddressStatic.DisplayFormat.FormatString = "IP";
            this.textbox_ipAddressStatic.DisplayFormat.ReadOnly = false;
            this.textbox_ipAddressStatic.EditFormat.FormatString = "IP";
            this.textbox_ipAddressStatic.EditFormat.ReadOnly = false;
            this.textbox_ipAddressStatic.ImmediateVarUpdate = true;
            resources.ApplyResources(this.textbox_ipAddressStatic, "textbox_ipAddressStatic");
            this.textbox_ipAddressStatic.Name = "textbox_ipAddressStatic";
            this.textbox_ipAddressStatic.TabOnReturn = false;
            this.textbox_ipAddressStatic.ValueVarLink = null;
            // 
            // textbox_netmaskStatic
            // 
            this.textbox_netmaskStatic.DisplayFormat.FormatString = "IP";
            this.textbox_netmaskStatic.DisplayFormat.ReadOnly = false;
            this.textbox_netmaskStatic.EditFormat.FormatString = "IP";
            this.textbox_netmaskStatic.EditFormat.ReadOnly = false;
            this.textbox_netmaskStatic.ImmediateVarUpdate = true;
            resources.ApplyResources(this.textbox_netmaskStatic, "textbox_netmaskStatic");
            this.textbox_netmaskStatic.Name = "textbox_netmaskStatic";
            this.textbox_netmaskStatic.TabOnReturn = false;
            this.textbox_netmaskStatic.ValueVarLink = null;
            // 
            // textbox_gatewayStatic
            // 
            this.textbox_gatewayStatic.DisplayFormat.FormatString = "IP";
            this.textbox_gatewayStatic.DisplayFormat.ReadOnly = false;
            this.textbox_gatewayStatic.EditFormat.FormatString = "IP";
            this.textbox_gatewayStatic.EditFormat.ReadOnly = false;
            this.textbox_gatewayStatic.ImmediateVarUpdate = true;
            resources.ApplyResources(this.textbox_gatewayStatic, "textbox_gatewayStatic");
            this.textbox_gatewayStatic.Name = "textbox_gatewayStatic";
            this.textbox_gatewayStatic.TabOnReturn = false;
            this.textbox_gatewayStatic.ValueVarLink = null;
            // 
            // label_subnetmaskStatic
            // 
            resources.ApplyResources(this.label_subnetmaskStatic, "label_subnetmaskStatic");
            this.label_subnetmaskStatic.Name = "label_subnetmaskStatic";
            // 
            // label_gatewayStatic
            // 
            resources.ApplyResources(this.label_gatewayStatic, "label_gatewayStatic");
            this.label_gatewayStatic.Name = "label_gatewayStatic";
            // 
            // label_dnsServerStatic
            // 
            resources.ApplyResources(this.label_dnsServerStatic, "label_dnsServerStatic");
            this.label_dnsServerStatic.Name = "label_dnsServerStatic";
            // 
            // textbox_dnsServerStatic
            // 
            this.textbox_dnsServerStatic.DisplayFormat.FormatString = "IP";
            this.textbox_dnsServerStatic.DisplayFormat.ReadOnly = false;
            this.textbox_dnsServerStatic.EditFormat.FormatString = "IP";
            this.textbox_dnsServerStatic.EditFormat.ReadOnly = false;
            this.textbox_dnsServerStatic.ImmediateVarUpdate = true;
            resources.ApplyResources(this.textbox_dnsServerStatic, "textbox_dnsServerStatic");
            this.textbox_dnsServerStatic.Name = "textbox_dnsServerStatic";
            this.textbox_dnsServerStatic.TabOnReturn = false;
            this.textbox_dnsServerStatic.ValueVarLink = null;
            // 
            // deviceNameErrorProvider
            // 
            this.deviceNameErrorProvider.ContainerControl = this;
            this.deviceNameErrorProvider.SetIconAlignment(this.hostNameTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("hostNameTextBox.IconAlignment"))));
            // 
            // hostNameTextBox
            // 
            this.hostNameTextBox.InputPattern = "^[0-9a-zA-Z_-]{0,32}$";
            resources.ApplyResources(this.hostNameTextBox, "hostNameTextBox");
            this.hostNameTextBox.Name = "hostNameTextBox";
            this.hostNameTextBox.ValidationPattern = "^([a-zA-Z0-9]|[a-zA-Z0-9_][a-zA-Z0-9_-]{0,30}[a-zA-Z0-9_])$";
            this.hostNameTextBox.Validated += new System.EventHandler(this.hostNameTextBox_Validated);
            // 
            // NetworkPropertiesForm
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_ok_and_reboot);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.hostNameTextBox);
            this.Controls.Add(this.label_devicename);
            this.Controls.Add(this.label_subnetmask);
            this.Controls.Add(this.label_gateway);
            this.Controls.Add(this.label_IPAddress);
            this.Controls.Add(this.groupbox_recentSettings);
            this.Controls.Add(this.radiobutton_dynamic);
            this.Controls.Add(this.radiobutton_static);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "NetworkPropertiesForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupbox_recentSettings.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceNameErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
