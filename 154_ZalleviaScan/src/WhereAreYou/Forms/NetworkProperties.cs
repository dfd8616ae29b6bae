/*
 * A dialog for one device's network settings, built on the shared NetworkProperties base form. The
 * constructor shows the device name with its MAC, links the fixed address and netmask text boxes
 * to the information object's Address and Subnetmask entries, shows the current values in labels,
 * and selects the option that matches the DHCP flag. Switching the dynamic option turns the fixed
 * fields on or off and writes DHCP back to the information object at once. OK accepts a DHCP setup
 * directly, but sends a fixed address through the base class check first and raises an OK result
 * only if it is valid.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.WhereAreYou.Forms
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
        private Zallevia.EditorSDK.Forms.Label labelSubnetmaskStatic;
        private Zallevia.EditorSDK.Forms.Label labelIPAddress;
        private Zallevia.EditorSDK.Forms.Label labelSubnetmask;
        private Zallevia.EditorSDK.Forms.Label labelCurrentIP;
        private Zallevia.EditorSDK.Forms.Label labelCurrentSubnetmask;

        public NetworkProperties(WAYInformationVar wayInformationVar, IEditorServiceProvider serviceProvider)
            : base(wayInformationVar, serviceProvider)
        {
            InitializeComponent();
            Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
            textboxDeviceName.Text = wayInformationVar.DeviceName + " (" + wayInformationVar.MAC + ")";
            // The fixed-address fields are linked to the information object's own entries rather
            // than filled with copies of their values.
            textboxIPAddressStatic.ValueVarLink = wayInformationVar["Address"];
            textboxNetmaskStatic.ValueVarLink = wayInformationVar["Subnetmask"];
            labelCurrentIP.Text = wayInformationVar.Address;
            labelCurrentSubnetmask.Text = wayInformationVar.Subnetmask;
            // The dialog opens with the option matching the device's current DHCP setting, the
            // fixed address fields enabled only for a fixed address.
            StaticNetworkSettings(!wayInformationVar.DHCP);
            radiobuttonStatic.Checked = !wayInformationVar.DHCP;
            radiobuttonDynamic.Checked = wayInformationVar.DHCP;
            // The handler is attached only when DHCP can be set, and after the Checked assignments
            // above, so the first selection does not fire it and write DHCP back. When DHCP cannot
            // be set, both options stay locked at their first state.
            if (wayInformationVar.IsDHCPSettingPossible)
                radiobuttonDynamic.CheckedChanged += new EventHandler(RadiobuttonDynamicCheckedChanged);
            else
            {
                radiobuttonDynamic.Enabled = false;
                radiobuttonStatic.Enabled = false;
            }
            // The title is translated at run time and replaces the designer text.
            this.Text = ((Zallevia.Common.Translation.TranslationTable)serviceProvider.TransTable).Translate("NetworkProperties");
        }

        /// <summary>
        /// Turns the fixed address and netmask labels and fields on or off together.
        /// </summary>
        private void StaticNetworkSettings(bool staticSettings)
        {
            labelIPAddressStatic.Enabled = staticSettings;
            labelSubnetmaskStatic.Enabled = staticSettings;
            textboxIPAddressStatic.Enabled = staticSettings;
            textboxNetmaskStatic.Enabled = staticSettings;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                buttonCancel.Click -= new EventHandler(ButtonCancelClick);
                buttonOK.Click -= new EventHandler(buttonOK_Click);
                // Uses the same condition as the constructor, so the handler is removed only if it
                // was attached, provided IsDHCPSettingPossible has not changed since.
                if (((WAYInformationVar)this.ScanInformationVar).IsDHCPSettingPossible)
                    radiobuttonDynamic.CheckedChanged -= new EventHandler(RadiobuttonDynamicCheckedChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            WAYInformationVar wayInformationVar = (WAYInformationVar)this.ScanInformationVar;
            // RadiobuttonDynamicCheckedChanged writes DHCP as the selection changes, so this
            // branch follows the selected option: with dynamic selected the code takes this path,
            // and with static selected it goes to validation.
            if (wayInformationVar.DHCP)
            {
                GetOldValues();
                wayInformationVar.DHCP = radiobuttonDynamic.Checked;
            }
            else
            {
                // OnCheckArgs fills in IsAddressValid and ResultAdrMessage on args, and the code
                // below reads them.
                NetworkPropertiesValidationArgs args = new NetworkPropertiesValidationArgs(textboxIPAddressStatic.Text, textboxNetmaskStatic.Text, null, string.Empty);
                OnCheckArgs(args);
                if (args.IsAddressValid)
                {
                    this.Enabled = false;
                }
                else
                {
                    // An invalid address shows the message and returns without an OK result. The
                    // OK button carries no DialogResult, so the dialog stays open for the user to
                    // correct the value.
                    MessageBox.Show(this, args.ResultAdrMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            OnDialogResultHandler(DialogResult.OK);
        }

        private void RadiobuttonDynamicCheckedChanged(object sender, EventArgs e)
        {
            // Checking dynamic turns the fixed fields off and sets DHCP true, and selecting static
            // does the reverse. Both buttons sit in the same container, so checking either one
            // unchecks the other and fires this handler.
            StaticNetworkSettings(!radiobuttonDynamic.Checked);
            ((WAYInformationVar)this.ScanInformationVar).DHCP = radiobuttonDynamic.Checked;
        }

        /// <summary>
        /// Designer layout: the fixed-address fields sit in groupBox1 and the current values in
        /// groupboxRecentSettings. Cancel carries DialogResult.Cancel and closes the form by
        /// itself, while OK has no DialogResult and acts only through buttonOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkProperties));
            this.groupBox1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelIPAddressStatic = new Zallevia.EditorSDK.Forms.Label();
            this.textboxIPAddressStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.textboxNetmaskStatic = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelSubnetmaskStatic = new Zallevia.EditorSDK.Forms.Label();
            this.radiobuttonStatic = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radiobuttonDynamic = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.textboxDeviceName = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDevicename = new Zallevia.EditorSDK.Forms.Label();
            this.buttonOK = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.labelIPAddress = new Zallevia.EditorSDK.Forms.Label();
            this.labelSubnetmask = new Zallevia.EditorSDK.Forms.Label();
            this.groupboxRecentSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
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
            this.groupBox1.Controls.Add(this.labelSubnetmaskStatic);
            this.groupBox1.Location = new System.Drawing.Point(20, 176);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 91);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Translate = false;
            this.groupBox1.TranslationKey = "";
            // 
            // labelIPAddressStatic
            // 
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
            this.textboxIPAddressStatic.EditFormat.FormatString = "IP";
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
            this.textboxNetmaskStatic.EditFormat.FormatString = "IP";
            this.textboxNetmaskStatic.ImmediateVarUpdate = true;
            this.textboxNetmaskStatic.Location = new System.Drawing.Point(160, 53);
            this.textboxNetmaskStatic.Name = "textboxNetmaskStatic";
            this.textboxNetmaskStatic.Size = new System.Drawing.Size(127, 20);
            this.textboxNetmaskStatic.TabIndex = 1;
            this.textboxNetmaskStatic.TabOnReturn = false;
            this.textboxNetmaskStatic.ValueVarLink = null;
            // 
            // labelSubnetmaskStatic
            // 
            this.labelSubnetmaskStatic.Location = new System.Drawing.Point(13, 56);
            this.labelSubnetmaskStatic.Name = "labelSubnetmaskStatic";
            this.labelSubnetmaskStatic.Size = new System.Drawing.Size(127, 14);
            this.labelSubnetmaskStatic.TabIndex = 7;
            this.labelSubnetmaskStatic.Text = "Subnetmask:";
            this.labelSubnetmaskStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSubnetmaskStatic.TextVarLink = null;
            this.labelSubnetmaskStatic.TranslationKey = "Subnetmask";
            // 
            // radiobuttonStatic
            // 
            this.radiobuttonStatic.Location = new System.Drawing.Point(34, 168);
            this.radiobuttonStatic.Name = "radiobuttonStatic";
            this.radiobuttonStatic.Size = new System.Drawing.Size(206, 21);
            this.radiobuttonStatic.TabIndex = 2;
            this.radiobuttonStatic.Text = "Use the following IP-Address:";
            this.radiobuttonStatic.TranslationKey = "IPStatic";
            // 
            // radiobuttonDynamic
            // 
            this.radiobuttonDynamic.Location = new System.Drawing.Point(34, 152);
            this.radiobuttonDynamic.Name = "radiobuttonDynamic";
            this.radiobuttonDynamic.Size = new System.Drawing.Size(206, 20);
            this.radiobuttonDynamic.TabIndex = 1;
            this.radiobuttonDynamic.Text = "Retrieve IP-Address automatically:";
            this.radiobuttonDynamic.TranslationKey = "IPDynamic";
            // 
            // textboxDeviceName
            // 
            this.textboxDeviceName.BackColor = System.Drawing.SystemColors.Control;
            this.textboxDeviceName.ImmediateVarUpdate = true;
            this.textboxDeviceName.Location = new System.Drawing.Point(100, 14);
            this.textboxDeviceName.Name = "textboxDeviceName";
            this.textboxDeviceName.ReadOnly = true;
            this.textboxDeviceName.Size = new System.Drawing.Size(220, 20);
            this.textboxDeviceName.TabIndex = 0;
            this.textboxDeviceName.TabOnReturn = false;
            this.textboxDeviceName.TabStop = false;
            this.textboxDeviceName.ValueVarLink = null;
            // 
            // labelDevicename
            // 
            this.labelDevicename.Location = new System.Drawing.Point(20, 16);
            this.labelDevicename.Name = "labelDevicename";
            this.labelDevicename.Size = new System.Drawing.Size(73, 14);
            this.labelDevicename.TabIndex = 5;
            this.labelDevicename.Text = "Projectname:";
            this.labelDevicename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDevicename.TextVarLink = null;
            this.labelDevicename.TranslationKey = "Devicename:";
            // 
            // buttonOK
            // 
            this.buttonOK.Command = null;
            this.buttonOK.Location = new System.Drawing.Point(184, 280);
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
            this.buttonCancel.Location = new System.Drawing.Point(256, 280);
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
            this.labelSubnetmask.Location = new System.Drawing.Point(33, 104);
            this.labelSubnetmask.Name = "labelSubnetmask";
            this.labelSubnetmask.Size = new System.Drawing.Size(127, 14);
            this.labelSubnetmask.TabIndex = 8;
            this.labelSubnetmask.Text = "Subnetmask:";
            this.labelSubnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSubnetmask.TextVarLink = null;
            this.labelSubnetmask.TranslationKey = "Subnetmask";
            // 
            // groupboxRecentSettings
            // 
            this.groupboxRecentSettings.ComponentsEnabled = true;
            this.groupboxRecentSettings.Controls.Add(this.labelCurrentSubnetmask);
            this.groupboxRecentSettings.Controls.Add(this.labelCurrentIP);
            this.groupboxRecentSettings.Location = new System.Drawing.Point(20, 49);
            this.groupboxRecentSettings.Name = "groupboxRecentSettings";
            this.groupboxRecentSettings.Size = new System.Drawing.Size(300, 87);
            this.groupboxRecentSettings.TabIndex = 6;
            this.groupboxRecentSettings.TabStop = false;
            this.groupboxRecentSettings.Text = "Current Network Settings:";
            this.groupboxRecentSettings.TranslationKey = "RecentSettings";
            // 
            // labelCurrentSubnetmask
            // 
            this.labelCurrentSubnetmask.DisplayFormat.FormatString = "IP";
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
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(338, 311);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textboxDeviceName);
            this.Controls.Add(this.labelDevicename);
            this.Controls.Add(this.labelSubnetmask);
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
            this.Text = "NetworkProperties";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupboxRecentSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
