/*
 * A dialog that shows a device's name and current address and lets the user choose a dynamic or a
 * static IP setting. The static address and netmask boxes are bound to the model's
 * scan-information variables. OnLoad binds the controls and seeds IPConfigStatus from the model.
 * It subscribes the radio handler only when bit 2 of the device type's configuration mask is set;
 * otherwise both radio buttons are disabled. Every assignment to IPConfigStatus updates the radio
 * buttons, enables or disables the static controls, and writes AddressType back to the model.
 * Dispose repeats the same bit test to unsubscribe.
 */
using System;
using System.Net;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.WhereAreYou;

namespace Zallevia.Scan.Forms.WhereAreYou
{
   public class NetworkPropertiesDialog: Zallevia.Scan.Forms.NetworkPropertiesDialog
   {
      private Zallevia.EditorSDK.Forms.GroupBox groupBox1;
      private Zallevia.EditorSDK.Forms.RadioButton radiobuttonDynamic;
      private Zallevia.EditorSDK.Forms.RadioButton radiobuttonStatic;
      private Zallevia.EditorSDK.Forms.TextBox textboxDeviceName;

      ///<summary>
      /// Required designer variable.
      ///</summary>
      private System.ComponentModel.Container components = null;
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

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="model">The model</param>
      public NetworkPropertiesDialog(IModel model) : base(model)
      {
         InitializeComponent();

         // These must follow InitializeComponent, because the designer buttons are null until
         // then.
         _okButton = buttonOK;
         _cancelButton = buttonCancel;		
		}

      /// <summary>
      /// Enable or disable the static network settings
      /// </summary>
      /// <param name="staticSettings">true when to enable the static network settings, otherwise false</param>
      private void StaticNetworkSettings(bool staticSettings)
      {
         // The labels follow the text boxes, so the whole static block is enabled or disabled
         // together.
         labelIPAddressStatic.Enabled = staticSettings;
         labelSubnetmaskStatic.Enabled = staticSettings;
         textboxIPAddressStatic.Enabled = staticSettings;
         textboxNetmaskStatic.Enabled = staticSettings;
      }

      /// <summary>
      /// A hard cast, so it throws InvalidCastException if the model's scan information is of
      /// another type.
      /// </summary>
      private WAYInformationVar ScanInfoVar
      {
         get
         {
            return (WAYInformationVar)this.Model.ScanInformationVar;
         }
      }

      /// <summary>
      /// Show dialog 
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         //Variablen und Controls verbinden
         textboxIPAddressStatic.ValueVarLink = ScanInfoVar["Address"];
         textboxNetmaskStatic.ValueVarLink = ScanInfoVar["Subnetmask"];
         // Shows the name with the MAC address in parentheses, for example "Name (MAC)".
         textboxDeviceName.Text = ScanInfoVar.DeviceName + " (" + ScanInfoVar.MAC + ")";
         labelCurrentIP.Text = ScanInfoVar.Address;
         labelCurrentSubnetmask.Text = ScanInfoVar.Subnetmask;
         
         // This runs the setter before the handler is attached, so setting the radio buttons here
         // does not re-enter CheckedChanged, but it does write AddressType back to the model.
         IPConfigStatus = ScanInfoVar.AddressType;

         // Tests only the value-2 bit: a mask of 3 gives 3 & 2 = 2 and wires the handler, while a
         // mask of 1 gives 0 and disables both choices.
         if ( ( Model.ScanInformationVar.DeviceTypeAttached.IPAddressConfigPossibility(null)
            & 2 )
            == 2 )
            radiobuttonDynamic.CheckedChanged += new EventHandler(this.CheckedChanged);
         else
         {
            radiobuttonDynamic.Enabled = false;
            radiobuttonStatic.Enabled = false;
         }
         // The title is set before base.OnLoad so the base sees the translated text.
         Text = ServiceProvider.TransTable.Translate("NetworkProperties");
         base.OnLoad(e);
      }

      /// <summary>
      /// Releases the resources used by the Form.
      /// </summary>
      /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
      protected override void Dispose(bool disposing)
      {
         if(disposing)
         {
            // This repeats the OnLoad test so the handler is removed only where it was added; a
            // new delegate for the same method and target matches the subscribed one.
            if ( ( Model.ScanInformationVar.DeviceTypeAttached.IPAddressConfigPossibility(null)
               & 2 )
               == 2 )
               radiobuttonDynamic.CheckedChanged -= new EventHandler(this.CheckedChanged);
            if (components != null) 
            {
               components.Dispose();
            }

         }
         // Called for both disposing values; when disposing is false, only the base cleanup runs.
         base.Dispose( disposing );
      }

      /// <summary>
      /// Cancels the operation
      /// </summary>
      private void buttonCancel_Click(object sender, System.EventArgs e)
      {
         // The base class handles both buttons through the same call, told apart by the
         // DialogViewButton value.
         OnButtonClicked( sender, DialogViewButton.Cancel );
      }
      /// <summary>
      /// Okay Click handler
      /// <param name="sender">sender of the Event</param>
      /// <param name="e">evantArgs</param>
      /// </summary>
      private void buttonOK_Click(object sender, System.EventArgs e)
      {
         OnButtonClicked(sender, DialogViewButton.OK);
      }

      /// <summary>
      /// Event handler for the Checked event of the radio button
      /// </summary>
      /// <param name="sender">sender of the event</param>
      /// <param name="e">event arguments</param>
      private void CheckedChanged(object sender, EventArgs e)
      {
         // Only the dynamic button is subscribed, so its state alone picks the mode, and the
         // setter then syncs the static button, the controls and the model.
         IPConfigStatus = radiobuttonDynamic.Checked ? IPUtils.IPAddressConfig.Dynamic : IPUtils.IPAddressConfig.Static;
      }

      /// <summary>
      /// Sets the enabling or disabling of the static network settings controls.
      /// </summary>
      public IPUtils.IPAddressConfig IPConfigStatus
      {
         get
         {
            // The value is derived from the radio button state, not read from the model.
            return radiobuttonDynamic.Checked ? IPUtils.IPAddressConfig.Dynamic : IPUtils.IPAddressConfig.Static;
         }
         set
         {
            switch (value)
            {
               case IPUtils.IPAddressConfig.Dynamic:
                  StaticNetworkSettings(false);
                  // Setting Checked may raise CheckedChanged, which calls this setter again with
                  // the same value; that call changes no state, so the recursion stops.
                  radiobuttonDynamic.Checked = true;
                  radiobuttonStatic.Checked = false;
                  break;
               case IPUtils.IPAddressConfig.Static:
                  StaticNetworkSettings(true);
                  radiobuttonDynamic.Checked = false;
                  radiobuttonStatic.Checked = true;
                  break;
               default:
                  // This is reached by any enum value other than the two handled, such as an
                  // integer cast to the enum.
                  throw new Exception("The value has the wrong type!");
            }
            // This writes through the same object that ScanInfoVar casts, so the model tracks
            // every choice the user makes, not only confirmed ones.
            Model.ScanInformationVar.AddressType = value;
         } 
      }
      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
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
         this.groupBox1.Location = new System.Drawing.Point(20, 190);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(300, 98);
         this.groupBox1.TabIndex = 3;
         this.groupBox1.TabStop = false;
         this.groupBox1.Translate = false;
         this.groupBox1.TranslationKey = "";
         // 
         // labelIPAddressStatic
         // 
         this.labelIPAddressStatic.DisplayFormat.ReadOnly = false;
         this.labelIPAddressStatic.Location = new System.Drawing.Point(13, 31);
         this.labelIPAddressStatic.Name = "labelIPAddressStatic";
         this.labelIPAddressStatic.Size = new System.Drawing.Size(127, 14);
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
         this.textboxIPAddressStatic.Location = new System.Drawing.Point(160, 27);
         this.textboxIPAddressStatic.Name = "textboxIPAddressStatic";
         this.textboxIPAddressStatic.Size = new System.Drawing.Size(127, 21);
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
         this.textboxNetmaskStatic.Location = new System.Drawing.Point(160, 57);
         this.textboxNetmaskStatic.Name = "textboxNetmaskStatic";
         this.textboxNetmaskStatic.Size = new System.Drawing.Size(127, 21);
         this.textboxNetmaskStatic.TabIndex = 1;
         this.textboxNetmaskStatic.TabOnReturn = false;
         this.textboxNetmaskStatic.ValueVarLink = null;
         // 
         // labelSubnetmaskStatic
         // 
         this.labelSubnetmaskStatic.DisplayFormat.ReadOnly = false;
         this.labelSubnetmaskStatic.Location = new System.Drawing.Point(13, 60);
         this.labelSubnetmaskStatic.Name = "labelSubnetmaskStatic";
         this.labelSubnetmaskStatic.Size = new System.Drawing.Size(127, 15);
         this.labelSubnetmaskStatic.TabIndex = 7;
         this.labelSubnetmaskStatic.Text = "Subnetmask:";
         this.labelSubnetmaskStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.labelSubnetmaskStatic.TextVarLink = null;
         this.labelSubnetmaskStatic.TranslationKey = "Subnetmask";
         // 
         // radiobuttonStatic
         // 
         this.radiobuttonStatic.Location = new System.Drawing.Point(34, 185);
         this.radiobuttonStatic.Name = "radiobuttonStatic";
         this.radiobuttonStatic.Size = new System.Drawing.Size(206, 23);
         this.radiobuttonStatic.TabIndex = 2;
         this.radiobuttonStatic.Text = "Use the following IP-Address:";
         this.radiobuttonStatic.TranslationKey = "IPStatic";
         // 
         // radiobuttonDynamic
         // 
         this.radiobuttonDynamic.Location = new System.Drawing.Point(34, 164);
         this.radiobuttonDynamic.Name = "radiobuttonDynamic";
         this.radiobuttonDynamic.Size = new System.Drawing.Size(206, 21);
         this.radiobuttonDynamic.TabIndex = 1;
         this.radiobuttonDynamic.Text = "Retrieve IP-Address automatically:";
         this.radiobuttonDynamic.TranslationKey = "IPDynamic";
         // 
         // textboxDeviceName
         // 
         this.textboxDeviceName.BackColor = System.Drawing.SystemColors.Control;
         this.textboxDeviceName.DisplayFormat.ReadOnly = false;
         this.textboxDeviceName.EditFormat.ReadOnly = false;
         this.textboxDeviceName.ImmediateVarUpdate = true;
         this.textboxDeviceName.Location = new System.Drawing.Point(100, 15);
         this.textboxDeviceName.Name = "textboxDeviceName";
         this.textboxDeviceName.ReadOnly = true;
         this.textboxDeviceName.Size = new System.Drawing.Size(220, 21);
         this.textboxDeviceName.TabIndex = 0;
         this.textboxDeviceName.TabOnReturn = false;
         this.textboxDeviceName.TabStop = false;
         this.textboxDeviceName.ValueVarLink = null;
         // 
         // labelDevicename
         // 
         this.labelDevicename.DisplayFormat.ReadOnly = false;
         this.labelDevicename.Location = new System.Drawing.Point(20, 17);
         this.labelDevicename.Name = "labelDevicename";
         this.labelDevicename.Size = new System.Drawing.Size(73, 15);
         this.labelDevicename.TabIndex = 5;
         this.labelDevicename.Text = "Projectname:";
         this.labelDevicename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.labelDevicename.TextVarLink = null;
         this.labelDevicename.TranslationKey = "Devicename:";
         // 
         // buttonOK
         // 
         this.buttonOK.Command = null;
         this.buttonOK.Location = new System.Drawing.Point(184, 302);
         this.buttonOK.MouseDownCommand = null;
         this.buttonOK.MouseUpCommand = null;
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(67, 22);
         this.buttonOK.TabIndex = 4;
         this.buttonOK.Text = "OK";
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.Command = null;
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(256, 302);
         this.buttonCancel.MouseDownCommand = null;
         this.buttonCancel.MouseUpCommand = null;
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(67, 22);
         this.buttonCancel.TabIndex = 5;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.TranslationKey = "Cancel";
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
         // 
         // labelIPAddress
         // 
         this.labelIPAddress.DisplayFormat.ReadOnly = false;
         this.labelIPAddress.Location = new System.Drawing.Point(33, 82);
         this.labelIPAddress.Name = "labelIPAddress";
         this.labelIPAddress.Size = new System.Drawing.Size(127, 15);
         this.labelIPAddress.TabIndex = 7;
         this.labelIPAddress.Text = "IP-Address:";
         this.labelIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.labelIPAddress.TextVarLink = null;
         this.labelIPAddress.TranslationKey = "IPAddress";
         // 
         // labelSubnetmask
         // 
         this.labelSubnetmask.DisplayFormat.ReadOnly = false;
         this.labelSubnetmask.Location = new System.Drawing.Point(33, 112);
         this.labelSubnetmask.Name = "labelSubnetmask";
         this.labelSubnetmask.Size = new System.Drawing.Size(127, 15);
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
         this.groupboxRecentSettings.Location = new System.Drawing.Point(20, 53);
         this.groupboxRecentSettings.Name = "groupboxRecentSettings";
         this.groupboxRecentSettings.Size = new System.Drawing.Size(300, 93);
         this.groupboxRecentSettings.TabIndex = 6;
         this.groupboxRecentSettings.TabStop = false;
         this.groupboxRecentSettings.Text = "Current Network Settings:";
         this.groupboxRecentSettings.TranslationKey = "RecentSettings";
         // 
         // labelCurrentSubnetmask
         // 
         this.labelCurrentSubnetmask.DisplayFormat.FormatString = "IP";
         this.labelCurrentSubnetmask.DisplayFormat.ReadOnly = false;
         this.labelCurrentSubnetmask.Location = new System.Drawing.Point(167, 59);
         this.labelCurrentSubnetmask.Name = "labelCurrentSubnetmask";
         this.labelCurrentSubnetmask.Size = new System.Drawing.Size(120, 15);
         this.labelCurrentSubnetmask.TabIndex = 1;
         this.labelCurrentSubnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.labelCurrentSubnetmask.TextVarLink = null;
         this.labelCurrentSubnetmask.Translate = false;
         // 
         // labelCurrentIP
         // 
         this.labelCurrentIP.DisplayFormat.FormatString = "IP";
         this.labelCurrentIP.DisplayFormat.ReadOnly = false;
         this.labelCurrentIP.Location = new System.Drawing.Point(167, 30);
         this.labelCurrentIP.Name = "labelCurrentIP";
         this.labelCurrentIP.Size = new System.Drawing.Size(120, 15);
         this.labelCurrentIP.TabIndex = 0;
         this.labelCurrentIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.labelCurrentIP.TextVarLink = null;
         this.labelCurrentIP.Translate = false;
         // 
         // NetworkPropertiesDialog
         // 
         this.AcceptButton = this.buttonOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(338, 335);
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
         this.Name = "NetworkPropertiesDialog";
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.groupboxRecentSettings.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
