/*
 * A dialog that shows a device's current network settings and lets the user either keep an
 * automatic (DHCP) address or enter a static IP, netmask and gateway, along with a device name.
 * The constructor fills the controls from the TaltetoInformationVar handed to the base class and
 * checks a radio button based on its Dhcp flag. Toggling the dynamic button enables or disables
 * the static fields through StaticNetworkSettings. On OK, static entries are first checked by the
 * base OnCheckArgs and only then written back into IPConfiguration. The dynamic path calls
 * GetOldValues and copies the configuration back into the text boxes, and both accepted paths
 * finish with OnDialogResultHandler(DialogResult.OK).
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Zallevia.Scan;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.Scan.TaltetoMulticast.Forms
{
	public class NetworkProperties : Zallevia.Scan.Forms.NetworkProperties
	{
		private Zallevia.EditorSDK.Forms.GroupBox groupBox1;
		private Zallevia.EditorSDK.Forms.RadioButton radiobuttonDynamic;
		private Zallevia.EditorSDK.Forms.RadioButton radiobuttonStatic;
		private Zallevia.EditorSDK.Forms.TextBox textboxDeviceName;
        private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.Label labelDevicename;
		private Zallevia.EditorSDK.Forms.Button buttonOK;
		private Zallevia.EditorSDK.Forms.Button buttonCancel;
		private Zallevia.EditorSDK.Forms.GroupBox groupboxRecentSettings;
		private Zallevia.EditorSDK.Forms.Label labelIPAddressStatic;
		private Zallevia.EditorSDK.Forms.TextBox textboxIPAddressStatic;
		private Zallevia.EditorSDK.Forms.TextBox textboxNetmaskStatic;
		private Zallevia.EditorSDK.Forms.TextBox textboxGatewayStatic;
		private Zallevia.EditorSDK.Forms.Label labelSubnetmaskStatic;
		private Zallevia.EditorSDK.Forms.Label labelGatewayStatic;
		private Zallevia.EditorSDK.Forms.Label labelIPAddress;
		private Zallevia.EditorSDK.Forms.Label labelSubnetmask;
		private Zallevia.EditorSDK.Forms.Label labelGateway;
		private Zallevia.EditorSDK.Forms.Label labelCurrentIP;
		private Zallevia.EditorSDK.Forms.Label labelCurrentSubnetmask;
		private Zallevia.EditorSDK.Forms.Label labelCurrentGateway;

		#region public members
		public NetworkProperties(TaltetoInformationVar taltetoInformationVar, EditorSDK.IEditorServiceProvider serviceProvider) : base(taltetoInformationVar, serviceProvider)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);

			//setting the Current Settings
			this.textboxDeviceName.Text = taltetoInformationVar.DeviceName;
			// The static boxes are filled from the stored configuration even in DHCP mode, where
			// they are only disabled.
			this.textboxIPAddressStatic.Text = taltetoInformationVar.IPConfiguration.IP;
			this.textboxGatewayStatic.Text = taltetoInformationVar.IPConfiguration.Gateway;
			this.textboxNetmaskStatic.Text = taltetoInformationVar.IPConfiguration.Subnet;
			// The current IP comes from Address, not IPConfiguration.IP; in DHCP mode the gateway
			// and subnet labels show "unknown" instead.
			this.labelCurrentIP.Text = taltetoInformationVar.Address;

			//checking selected radiobutton
			if (taltetoInformationVar.IPConfiguration.Dhcp)
			{
				this.labelCurrentGateway.Text = "unknown";
				this.labelCurrentSubnetmask.Text = "unknown";
				this.StaticNetworkSettings(false);
				this.radiobuttonDynamic.Checked = true;
			}
			else
			{
				this.labelCurrentGateway.Text = taltetoInformationVar.IPConfiguration.Gateway;
				this.labelCurrentSubnetmask.Text = taltetoInformationVar.IPConfiguration.Subnet;
				this.StaticNetworkSettings(true);
				this.radiobuttonStatic.Checked = true;
				// In static mode the dynamic button is usable only if IsDHCPSettingPossible; in
				// DHCP mode it stays enabled.
				this.radiobuttonDynamic.Enabled = taltetoInformationVar.IsDHCPSettingPossible;
			}

			// Attached only after the initial Checked assignments, so setting them above does not
			// raise the handler; the constructor calls StaticNetworkSettings itself instead.
			this.radiobuttonDynamic.CheckedChanged+=new EventHandler(this.RadiobuttonDynamicCheckedChanged);

			//translation
			this.Text = serviceProvider.TransTable.Translate("NetworkProperties");
		}

		/// <summary>
		/// Switches the three static labels and three static boxes together; true makes them
		/// editable.
		/// </summary>
		private void StaticNetworkSettings(bool staticSettings)
		{
			this.labelGatewayStatic.Enabled = staticSettings;
			this.labelIPAddressStatic.Enabled = staticSettings;
			this.labelSubnetmaskStatic.Enabled = staticSettings;
			this.textboxGatewayStatic.Enabled = staticSettings;
			this.textboxIPAddressStatic.Enabled = staticSettings;
			this.textboxNetmaskStatic.Enabled = staticSettings;
		}
		#endregion


		#region protected members
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Removes the handlers added in InitializeComponent and the constructor, and only
				// when disposing is true.
				this.buttonCancel.Click -= new System.EventHandler(this.ButtonCancelClick);
				this.buttonOK.Click -= new EventHandler( this.buttonOK_Click );
				this.radiobuttonDynamic.CheckedChanged -= new System.EventHandler( this.RadiobuttonDynamicCheckedChanged );
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Windows Form Designer generated code
        private void buttonOK_Click( object sender, System.EventArgs e )
        {
			// The cast relies on the constructor having passed a TaltetoInformationVar to the base
			// class.
			TaltetoInformationVar taltetoInformationVar = (TaltetoInformationVar)this.ScanInformationVar;
			if ( !this.radiobuttonDynamic.Checked )
			{
				//check the user entries
				NetworkPropertiesValidationArgs opArgs = new NetworkPropertiesValidationArgs(this.textboxIPAddressStatic.Text, this.textboxNetmaskStatic.Text, this.textboxGatewayStatic.Text, this.textboxDeviceName.Text);
				base.OnCheckArgs(opArgs);

				// Both the address and the hostname must pass; otherwise the two messages are
				// joined with a space, the dialog stays open and IPConfiguration is left
				// unchanged.
				if (opArgs.IsAddressValid && opArgs.IsHostnameValid)
				{
					this.Enabled = false;
				}
				else
				{
					MessageBox.Show (this, opArgs.ResultAdrMessage + " " + opArgs.ResultHostMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				taltetoInformationVar.IPConfiguration.Name = this.textboxDeviceName.Text;
				// This is always false here, because the branch runs only when the dynamic button
				// is not checked.
				taltetoInformationVar.IPConfiguration.Dhcp = this.radiobuttonDynamic.Checked;
				taltetoInformationVar.IPConfiguration.IP = this.textboxIPAddressStatic.Text;
				taltetoInformationVar.IPConfiguration.Gateway = this.textboxGatewayStatic.Text;
				taltetoInformationVar.IPConfiguration.Subnet = this.textboxNetmaskStatic.Text;
			}
			else
			{
				//Dynamic was checked. Get the dhcp values and insert in the IPConfiguration object.
					this.GetOldValues();
					taltetoInformationVar.IPConfiguration.Name = this.textboxDeviceName.Text;
					taltetoInformationVar.IPConfiguration.Dhcp = this.radiobuttonDynamic.Checked;
					this.textboxIPAddressStatic.Text = taltetoInformationVar.IPConfiguration.IP;
					this.textboxGatewayStatic.Text = taltetoInformationVar.IPConfiguration.Gateway;
					this.textboxNetmaskStatic.Text = taltetoInformationVar.IPConfiguration.Subnet;
			}
			// Reached by both the valid static path and the dynamic path; a failed validation has
			// already returned.
			OnDialogResultHandler( DialogResult.OK );
        }

		/// <summary>
		/// Fires on both check and uncheck, so the static fields are editable exactly while the
		/// dynamic button is off.
		/// </summary>
		private void RadiobuttonDynamicCheckedChanged(object sender, EventArgs e)
		{
			this.StaticNetworkSettings(!this.radiobuttonDynamic.Checked);
		}

		/// <summary>
		/// The Cancel button carries DialogResult.Cancel and is the form's CancelButton, while OK
		/// has no DialogResult and reports its result only through buttonOK_Click.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkProperties));
            this.groupBox1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelIPAddressStatic = new Zallevia.EditorSDK.Forms.Label();
            this.textboxIPAddressStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.textboxNetmaskStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.textboxGatewayStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelSubnetmaskStatic = new Zallevia.EditorSDK.Forms.Label();
            this.labelGatewayStatic = new Zallevia.EditorSDK.Forms.Label();
            this.radiobuttonStatic = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radiobuttonDynamic = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.textboxDeviceName = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDevicename = new Zallevia.EditorSDK.Forms.Label();
            this.buttonOK = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.labelIPAddress = new Zallevia.EditorSDK.Forms.Label();
            this.labelSubnetmask = new Zallevia.EditorSDK.Forms.Label();
            this.labelGateway = new Zallevia.EditorSDK.Forms.Label();
            this.groupboxRecentSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelCurrentGateway = new Zallevia.EditorSDK.Forms.Label();
            this.labelCurrentSubnetmask = new Zallevia.EditorSDK.Forms.Label();
            this.labelCurrentIP = new Zallevia.EditorSDK.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupboxRecentSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.ComponentsEnabled = true;
            this.groupBox1.Controls.Add(this.labelIPAddressStatic);
            this.groupBox1.Controls.Add(this.textboxIPAddressStatic);
            this.groupBox1.Controls.Add(this.textboxNetmaskStatic);
            this.groupBox1.Controls.Add(this.textboxGatewayStatic);
            this.groupBox1.Controls.Add(this.labelSubnetmaskStatic);
            this.groupBox1.Controls.Add(this.labelGatewayStatic);
            this.groupBox1.Location = new System.Drawing.Point(20, 208);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 112);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Translate = false;
            this.groupBox1.TranslationKey = "";
            // 
            // labelIPAddressStatic
            // 
            this.labelIPAddressStatic.DisplayFormat.ReadOnly = false;
            this.labelIPAddressStatic.Location = new System.Drawing.Point(13, 29);
            this.labelIPAddressStatic.Name = "labelIPAddressStatic";
            this.labelIPAddressStatic.Size = new System.Drawing.Size(127, 13);
            this.labelIPAddressStatic.TabIndex = 10;
            this.labelIPAddressStatic.Text = "IP-Address:";
            this.labelIPAddressStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelIPAddressStatic.TextVarLink = null;
            this.labelIPAddressStatic.TranslationKey = "IPAddress";
            // 
            // textboxIPAddressStatic
            // 
            this.textboxIPAddressStatic.DisplayFormat.FormatString = "IP";
            this.textboxIPAddressStatic.DisplayFormat.ReadOnly = false;
            this.textboxIPAddressStatic.EditFormat.FormatString = "IP";
            this.textboxIPAddressStatic.EditFormat.ReadOnly = false;
            this.textboxIPAddressStatic.ImmediateVarUpdate = true;
            this.textboxIPAddressStatic.Location = new System.Drawing.Point(160, 25);
            this.textboxIPAddressStatic.Name = "textboxIPAddressStatic";
            this.textboxIPAddressStatic.Size = new System.Drawing.Size(127, 20);
            this.textboxIPAddressStatic.TabIndex = 0;
            this.textboxIPAddressStatic.TabOnReturn = false;
            this.textboxIPAddressStatic.ValueVarLink = null;
            // 
            // textboxNetmaskStatic
            // 
            this.textboxNetmaskStatic.DisplayFormat.FormatString = "IP";
            this.textboxNetmaskStatic.DisplayFormat.ReadOnly = false;
            this.textboxNetmaskStatic.EditFormat.FormatString = "IP";
            this.textboxNetmaskStatic.EditFormat.ReadOnly = false;
            this.textboxNetmaskStatic.ImmediateVarUpdate = true;
            this.textboxNetmaskStatic.Location = new System.Drawing.Point(160, 53);
            this.textboxNetmaskStatic.Name = "textboxNetmaskStatic";
            this.textboxNetmaskStatic.Size = new System.Drawing.Size(127, 20);
            this.textboxNetmaskStatic.TabIndex = 1;
            this.textboxNetmaskStatic.TabOnReturn = false;
            this.textboxNetmaskStatic.ValueVarLink = null;
            // 
            // textboxGatewayStatic
            // 
            this.textboxGatewayStatic.DisplayFormat.FormatString = "IP";
            this.textboxGatewayStatic.DisplayFormat.ReadOnly = false;
            this.textboxGatewayStatic.EditFormat.FormatString = "IP";
            this.textboxGatewayStatic.EditFormat.ReadOnly = false;
            this.textboxGatewayStatic.ImmediateVarUpdate = true;
            this.textboxGatewayStatic.Location = new System.Drawing.Point(160, 81);
            this.textboxGatewayStatic.Name = "textboxGatewayStatic";
            this.textboxGatewayStatic.Size = new System.Drawing.Size(127, 20);
            this.textboxGatewayStatic.TabIndex = 2;
            this.textboxGatewayStatic.TabOnReturn = false;
            this.textboxGatewayStatic.ValueVarLink = null;
            // 
            // labelSubnetmaskStatic
            // 
            this.labelSubnetmaskStatic.DisplayFormat.ReadOnly = false;
            this.labelSubnetmaskStatic.Location = new System.Drawing.Point(13, 56);
            this.labelSubnetmaskStatic.Name = "labelSubnetmaskStatic";
            this.labelSubnetmaskStatic.Size = new System.Drawing.Size(127, 14);
            this.labelSubnetmaskStatic.TabIndex = 7;
            this.labelSubnetmaskStatic.Text = "Subnetmask:";
            this.labelSubnetmaskStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSubnetmaskStatic.TextVarLink = null;
            this.labelSubnetmaskStatic.TranslationKey = "Subnetmask";
            // 
            // labelGatewayStatic
            // 
            this.labelGatewayStatic.DisplayFormat.ReadOnly = false;
            this.labelGatewayStatic.Location = new System.Drawing.Point(13, 82);
            this.labelGatewayStatic.Name = "labelGatewayStatic";
            this.labelGatewayStatic.Size = new System.Drawing.Size(127, 14);
            this.labelGatewayStatic.TabIndex = 9;
            this.labelGatewayStatic.Text = "Standardgateway:";
            this.labelGatewayStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGatewayStatic.TextVarLink = null;
            this.labelGatewayStatic.Translate = false;
            // 
            // radiobuttonStatic
            // 
            this.radiobuttonStatic.Location = new System.Drawing.Point(34, 200);
            this.radiobuttonStatic.Name = "radiobuttonStatic";
            this.radiobuttonStatic.Size = new System.Drawing.Size(206, 21);
            this.radiobuttonStatic.TabIndex = 2;
            this.radiobuttonStatic.Text = "Use the following IP-Address:";
            this.radiobuttonStatic.TranslationKey = "IPStatic";
            // 
            // radiobuttonDynamic
            // 
            this.radiobuttonDynamic.Location = new System.Drawing.Point(34, 176);
            this.radiobuttonDynamic.Name = "radiobuttonDynamic";
            this.radiobuttonDynamic.Size = new System.Drawing.Size(206, 20);
            this.radiobuttonDynamic.TabIndex = 1;
            this.radiobuttonDynamic.Text = "Retrieve IP-Address automatically:";
            this.radiobuttonDynamic.TranslationKey = "IPDynamic";
            // 
            // textboxDeviceName
            // 
            this.textboxDeviceName.DisplayFormat.ReadOnly = false;
            this.textboxDeviceName.EditFormat.ReadOnly = false;
            this.textboxDeviceName.ImmediateVarUpdate = true;
            this.textboxDeviceName.Location = new System.Drawing.Point(100, 14);
            this.textboxDeviceName.Name = "textboxDeviceName";
            this.textboxDeviceName.Size = new System.Drawing.Size(220, 20);
            this.textboxDeviceName.TabIndex = 0;
            this.textboxDeviceName.TabOnReturn = false;
            this.textboxDeviceName.ValueVarLink = null;
            // 
            // labelDevicename
            // 
            this.labelDevicename.DisplayFormat.ReadOnly = false;
            this.labelDevicename.Location = new System.Drawing.Point(20, 16);
            this.labelDevicename.Name = "labelDevicename";
            this.labelDevicename.Size = new System.Drawing.Size(73, 14);
            this.labelDevicename.TabIndex = 5;
            this.labelDevicename.Text = "Devicename:";
            this.labelDevicename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDevicename.TextVarLink = null;
            this.labelDevicename.TranslationKey = "Devicename:";
            // 
            // buttonOK
            // 
            this.buttonOK.Command = null;
            this.buttonOK.Location = new System.Drawing.Point(184, 336);
            this.buttonOK.MouseDownCommand = null;
            this.buttonOK.MouseUpCommand = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(67, 21);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(256, 336);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(67, 21);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TranslationKey = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.DisplayFormat.ReadOnly = false;
            this.labelIPAddress.Location = new System.Drawing.Point(33, 76);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(127, 14);
            this.labelIPAddress.TabIndex = 7;
            this.labelIPAddress.Text = "IP-Address:";
            this.labelIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelIPAddress.TextVarLink = null;
            this.labelIPAddress.TranslationKey = "IPAddress";
            // 
            // labelSubnetmask
            // 
            this.labelSubnetmask.DisplayFormat.ReadOnly = false;
            this.labelSubnetmask.Location = new System.Drawing.Point(33, 104);
            this.labelSubnetmask.Name = "labelSubnetmask";
            this.labelSubnetmask.Size = new System.Drawing.Size(127, 14);
            this.labelSubnetmask.TabIndex = 8;
            this.labelSubnetmask.Text = "Subnetmask:";
            this.labelSubnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSubnetmask.TextVarLink = null;
            this.labelSubnetmask.TranslationKey = "Subnetmask";
            // 
            // labelGateway
            // 
            this.labelGateway.DisplayFormat.ReadOnly = false;
            this.labelGateway.Location = new System.Drawing.Point(33, 132);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(127, 14);
            this.labelGateway.TabIndex = 9;
            this.labelGateway.Text = "Standardgateway:";
            this.labelGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGateway.TextVarLink = null;
            this.labelGateway.Translate = false;
            // 
            // groupboxRecentSettings
            // 
            this.groupboxRecentSettings.ComponentsEnabled = true;
            this.groupboxRecentSettings.Controls.Add(this.labelCurrentGateway);
            this.groupboxRecentSettings.Controls.Add(this.labelCurrentSubnetmask);
            this.groupboxRecentSettings.Controls.Add(this.labelCurrentIP);
            this.groupboxRecentSettings.Location = new System.Drawing.Point(20, 49);
            this.groupboxRecentSettings.Name = "groupboxRecentSettings";
            this.groupboxRecentSettings.Size = new System.Drawing.Size(300, 119);
            this.groupboxRecentSettings.TabIndex = 6;
            this.groupboxRecentSettings.TabStop = false;
            this.groupboxRecentSettings.Text = "Current Network Settings:";
            this.groupboxRecentSettings.TranslationKey = "RecentSettings";
            // 
            // labelCurrentGateway
            // 
            this.labelCurrentGateway.DisplayFormat.FormatString = "IP";
            this.labelCurrentGateway.DisplayFormat.ReadOnly = false;
            this.labelCurrentGateway.Location = new System.Drawing.Point(167, 83);
            this.labelCurrentGateway.Name = "labelCurrentGateway";
            this.labelCurrentGateway.Size = new System.Drawing.Size(120, 14);
            this.labelCurrentGateway.TabIndex = 2;
            this.labelCurrentGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCurrentGateway.TextVarLink = null;
            this.labelCurrentGateway.Translate = false;
            // 
            // labelCurrentSubnetmask
            // 
            this.labelCurrentSubnetmask.DisplayFormat.FormatString = "IP";
            this.labelCurrentSubnetmask.DisplayFormat.ReadOnly = false;
            this.labelCurrentSubnetmask.Location = new System.Drawing.Point(167, 55);
            this.labelCurrentSubnetmask.Name = "labelCurrentSubnetmask";
            this.labelCurrentSubnetmask.Size = new System.Drawing.Size(120, 14);
            this.labelCurrentSubnetmask.TabIndex = 1;
            this.labelCurrentSubnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCurrentSubnetmask.TextVarLink = null;
            this.labelCurrentSubnetmask.Translate = false;
            // 
            // labelCurrentIP
            // 
            this.labelCurrentIP.DisplayFormat.FormatString = "IP";
            this.labelCurrentIP.DisplayFormat.ReadOnly = false;
            this.labelCurrentIP.Location = new System.Drawing.Point(167, 28);
            this.labelCurrentIP.Name = "labelCurrentIP";
            this.labelCurrentIP.Size = new System.Drawing.Size(120, 14);
            this.labelCurrentIP.TabIndex = 0;
            this.labelCurrentIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCurrentIP.TextVarLink = null;
            this.labelCurrentIP.Translate = false;
            // 
            // NetworkProperties
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(338, 367);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textboxDeviceName);
            this.Controls.Add(this.labelDevicename);
            this.Controls.Add(this.labelSubnetmask);
            this.Controls.Add(this.labelGateway);
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.groupboxRecentSettings);
            this.Controls.Add(this.radiobuttonDynamic);
            this.Controls.Add(this.radiobuttonStatic);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkProperties";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupboxRecentSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
