/*
 * A Windows Forms panel that shows controller device data and edits the controller's network,
 * interface and startup language settings by linking editor controls to parameter variables. The
 * constructor builds the control tree and loads an embedded controller picture. InitSP binds every
 * control to its variable, sets translation keys and help bookmarks, and subscribes to controller
 * interface changes; CleanupSP removes that subscription. UpdateInterfaceSettingsState turns the
 * interface name field on or off from the current interface value, both when binding and on each
 * later change. Dispose frees the loaded picture together with the designer components.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels {
	public class ParameterPanel : CmxrMainPage {
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxOnline;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelFirmwareVersion;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelHardwareVersion;
		private Zallevia.EditorSDK.Forms.IndexedPictureBox controllerPictureBox;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelGatewayAddress1;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSubnetMask1;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelIpAddress1;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelControlInterface;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxNetwork1;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelInterfaceName;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxInterface;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelInterfaceType;
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxNetwork2;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSubnetMask2;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelIpAddress2;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxActivateNIC2;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxLanguage;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelLanguage;

		public ParameterPanel() {
			InitializeComponent();
			// InitializeComponent sets HelpInfo.HelpFile to null, so this assignment must come
			// after it or the panel would have no help file.
			HelpInfo.HelpFile = GetType().Name;
			// The picture created here is not held by the components container, so Dispose frees
			// it separately.
			controllerPictureBox.Image = System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cmxr.bmp"));
		}

		protected override void InitSP() {
			base.InitSP();
			// Some panels are bound through ValueVar to a variable's FullName, others through
			// ValueVarLink to the variable object itself.
			valuePanelFirmwareVersion.ValueVar = Params.Runtime.DeviceData.FirmwareVersion.Raw.FullName;
			valuePanelHardwareVersion.ValueVar = Params.Runtime.DeviceData.HardwareVersion.FullName;
			valuePanelIpAddress1.ValueVarLink = Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress;
			valuePanelSubnetMask1.ValueVarLink = Params.Cmxr.Configuration.CpuParameters.NIC1.SubnetMask;
			valuePanelGatewayAddress1.ValueVarLink = Params.Cmxr.Configuration.CpuParameters.NIC1.GatewayAddress;
			checkBoxActivateNIC2.CheckedVarLink = Params.Cmxr.Configuration.CpuParameters.NIC2Active;
			valuePanelIpAddress2.ValueVarLink = Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress;
			valuePanelSubnetMask2.ValueVarLink = Params.Cmxr.Configuration.CpuParameters.NIC2.SubnetMask;
			valuePanelInterfaceName.ValueVar = Params.Cmxr.Configuration.CpuParameters.InterfaceName.FullName;
			valuePanelInterfaceType.ValueVar = Params.Cmxr.Configuration.ControllerInterface.FullName;
			comboPanelLanguage.ValueVarLink = Params.Cmxr.Configuration.CpuParameters.CdsaStartupLanguage;

			// Both NIC2 address fields take their enabled state from the same variable the
			// checkbox edits, so clearing the checkbox greys them out.
			valuePanelIpAddress2.EnabledVarLink = Params.Cmxr.Configuration.CpuParameters.NIC2Active;
			valuePanelSubnetMask2.EnabledVarLink = Params.Cmxr.Configuration.CpuParameters.NIC2Active;

			//set translations
			groupBoxOnline.TranslationKey = Translations.ParametersOnlineInformation.ID;
			valuePanelFirmwareVersion.LabelTranslationKey = Translations.ConfigurationFirmwareVersion.ID;
			valuePanelHardwareVersion.LabelTranslationKey = Translations.ConfigurationHardwareVersion.ID;
			groupBoxNetwork1.TranslationKey = Translations.ParametersNetworkConfiguration1.ID;
			valuePanelIpAddress1.LabelTranslationKey = Translations.ConfigurationIpAddress.ID;
			valuePanelSubnetMask1.LabelTranslationKey = Translations.ConfigurationSubnetmask.ID;
			valuePanelGatewayAddress1.LabelTranslationKey = Translations.ConfigurationGatewayAddress.ID;
			groupBoxNetwork2.TranslationKey = Translations.ParametersNetworkConfiguration2.ID;
			checkBoxActivateNIC2.TranslationKey = Translations.ParametersNetworkConfigurationActivate.ID;
			valuePanelIpAddress2.LabelTranslationKey = Translations.ConfigurationIpAddress.ID;
			valuePanelSubnetMask2.LabelTranslationKey = Translations.ConfigurationSubnetmask.ID;
			valuePanelInterfaceName.LabelTranslationKey = Translations.ConfigurationInterfaceName.ID;
			groupBoxInterface.TranslationKey = Translations.ParametersInterface.ID;
			valuePanelInterfaceType.LabelTranslationKey = Translations.ConfigurationInterfaceType.ID;
			groupBoxLanguage.TranslationKey = Translations.ParametersTeachPendant.ID;
			comboPanelLanguage.LabelTranslationKey = Translations.ParametersStartupLanguage.ID;

			//set help info
			valuePanelFirmwareVersion.HelpInfo.Bookmark = Translations.ConfigurationFirmwareVersion.ID;
			valuePanelHardwareVersion.HelpInfo.Bookmark = Translations.ConfigurationHardwareVersion.ID;
			controllerPictureBox.HelpInfo.Bookmark = controllerPictureBox.Name;

			valuePanelGatewayAddress1.HelpInfo.Bookmark = Translations.ConfigurationGatewayAddress.ID;
			valuePanelSubnetMask1.HelpInfo.Bookmark = Translations.ConfigurationSubnetmask.ID;
			valuePanelIpAddress1.HelpInfo.Bookmark = Translations.ConfigurationIpAddress.ID;
			valuePanelInterfaceName.HelpInfo.Bookmark = Translations.ConfigurationInterfaceName.ID;
			valuePanelInterfaceType.HelpInfo.Bookmark = Translations.ConfigurationInterfaceType.ID;
			// These bookmarks read back the keys assigned in the translation block above, so that
			// block must run first.
			checkBoxActivateNIC2.HelpInfo.Bookmark = checkBoxActivateNIC2.TranslationKey;
			// Both NICs share the same translation IDs, so a "2" is appended to keep NIC2's
			// bookmarks apart from NIC1's; for example, the ConfigurationIpAddress ID becomes that
			// ID followed by "2".
			valuePanelIpAddress2.HelpInfo.Bookmark = valuePanelIpAddress2.LabelTranslationKey + "2";
			valuePanelSubnetMask2.HelpInfo.Bookmark = valuePanelSubnetMask2.LabelTranslationKey + "2";
			comboPanelLanguage.HelpInfo.Bookmark = comboPanelLanguage.LabelTranslationKey;

			// Subscribing and then calling the update at once sets the correct initial state
			// without waiting for the first change.
			Params.Cmxr.Configuration.ControllerInterface.ValueChanged += ControllerInterface_ValueChanged;
			UpdateInterfaceSettingsState();
		}

		protected override void CleanupSP() {
			// Unsubscribing here stops the shared parameter variable from holding a reference to
			// this panel and calling into it after cleanup.
			Params.Cmxr.Configuration.ControllerInterface.ValueChanged -= ControllerInterface_ValueChanged;
			base.CleanupSP();
		}

		/// <summary>
		/// Validity comes from the whole CpuParameters variable, not from the individual controls.
		/// </summary>
		public override bool IsValid() {
			return Params.Cmxr.Configuration.CpuParameters.GetVar().Valid;
		}

		void ControllerInterface_ValueChanged(object sender, EventArgs e) {
			UpdateInterfaceSettingsState();
		}

		private void UpdateInterfaceSettingsState() {
			// For example, a StandAlone interface disables the name field, while any other enum
			// value enables it.
			bool control_iface_standalone = (Params.Cmxr.Configuration.ControllerInterface.Value == CMXRC2VarsT.ControllerInterfaceEnum.StandAlone);
			valuePanelInterfaceName.Enabled = !control_iface_standalone;
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				// The picture was loaded in the constructor, so it is always set here.
				controllerPictureBox.Image.Dispose();
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on each group box and on the panel while controls are placed in
		/// pixel coordinates, and it is resumed only after every child has been added.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupBoxOnline = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelFirmwareVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelHardwareVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.controllerPictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.valuePanelGatewayAddress1 = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelSubnetMask1 = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelIpAddress1 = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.comboPanelControlInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBoxNetwork1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.groupBoxInterface = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelInterfaceType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelInterfaceName = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxNetwork2 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.checkBoxActivateNIC2 = new Zallevia.EditorSDK.Forms.CheckBox();
			this.valuePanelSubnetMask2 = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelIpAddress2 = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxLanguage = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.comboPanelLanguage = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBoxOnline.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).BeginInit();
			this.groupBoxNetwork1.SuspendLayout();
			this.groupBoxInterface.SuspendLayout();
			this.groupBoxNetwork2.SuspendLayout();
			this.groupBoxLanguage.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxOnline
			// 
			this.groupBoxOnline.ComponentsEnabled = true;
			this.groupBoxOnline.Controls.Add(this.valuePanelFirmwareVersion);
			this.groupBoxOnline.Controls.Add(this.valuePanelHardwareVersion);
			this.groupBoxOnline.Location = new System.Drawing.Point(8, 8);
			this.groupBoxOnline.Name = "groupBoxOnline";
			this.groupBoxOnline.Size = new System.Drawing.Size(408, 80);
			this.groupBoxOnline.TabIndex = 0;
			this.groupBoxOnline.TabStop = false;
			this.groupBoxOnline.Text = "groupBoxOnline";
			this.groupBoxOnline.TranslationKey = null;
			// 
			// valuePanelFirmwareVersion
			// 
			this.valuePanelFirmwareVersion.Command = null;
			this.valuePanelFirmwareVersion.Editable = false;
			this.valuePanelFirmwareVersion.LabelText = "valuePanelFirmwareVersion";
			this.valuePanelFirmwareVersion.LabelWidth = 144;
			this.valuePanelFirmwareVersion.LinkedVar = null;
			this.valuePanelFirmwareVersion.Location = new System.Drawing.Point(8, 48);
			this.valuePanelFirmwareVersion.MaxValue = 0;
			this.valuePanelFirmwareVersion.MinValue = 0;
			this.valuePanelFirmwareVersion.Name = "valuePanelFirmwareVersion";
			this.valuePanelFirmwareVersion.ShowUnit = false;
			this.valuePanelFirmwareVersion.Size = new System.Drawing.Size(384, 24);
			this.valuePanelFirmwareVersion.TabIndex = 1;
			this.valuePanelFirmwareVersion.TabStop = false;
			this.valuePanelFirmwareVersion.UnitWidth = 40;
			this.valuePanelFirmwareVersion.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelFirmwareVersion.ValueText = "";
			this.valuePanelFirmwareVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelFirmwareVersion.ValueTranslate = false;
			// 
			// valuePanelHardwareVersion
			// 
			this.valuePanelHardwareVersion.Command = null;
			this.valuePanelHardwareVersion.Editable = false;
			this.valuePanelHardwareVersion.LabelText = "valuePanelHardwareVersion";
			this.valuePanelHardwareVersion.LabelWidth = 144;
			this.valuePanelHardwareVersion.LinkedVar = null;
			this.valuePanelHardwareVersion.Location = new System.Drawing.Point(8, 24);
			this.valuePanelHardwareVersion.MaxValue = 0;
			this.valuePanelHardwareVersion.MinValue = 0;
			this.valuePanelHardwareVersion.Name = "valuePanelHardwareVersion";
			this.valuePanelHardwareVersion.ShowUnit = false;
			this.valuePanelHardwareVersion.Size = new System.Drawing.Size(384, 24);
			this.valuePanelHardwareVersion.TabIndex = 0;
			this.valuePanelHardwareVersion.TabStop = false;
			this.valuePanelHardwareVersion.UnitWidth = 40;
			this.valuePanelHardwareVersion.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelHardwareVersion.ValueText = "";
			this.valuePanelHardwareVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelHardwareVersion.ValueTranslate = false;
			// 
			// controllerPictureBox
			// 
			this.controllerPictureBox.BackColor = System.Drawing.Color.White;
			this.controllerPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.controllerPictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.controllerPictureBox.Location = new System.Drawing.Point(424, 12);
			this.controllerPictureBox.Name = "controllerPictureBox";
			this.controllerPictureBox.Size = new System.Drawing.Size(205, 180);
			this.controllerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.controllerPictureBox.TabIndex = 1;
			this.controllerPictureBox.TabStop = false;
			// 
			// valuePanelGatewayAddress1
			// 
			this.valuePanelGatewayAddress1.Command = null;
			this.valuePanelGatewayAddress1.DisplayFormat.FormatString = "IP";
			this.valuePanelGatewayAddress1.EditFormat.FormatString = "IP";
			this.valuePanelGatewayAddress1.LabelText = "valuePanelGatewayAddress";
			this.valuePanelGatewayAddress1.LabelWidth = 144;
			this.valuePanelGatewayAddress1.LinkedVar = null;
			this.valuePanelGatewayAddress1.Location = new System.Drawing.Point(8, 72);
			this.valuePanelGatewayAddress1.MaxValue = 0;
			this.valuePanelGatewayAddress1.MinValue = 0;
			this.valuePanelGatewayAddress1.Name = "valuePanelGatewayAddress1";
			this.valuePanelGatewayAddress1.ShowUnit = false;
			this.valuePanelGatewayAddress1.Size = new System.Drawing.Size(384, 24);
			this.valuePanelGatewayAddress1.TabIndex = 2;
			this.valuePanelGatewayAddress1.UnitWidth = 40;
			this.valuePanelGatewayAddress1.ValueText = "";
			this.valuePanelGatewayAddress1.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelGatewayAddress1.ValueTranslate = false;
			// 
			// valuePanelSubnetMask1
			// 
			this.valuePanelSubnetMask1.Command = null;
			this.valuePanelSubnetMask1.DisplayFormat.FormatString = "IP";
			this.valuePanelSubnetMask1.EditFormat.FormatString = "IP";
			this.valuePanelSubnetMask1.LabelText = "valuePanelSubnetMask";
			this.valuePanelSubnetMask1.LabelWidth = 144;
			this.valuePanelSubnetMask1.LinkedVar = null;
			this.valuePanelSubnetMask1.Location = new System.Drawing.Point(8, 48);
			this.valuePanelSubnetMask1.MaxValue = 0;
			this.valuePanelSubnetMask1.MinValue = 0;
			this.valuePanelSubnetMask1.Name = "valuePanelSubnetMask1";
			this.valuePanelSubnetMask1.Size = new System.Drawing.Size(398, 24);
			this.valuePanelSubnetMask1.TabIndex = 1;
			this.valuePanelSubnetMask1.UnitWidth = 10;
			this.valuePanelSubnetMask1.ValueText = "";
			this.valuePanelSubnetMask1.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelSubnetMask1.ValueTranslate = false;
			// 
			// valuePanelIpAddress1
			// 
			this.valuePanelIpAddress1.Command = null;
			this.valuePanelIpAddress1.DisplayFormat.FormatString = "IP";
			this.valuePanelIpAddress1.EditFormat.FormatString = "IP";
			this.valuePanelIpAddress1.LabelText = "valuePanelIpAddress";
			this.valuePanelIpAddress1.LabelWidth = 144;
			this.valuePanelIpAddress1.LinkedVar = null;
			this.valuePanelIpAddress1.Location = new System.Drawing.Point(8, 24);
			this.valuePanelIpAddress1.MaxValue = 0;
			this.valuePanelIpAddress1.MinValue = 0;
			this.valuePanelIpAddress1.Name = "valuePanelIpAddress1";
			this.valuePanelIpAddress1.Size = new System.Drawing.Size(398, 24);
			this.valuePanelIpAddress1.TabIndex = 0;
			this.valuePanelIpAddress1.UnitWidth = 10;
			this.valuePanelIpAddress1.ValueText = "";
			this.valuePanelIpAddress1.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelIpAddress1.ValueTranslate = false;
			// 
			// comboPanelControlInterface
			// 
			this.comboPanelControlInterface.ComboBoxFilter = null;
			this.comboPanelControlInterface.Command = null;
			this.comboPanelControlInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelControlInterface.LabelText = "comboPanelControlInterface";
			this.comboPanelControlInterface.LabelWidth = 144;
			this.comboPanelControlInterface.LinkedVar = null;
			this.comboPanelControlInterface.Location = new System.Drawing.Point(8, 88);
			this.comboPanelControlInterface.Name = "comboPanelControlInterface";
			this.comboPanelControlInterface.SelectedIndex = -1;
			this.comboPanelControlInterface.SelectedItem = null;
			this.comboPanelControlInterface.SelectedValue = null;
			this.comboPanelControlInterface.Size = new System.Drawing.Size(400, 24);
			this.comboPanelControlInterface.TabIndex = 0;
			// 
			// groupBoxNetwork1
			// 
			this.groupBoxNetwork1.ComponentsEnabled = true;
			this.groupBoxNetwork1.Controls.Add(this.valuePanelGatewayAddress1);
			this.groupBoxNetwork1.Controls.Add(this.valuePanelSubnetMask1);
			this.groupBoxNetwork1.Controls.Add(this.valuePanelIpAddress1);
			this.groupBoxNetwork1.Location = new System.Drawing.Point(8, 180);
			this.groupBoxNetwork1.Name = "groupBoxNetwork1";
			this.groupBoxNetwork1.Size = new System.Drawing.Size(408, 104);
			this.groupBoxNetwork1.TabIndex = 2;
			this.groupBoxNetwork1.TabStop = false;
			this.groupBoxNetwork1.Text = "groupBoxNetwork";
			this.groupBoxNetwork1.TranslationKey = null;
			// 
			// groupBoxInterface
			// 
			this.groupBoxInterface.ComponentsEnabled = true;
			this.groupBoxInterface.Controls.Add(this.valuePanelInterfaceType);
			this.groupBoxInterface.Controls.Add(this.valuePanelInterfaceName);
			this.groupBoxInterface.Location = new System.Drawing.Point(8, 94);
			this.groupBoxInterface.Name = "groupBoxInterface";
			this.groupBoxInterface.Size = new System.Drawing.Size(408, 80);
			this.groupBoxInterface.TabIndex = 1;
			this.groupBoxInterface.TabStop = false;
			this.groupBoxInterface.Text = "groupBoxInterface";
			this.groupBoxInterface.TranslationKey = null;
			// 
			// valuePanelInterfaceType
			// 
			this.valuePanelInterfaceType.Command = null;
			this.valuePanelInterfaceType.Editable = false;
			this.valuePanelInterfaceType.EnumBinding = true;
			this.valuePanelInterfaceType.LabelText = "valuePanelInterfaceType";
			this.valuePanelInterfaceType.LabelWidth = 144;
			this.valuePanelInterfaceType.LinkedVar = null;
			this.valuePanelInterfaceType.Location = new System.Drawing.Point(8, 24);
			this.valuePanelInterfaceType.MaxValue = 0;
			this.valuePanelInterfaceType.MinValue = 0;
			this.valuePanelInterfaceType.Name = "valuePanelInterfaceType";
			this.valuePanelInterfaceType.ShowUnit = false;
			this.valuePanelInterfaceType.Size = new System.Drawing.Size(382, 24);
			this.valuePanelInterfaceType.TabIndex = 0;
			this.valuePanelInterfaceType.TabStop = false;
			this.valuePanelInterfaceType.UnitWidth = 40;
			this.valuePanelInterfaceType.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelInterfaceType.ValueText = "";
			this.valuePanelInterfaceType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// valuePanelInterfaceName
			// 
			this.valuePanelInterfaceName.Command = null;
			this.valuePanelInterfaceName.DisplayFormat.FormatString = "IP";
			this.valuePanelInterfaceName.EditFormat.FormatString = "IP";
			this.valuePanelInterfaceName.LabelText = "valuePanelInterfaceName";
			this.valuePanelInterfaceName.LabelWidth = 144;
			this.valuePanelInterfaceName.LinkedVar = null;
			this.valuePanelInterfaceName.Location = new System.Drawing.Point(8, 48);
			this.valuePanelInterfaceName.MaxValue = 0;
			this.valuePanelInterfaceName.MinValue = 0;
			this.valuePanelInterfaceName.Name = "valuePanelInterfaceName";
			this.valuePanelInterfaceName.Size = new System.Drawing.Size(398, 24);
			this.valuePanelInterfaceName.TabIndex = 1;
			this.valuePanelInterfaceName.UnitWidth = 12;
			this.valuePanelInterfaceName.ValueText = "";
			this.valuePanelInterfaceName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelInterfaceName.ValueTranslate = false;
			// 
			// groupBoxNetwork2
			// 
			this.groupBoxNetwork2.ComponentsEnabled = true;
			this.groupBoxNetwork2.Controls.Add(this.checkBoxActivateNIC2);
			this.groupBoxNetwork2.Controls.Add(this.valuePanelSubnetMask2);
			this.groupBoxNetwork2.Controls.Add(this.valuePanelIpAddress2);
			this.groupBoxNetwork2.Location = new System.Drawing.Point(8, 290);
			this.groupBoxNetwork2.Name = "groupBoxNetwork2";
			this.groupBoxNetwork2.Size = new System.Drawing.Size(408, 111);
			this.groupBoxNetwork2.TabIndex = 3;
			this.groupBoxNetwork2.TabStop = false;
			this.groupBoxNetwork2.Text = "groupBoxNetwork2";
			this.groupBoxNetwork2.TranslationKey = null;
			// 
			// checkBoxActivateNIC2
			// 
			this.checkBoxActivateNIC2.CheckedVarLink = null;
			this.checkBoxActivateNIC2.Location = new System.Drawing.Point(8, 29);
			this.checkBoxActivateNIC2.Name = "checkBoxActivateNIC2";
			this.checkBoxActivateNIC2.Size = new System.Drawing.Size(137, 17);
			this.checkBoxActivateNIC2.TabIndex = 2;
			this.checkBoxActivateNIC2.Text = "checkBoxActivateNIC2";
			this.checkBoxActivateNIC2.UseVisualStyleBackColor = true;
			// 
			// valuePanelSubnetMask2
			// 
			this.valuePanelSubnetMask2.Command = null;
			this.valuePanelSubnetMask2.DisplayFormat.FormatString = "IP";
			this.valuePanelSubnetMask2.EditFormat.FormatString = "IP";
			this.valuePanelSubnetMask2.LabelText = "valuePanelSubnetMask";
			this.valuePanelSubnetMask2.LabelWidth = 144;
			this.valuePanelSubnetMask2.LinkedVar = null;
			this.valuePanelSubnetMask2.Location = new System.Drawing.Point(8, 76);
			this.valuePanelSubnetMask2.MaxValue = 0;
			this.valuePanelSubnetMask2.MinValue = 0;
			this.valuePanelSubnetMask2.Name = "valuePanelSubnetMask2";
			this.valuePanelSubnetMask2.Size = new System.Drawing.Size(398, 24);
			this.valuePanelSubnetMask2.TabIndex = 1;
			this.valuePanelSubnetMask2.UnitWidth = 10;
			this.valuePanelSubnetMask2.ValueText = "";
			this.valuePanelSubnetMask2.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelSubnetMask2.ValueTranslate = false;
			// 
			// valuePanelIpAddress2
			// 
			this.valuePanelIpAddress2.Command = null;
			this.valuePanelIpAddress2.DisplayFormat.FormatString = "IP";
			this.valuePanelIpAddress2.EditFormat.FormatString = "IP";
			this.valuePanelIpAddress2.LabelText = "valuePanelIpAddress";
			this.valuePanelIpAddress2.LabelWidth = 144;
			this.valuePanelIpAddress2.LinkedVar = null;
			this.valuePanelIpAddress2.Location = new System.Drawing.Point(8, 52);
			this.valuePanelIpAddress2.MaxValue = 0;
			this.valuePanelIpAddress2.MinValue = 0;
			this.valuePanelIpAddress2.Name = "valuePanelIpAddress2";
			this.valuePanelIpAddress2.Size = new System.Drawing.Size(398, 24);
			this.valuePanelIpAddress2.TabIndex = 0;
			this.valuePanelIpAddress2.UnitWidth = 10;
			this.valuePanelIpAddress2.ValueText = "";
			this.valuePanelIpAddress2.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelIpAddress2.ValueTranslate = false;
			// 
			// groupBoxLanguage
			// 
			this.groupBoxLanguage.ComponentsEnabled = true;
			this.groupBoxLanguage.Controls.Add(this.comboPanelLanguage);
			this.groupBoxLanguage.Location = new System.Drawing.Point(8, 407);
			this.groupBoxLanguage.Name = "groupBoxLanguage";
			this.groupBoxLanguage.Size = new System.Drawing.Size(408, 52);
			this.groupBoxLanguage.TabIndex = 4;
			this.groupBoxLanguage.TabStop = false;
			this.groupBoxLanguage.Text = "groupBoxLanguage";
			this.groupBoxLanguage.TranslationKey = null;
			// 
			// comboPanelLanguage
			// 
			this.comboPanelLanguage.ComboBoxFilter = null;
			this.comboPanelLanguage.Command = null;
			this.comboPanelLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelLanguage.LabelText = "comboPanelLanguage";
			this.comboPanelLanguage.LabelWidth = 144;
			this.comboPanelLanguage.LinkedVar = null;
			this.comboPanelLanguage.Location = new System.Drawing.Point(8, 19);
			this.comboPanelLanguage.Name = "comboPanelLanguage";
			this.comboPanelLanguage.SelectedIndex = -1;
			this.comboPanelLanguage.SelectedItem = null;
			this.comboPanelLanguage.SelectedValue = null;
			this.comboPanelLanguage.Size = new System.Drawing.Size(398, 24);
			this.comboPanelLanguage.TabIndex = 0;
			// 
			// ParameterPanel
			// 
			this.Controls.Add(this.groupBoxLanguage);
			this.Controls.Add(this.groupBoxNetwork2);
			this.Controls.Add(this.groupBoxInterface);
			this.Controls.Add(this.groupBoxNetwork1);
			this.Controls.Add(this.controllerPictureBox);
			this.Controls.Add(this.groupBoxOnline);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "ParameterPanel";
			this.Size = new System.Drawing.Size(1020, 537);
			this.groupBoxOnline.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).EndInit();
			this.groupBoxNetwork1.ResumeLayout(false);
			this.groupBoxInterface.ResumeLayout(false);
			this.groupBoxNetwork2.ResumeLayout(false);
			this.groupBoxLanguage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
