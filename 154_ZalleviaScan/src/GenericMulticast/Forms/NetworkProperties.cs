/*
 * Dialog for editing a scanned device's name and its IP settings, either automatic or static. The
 * constructor binds text boxes and labels to entries of the NetInformationVar it is given, so
 * edits go straight into those variables, and it sets the static fields' enabled state from the
 * AddressType entry. The dynamic radio button then keeps AddressType and that enabled state in
 * step. OK validates address and hostname through the base class, may ask for a password, and then
 * raises an OK result; Dispose detaches the handlers wired in the constructor and in
 * InitializeComponent.
 */
namespace Zallevia.Scan.GenericMulticast.Forms
{
	using Zallevia.Common.Translation;
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.Scan.Forms;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

	public class NetworkProperties : Zallevia.Scan.Forms.NetworkProperties
	{
		#region private declarations
		private Zallevia.EditorSDK.Forms.GroupBox groupBox1;
		private Zallevia.EditorSDK.Forms.RadioButton radiobutton_dynamic;
		private Zallevia.EditorSDK.Forms.RadioButton radiobutton_static;
		private Zallevia.EditorSDK.Forms.TextBox textbox_deviceName;
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.Label label_devicename;
		private Zallevia.EditorSDK.Forms.Button button_OK;
		private Zallevia.EditorSDK.Forms.Button button_Cancel;
        private Zallevia.EditorSDK.Forms.GroupBox groupbox_recentSettings;
		private Zallevia.EditorSDK.Forms.Label label_IPAddressStatic;
		private Zallevia.EditorSDK.Forms.TextBox textbox_ipAddressStatic;
		private Zallevia.EditorSDK.Forms.TextBox textbox_netmaskStatic;
		private Zallevia.EditorSDK.Forms.TextBox textbox_gatewayStatic;
		private Zallevia.EditorSDK.Forms.Label label_subnetmaskStatic;
		private Zallevia.EditorSDK.Forms.Label label_gatewayStatic;
		private Zallevia.EditorSDK.Forms.Label label_dnsServerStatic;
		private Zallevia.EditorSDK.Forms.TextBox textbox_dnsServerStatic;
        private Zallevia.EditorSDK.Forms.Label label_IPAddress;
        private Zallevia.EditorSDK.Forms.Label label_subnetmask;
        private Zallevia.EditorSDK.Forms.Label label_gateway;
        private Zallevia.EditorSDK.Forms.Label label_dnsServer;
        private Zallevia.EditorSDK.Forms.Label label_currentIP;
        private Zallevia.EditorSDK.Forms.Label label_currentSubnetmask;
        private Zallevia.EditorSDK.Forms.Label label_currentGateway;
        private Zallevia.EditorSDK.Forms.Label label_currentDNSserver;
		#endregion private declarations

		public NetworkProperties(
            NetInformationVar scanInformationVar, 
			IEditorServiceProvider serviceProvider)
            :
            base(scanInformationVar, serviceProvider) 
		{
			// Must run first: the controls bound below are created here and are null before this
			// call.
			this.InitializeComponent();

			Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
			
			//bind the 'devicename'-variable to the screenelement
			this.textbox_deviceName.ValueVarLink = scanInformationVar["DeviceName"];

			// The static fields are editable bindings, while the current-value labels below are
			// bound only for display.
			this.textbox_ipAddressStatic.ValueVarLink = scanInformationVar["StaticIpAddress"];
			this.textbox_gatewayStatic.ValueVarLink = scanInformationVar["StaticGateway"];
			this.textbox_netmaskStatic.ValueVarLink = scanInformationVar["StaticSubnetmask"];
			this.textbox_dnsServerStatic.ValueVarLink = scanInformationVar["StaticDNSserver"];

			this.label_currentIP.TextVarLink = scanInformationVar["Address"];
			this.label_currentGateway.TextVarLink = scanInformationVar["Gateway"];
			this.label_currentSubnetmask.TextVarLink = scanInformationVar["Subnetmask"];
			this.label_currentDNSserver.TextVarLink = scanInformationVar["DNSserver"];

			// check the actual IP-type (DHCP or Static) and set control states accordingly
			if (scanInformationVar["AddressType"].Value.BoolValue == true)
			{
				// dynamic
				this.StaticNetworkSettings(false);
				this.radiobutton_dynamic.Checked = true;
			}
			else
			{
				// static
				this.StaticNetworkSettings(true);
				this.radiobutton_static.Checked = true;
			}
			// Subscribed only after the initial Checked assignment, so setting up the form does
			// not write AddressType.
			this.radiobutton_dynamic.CheckedChanged += new EventHandler(this.CheckedChanged);

			TranslationTable transTable = serviceProvider.TransTable;
			this.Text = transTable.Translate("NetworkProperties");
		}

		/// <summary>
		/// Enables or disables all static labels and text boxes together; true makes them editable.
		/// </summary>
		private void StaticNetworkSettings(bool staticSettings)
		{
			//Static IP-Address
			this.label_gatewayStatic.Enabled = staticSettings;
			this.label_IPAddressStatic.Enabled = staticSettings;
			this.label_subnetmaskStatic.Enabled = staticSettings;
			this.label_dnsServerStatic.Enabled = staticSettings;
			this.textbox_gatewayStatic.Enabled = staticSettings;
			this.textbox_ipAddressStatic.Enabled = staticSettings;
			this.textbox_netmaskStatic.Enabled = staticSettings;
			this.textbox_dnsServerStatic.Enabled = staticSettings;
		}

		#region protected methods
		/// <summary>
		/// Unsubscribes the three handlers before disposing the component container; base disposal
		/// runs whether or not disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.button_Cancel.Click -= new EventHandler(this.ButtonCancelClick);
				this.button_OK.Click -= new EventHandler(this.buttonOK_Click);
				this.radiobutton_dynamic.CheckedChanged -= new EventHandler(this.CheckedChanged);

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region private methods
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// switch from static to dynamic: restore DHCP-settings
			if (this.ScanInformationVar["AddressType"].Value == (Variant)1)
			{
				// In dynamic mode the typed device name is saved and put back after GetOldValues,
				// and AddressType is set to 1 again after that call, so validation uses the name
				// the user entered.
				string oldDeviceName = textbox_deviceName.Text;

				//retrieve old settings in the NetInformation-Object
				this.GetOldValues();
				
				this.textbox_deviceName.Text = oldDeviceName;
				this.ScanInformationVar["AddressType"].Value = (Variant)1;
			}

			// Only the static IP, netmask, gateway and device name are passed for checking; the
			// DNS server is not part of the arguments.
			NetworkPropertiesValidationArgs args = new NetworkPropertiesValidationArgs(this.textbox_ipAddressStatic.Text, this.textbox_netmaskStatic.Text, this.textbox_gatewayStatic.Text, this.textbox_deviceName.Text);
			this.OnCheckArgs(args);

			// Either failure shows both result messages joined by a space and leaves the dialog
			// open without raising a result.
			if (!args.IsAddressValid || !args.IsHostnameValid)
			{
				MessageBox.Show (this, 
					args.ResultAdrMessage + " " + args.ResultHostMessage, 
					this.Text,  
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
			}
			else
			{
                // When the attached device type requires a password, the OK result is raised only
                // after the login dialog returns OK, and the password is stored in DevicePassword
                // before that.
                if (this.ScanInformationVar.DeviceTypeAttached.IsPwdRequired(this.ScanInformationVar))
				{
					UserLogin loginForm = new UserLogin(this.ServiceProvider);
					DialogResult passwordDR = loginForm.ShowDialog ();

					if (passwordDR == DialogResult.OK)
					{
						this.Enabled = false;
						this.ScanInformationVar["DevicePassword"].Value = (Variant)loginForm.Password;
						//Close window with OK result
						this.OnDialogResultHandler(DialogResult.OK);
					}
					// Disposed whether or not the login succeeded; on cancel no result is raised
					// and the dialog stays open with its edits.
					loginForm.Dispose();
				}
				else
				{
					//Close window with OK result
					this.OnDialogResultHandler(DialogResult.OK);
				}
			}
		}

		/// <summary>
		/// Only the dynamic button is subscribed, so its Checked state alone decides the outcome,
		/// for example checked gives disabled static fields and AddressType 1.
		/// </summary>
		private void CheckedChanged(object sender, EventArgs e)
		{
			this.StaticNetworkSettings(!this.radiobutton_dynamic.Checked);
			this.ScanInformationVar["AddressType"].Value = (Variant)(this.radiobutton_dynamic.Checked ? 1 : 0);
		}
		#endregion

		/// <summary>
		/// Builds the layout: static fields sit in groupBox1, current values in
		/// groupbox_recentSettings, the IP boxes use the "IP" format, and OK and Cancel become the
		/// form's accept and cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkProperties));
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
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.ComponentsEnabled = true;
			this.groupBox1.Controls.Add(this.label_IPAddressStatic);
			this.groupBox1.Controls.Add(this.textbox_ipAddressStatic);
			this.groupBox1.Controls.Add(this.textbox_netmaskStatic);
			this.groupBox1.Controls.Add(this.textbox_gatewayStatic);
			this.groupBox1.Controls.Add(this.label_subnetmaskStatic);
			this.groupBox1.Controls.Add(this.label_gatewayStatic);
			this.groupBox1.Controls.Add(this.label_dnsServerStatic);
			this.groupBox1.Controls.Add(this.textbox_dnsServerStatic);
			this.groupBox1.Location = new System.Drawing.Point(20, 229);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(300, 138);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Translate = false;
			this.groupBox1.TranslationKey = "";
			// 
			// label_IPAddressStatic
			// 
			this.label_IPAddressStatic.DisplayFormat.ReadOnly = false;
			this.label_IPAddressStatic.Location = new System.Drawing.Point(13, 29);
			this.label_IPAddressStatic.Name = "label_IPAddressStatic";
			this.label_IPAddressStatic.Size = new System.Drawing.Size(127, 13);
			this.label_IPAddressStatic.TabIndex = 10;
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
			this.textbox_ipAddressStatic.Location = new System.Drawing.Point(160, 25);
			this.textbox_ipAddressStatic.Name = "textbox_ipAddressStatic";
			this.textbox_ipAddressStatic.Size = new System.Drawing.Size(127, 20);
			this.textbox_ipAddressStatic.TabIndex = 0;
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
			this.textbox_netmaskStatic.Location = new System.Drawing.Point(160, 53);
			this.textbox_netmaskStatic.Name = "textbox_netmaskStatic";
			this.textbox_netmaskStatic.Size = new System.Drawing.Size(127, 20);
			this.textbox_netmaskStatic.TabIndex = 1;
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
			this.textbox_gatewayStatic.Location = new System.Drawing.Point(160, 81);
			this.textbox_gatewayStatic.Name = "textbox_gatewayStatic";
			this.textbox_gatewayStatic.Size = new System.Drawing.Size(127, 20);
			this.textbox_gatewayStatic.TabIndex = 2;
			this.textbox_gatewayStatic.TabOnReturn = false;
			this.textbox_gatewayStatic.ValueVarLink = null;
			// 
			// label_subnetmaskStatic
			// 
			this.label_subnetmaskStatic.DisplayFormat.ReadOnly = false;
			this.label_subnetmaskStatic.Location = new System.Drawing.Point(13, 56);
			this.label_subnetmaskStatic.Name = "label_subnetmaskStatic";
			this.label_subnetmaskStatic.Size = new System.Drawing.Size(127, 14);
			this.label_subnetmaskStatic.TabIndex = 7;
			this.label_subnetmaskStatic.Text = "Subnetmask:";
			this.label_subnetmaskStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_subnetmaskStatic.TextVarLink = null;
			this.label_subnetmaskStatic.TranslationKey = "Subnetmask";
			// 
			// label_gatewayStatic
			// 
			this.label_gatewayStatic.DisplayFormat.ReadOnly = false;
			this.label_gatewayStatic.Location = new System.Drawing.Point(13, 82);
			this.label_gatewayStatic.Name = "label_gatewayStatic";
			this.label_gatewayStatic.Size = new System.Drawing.Size(127, 14);
			this.label_gatewayStatic.TabIndex = 9;
			this.label_gatewayStatic.Text = "Standardgateway:";
			this.label_gatewayStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_gatewayStatic.TextVarLink = null;
			this.label_gatewayStatic.Translate = false;
			// 
			// label_dnsServerStatic
			// 
			this.label_dnsServerStatic.DisplayFormat.ReadOnly = false;
			this.label_dnsServerStatic.Location = new System.Drawing.Point(13, 111);
			this.label_dnsServerStatic.Name = "label_dnsServerStatic";
			this.label_dnsServerStatic.Size = new System.Drawing.Size(127, 14);
			this.label_dnsServerStatic.TabIndex = 10;
			this.label_dnsServerStatic.Text = "DNS-Server:";
			this.label_dnsServerStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_dnsServerStatic.TextVarLink = null;
			this.label_dnsServerStatic.Translate = false;
			// 
			// textbox_dnsServerStatic
			// 
			this.textbox_dnsServerStatic.DisplayFormat.FormatString = "IP";
			this.textbox_dnsServerStatic.DisplayFormat.ReadOnly = false;
			this.textbox_dnsServerStatic.EditFormat.FormatString = "IP";
			this.textbox_dnsServerStatic.EditFormat.ReadOnly = false;
			this.textbox_dnsServerStatic.ImmediateVarUpdate = true;
			this.textbox_dnsServerStatic.Location = new System.Drawing.Point(160, 108);
			this.textbox_dnsServerStatic.Name = "textbox_dnsServerStatic";
			this.textbox_dnsServerStatic.Size = new System.Drawing.Size(127, 20);
			this.textbox_dnsServerStatic.TabIndex = 3;
			this.textbox_dnsServerStatic.TabOnReturn = false;
			this.textbox_dnsServerStatic.ValueVarLink = null;
			// 
			// radiobutton_static
			// 
			this.radiobutton_static.Location = new System.Drawing.Point(34, 225);
			this.radiobutton_static.Name = "radiobutton_static";
			this.radiobutton_static.Size = new System.Drawing.Size(206, 21);
			this.radiobutton_static.TabIndex = 2;
			this.radiobutton_static.Text = "Use the following IP-Address:";
			this.radiobutton_static.TranslationKey = "IPStatic";
			// 
			// radiobutton_dynamic
			// 
			this.radiobutton_dynamic.Location = new System.Drawing.Point(34, 205);
			this.radiobutton_dynamic.Name = "radiobutton_dynamic";
			this.radiobutton_dynamic.Size = new System.Drawing.Size(206, 20);
			this.radiobutton_dynamic.TabIndex = 1;
			this.radiobutton_dynamic.Text = "Retrieve IP-Address automatically:";
			this.radiobutton_dynamic.TranslationKey = "IPDynamic";
			// 
			// textbox_deviceName
			// 
			this.textbox_deviceName.DisplayFormat.ReadOnly = false;
			this.textbox_deviceName.EditFormat.ReadOnly = false;
			this.textbox_deviceName.ImmediateVarUpdate = true;
			this.textbox_deviceName.Location = new System.Drawing.Point(100, 14);
			this.textbox_deviceName.Name = "textbox_deviceName";
			this.textbox_deviceName.Size = new System.Drawing.Size(220, 20);
			this.textbox_deviceName.TabIndex = 0;
			this.textbox_deviceName.TabOnReturn = false;
			this.textbox_deviceName.ValueVarLink = null;
			// 
			// label_devicename
			// 
			this.label_devicename.DisplayFormat.ReadOnly = false;
			this.label_devicename.Location = new System.Drawing.Point(20, 16);
			this.label_devicename.Name = "label_devicename";
			this.label_devicename.Size = new System.Drawing.Size(73, 14);
			this.label_devicename.TabIndex = 5;
			this.label_devicename.Text = "Devicename:";
			this.label_devicename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_devicename.TextVarLink = null;
			this.label_devicename.TranslationKey = "Devicename:";
			// 
			// button_OK
			// 
			this.button_OK.Command = null;
			this.button_OK.Location = new System.Drawing.Point(183, 384);
			this.button_OK.MouseDownCommand = null;
			this.button_OK.MouseUpCommand = null;
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(67, 21);
			this.button_OK.TabIndex = 4;
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Command = null;
			this.button_Cancel.Location = new System.Drawing.Point(256, 384);
			this.button_Cancel.MouseDownCommand = null;
			this.button_Cancel.MouseUpCommand = null;
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(67, 21);
			this.button_Cancel.TabIndex = 5;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.TranslationKey = "Cancel";
			this.button_Cancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// label_IPAddress
			// 
			this.label_IPAddress.DisplayFormat.ReadOnly = false;
			this.label_IPAddress.Location = new System.Drawing.Point(33, 76);
			this.label_IPAddress.Name = "label_IPAddress";
			this.label_IPAddress.Size = new System.Drawing.Size(127, 14);
			this.label_IPAddress.TabIndex = 7;
			this.label_IPAddress.Text = "IP-Address:";
			this.label_IPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_IPAddress.TextVarLink = null;
			this.label_IPAddress.TranslationKey = "IPAddress";
			// 
			// label_subnetmask
			// 
			this.label_subnetmask.DisplayFormat.ReadOnly = false;
			this.label_subnetmask.Location = new System.Drawing.Point(33, 104);
			this.label_subnetmask.Name = "label_subnetmask";
			this.label_subnetmask.Size = new System.Drawing.Size(127, 14);
			this.label_subnetmask.TabIndex = 8;
			this.label_subnetmask.Text = "Subnetmask:";
			this.label_subnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_subnetmask.TextVarLink = null;
			this.label_subnetmask.TranslationKey = "Subnetmask";
			// 
			// label_gateway
			// 
			this.label_gateway.DisplayFormat.ReadOnly = false;
			this.label_gateway.Location = new System.Drawing.Point(33, 132);
			this.label_gateway.Name = "label_gateway";
			this.label_gateway.Size = new System.Drawing.Size(127, 14);
			this.label_gateway.TabIndex = 9;
			this.label_gateway.Text = "Standardgateway:";
			this.label_gateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_gateway.TextVarLink = null;
			this.label_gateway.Translate = false;
			// 
			// groupbox_recentSettings
			// 
			this.groupbox_recentSettings.ComponentsEnabled = true;
			this.groupbox_recentSettings.Controls.Add(this.label_currentDNSserver);
			this.groupbox_recentSettings.Controls.Add(this.label_currentGateway);
			this.groupbox_recentSettings.Controls.Add(this.label_currentSubnetmask);
			this.groupbox_recentSettings.Controls.Add(this.label_currentIP);
			this.groupbox_recentSettings.Controls.Add(this.label_dnsServer);
			this.groupbox_recentSettings.Location = new System.Drawing.Point(20, 49);
			this.groupbox_recentSettings.Name = "groupbox_recentSettings";
			this.groupbox_recentSettings.Size = new System.Drawing.Size(300, 138);
			this.groupbox_recentSettings.TabIndex = 6;
			this.groupbox_recentSettings.TabStop = false;
			this.groupbox_recentSettings.Text = "Current Network Settings:";
			this.groupbox_recentSettings.TranslationKey = "RecentSettings";
			// 
			// label_currentDNSserver
			// 
			this.label_currentDNSserver.DisplayFormat.FormatString = "IP";
			this.label_currentDNSserver.DisplayFormat.ReadOnly = false;
			this.label_currentDNSserver.Location = new System.Drawing.Point(167, 111);
			this.label_currentDNSserver.Name = "label_currentDNSserver";
			this.label_currentDNSserver.Size = new System.Drawing.Size(120, 14);
			this.label_currentDNSserver.TabIndex = 4;
			this.label_currentDNSserver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_currentDNSserver.TextVarLink = null;
			this.label_currentDNSserver.Translate = false;
			// 
			// label_currentGateway
			// 
			this.label_currentGateway.DisplayFormat.FormatString = "IP";
			this.label_currentGateway.DisplayFormat.ReadOnly = false;
			this.label_currentGateway.Location = new System.Drawing.Point(167, 83);
			this.label_currentGateway.Name = "label_currentGateway";
			this.label_currentGateway.Size = new System.Drawing.Size(120, 14);
			this.label_currentGateway.TabIndex = 2;
			this.label_currentGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_currentGateway.TextVarLink = null;
			this.label_currentGateway.Translate = false;
			// 
			// label_currentSubnetmask
			// 
			this.label_currentSubnetmask.DisplayFormat.FormatString = "IP";
			this.label_currentSubnetmask.DisplayFormat.ReadOnly = false;
			this.label_currentSubnetmask.Location = new System.Drawing.Point(167, 55);
			this.label_currentSubnetmask.Name = "label_currentSubnetmask";
			this.label_currentSubnetmask.Size = new System.Drawing.Size(120, 14);
			this.label_currentSubnetmask.TabIndex = 1;
			this.label_currentSubnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_currentSubnetmask.TextVarLink = null;
			this.label_currentSubnetmask.Translate = false;
			// 
			// label_currentIP
			// 
			this.label_currentIP.DisplayFormat.FormatString = "IP";
			this.label_currentIP.DisplayFormat.ReadOnly = false;
			this.label_currentIP.Location = new System.Drawing.Point(167, 28);
			this.label_currentIP.Name = "label_currentIP";
			this.label_currentIP.Size = new System.Drawing.Size(120, 14);
			this.label_currentIP.TabIndex = 0;
			this.label_currentIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_currentIP.TextVarLink = null;
			this.label_currentIP.Translate = false;
			// 
			// label_dnsServer
			// 
			this.label_dnsServer.DisplayFormat.ReadOnly = false;
			this.label_dnsServer.Location = new System.Drawing.Point(13, 111);
			this.label_dnsServer.Name = "label_dnsServer";
			this.label_dnsServer.Size = new System.Drawing.Size(127, 14);
			this.label_dnsServer.TabIndex = 3;
			this.label_dnsServer.Text = "DNS-Server:";
			this.label_dnsServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_dnsServer.TextVarLink = null;
			this.label_dnsServer.Translate = false;
			// 
			// NetworkProperties
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(338, 414);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.textbox_deviceName);
			this.Controls.Add(this.label_devicename);
			this.Controls.Add(this.label_subnetmask);
			this.Controls.Add(this.label_gateway);
			this.Controls.Add(this.label_IPAddress);
			this.Controls.Add(this.groupbox_recentSettings);
			this.Controls.Add(this.radiobutton_dynamic);
			this.Controls.Add(this.radiobutton_static);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NetworkProperties";
			this.Text = "NetworkProperties";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupbox_recentSettings.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
