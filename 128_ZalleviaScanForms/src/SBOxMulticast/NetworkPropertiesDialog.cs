/*
 * Shows a modal window for one scanned device's network settings, where the user picks dynamic or
 * static addressing. OnLoad fills the current values from the model's scan information. It links
 * the three static text boxes to that object's Address, Subnetmask and Gateway entries. The radio
 * buttons feed CheckedChanged, which drives IPConfigStatus. Its setter enables or disables the
 * static fields and writes the chosen mode back to the model's AddressType. OK and Cancel clicks
 * are passed to the base dialog as DialogViewButton values.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.SBOxMulticast;
using System;

namespace Zallevia.Scan.Forms.SBOxMulticast
{
	/// <summary>Dialog for querying the network properties</summary>
	public class NetworkPropertiesDialog : Scan.Forms.NetworkPropertiesDialog
	{
		/// <summary>Cancel button</summary>
		private Zallevia.EditorSDK.Forms.Button button_Cancel;
		/// <summary>OK button</summary>
		private Zallevia.EditorSDK.Forms.Button button_OK;
		/// <summary>Device name</summary>
		private Zallevia.EditorSDK.Forms.TextBox textbox_deviceName;
		/// <summary>Group box for "Current Network Settings"</summary>
		private Zallevia.EditorSDK.Forms.GroupBox groupbox_recentSettings;
		/// <summary>Radio button for static IP-Addressing</summary>
		private Zallevia.EditorSDK.Forms.RadioButton radiobutton_static;
		/// <summary>Radio button for dynamic (DHCP) IP-Addressing</summary>
		private Zallevia.EditorSDK.Forms.RadioButton radiobutton_dynamic;
		/// <summary>Label for device name</summary>
		private Zallevia.EditorSDK.Forms.Label label_devicename;
		/// <summary>Group box for static IP-Address</summary>
		private Zallevia.EditorSDK.Forms.GroupBox groupBox1;
		/// <summary>Label for current gateway</summary>
		private Zallevia.EditorSDK.Forms.Label label_currentGateway;
		/// <summary>Label for "Gateway"</summary>
		private Zallevia.EditorSDK.Forms.Label label_gateway;
		/// <summary>Label for current subnetmask</summary>
		private Zallevia.EditorSDK.Forms.Label label_currentSubnetmask;
		/// <summary>Label for "Subnetmask"</summary>
		private Zallevia.EditorSDK.Forms.Label label_subnetmask;
		/// <summary>Label for current IP</summary>
		private Zallevia.EditorSDK.Forms.Label label_currentIP;
		/// <summary>Label for "IP-Address"</summary>
		private Zallevia.EditorSDK.Forms.Label label_IPAddress;
		/// <summary>Label for "IP-Address"</summary>
		private Zallevia.EditorSDK.Forms.Label label_IPAddressStatic;
		/// <summary>TextBox for static IP-Address</summary>
		private Zallevia.EditorSDK.Forms.TextBox textbox_ipAddressStatic;
		/// <summary>TextBox for static gateway-address</summary>
		private Zallevia.EditorSDK.Forms.TextBox textbox_gatewayStatic;
		/// <summary>Label for "Gateway"</summary>
		private Zallevia.EditorSDK.Forms.Label label_GatewayStatic;
		/// <summary>TextBox for static subnet-mask</summary>
		private Zallevia.EditorSDK.Forms.TextBox textbox_netmaskStatic;
		/// <summary>Label for "Subnetmask"</summary>
		private Zallevia.EditorSDK.Forms.Label label_subnetmaskStatic;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Creates the dialog for the given model
		/// </summary>
		public NetworkPropertiesDialog(IModel model) : base(model)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The designer-created buttons are handed to fields of the base dialog, so they must
			// exist, which means InitializeComponent has to run first.
			_okButton = button_OK;
			_cancelButton = button_Cancel;
		}

		/// <summary>
		/// The cast throws InvalidCastException if the model's scan information is not a
		/// NetInformationVar.
		/// </summary>
		private NetInformationVar ScanInfoVar { get { return (NetInformationVar)Model.ScanInformationVar; } }

		/// <summary>
		/// On loading fill in the device data and translate the title
		/// </summary>
		/// <param name="e">Arguments</param>
		protected override void OnLoad(EventArgs e)
		{
			// Name and MAC are joined, for example DeviceName "Scanner1" and MAC "AB" give
			// "Scanner1 (AB)".
			textbox_deviceName.Text = ScanInfoVar.DeviceName + " (" + ScanInfoVar.MAC + ")";
			// Each static text box is bound by key to an entry of the scan information, while the
			// labels below only get a one-time copy of the current strings.
			textbox_ipAddressStatic.ValueVarLink = ScanInfoVar["Address"];
			textbox_netmaskStatic.ValueVarLink = ScanInfoVar["Subnetmask"];
			textbox_gatewayStatic.ValueVarLink = ScanInfoVar["Gateway"];
			label_currentIP.Text = ScanInfoVar.Address;
			label_currentSubnetmask.Text = ScanInfoVar.Subnetmask;
			label_currentGateway.Text = ScanInfoVar.Gateway;
			// Going through the property setter sets both radio buttons and the enabled state of
			// the static fields, and writes AddressType back to the model.
			IPConfigStatus = ScanInfoVar.AddressType;
			radiobutton_dynamic.CheckedChanged += CheckedChanged;
			Text = ServiceProvider.TransTable.Translate("NetworkProperties");
			base.OnLoad(e);
		}

		/// <summary>
		/// Switches the enabled state of all six static-address labels and text boxes together;
		/// true is passed only for STATIC.
		/// </summary>
		private void StaticNetworkSettings(bool staticSettings)
		{
			label_IPAddressStatic.Enabled = staticSettings;
			label_subnetmaskStatic.Enabled = staticSettings;
			label_GatewayStatic.Enabled = staticSettings;
			textbox_ipAddressStatic.Enabled = staticSettings;
			textbox_netmaskStatic.Enabled = staticSettings;
			textbox_gatewayStatic.Enabled = staticSettings;
		}

		/// <summary>
		/// Senders other than the two buttons are ignored.
		/// </summary>
		private void ButtonClick(object sender, EventArgs e)
		{
			if (sender == button_Cancel)
				OnButtonClicked(sender, DialogViewButton.Cancel);
			else if (sender == button_OK)
				OnButtonClicked(sender, DialogViewButton.OK);
		}

		private void CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons use this handler, and the mode is always read from
			// radiobutton_dynamic alone.
			IPConfigStatus = radiobutton_dynamic.Checked ? Net.Utils.IPUtils.IPAddressConfig.DYNAMIC : Net.Utils.IPUtils.IPAddressConfig.STATIC;
		}

		/// <summary>The IP-Config status of the device</summary>
		public Net.Utils.IPUtils.IPAddressConfig IPConfigStatus
		{
			get
			{
				// If neither button is checked, the result is STATIC.
				return radiobutton_dynamic.Checked ? Net.Utils.IPUtils.IPAddressConfig.DYNAMIC : Net.Utils.IPUtils.IPAddressConfig.STATIC;
			}
			set
			{
				// Setting Checked below can raise CheckedChanged, which calls this setter again
				// with the value read back from radiobutton_dynamic.
				switch (value)
				{
					case Net.Utils.IPUtils.IPAddressConfig.DYNAMIC:
						// The static fields are disabled before the buttons change, so they are
						// already in the right state if CheckedChanged re-enters.
						StaticNetworkSettings(false);
						radiobutton_dynamic.Checked = true;
						radiobutton_static.Checked = false;
						break;

					case Net.Utils.IPUtils.IPAddressConfig.STATIC:
						StaticNetworkSettings(true);
						radiobutton_static.Checked = true;
						radiobutton_dynamic.Checked = false;
						break;

					default:
						// Any value other than DYNAMIC or STATIC throws here, before the model is
						// updated.
						throw new Exception("The value has the wrong type!");
				}

				// The model is written on every accepted set, so the model's AddressType follows
				// each radio-button change while the dialog is open.
				Model.ScanInformationVar.AddressType = value;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True, if the components should be disposed, false otherwise.</param>
		protected override void Dispose(bool disposing)
		{
			// The components container holds the group boxes and radio buttons created with it; it
			// is released only on an explicit dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.button_Cancel = new Zallevia.EditorSDK.Forms.Button();
            this.button_OK = new Zallevia.EditorSDK.Forms.Button();
            this.textbox_deviceName = new Zallevia.EditorSDK.Forms.TextBox();
            this.groupbox_recentSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.label_currentSubnetmask = new Zallevia.EditorSDK.Forms.Label();
            this.label_currentIP = new Zallevia.EditorSDK.Forms.Label();
            this.label_currentGateway = new Zallevia.EditorSDK.Forms.Label();
            this.label_subnetmask = new Zallevia.EditorSDK.Forms.Label();
            this.label_IPAddress = new Zallevia.EditorSDK.Forms.Label();
            this.label_gateway = new Zallevia.EditorSDK.Forms.Label();
            this.radiobutton_static = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radiobutton_dynamic = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.label_devicename = new Zallevia.EditorSDK.Forms.Label();
            this.groupBox1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textbox_gatewayStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.label_GatewayStatic = new Zallevia.EditorSDK.Forms.Label();
            this.textbox_netmaskStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.label_subnetmaskStatic = new Zallevia.EditorSDK.Forms.Label();
            this.label_IPAddressStatic = new Zallevia.EditorSDK.Forms.Label();
            this.textbox_ipAddressStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.groupbox_recentSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Command = null;
            this.button_Cancel.Location = new System.Drawing.Point(241, 353);
            this.button_Cancel.MouseDownCommand = null;
            this.button_Cancel.MouseUpCommand = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(67, 21);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.TranslationKey = "Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.ButtonClick);
            // 
            // button_OK
            // 
            this.button_OK.Command = null;
            this.button_OK.Location = new System.Drawing.Point(168, 353);
            this.button_OK.MouseDownCommand = null;
            this.button_OK.MouseUpCommand = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(67, 21);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.ButtonClick);
            // 
            // textbox_deviceName
            // 
            this.textbox_deviceName.BackColor = System.Drawing.SystemColors.Control;
            this.textbox_deviceName.DisplayFormat.ReadOnly = false;
            this.textbox_deviceName.EditFormat.ReadOnly = false;
            this.textbox_deviceName.ImmediateVarUpdate = true;
            this.textbox_deviceName.Location = new System.Drawing.Point(88, 12);
            this.textbox_deviceName.Name = "textbox_deviceName";
            this.textbox_deviceName.ReadOnly = true;
            this.textbox_deviceName.Size = new System.Drawing.Size(220, 21);
            this.textbox_deviceName.TabIndex = 0;
            this.textbox_deviceName.TabOnReturn = false;
            this.textbox_deviceName.TabStop = false;
            this.textbox_deviceName.ValueVarLink = null;
            // 
            // groupbox_recentSettings
            // 
            this.groupbox_recentSettings.ComponentsEnabled = true;
            this.groupbox_recentSettings.Controls.Add(this.label_currentSubnetmask);
            this.groupbox_recentSettings.Controls.Add(this.label_currentIP);
            this.groupbox_recentSettings.Controls.Add(this.label_currentGateway);
            this.groupbox_recentSettings.Controls.Add(this.label_subnetmask);
            this.groupbox_recentSettings.Controls.Add(this.label_IPAddress);
            this.groupbox_recentSettings.Controls.Add(this.label_gateway);
            this.groupbox_recentSettings.Location = new System.Drawing.Point(8, 47);
            this.groupbox_recentSettings.Name = "groupbox_recentSettings";
            this.groupbox_recentSettings.Size = new System.Drawing.Size(300, 114);
            this.groupbox_recentSettings.TabIndex = 16;
            this.groupbox_recentSettings.TabStop = false;
            this.groupbox_recentSettings.Text = "Current Network Settings:";
            this.groupbox_recentSettings.TranslationKey = "RecentSettings";
            // 
            // label_currentSubnetmask
            // 
            this.label_currentSubnetmask.DisplayFormat.FormatString = "IP";
            this.label_currentSubnetmask.DisplayFormat.ReadOnly = false;
            this.label_currentSubnetmask.Location = new System.Drawing.Point(164, 55);
            this.label_currentSubnetmask.Name = "label_currentSubnetmask";
            this.label_currentSubnetmask.Size = new System.Drawing.Size(120, 14);
            this.label_currentSubnetmask.TabIndex = 25;
            this.label_currentSubnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_currentSubnetmask.TextVarLink = null;
            this.label_currentSubnetmask.Translate = false;
            // 
            // label_currentIP
            // 
            this.label_currentIP.DisplayFormat.FormatString = "IP";
            this.label_currentIP.DisplayFormat.ReadOnly = false;
            this.label_currentIP.Location = new System.Drawing.Point(164, 25);
            this.label_currentIP.Name = "label_currentIP";
            this.label_currentIP.Size = new System.Drawing.Size(120, 14);
            this.label_currentIP.TabIndex = 23;
            this.label_currentIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_currentIP.TextVarLink = null;
            this.label_currentIP.Translate = false;
            // 
            // label_currentGateway
            // 
            this.label_currentGateway.DisplayFormat.FormatString = "IP";
            this.label_currentGateway.DisplayFormat.ReadOnly = false;
            this.label_currentGateway.Location = new System.Drawing.Point(164, 85);
            this.label_currentGateway.Name = "label_currentGateway";
            this.label_currentGateway.Size = new System.Drawing.Size(120, 14);
            this.label_currentGateway.TabIndex = 21;
            this.label_currentGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_currentGateway.TextVarLink = null;
            this.label_currentGateway.Translate = false;
            // 
            // label_subnetmask
            // 
            this.label_subnetmask.DisplayFormat.ReadOnly = false;
            this.label_subnetmask.Location = new System.Drawing.Point(15, 55);
            this.label_subnetmask.Name = "label_subnetmask";
            this.label_subnetmask.Size = new System.Drawing.Size(127, 14);
            this.label_subnetmask.TabIndex = 26;
            this.label_subnetmask.Text = "Subnetmask:";
            this.label_subnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_subnetmask.TextVarLink = null;
            this.label_subnetmask.TranslationKey = "Subnetmask";
            // 
            // label_IPAddress
            // 
            this.label_IPAddress.DisplayFormat.ReadOnly = false;
            this.label_IPAddress.Location = new System.Drawing.Point(15, 25);
            this.label_IPAddress.Name = "label_IPAddress";
            this.label_IPAddress.Size = new System.Drawing.Size(127, 14);
            this.label_IPAddress.TabIndex = 24;
            this.label_IPAddress.Text = "IP-Address:";
            this.label_IPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_IPAddress.TextVarLink = null;
            this.label_IPAddress.TranslationKey = "IPAddress";
            // 
            // label_gateway
            // 
            this.label_gateway.DisplayFormat.ReadOnly = false;
            this.label_gateway.Location = new System.Drawing.Point(15, 85);
            this.label_gateway.Name = "label_gateway";
            this.label_gateway.Size = new System.Drawing.Size(127, 14);
            this.label_gateway.TabIndex = 22;
            this.label_gateway.Text = "Gateway:";
            this.label_gateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_gateway.TextVarLink = null;
            this.label_gateway.TranslationKey = "Gateway";
            // 
            // radiobutton_static
            // 
            this.radiobutton_static.Location = new System.Drawing.Point(22, 192);
            this.radiobutton_static.Name = "radiobutton_static";
            this.radiobutton_static.Size = new System.Drawing.Size(206, 21);
            this.radiobutton_static.TabIndex = 2;
            this.radiobutton_static.Text = "Use the following IP-Address:";
            this.radiobutton_static.TranslationKey = "IPStatic";
            this.radiobutton_static.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // radiobutton_dynamic
            // 
            this.radiobutton_dynamic.Location = new System.Drawing.Point(22, 176);
            this.radiobutton_dynamic.Name = "radiobutton_dynamic";
            this.radiobutton_dynamic.Size = new System.Drawing.Size(206, 20);
            this.radiobutton_dynamic.TabIndex = 1;
            this.radiobutton_dynamic.Text = "Retrieve IP-Address automatically:";
            this.radiobutton_dynamic.TranslationKey = "IPDynamic";
            this.radiobutton_dynamic.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label_devicename
            // 
            this.label_devicename.DisplayFormat.ReadOnly = false;
            this.label_devicename.Location = new System.Drawing.Point(8, 14);
            this.label_devicename.Name = "label_devicename";
            this.label_devicename.Size = new System.Drawing.Size(73, 14);
            this.label_devicename.TabIndex = 14;
            this.label_devicename.Text = "Devicename:";
            this.label_devicename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_devicename.TextVarLink = null;
            this.label_devicename.TranslationKey = "Devicename:";
            // 
            // groupBox1
            // 
            this.groupBox1.ComponentsEnabled = true;
            this.groupBox1.Controls.Add(this.textbox_gatewayStatic);
            this.groupBox1.Controls.Add(this.label_GatewayStatic);
            this.groupBox1.Controls.Add(this.textbox_netmaskStatic);
            this.groupBox1.Controls.Add(this.label_subnetmaskStatic);
            this.groupBox1.Controls.Add(this.label_IPAddressStatic);
            this.groupBox1.Controls.Add(this.textbox_ipAddressStatic);
            this.groupBox1.Location = new System.Drawing.Point(8, 196);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 141);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Translate = false;
            this.groupBox1.TranslationKey = "";
            // 
            // textbox_gatewayStatic
            // 
            this.textbox_gatewayStatic.DisplayFormat.FormatString = "IP";
            this.textbox_gatewayStatic.DisplayFormat.ReadOnly = false;
            this.textbox_gatewayStatic.EditFormat.FormatString = "IP";
            this.textbox_gatewayStatic.EditFormat.ReadOnly = false;
            this.textbox_gatewayStatic.ImmediateVarUpdate = true;
            this.textbox_gatewayStatic.Location = new System.Drawing.Point(161, 88);
            this.textbox_gatewayStatic.Name = "textbox_gatewayStatic";
            this.textbox_gatewayStatic.Size = new System.Drawing.Size(127, 21);
            this.textbox_gatewayStatic.TabIndex = 5;
            this.textbox_gatewayStatic.TabOnReturn = false;
            this.textbox_gatewayStatic.ValueVarLink = null;
            // 
            // label_GatewayStatic
            // 
            this.label_GatewayStatic.DisplayFormat.ReadOnly = false;
            this.label_GatewayStatic.Location = new System.Drawing.Point(15, 90);
            this.label_GatewayStatic.Name = "label_GatewayStatic";
            this.label_GatewayStatic.Size = new System.Drawing.Size(127, 14);
            this.label_GatewayStatic.TabIndex = 15;
            this.label_GatewayStatic.Text = "Gateway:";
            this.label_GatewayStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_GatewayStatic.TextVarLink = null;
            this.label_GatewayStatic.TranslationKey = "Gateway";
            // 
            // textbox_netmaskStatic
            // 
            this.textbox_netmaskStatic.DisplayFormat.FormatString = "IP";
            this.textbox_netmaskStatic.DisplayFormat.ReadOnly = false;
            this.textbox_netmaskStatic.EditFormat.FormatString = "IP";
            this.textbox_netmaskStatic.EditFormat.ReadOnly = false;
            this.textbox_netmaskStatic.ImmediateVarUpdate = true;
            this.textbox_netmaskStatic.Location = new System.Drawing.Point(161, 58);
            this.textbox_netmaskStatic.Name = "textbox_netmaskStatic";
            this.textbox_netmaskStatic.Size = new System.Drawing.Size(127, 21);
            this.textbox_netmaskStatic.TabIndex = 4;
            this.textbox_netmaskStatic.TabOnReturn = false;
            this.textbox_netmaskStatic.ValueVarLink = null;
            // 
            // label_subnetmaskStatic
            // 
            this.label_subnetmaskStatic.DisplayFormat.ReadOnly = false;
            this.label_subnetmaskStatic.Location = new System.Drawing.Point(15, 60);
            this.label_subnetmaskStatic.Name = "label_subnetmaskStatic";
            this.label_subnetmaskStatic.Size = new System.Drawing.Size(127, 14);
            this.label_subnetmaskStatic.TabIndex = 14;
            this.label_subnetmaskStatic.Text = "Subnetmask:";
            this.label_subnetmaskStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_subnetmaskStatic.TextVarLink = null;
            this.label_subnetmaskStatic.TranslationKey = "Subnetmask";
            // 
            // label_IPAddressStatic
            // 
            this.label_IPAddressStatic.DisplayFormat.ReadOnly = false;
            this.label_IPAddressStatic.Location = new System.Drawing.Point(15, 30);
            this.label_IPAddressStatic.Name = "label_IPAddressStatic";
            this.label_IPAddressStatic.Size = new System.Drawing.Size(127, 13);
            this.label_IPAddressStatic.TabIndex = 12;
            this.label_IPAddressStatic.Text = "IP-Address:";
            this.label_IPAddressStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_IPAddressStatic.TextVarLink = null;
            this.label_IPAddressStatic.TranslationKey = "IPAddress";
            // 
            // textbox_ipAddressStatic
            // 
            this.textbox_ipAddressStatic.DisplayFormat.FormatString = "IP";
            this.textbox_ipAddressStatic.DisplayFormat.ReadOnly = false;
            this.textbox_ipAddressStatic.EditFormat.FormatString = "IP";
            this.textbox_ipAddressStatic.EditFormat.ReadOnly = false;
            this.textbox_ipAddressStatic.ImmediateVarUpdate = true;
            this.textbox_ipAddressStatic.Location = new System.Drawing.Point(161, 27);
            this.textbox_ipAddressStatic.Name = "textbox_ipAddressStatic";
            this.textbox_ipAddressStatic.Size = new System.Drawing.Size(127, 21);
            this.textbox_ipAddressStatic.TabIndex = 3;
            this.textbox_ipAddressStatic.TabOnReturn = false;
            this.textbox_ipAddressStatic.ValueVarLink = null;
            // 
            // NetworkPropertiesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 387);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textbox_deviceName);
            this.Controls.Add(this.groupbox_recentSettings);
            this.Controls.Add(this.radiobutton_static);
            this.Controls.Add(this.radiobutton_dynamic);
            this.Controls.Add(this.label_devicename);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NetworkPropertiesDialog";
            this.groupbox_recentSettings.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
