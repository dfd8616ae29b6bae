/*
 * Shows a device's name, current IP address, subnet mask and gateway, and lets the user pick DHCP,
 * automatic IP or a static configuration. The constructor links the three static text boxes to the
 * device's variables, fills the read-only labels and checks the radio button that matches the
 * current mode. Toggling the static button enables or disables the static fields. On OK the chosen
 * mode is written into the device's IpConfiguration, with static input validated first. When the
 * device type requires it, a login dialog collects a password before the OK result is reported
 * through OnDialogResultHandler.
 */
#region " NameSpace "
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Forms;
using Zallevia.Scan.Protocol.NFSNetscan;
using Zallevia.Scan.Protocol.NFSNetscan.Messages;

using Button=Zallevia.EditorSDK.Forms.Button;
using GroupBox=Zallevia.EditorSDK.Forms.GroupBox;
using Label=Zallevia.EditorSDK.Forms.Label;
using RadioButton=Zallevia.EditorSDK.Forms.RadioButton;
using TextBox=Zallevia.EditorSDK.Forms.TextBox;
using UserControl=Zallevia.EditorSDK.Forms.UserControl;
#endregion


namespace Zallevia.Scan.NFSNetscan.Forms
{
   /// <summary>
   /// IP Configuration Dialog for setting the IP configuration of NFS Controllers
   /// </summary>
   public class NetworkProperties : Scan.Forms.NetworkProperties
   {
      private GroupBox groupBox1;
      private RadioButton radiobuttonDynamic;
      private RadioButton radiobuttonStatic;
      private System.ComponentModel.IContainer components;
      private Label labelDevicename;
      private Button buttonOK;
		private Button buttonCancel;
      private GroupBox groupboxRecentSettings;
      private Label labelIPAddressStatic;
      private TextBox textboxIPAddressStatic;
      private TextBox textboxNetmaskStatic;
      private TextBox textboxGatewayStatic;
      private Label labelSubnetmaskStatic;
      private Label labelGatewayStatic;
      private Label labelIPAddress;
      private Label labelSubnetmask;
      private Label labelGateway;
      private Label labelCurrentIP;
      private Label labelCurrentSubnetmask;
      private RadioButton radioButtonDhcpServer;
      private Label labelCurrentDevicename;
      private Label labelCurrentGateway;
      
      
      /// <summary>
      /// Create New IP Configuration Dialog
      /// </summary>
      /// <param name="netInformationVar">Device Scaninformation</param>
      /// <param name="serviceProvider">The service provider of the EditorSDK</param>
      public NetworkProperties(NetInformationVar netInformationVar, IEditorServiceProvider serviceProvider) : base((ScanInformationVar)netInformationVar, serviceProvider)
      {
         InitializeComponent();
         UserControl.SetServiceProvider(this, serviceProvider);

         labelCurrentDevicename.Text = netInformationVar.DeviceName;
         // Each static text box is linked to the device variable stored under the matching key.
         textboxIPAddressStatic.ValueVarLink     = netInformationVar["StaticIpAddress"];
         textboxNetmaskStatic.ValueVarLink       = netInformationVar["StaticSubnetmask"];
         textboxGatewayStatic.ValueVarLink       = netInformationVar["StaticGateway"];
         labelCurrentIP.Text                     = netInformationVar.Address;
         labelCurrentGateway.Text                = netInformationVar.IpConfiguration.Gateway;
         labelCurrentSubnetmask.Text             = netInformationVar.IpConfiguration.SubnetMask;

         // DHCP and AutoIp disable the static fields and check the matching button; Static and any
         // other mode enable them. For example, IpMode.AutoIp leaves the static fields disabled,
         // with radiobuttonDynamic checked and the DHCP button unchecked.
         switch (netInformationVar.IpConfiguration.IpMode)
         {
            case IpMode.Dchp:
            case IpMode.AutoIp:
               StaticNetworkSettings(false);
               radioButtonDhcpServer.Checked = (netInformationVar.IpConfiguration.IpMode == IpMode.Dchp);
               radiobuttonDynamic.Checked = (netInformationVar.IpConfiguration.IpMode == IpMode.AutoIp);
               break;
            case IpMode.Static:
            default:
               StaticNetworkSettings(true);
               radiobuttonStatic.Checked = true;
               break;
         }
         // The handler is attached only after the switch has set Checked, so the initial state
         // does not raise it. StaticNetworkSettings was already called directly above.
         radiobuttonStatic.CheckedChanged           += RadiobuttonStaticCheckedChanged;
         Text                                       = serviceProvider.TransTable.Translate("NetworkProperties");
      }


      /// <summary>
      /// Enables or disables the three static labels and text boxes together; true allows static
      /// input.
      /// </summary>
      private void StaticNetworkSettings(bool staticSettings)
      {
         labelGatewayStatic.Enabled    = staticSettings;
         labelIPAddressStatic.Enabled  = staticSettings;
         labelSubnetmaskStatic.Enabled = staticSettings;
         textboxGatewayStatic.Enabled  = staticSettings;
         textboxIPAddressStatic.Enabled = staticSettings;
         textboxNetmaskStatic.Enabled  = staticSettings;
      }


      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Handlers are detached only on managed disposal; InitializeComponent attached the two
         // button handlers and the constructor attached the CheckedChanged handler.
         if( disposing ) 
         {
            buttonCancel.Click                  -= ButtonCancelClick;
            buttonOK.Click                      -= buttonOK_Click;
            radiobuttonStatic.CheckedChanged    -= RadiobuttonStaticCheckedChanged;
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      void buttonOK_Click(object sender, EventArgs e)
      {
         // The dialog was built from a NetInformationVar, so the base's ScanInformationVar is cast
         // back to reach its IpConfiguration.
         IpConfiguration ip = ((NetInformationVar)ScanInformationVar).IpConfiguration;
         if (radioButtonDhcpServer.Checked)
         {
            GetOldValues();
            ip.IpMode = IpMode.Dchp;
         }
         else if (radiobuttonDynamic.Checked)
         {
            GetOldValues();
            ip.IpMode = IpMode.AutoIp;
         }
         else
         {
            // The three typed strings are passed with an empty fourth value, and OnCheckArgs sets
            // IsAddressValid and ResultAdrMessage. On failure the error is shown and the dialog
            // stays open, with the configuration's mode and addresses not yet changed.
            NetworkPropertiesValidationArgs args = new NetworkPropertiesValidationArgs(textboxIPAddressStatic.Text, textboxNetmaskStatic.Text, textboxGatewayStatic.Text, string.Empty);
            OnCheckArgs(args);
            if (!args.IsAddressValid)
            {
               MessageBox.Show(this, args.ResultAdrMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
            }
            ip.IpMode = IpMode.Static;
            ip.IPAddress = textboxIPAddressStatic.Text;
            ip.Gateway = textboxGatewayStatic.Text;
            ip.SubnetMask = textboxNetmaskStatic.Text;
         }
         // By this point the configuration already holds the new mode. Cancelling the login keeps
         // the dialog open and raises no result.
         if (ScanInformationVar.DeviceTypeAttached.IsPwdRequired(ScanInformationVar))
         {
            UserLogin login = new UserLogin(ServiceProvider);
            if (login.ShowDialog() == DialogResult.OK)
            {
               // The dialog is disabled before the OK result is reported, so it takes no further
               // input meanwhile.
               Enabled = false;
               ip.Password = login.Password;
               OnDialogResultHandler(DialogResult.OK);
            }
            // The login dialog is disposed whether it returned OK or not.
            login.Dispose();
         }
         else
            OnDialogResultHandler(DialogResult.OK);
      }

      void RadiobuttonStaticCheckedChanged(object sender, EventArgs e)
      {
         StaticNetworkSettings(radiobuttonStatic.Checked);
      }

      /// <summary>
      /// Places the static fields inside groupBox1 and the current values inside
      /// groupboxRecentSettings. Setting AcceptButton to buttonOK means Enter also runs
      /// buttonOK_Click.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkProperties));
         groupBox1 = new Zallevia.EditorSDK.Forms.GroupBox(components);
         labelIPAddressStatic = new Zallevia.EditorSDK.Forms.Label();
         textboxIPAddressStatic = new Zallevia.EditorSDK.Forms.TextBox();
         textboxNetmaskStatic = new Zallevia.EditorSDK.Forms.TextBox();
         textboxGatewayStatic = new Zallevia.EditorSDK.Forms.TextBox();
         labelSubnetmaskStatic = new Zallevia.EditorSDK.Forms.Label();
         labelGatewayStatic = new Zallevia.EditorSDK.Forms.Label();
         radiobuttonStatic = new Zallevia.EditorSDK.Forms.RadioButton(components);
         radiobuttonDynamic = new Zallevia.EditorSDK.Forms.RadioButton(components);
         labelDevicename = new Zallevia.EditorSDK.Forms.Label();
         buttonOK = new Zallevia.EditorSDK.Forms.Button();
         buttonCancel = new Zallevia.EditorSDK.Forms.Button();
         labelIPAddress = new Zallevia.EditorSDK.Forms.Label();
         labelSubnetmask = new Zallevia.EditorSDK.Forms.Label();
         labelGateway = new Zallevia.EditorSDK.Forms.Label();
         groupboxRecentSettings = new Zallevia.EditorSDK.Forms.GroupBox(components);
         labelCurrentGateway = new Zallevia.EditorSDK.Forms.Label();
         labelCurrentSubnetmask = new Zallevia.EditorSDK.Forms.Label();
         labelCurrentIP = new Zallevia.EditorSDK.Forms.Label();
         radioButtonDhcpServer = new Zallevia.EditorSDK.Forms.RadioButton(components);
         labelCurrentDevicename = new Zallevia.EditorSDK.Forms.Label();
         groupBox1.SuspendLayout();
         groupboxRecentSettings.SuspendLayout();
         SuspendLayout();
         // 
         // groupBox1
         // 
         groupBox1.ComponentsEnabled = true;
         groupBox1.Controls.Add(labelIPAddressStatic);
         groupBox1.Controls.Add(textboxIPAddressStatic);
         groupBox1.Controls.Add(textboxNetmaskStatic);
         groupBox1.Controls.Add(textboxGatewayStatic);
         groupBox1.Controls.Add(labelSubnetmaskStatic);
         groupBox1.Controls.Add(labelGatewayStatic);
         groupBox1.Location = new System.Drawing.Point(20, 234);
         groupBox1.Name = "groupBox1";
         groupBox1.Size = new System.Drawing.Size(300, 112);
         groupBox1.TabIndex = 3;
         groupBox1.TabStop = false;
         groupBox1.Translate = false;
         groupBox1.TranslationKey = "";
         // 
         // labelIPAddressStatic
         // 
         labelIPAddressStatic.DisplayFormat.ReadOnly = false;
         labelIPAddressStatic.Location = new System.Drawing.Point(13, 29);
         labelIPAddressStatic.Name = "labelIPAddressStatic";
         labelIPAddressStatic.Size = new System.Drawing.Size(127, 13);
         labelIPAddressStatic.TabIndex = 10;
         labelIPAddressStatic.Text = "IP-Address:";
         labelIPAddressStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         labelIPAddressStatic.TextVarLink = null;
         labelIPAddressStatic.TranslationKey = "IPAddress";
         // 
         // textboxIPAddressStatic
         // 
         textboxIPAddressStatic.DisplayFormat.FormatString = "IP";
         textboxIPAddressStatic.DisplayFormat.ReadOnly = false;
         textboxIPAddressStatic.EditFormat.FormatString = "IP";
         textboxIPAddressStatic.EditFormat.ReadOnly = false;
         textboxIPAddressStatic.ImmediateVarUpdate = true;
         textboxIPAddressStatic.Location = new System.Drawing.Point(160, 25);
         textboxIPAddressStatic.Name = "textboxIPAddressStatic";
         textboxIPAddressStatic.Size = new System.Drawing.Size(127, 20);
         textboxIPAddressStatic.TabIndex = 0;
         textboxIPAddressStatic.TabOnReturn = false;
         textboxIPAddressStatic.ValueVarLink = null;
         // 
         // textboxNetmaskStatic
         // 
         textboxNetmaskStatic.DisplayFormat.FormatString = "IP";
         textboxNetmaskStatic.DisplayFormat.ReadOnly = false;
         textboxNetmaskStatic.EditFormat.FormatString = "IP";
         textboxNetmaskStatic.EditFormat.ReadOnly = false;
         textboxNetmaskStatic.ImmediateVarUpdate = true;
         textboxNetmaskStatic.Location = new System.Drawing.Point(160, 53);
         textboxNetmaskStatic.Name = "textboxNetmaskStatic";
         textboxNetmaskStatic.Size = new System.Drawing.Size(127, 20);
         textboxNetmaskStatic.TabIndex = 1;
         textboxNetmaskStatic.TabOnReturn = false;
         textboxNetmaskStatic.ValueVarLink = null;
         // 
         // textboxGatewayStatic
         // 
         textboxGatewayStatic.DisplayFormat.FormatString = "IP";
         textboxGatewayStatic.DisplayFormat.ReadOnly = false;
         textboxGatewayStatic.EditFormat.FormatString = "IP";
         textboxGatewayStatic.EditFormat.ReadOnly = false;
         textboxGatewayStatic.ImmediateVarUpdate = true;
         textboxGatewayStatic.Location = new System.Drawing.Point(160, 81);
         textboxGatewayStatic.Name = "textboxGatewayStatic";
         textboxGatewayStatic.Size = new System.Drawing.Size(127, 20);
         textboxGatewayStatic.TabIndex = 2;
         textboxGatewayStatic.TabOnReturn = false;
         textboxGatewayStatic.ValueVarLink = null;
         // 
         // labelSubnetmaskStatic
         // 
         labelSubnetmaskStatic.DisplayFormat.ReadOnly = false;
         labelSubnetmaskStatic.Location = new System.Drawing.Point(13, 56);
         labelSubnetmaskStatic.Name = "labelSubnetmaskStatic";
         labelSubnetmaskStatic.Size = new System.Drawing.Size(127, 14);
         labelSubnetmaskStatic.TabIndex = 7;
         labelSubnetmaskStatic.Text = "Subnetmask:";
         labelSubnetmaskStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         labelSubnetmaskStatic.TextVarLink = null;
         labelSubnetmaskStatic.TranslationKey = "Subnetmask";
         // 
         // labelGatewayStatic
         // 
         labelGatewayStatic.DisplayFormat.ReadOnly = false;
         labelGatewayStatic.Location = new System.Drawing.Point(13, 82);
         labelGatewayStatic.Name = "labelGatewayStatic";
         labelGatewayStatic.Size = new System.Drawing.Size(127, 14);
         labelGatewayStatic.TabIndex = 9;
         labelGatewayStatic.Text = "Standardgateway:";
         labelGatewayStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         labelGatewayStatic.TextVarLink = null;
         labelGatewayStatic.Translate = false;
         // 
         // radiobuttonStatic
         // 
         radiobuttonStatic.Location = new System.Drawing.Point(34, 226);
         radiobuttonStatic.Name = "radiobuttonStatic";
         radiobuttonStatic.Size = new System.Drawing.Size(206, 21);
         radiobuttonStatic.TabIndex = 2;
         radiobuttonStatic.Text = "Use the following IP-Address:";
         radiobuttonStatic.TranslationKey = "IPStatic";
         // 
         // radiobuttonDynamic
         // 
         radiobuttonDynamic.Location = new System.Drawing.Point(34, 202);
         radiobuttonDynamic.Name = "radiobuttonDynamic";
         radiobuttonDynamic.Size = new System.Drawing.Size(206, 20);
         radiobuttonDynamic.TabIndex = 1;
         radiobuttonDynamic.Text = "Retrieve IP-Address automatically:";
         radiobuttonDynamic.TranslationKey = "IPDynamic";
         // 
         // labelDevicename
         // 
         labelDevicename.DisplayFormat.ReadOnly = false;
         labelDevicename.Location = new System.Drawing.Point(20, 16);
         labelDevicename.Name = "labelDevicename";
         labelDevicename.Size = new System.Drawing.Size(73, 14);
         labelDevicename.TabIndex = 5;
         labelDevicename.Text = "Devicename:";
         labelDevicename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         labelDevicename.TextVarLink = null;
         labelDevicename.TranslationKey = "Devicename:";
         // 
         // buttonOK
         // 
         buttonOK.Anchor = (AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Left);
         buttonOK.Command = null;
         buttonOK.Location = new System.Drawing.Point(184, 355);
         buttonOK.MouseDownCommand = null;
         buttonOK.MouseUpCommand = null;
         buttonOK.Name = "buttonOK";
         buttonOK.Size = new System.Drawing.Size(67, 21);
         buttonOK.TabIndex = 4;
         buttonOK.Text = "OK";
         buttonOK.Click += buttonOK_Click;
         // 
         // buttonCancel
         // 
         buttonCancel.Anchor = (AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Left);
         buttonCancel.Command = null;
         buttonCancel.DialogResult = DialogResult.Cancel;
         buttonCancel.Location = new System.Drawing.Point(256, 355);
         buttonCancel.MouseDownCommand = null;
         buttonCancel.MouseUpCommand = null;
         buttonCancel.Name = "buttonCancel";
         buttonCancel.Size = new System.Drawing.Size(67, 21);
         buttonCancel.TabIndex = 5;
         buttonCancel.Text = "Cancel";
         buttonCancel.TranslationKey = "Cancel";
         buttonCancel.Click += ButtonCancelClick;
         // 
         // labelIPAddress
         // 
         labelIPAddress.DisplayFormat.ReadOnly = false;
         labelIPAddress.Location = new System.Drawing.Point(33, 76);
         labelIPAddress.Name = "labelIPAddress";
         labelIPAddress.Size = new System.Drawing.Size(127, 14);
         labelIPAddress.TabIndex = 7;
         labelIPAddress.Text = "IP-Address:";
         labelIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         labelIPAddress.TextVarLink = null;
         labelIPAddress.TranslationKey = "IPAddress";
         // 
         // labelSubnetmask
         // 
         labelSubnetmask.DisplayFormat.ReadOnly = false;
         labelSubnetmask.Location = new System.Drawing.Point(33, 104);
         labelSubnetmask.Name = "labelSubnetmask";
         labelSubnetmask.Size = new System.Drawing.Size(127, 14);
         labelSubnetmask.TabIndex = 8;
         labelSubnetmask.Text = "Subnetmask:";
         labelSubnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         labelSubnetmask.TextVarLink = null;
         labelSubnetmask.TranslationKey = "Subnetmask";
         // 
         // labelGateway
         // 
         labelGateway.DisplayFormat.ReadOnly = false;
         labelGateway.Location = new System.Drawing.Point(33, 132);
         labelGateway.Name = "labelGateway";
         labelGateway.Size = new System.Drawing.Size(127, 14);
         labelGateway.TabIndex = 9;
         labelGateway.Text = "Standardgateway:";
         labelGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         labelGateway.TextVarLink = null;
         labelGateway.Translate = false;
         // 
         // groupboxRecentSettings
         // 
         groupboxRecentSettings.ComponentsEnabled = true;
         groupboxRecentSettings.Controls.Add(labelCurrentGateway);
         groupboxRecentSettings.Controls.Add(labelCurrentSubnetmask);
         groupboxRecentSettings.Controls.Add(labelCurrentIP);
         groupboxRecentSettings.Location = new System.Drawing.Point(20, 49);
         groupboxRecentSettings.Name = "groupboxRecentSettings";
         groupboxRecentSettings.Size = new System.Drawing.Size(300, 119);
         groupboxRecentSettings.TabIndex = 6;
         groupboxRecentSettings.TabStop = false;
         groupboxRecentSettings.Text = "Current Network Settings:";
         groupboxRecentSettings.TranslationKey = "RecentSettings";
         // 
         // labelCurrentGateway
         // 
         labelCurrentGateway.DisplayFormat.FormatString = "IP";
         labelCurrentGateway.DisplayFormat.ReadOnly = false;
         labelCurrentGateway.Location = new System.Drawing.Point(167, 83);
         labelCurrentGateway.Name = "labelCurrentGateway";
         labelCurrentGateway.Size = new System.Drawing.Size(120, 14);
         labelCurrentGateway.TabIndex = 2;
         labelCurrentGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         labelCurrentGateway.TextVarLink = null;
         labelCurrentGateway.Translate = false;
         // 
         // labelCurrentSubnetmask
         // 
         labelCurrentSubnetmask.DisplayFormat.FormatString = "IP";
         labelCurrentSubnetmask.DisplayFormat.ReadOnly = false;
         labelCurrentSubnetmask.Location = new System.Drawing.Point(167, 55);
         labelCurrentSubnetmask.Name = "labelCurrentSubnetmask";
         labelCurrentSubnetmask.Size = new System.Drawing.Size(120, 14);
         labelCurrentSubnetmask.TabIndex = 1;
         labelCurrentSubnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         labelCurrentSubnetmask.TextVarLink = null;
         labelCurrentSubnetmask.Translate = false;
         // 
         // labelCurrentIP
         // 
         labelCurrentIP.DisplayFormat.FormatString = "IP";
         labelCurrentIP.DisplayFormat.ReadOnly = false;
         labelCurrentIP.Location = new System.Drawing.Point(167, 28);
         labelCurrentIP.Name = "labelCurrentIP";
         labelCurrentIP.Size = new System.Drawing.Size(120, 14);
         labelCurrentIP.TabIndex = 0;
         labelCurrentIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         labelCurrentIP.TextVarLink = null;
         labelCurrentIP.Translate = false;
         // 
         // radioButtonDhcpServer
         // 
         radioButtonDhcpServer.Location = new System.Drawing.Point(34, 176);
         radioButtonDhcpServer.Name = "radioButtonDhcpServer";
         radioButtonDhcpServer.Size = new System.Drawing.Size(206, 20);
         radioButtonDhcpServer.TabIndex = 10;
         radioButtonDhcpServer.Text = "DHCP-Server";
         radioButtonDhcpServer.TranslationKey = "IPDhcpServer";
         // 
         // labelCurrentDevicename
         // 
         labelCurrentDevicename.AutoSize = true;
         labelCurrentDevicename.DisplayFormat.ReadOnly = false;
         labelCurrentDevicename.Location = new System.Drawing.Point(99, 17);
         labelCurrentDevicename.Name = "labelCurrentDevicename";
         labelCurrentDevicename.Size = new System.Drawing.Size(0, 13);
         labelCurrentDevicename.TabIndex = 11;
         labelCurrentDevicename.TextVarLink = null;
         // 
         // NetworkProperties
         // 
         AcceptButton = buttonOK;
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         CancelButton = buttonCancel;
         ClientSize = new System.Drawing.Size(338, 386);
         Controls.Add(labelCurrentDevicename);
         Controls.Add(radioButtonDhcpServer);
         Controls.Add(buttonCancel);
         Controls.Add(buttonOK);
         Controls.Add(labelDevicename);
         Controls.Add(labelSubnetmask);
         Controls.Add(labelGateway);
         Controls.Add(labelIPAddress);
         Controls.Add(groupboxRecentSettings);
         Controls.Add(radiobuttonDynamic);
         Controls.Add(radiobuttonStatic);
         Controls.Add(groupBox1);
         FormBorderStyle = FormBorderStyle.FixedToolWindow;
         Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "NetworkProperties";
         groupBox1.ResumeLayout(false);
         groupBox1.PerformLayout();
         groupboxRecentSettings.ResumeLayout(false);
         ResumeLayout(false);
         PerformLayout();
      }
   }
}
