namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.EthernetIp
{
  partial class EthernetIpOperationParametersPanel
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Zallevia.EditorSDK.Forms.GroupBox groupBoxConfigSettings;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelConfigSettings;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel radioButtonParamInterface;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSubnetMask;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelIpAddress;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxDipSwitch;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
    private Zallevia.EditorSDK.Forms.Label labelDipSwitchOn;
    private Zallevia.EditorSDK.Forms.Label labelDipSwitch1;
    private Zallevia.EditorSDK.Forms.Label labelDipSwitch2;
    private Zallevia.EditorSDK.Forms.Label labelDipSwitch3;
    private Zallevia.EditorSDK.Forms.Label labelDipSwitch4;
    private Zallevia.EditorSDK.Forms.Label labelDipSwitch5;
    private Zallevia.EditorSDK.Forms.Label labelDipSwitch6;
    private Zallevia.EditorSDK.Forms.Label labelDipSwitch7;
    private Zallevia.EditorSDK.Forms.Label labelDipSwitch8;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl5;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl6;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl7;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl8;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl4;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl3;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl2;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelControllerSettings;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelParamInterface;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelFieldbusDeviceName;
    private Zallevia.EditorSDK.Forms.Label labelSeperator1;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelDefaultGateway;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelSubnetmask;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelIpAddress;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelAddresstype;
    private Zallevia.EditorSDK.Forms.Label labelSeperator2;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelMacAddress;
    private Zallevia.EditorSDK.Forms.RadioButton radioButtonIpConfiguration;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDefaultGateway;
    private Zallevia.EditorSDK.Forms.RadioButton radioButtonAutoIpConfiguraion;
    private System.Windows.Forms.GroupBox groupBoxIpConfiguraion;
    private Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl warningControl;
    private System.Windows.Forms.Panel panelIpConfiguration;
    /// <summary>
    ///Clean up any resources being used.
    ///</summary>
    ///<param name="disposing">true if managed resources should be
    /// disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetIpOperationParametersPanel));
            Zallevia.EditorSDK.Data.VariantFormat variantFormat12 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat11 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat7 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat10 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat9 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat8 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat13 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxConfigSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.flowLayoutPanelConfigSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonParamInterface = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel();
            this.panelIpConfiguration = new System.Windows.Forms.Panel();
            this.radioButtonIpConfiguration = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonAutoIpConfiguraion = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.groupBoxIpConfiguraion = new System.Windows.Forms.GroupBox();
            this.valuePanelDefaultGateway = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSubnetMask = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelIpAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxDipSwitch = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelDipSwitchOn = new Zallevia.EditorSDK.Forms.Label();
            this.labelDipSwitch1 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl5 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.dipSwitchUserControl6 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch2 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl7 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch8 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDipSwitch3 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl8 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch7 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl4 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch4 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl3 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch6 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl2 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch5 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl1 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.flowLayoutPanelControllerSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.readOnlyValuePanelParamInterface = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelFieldbusDeviceName = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelSeperator1 = new Zallevia.EditorSDK.Forms.Label();
            this.readOnlyValuePanelAddresstype = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelIpAddress = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelSubnetmask = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelDefaultGateway = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelSeperator2 = new Zallevia.EditorSDK.Forms.Label();
            this.readOnlyValuePanelMacAddress = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();            
            this.groupBoxConfigSettings.SuspendLayout();
            this.flowLayoutPanelConfigSettings.SuspendLayout();
            this.panelIpConfiguration.SuspendLayout();
            this.groupBoxIpConfiguraion.SuspendLayout();
            this.groupBoxDipSwitch.SuspendLayout();
            this.groupBoxControllerSettings.SuspendLayout();
            this.flowLayoutPanelControllerSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxConfigSettings
            // 
            this.groupBoxConfigSettings.AccessibleDescription = null;
            this.groupBoxConfigSettings.AccessibleName = null;
            resources.ApplyResources(this.groupBoxConfigSettings, "groupBoxConfigSettings");
            this.groupBoxConfigSettings.BackgroundImage = null;
            this.groupBoxConfigSettings.ComponentsEnabled = true;
            this.groupBoxConfigSettings.Controls.Add(this.flowLayoutPanelConfigSettings);
            this.groupBoxConfigSettings.Font = null;
            this.groupBoxConfigSettings.Name = "groupBoxConfigSettings";
            this.groupBoxConfigSettings.TabStop = false;
            this.groupBoxConfigSettings.TranslationKey = null;
            // 
            // flowLayoutPanelConfigSettings
            // 
            this.flowLayoutPanelConfigSettings.AccessibleDescription = null;
            this.flowLayoutPanelConfigSettings.AccessibleName = null;
            resources.ApplyResources(this.flowLayoutPanelConfigSettings, "flowLayoutPanelConfigSettings");
            this.flowLayoutPanelConfigSettings.BackgroundImage = null;
            this.flowLayoutPanelConfigSettings.Controls.Add(this.radioButtonParamInterface);
            this.flowLayoutPanelConfigSettings.Controls.Add(this.panelIpConfiguration);
            this.flowLayoutPanelConfigSettings.Font = null;
            this.flowLayoutPanelConfigSettings.Name = "flowLayoutPanelConfigSettings";
            // 
            // radioButtonParamInterface
            // 
            this.radioButtonParamInterface.AccessibleDescription = null;
            this.radioButtonParamInterface.AccessibleName = null;
            resources.ApplyResources(this.radioButtonParamInterface, "radioButtonParamInterface");
            this.radioButtonParamInterface.BackgroundImage = null;
            this.radioButtonParamInterface.Command = null;
            this.radioButtonParamInterface.EnumBinding = true;
            this.radioButtonParamInterface.Font = null;
            this.radioButtonParamInterface.HideSelection = false;
            this.radioButtonParamInterface.LabelText = "radioButtonParamInterface";
            this.radioButtonParamInterface.LabelWidth = 144;
            this.radioButtonParamInterface.LinkedVar = null;
            this.radioButtonParamInterface.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioButtonParamInterface.Name = "radioButtonParamInterface";
            this.radioButtonParamInterface.RadioButton1Text = "Onboard";
            this.radioButtonParamInterface.RadioButton1Width = 120;
            this.radioButtonParamInterface.RadioButton2Text = "Technologiemodul";
            this.radioButtonParamInterface.RadioButton2Width = 120;
            // 
            // panelIpConfiguration
            // 
            this.panelIpConfiguration.AccessibleDescription = null;
            this.panelIpConfiguration.AccessibleName = null;
            resources.ApplyResources(this.panelIpConfiguration, "panelIpConfiguration");
            this.panelIpConfiguration.BackgroundImage = null;
            this.panelIpConfiguration.Controls.Add(this.radioButtonIpConfiguration);
            this.panelIpConfiguration.Controls.Add(this.radioButtonAutoIpConfiguraion);
            this.panelIpConfiguration.Controls.Add(this.groupBoxIpConfiguraion);
            this.panelIpConfiguration.Font = null;
            this.panelIpConfiguration.Name = "panelIpConfiguration";
            // 
            // radioButtonIpConfiguration
            // 
            this.radioButtonIpConfiguration.AccessibleDescription = null;
            this.radioButtonIpConfiguration.AccessibleName = null;
            resources.ApplyResources(this.radioButtonIpConfiguration, "radioButtonIpConfiguration");
            this.radioButtonIpConfiguration.BackgroundImage = null;
            this.radioButtonIpConfiguration.Font = null;
            this.radioButtonIpConfiguration.Name = "radioButtonIpConfiguration";
            this.radioButtonIpConfiguration.TabStop = true;
            this.radioButtonIpConfiguration.TranslationKey = null;
            this.radioButtonIpConfiguration.UseVisualStyleBackColor = true;
            // 
            // radioButtonAutoIpConfiguraion
            // 
            this.radioButtonAutoIpConfiguraion.AccessibleDescription = null;
            this.radioButtonAutoIpConfiguraion.AccessibleName = null;
            resources.ApplyResources(this.radioButtonAutoIpConfiguraion, "radioButtonAutoIpConfiguraion");
            this.radioButtonAutoIpConfiguraion.BackgroundImage = null;
            this.radioButtonAutoIpConfiguraion.Font = null;
            this.radioButtonAutoIpConfiguraion.Name = "radioButtonAutoIpConfiguraion";
            this.radioButtonAutoIpConfiguraion.TabStop = true;
            this.radioButtonAutoIpConfiguraion.TranslationKey = null;
            this.radioButtonAutoIpConfiguraion.UseVisualStyleBackColor = true;
            // 
            // groupBoxIpConfiguraion
            // 
            this.groupBoxIpConfiguraion.AccessibleDescription = null;
            this.groupBoxIpConfiguraion.AccessibleName = null;
            resources.ApplyResources(this.groupBoxIpConfiguraion, "groupBoxIpConfiguraion");
            this.groupBoxIpConfiguraion.BackgroundImage = null;
            this.groupBoxIpConfiguraion.Controls.Add(this.valuePanelDefaultGateway);
            this.groupBoxIpConfiguraion.Controls.Add(this.valuePanelSubnetMask);
            this.groupBoxIpConfiguraion.Controls.Add(this.valuePanelIpAddress);
            this.groupBoxIpConfiguraion.Font = null;
            this.groupBoxIpConfiguraion.Name = "groupBoxIpConfiguraion";
            this.groupBoxIpConfiguraion.TabStop = false;
            // 
            // valuePanelDefaultGateway
            // 
            this.valuePanelDefaultGateway.AccessibleDescription = null;
            this.valuePanelDefaultGateway.AccessibleName = null;
            resources.ApplyResources(this.valuePanelDefaultGateway, "valuePanelDefaultGateway");
            this.valuePanelDefaultGateway.BackgroundImage = null;
            this.valuePanelDefaultGateway.Command = null;
            this.valuePanelDefaultGateway.DisplayFormat.FormatString = "IP";
            this.valuePanelDefaultGateway.DisplayFormat.ReadOnly = false;
            this.valuePanelDefaultGateway.EditFormat.FormatString = "IP";
            this.valuePanelDefaultGateway.EditFormat.ReadOnly = false;
            this.valuePanelDefaultGateway.Font = null;
            this.valuePanelDefaultGateway.LabelText = "valuePanelDefaultGateway";
            this.valuePanelDefaultGateway.LabelWidth = 144;
            this.valuePanelDefaultGateway.LinkedVar = null;
            this.valuePanelDefaultGateway.MaxValue = 0;
            this.valuePanelDefaultGateway.MinValue = 0;
            this.valuePanelDefaultGateway.Name = "valuePanelDefaultGateway";
            this.valuePanelDefaultGateway.UnitTranslate = false;
            this.valuePanelDefaultGateway.UnitWidth = 15;
            this.valuePanelDefaultGateway.ValueMaxLength = 30;
            this.valuePanelDefaultGateway.ValueText = "";
            this.valuePanelDefaultGateway.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelDefaultGateway.ValueTranslate = false;
            // 
            // valuePanelSubnetMask
            // 
            this.valuePanelSubnetMask.AccessibleDescription = null;
            this.valuePanelSubnetMask.AccessibleName = null;
            resources.ApplyResources(this.valuePanelSubnetMask, "valuePanelSubnetMask");
            this.valuePanelSubnetMask.BackgroundImage = null;
            this.valuePanelSubnetMask.Command = null;
            this.valuePanelSubnetMask.DisplayFormat.FormatString = "IP";
            this.valuePanelSubnetMask.DisplayFormat.ReadOnly = false;
            this.valuePanelSubnetMask.EditFormat.FormatString = "IP";
            this.valuePanelSubnetMask.EditFormat.ReadOnly = false;
            this.valuePanelSubnetMask.Font = null;
            this.valuePanelSubnetMask.LabelText = "valuePanelSubnetMask";
            this.valuePanelSubnetMask.LabelWidth = 144;
            this.valuePanelSubnetMask.LinkedVar = null;
            this.valuePanelSubnetMask.MaxValue = 0;
            this.valuePanelSubnetMask.MinValue = 0;
            this.valuePanelSubnetMask.Name = "valuePanelSubnetMask";
            this.valuePanelSubnetMask.UnitTranslate = false;
            this.valuePanelSubnetMask.UnitWidth = 15;
            this.valuePanelSubnetMask.ValueMaxLength = 30;
            this.valuePanelSubnetMask.ValueText = "";
            this.valuePanelSubnetMask.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelSubnetMask.ValueTranslate = false;
            // 
            // valuePanelIpAddress
            // 
            this.valuePanelIpAddress.AccessibleDescription = null;
            this.valuePanelIpAddress.AccessibleName = null;
            resources.ApplyResources(this.valuePanelIpAddress, "valuePanelIpAddress");
            this.valuePanelIpAddress.BackgroundImage = null;
            this.valuePanelIpAddress.Command = null;
            this.valuePanelIpAddress.DisplayFormat.FormatString = "IP";
            this.valuePanelIpAddress.DisplayFormat.ReadOnly = false;
            this.valuePanelIpAddress.EditFormat.FormatString = "IP";
            this.valuePanelIpAddress.EditFormat.ReadOnly = false;
            this.valuePanelIpAddress.Font = null;
            this.valuePanelIpAddress.LabelText = "valuePanelIpAddress";
            this.valuePanelIpAddress.LabelWidth = 144;
            this.valuePanelIpAddress.LinkedVar = null;
            this.valuePanelIpAddress.MaxValue = 0;
            this.valuePanelIpAddress.MinValue = 0;
            this.valuePanelIpAddress.Name = "valuePanelIpAddress";
            this.valuePanelIpAddress.UnitTranslate = false;
            this.valuePanelIpAddress.UnitWidth = 15;
            this.valuePanelIpAddress.ValueMaxLength = 30;
            this.valuePanelIpAddress.ValueText = "";
            this.valuePanelIpAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelIpAddress.ValueTranslate = false;
            // 
            // groupBoxDipSwitch
            // 
            this.groupBoxDipSwitch.AccessibleDescription = null;
            this.groupBoxDipSwitch.AccessibleName = null;
            resources.ApplyResources(this.groupBoxDipSwitch, "groupBoxDipSwitch");
            this.groupBoxDipSwitch.BackgroundImage = null;
            this.groupBoxDipSwitch.ComponentsEnabled = true;
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitchOn);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch1);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl5);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl6);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch2);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl7);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch8);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch3);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl8);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch7);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl4);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch4);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl3);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch6);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl2);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch5);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl1);
            this.groupBoxDipSwitch.Font = null;
            this.groupBoxDipSwitch.Name = "groupBoxDipSwitch";
            this.groupBoxDipSwitch.TabStop = false;
            this.groupBoxDipSwitch.TranslationKey = null;
            // 
            // labelDipSwitchOn
            // 
            this.labelDipSwitchOn.AccessibleDescription = null;
            this.labelDipSwitchOn.AccessibleName = null;
            resources.ApplyResources(this.labelDipSwitchOn, "labelDipSwitchOn");
            this.labelDipSwitchOn.DisplayFormat.ReadOnly = false;
            this.labelDipSwitchOn.Name = "labelDipSwitchOn";
            this.labelDipSwitchOn.TextVarLink = null;
            this.labelDipSwitchOn.Translate = false;
            // 
            // labelDipSwitch1
            // 
            this.labelDipSwitch1.AccessibleDescription = null;
            this.labelDipSwitch1.AccessibleName = null;
            resources.ApplyResources(this.labelDipSwitch1, "labelDipSwitch1");
            this.labelDipSwitch1.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch1.Font = null;
            this.labelDipSwitch1.Name = "labelDipSwitch1";
            this.labelDipSwitch1.TextVarLink = null;
            this.labelDipSwitch1.Translate = false;
            // 
            // dipSwitchUserControl5
            // 
            this.dipSwitchUserControl5.AccessibleDescription = null;
            this.dipSwitchUserControl5.AccessibleName = null;
            resources.ApplyResources(this.dipSwitchUserControl5, "dipSwitchUserControl5");
            this.dipSwitchUserControl5.BackgroundImage = null;
            this.dipSwitchUserControl5.Command = null;
            this.dipSwitchUserControl5.Font = null;
            this.dipSwitchUserControl5.LinkedVar = null;
            this.dipSwitchUserControl5.Name = "dipSwitchUserControl5";
            this.dipSwitchUserControl5.SwitchWidth = 12;
            // 
            // dipSwitchUserControl6
            // 
            this.dipSwitchUserControl6.AccessibleDescription = null;
            this.dipSwitchUserControl6.AccessibleName = null;
            resources.ApplyResources(this.dipSwitchUserControl6, "dipSwitchUserControl6");
            this.dipSwitchUserControl6.BackgroundImage = null;
            this.dipSwitchUserControl6.Command = null;
            this.dipSwitchUserControl6.Font = null;
            this.dipSwitchUserControl6.LinkedVar = null;
            this.dipSwitchUserControl6.Name = "dipSwitchUserControl6";
            this.dipSwitchUserControl6.SwitchWidth = 12;
            // 
            // labelDipSwitch2
            // 
            this.labelDipSwitch2.AccessibleDescription = null;
            this.labelDipSwitch2.AccessibleName = null;
            resources.ApplyResources(this.labelDipSwitch2, "labelDipSwitch2");
            this.labelDipSwitch2.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch2.Font = null;
            this.labelDipSwitch2.Name = "labelDipSwitch2";
            this.labelDipSwitch2.TextVarLink = null;
            this.labelDipSwitch2.Translate = false;
            // 
            // dipSwitchUserControl7
            // 
            this.dipSwitchUserControl7.AccessibleDescription = null;
            this.dipSwitchUserControl7.AccessibleName = null;
            resources.ApplyResources(this.dipSwitchUserControl7, "dipSwitchUserControl7");
            this.dipSwitchUserControl7.BackgroundImage = null;
            this.dipSwitchUserControl7.Command = null;
            this.dipSwitchUserControl7.Font = null;
            this.dipSwitchUserControl7.LinkedVar = null;
            this.dipSwitchUserControl7.Name = "dipSwitchUserControl7";
            this.dipSwitchUserControl7.SwitchWidth = 12;
            // 
            // labelDipSwitch8
            // 
            this.labelDipSwitch8.AccessibleDescription = null;
            this.labelDipSwitch8.AccessibleName = null;
            resources.ApplyResources(this.labelDipSwitch8, "labelDipSwitch8");
            this.labelDipSwitch8.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch8.Font = null;
            this.labelDipSwitch8.Name = "labelDipSwitch8";
            this.labelDipSwitch8.TextVarLink = null;
            this.labelDipSwitch8.Translate = false;
            // 
            // labelDipSwitch3
            // 
            this.labelDipSwitch3.AccessibleDescription = null;
            this.labelDipSwitch3.AccessibleName = null;
            resources.ApplyResources(this.labelDipSwitch3, "labelDipSwitch3");
            this.labelDipSwitch3.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch3.Font = null;
            this.labelDipSwitch3.Name = "labelDipSwitch3";
            this.labelDipSwitch3.TextVarLink = null;
            this.labelDipSwitch3.Translate = false;
            // 
            // dipSwitchUserControl8
            // 
            this.dipSwitchUserControl8.AccessibleDescription = null;
            this.dipSwitchUserControl8.AccessibleName = null;
            resources.ApplyResources(this.dipSwitchUserControl8, "dipSwitchUserControl8");
            this.dipSwitchUserControl8.BackgroundImage = null;
            this.dipSwitchUserControl8.Command = null;
            this.dipSwitchUserControl8.Font = null;
            this.dipSwitchUserControl8.LinkedVar = null;
            this.dipSwitchUserControl8.Name = "dipSwitchUserControl8";
            this.dipSwitchUserControl8.SwitchWidth = 12;
            // 
            // labelDipSwitch7
            // 
            this.labelDipSwitch7.AccessibleDescription = null;
            this.labelDipSwitch7.AccessibleName = null;
            resources.ApplyResources(this.labelDipSwitch7, "labelDipSwitch7");
            this.labelDipSwitch7.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch7.Font = null;
            this.labelDipSwitch7.Name = "labelDipSwitch7";
            this.labelDipSwitch7.TextVarLink = null;
            this.labelDipSwitch7.Translate = false;
            // 
            // dipSwitchUserControl4
            // 
            this.dipSwitchUserControl4.AccessibleDescription = null;
            this.dipSwitchUserControl4.AccessibleName = null;
            resources.ApplyResources(this.dipSwitchUserControl4, "dipSwitchUserControl4");
            this.dipSwitchUserControl4.BackgroundImage = null;
            this.dipSwitchUserControl4.Command = null;
            this.dipSwitchUserControl4.Font = null;
            this.dipSwitchUserControl4.LinkedVar = null;
            this.dipSwitchUserControl4.Name = "dipSwitchUserControl4";
            this.dipSwitchUserControl4.SwitchWidth = 12;
            // 
            // labelDipSwitch4
            // 
            this.labelDipSwitch4.AccessibleDescription = null;
            this.labelDipSwitch4.AccessibleName = null;
            resources.ApplyResources(this.labelDipSwitch4, "labelDipSwitch4");
            this.labelDipSwitch4.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch4.Font = null;
            this.labelDipSwitch4.Name = "labelDipSwitch4";
            this.labelDipSwitch4.TextVarLink = null;
            this.labelDipSwitch4.Translate = false;
            // 
            // dipSwitchUserControl3
            // 
            this.dipSwitchUserControl3.AccessibleDescription = null;
            this.dipSwitchUserControl3.AccessibleName = null;
            resources.ApplyResources(this.dipSwitchUserControl3, "dipSwitchUserControl3");
            this.dipSwitchUserControl3.BackgroundImage = null;
            this.dipSwitchUserControl3.Command = null;
            this.dipSwitchUserControl3.Font = null;
            this.dipSwitchUserControl3.LinkedVar = null;
            this.dipSwitchUserControl3.Name = "dipSwitchUserControl3";
            this.dipSwitchUserControl3.SwitchWidth = 12;
            // 
            // labelDipSwitch6
            // 
            this.labelDipSwitch6.AccessibleDescription = null;
            this.labelDipSwitch6.AccessibleName = null;
            resources.ApplyResources(this.labelDipSwitch6, "labelDipSwitch6");
            this.labelDipSwitch6.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch6.Font = null;
            this.labelDipSwitch6.Name = "labelDipSwitch6";
            this.labelDipSwitch6.TextVarLink = null;
            this.labelDipSwitch6.Translate = false;
            // 
            // dipSwitchUserControl2
            // 
            this.dipSwitchUserControl2.AccessibleDescription = null;
            this.dipSwitchUserControl2.AccessibleName = null;
            resources.ApplyResources(this.dipSwitchUserControl2, "dipSwitchUserControl2");
            this.dipSwitchUserControl2.BackgroundImage = null;
            this.dipSwitchUserControl2.Command = null;
            this.dipSwitchUserControl2.Font = null;
            this.dipSwitchUserControl2.LinkedVar = null;
            this.dipSwitchUserControl2.Name = "dipSwitchUserControl2";
            this.dipSwitchUserControl2.SwitchWidth = 12;
            // 
            // labelDipSwitch5
            // 
            this.labelDipSwitch5.AccessibleDescription = null;
            this.labelDipSwitch5.AccessibleName = null;
            resources.ApplyResources(this.labelDipSwitch5, "labelDipSwitch5");
            this.labelDipSwitch5.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch5.Font = null;
            this.labelDipSwitch5.Name = "labelDipSwitch5";
            this.labelDipSwitch5.TextVarLink = null;
            this.labelDipSwitch5.Translate = false;
            // 
            // dipSwitchUserControl1
            // 
            this.dipSwitchUserControl1.AccessibleDescription = null;
            this.dipSwitchUserControl1.AccessibleName = null;
            resources.ApplyResources(this.dipSwitchUserControl1, "dipSwitchUserControl1");
            this.dipSwitchUserControl1.BackgroundImage = null;
            this.dipSwitchUserControl1.Command = null;
            this.dipSwitchUserControl1.Font = null;
            this.dipSwitchUserControl1.LinkedVar = null;
            this.dipSwitchUserControl1.Name = "dipSwitchUserControl1";
            this.dipSwitchUserControl1.SwitchWidth = 12;
            // 
            // groupBoxControllerSettings
            // 
            this.groupBoxControllerSettings.AccessibleDescription = null;
            this.groupBoxControllerSettings.AccessibleName = null;
            resources.ApplyResources(this.groupBoxControllerSettings, "groupBoxControllerSettings");
            this.groupBoxControllerSettings.BackgroundImage = null;
            this.groupBoxControllerSettings.ComponentsEnabled = true;
            this.groupBoxControllerSettings.Controls.Add(this.flowLayoutPanelControllerSettings);
            this.groupBoxControllerSettings.Font = null;
            this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.TabStop = false;
            this.groupBoxControllerSettings.TranslationKey = null;
            // 
            // flowLayoutPanelControllerSettings
            // 
            this.flowLayoutPanelControllerSettings.AccessibleDescription = null;
            this.flowLayoutPanelControllerSettings.AccessibleName = null;
            resources.ApplyResources(this.flowLayoutPanelControllerSettings, "flowLayoutPanelControllerSettings");
            this.flowLayoutPanelControllerSettings.BackgroundImage = null;
            this.flowLayoutPanelControllerSettings.Controls.Add(this.readOnlyValuePanelParamInterface);
            this.flowLayoutPanelControllerSettings.Controls.Add(this.readOnlyValuePanelFieldbusDeviceName);
            this.flowLayoutPanelControllerSettings.Controls.Add(this.labelSeperator1);
            this.flowLayoutPanelControllerSettings.Controls.Add(this.readOnlyValuePanelAddresstype);
            this.flowLayoutPanelControllerSettings.Controls.Add(this.readOnlyValuePanelIpAddress);
            this.flowLayoutPanelControllerSettings.Controls.Add(this.readOnlyValuePanelSubnetmask);
            this.flowLayoutPanelControllerSettings.Controls.Add(this.readOnlyValuePanelDefaultGateway);
            this.flowLayoutPanelControllerSettings.Controls.Add(this.labelSeperator2);
            this.flowLayoutPanelControllerSettings.Controls.Add(this.readOnlyValuePanelMacAddress);
            this.flowLayoutPanelControllerSettings.Font = null;
            this.flowLayoutPanelControllerSettings.Name = "flowLayoutPanelControllerSettings";
            // 
            // readOnlyValuePanelParamInterface
            // 
            this.readOnlyValuePanelParamInterface.AccessibleDescription = null;
            this.readOnlyValuePanelParamInterface.AccessibleName = null;
            resources.ApplyResources(this.readOnlyValuePanelParamInterface, "readOnlyValuePanelParamInterface");
            this.readOnlyValuePanelParamInterface.BackgroundImage = null;
            this.readOnlyValuePanelParamInterface.Command = null;
            this.readOnlyValuePanelParamInterface.EnumBinding = true;
            this.readOnlyValuePanelParamInterface.LabelText = "readOnlyValuePanelParamInterface";
            this.readOnlyValuePanelParamInterface.LabelWidth = 144F;
            this.readOnlyValuePanelParamInterface.LinkedVar = null;
            this.readOnlyValuePanelParamInterface.Name = "readOnlyValuePanelParamInterface";
            this.readOnlyValuePanelParamInterface.TabStop = false;
            this.readOnlyValuePanelParamInterface.UnitText = "";
            this.readOnlyValuePanelParamInterface.UnitTranslate = false;
            this.readOnlyValuePanelParamInterface.UnitWidth = 0F;
            variantFormat12.ReadOnly = false;
            this.readOnlyValuePanelParamInterface.ValueDisplayFormat = variantFormat12;
            this.readOnlyValuePanelParamInterface.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelParamInterface.ValueText = "";
            this.readOnlyValuePanelParamInterface.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.readOnlyValuePanelParamInterface.ValueTranslate = true;
            // 
            // readOnlyValuePanelFieldbusDeviceName
            // 
            this.readOnlyValuePanelFieldbusDeviceName.AccessibleDescription = null;
            this.readOnlyValuePanelFieldbusDeviceName.AccessibleName = null;
            resources.ApplyResources(this.readOnlyValuePanelFieldbusDeviceName, "readOnlyValuePanelFieldbusDeviceName");
            this.readOnlyValuePanelFieldbusDeviceName.BackgroundImage = null;
            this.readOnlyValuePanelFieldbusDeviceName.Command = null;
            this.readOnlyValuePanelFieldbusDeviceName.LabelText = "readOnlyValuePanelFieldbusDeviceName";
            this.readOnlyValuePanelFieldbusDeviceName.LabelWidth = 144F;
            this.readOnlyValuePanelFieldbusDeviceName.LinkedVar = null;
            this.readOnlyValuePanelFieldbusDeviceName.Name = "readOnlyValuePanelFieldbusDeviceName";
            this.readOnlyValuePanelFieldbusDeviceName.TabStop = false;
            this.readOnlyValuePanelFieldbusDeviceName.UnitText = "";
            this.readOnlyValuePanelFieldbusDeviceName.UnitTranslate = false;
            this.readOnlyValuePanelFieldbusDeviceName.UnitWidth = 0F;
            variantFormat11.ReadOnly = false;
            this.readOnlyValuePanelFieldbusDeviceName.ValueDisplayFormat = variantFormat11;
            this.readOnlyValuePanelFieldbusDeviceName.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelFieldbusDeviceName.ValueText = "";
            this.readOnlyValuePanelFieldbusDeviceName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelSeperator1
            // 
            this.labelSeperator1.AccessibleDescription = null;
            this.labelSeperator1.AccessibleName = null;
            resources.ApplyResources(this.labelSeperator1, "labelSeperator1");
            this.labelSeperator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator1.DisplayFormat.ReadOnly = false;
            this.labelSeperator1.Font = null;
            this.labelSeperator1.Name = "labelSeperator1";
            this.labelSeperator1.TextVarLink = null;
            // 
            // readOnlyValuePanelAddresstype
            // 
            this.readOnlyValuePanelAddresstype.AccessibleDescription = null;
            this.readOnlyValuePanelAddresstype.AccessibleName = null;
            resources.ApplyResources(this.readOnlyValuePanelAddresstype, "readOnlyValuePanelAddresstype");
            this.readOnlyValuePanelAddresstype.BackgroundImage = null;
            this.readOnlyValuePanelAddresstype.Command = null;
            this.readOnlyValuePanelAddresstype.EnumBinding = true;
            this.readOnlyValuePanelAddresstype.LabelText = "readOnlyValuePanelAddresstype";
            this.readOnlyValuePanelAddresstype.LabelWidth = 144F;
            this.readOnlyValuePanelAddresstype.LinkedVar = null;
            this.readOnlyValuePanelAddresstype.Name = "readOnlyValuePanelAddresstype";
            this.readOnlyValuePanelAddresstype.TabStop = false;
            this.readOnlyValuePanelAddresstype.UnitText = "";
            this.readOnlyValuePanelAddresstype.UnitTranslate = false;
            this.readOnlyValuePanelAddresstype.UnitWidth = 0F;
            variantFormat7.ReadOnly = false;
            this.readOnlyValuePanelAddresstype.ValueDisplayFormat = variantFormat7;
            this.readOnlyValuePanelAddresstype.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelAddresstype.ValueText = "";
            this.readOnlyValuePanelAddresstype.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.readOnlyValuePanelAddresstype.ValueTranslate = true;
            // 
            // readOnlyValuePanelIpAddress
            // 
            this.readOnlyValuePanelIpAddress.AccessibleDescription = null;
            this.readOnlyValuePanelIpAddress.AccessibleName = null;
            resources.ApplyResources(this.readOnlyValuePanelIpAddress, "readOnlyValuePanelIpAddress");
            this.readOnlyValuePanelIpAddress.BackgroundImage = null;
            this.readOnlyValuePanelIpAddress.Command = null;
            this.readOnlyValuePanelIpAddress.LabelText = "readOnlyValuePanelIpAddress";
            this.readOnlyValuePanelIpAddress.LabelWidth = 144F;
            this.readOnlyValuePanelIpAddress.LinkedVar = null;
            this.readOnlyValuePanelIpAddress.Name = "readOnlyValuePanelIpAddress";
            this.readOnlyValuePanelIpAddress.TabStop = false;
            this.readOnlyValuePanelIpAddress.UnitText = "";
            this.readOnlyValuePanelIpAddress.UnitTranslate = false;
            this.readOnlyValuePanelIpAddress.UnitWidth = 0F;
            variantFormat10.FormatString = "IP";
            variantFormat10.ReadOnly = false;
            this.readOnlyValuePanelIpAddress.ValueDisplayFormat = variantFormat10;
            this.readOnlyValuePanelIpAddress.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelIpAddress.ValueText = "";
            this.readOnlyValuePanelIpAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelSubnetmask
            // 
            this.readOnlyValuePanelSubnetmask.AccessibleDescription = null;
            this.readOnlyValuePanelSubnetmask.AccessibleName = null;
            resources.ApplyResources(this.readOnlyValuePanelSubnetmask, "readOnlyValuePanelSubnetmask");
            this.readOnlyValuePanelSubnetmask.BackgroundImage = null;
            this.readOnlyValuePanelSubnetmask.Command = null;
            this.readOnlyValuePanelSubnetmask.LabelText = "readOnlyValuePanelSubnetmask";
            this.readOnlyValuePanelSubnetmask.LabelWidth = 144F;
            this.readOnlyValuePanelSubnetmask.LinkedVar = null;
            this.readOnlyValuePanelSubnetmask.Name = "readOnlyValuePanelSubnetmask";
            this.readOnlyValuePanelSubnetmask.TabStop = false;
            this.readOnlyValuePanelSubnetmask.UnitText = "";
            this.readOnlyValuePanelSubnetmask.UnitTranslate = false;
            this.readOnlyValuePanelSubnetmask.UnitWidth = 0F;
            variantFormat9.FormatString = "IP";
            variantFormat9.ReadOnly = false;
            this.readOnlyValuePanelSubnetmask.ValueDisplayFormat = variantFormat9;
            this.readOnlyValuePanelSubnetmask.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelSubnetmask.ValueText = "";
            this.readOnlyValuePanelSubnetmask.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelDefaultGateway
            // 
            this.readOnlyValuePanelDefaultGateway.AccessibleDescription = null;
            this.readOnlyValuePanelDefaultGateway.AccessibleName = null;
            resources.ApplyResources(this.readOnlyValuePanelDefaultGateway, "readOnlyValuePanelDefaultGateway");
            this.readOnlyValuePanelDefaultGateway.BackgroundImage = null;
            this.readOnlyValuePanelDefaultGateway.Command = null;
            this.readOnlyValuePanelDefaultGateway.LabelText = "readOnlyValuePanelDefaultGateway";
            this.readOnlyValuePanelDefaultGateway.LabelWidth = 144F;
            this.readOnlyValuePanelDefaultGateway.LinkedVar = null;
            this.readOnlyValuePanelDefaultGateway.Name = "readOnlyValuePanelDefaultGateway";
            this.readOnlyValuePanelDefaultGateway.TabStop = false;
            this.readOnlyValuePanelDefaultGateway.UnitText = "";
            this.readOnlyValuePanelDefaultGateway.UnitTranslate = false;
            this.readOnlyValuePanelDefaultGateway.UnitWidth = 0F;
            variantFormat8.FormatString = "IP";
            variantFormat8.ReadOnly = false;
            this.readOnlyValuePanelDefaultGateway.ValueDisplayFormat = variantFormat8;
            this.readOnlyValuePanelDefaultGateway.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelDefaultGateway.ValueText = "";
            this.readOnlyValuePanelDefaultGateway.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelSeperator2
            // 
            this.labelSeperator2.AccessibleDescription = null;
            this.labelSeperator2.AccessibleName = null;
            resources.ApplyResources(this.labelSeperator2, "labelSeperator2");
            this.labelSeperator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator2.DisplayFormat.ReadOnly = false;
            this.labelSeperator2.Font = null;
            this.labelSeperator2.Name = "labelSeperator2";
            this.labelSeperator2.TextVarLink = null;
            // 
            // readOnlyValuePanelMacAddress
            // 
            this.readOnlyValuePanelMacAddress.AccessibleDescription = null;
            this.readOnlyValuePanelMacAddress.AccessibleName = null;
            resources.ApplyResources(this.readOnlyValuePanelMacAddress, "readOnlyValuePanelMacAddress");
            this.readOnlyValuePanelMacAddress.BackgroundImage = null;
            this.readOnlyValuePanelMacAddress.Command = null;
            this.readOnlyValuePanelMacAddress.LabelText = "readOnlyValuePanelMacAddress";
            this.readOnlyValuePanelMacAddress.LabelWidth = 144F;
            this.readOnlyValuePanelMacAddress.LinkedVar = null;
            this.readOnlyValuePanelMacAddress.Name = "readOnlyValuePanelMacAddress";
            this.readOnlyValuePanelMacAddress.TabStop = false;
            this.readOnlyValuePanelMacAddress.UnitText = "";
            this.readOnlyValuePanelMacAddress.UnitTranslate = false;
            this.readOnlyValuePanelMacAddress.UnitWidth = 0F;
            variantFormat13.ReadOnly = false;
            this.readOnlyValuePanelMacAddress.ValueDisplayFormat = variantFormat13;
            this.readOnlyValuePanelMacAddress.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelMacAddress.ValueText = "";
            this.readOnlyValuePanelMacAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // warningControl
            // 
            this.warningControl.AccessibleDescription = null;
            this.warningControl.AccessibleName = null;
            resources.ApplyResources(this.warningControl, "warningControl");
            this.warningControl.BackgroundImage = null;
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.DangerousNameTranslationKey = null;
            this.warningControl.Font = null;
            this.warningControl.Name = "warningControl";
            this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.Max;
            // 
            // EthernetIpOperationParametersPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.groupBoxConfigSettings);
            this.Controls.Add(this.groupBoxControllerSettings);
            this.Controls.Add(this.groupBoxDipSwitch);
            this.DoubleBuffered = true;
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "EthernetIpOperationParametersPanel";
            this.Controls.SetChildIndex(this.groupBoxDipSwitch, 0);
            this.Controls.SetChildIndex(this.groupBoxControllerSettings, 0);
            this.Controls.SetChildIndex(this.groupBoxConfigSettings, 0);
            this.Controls.SetChildIndex(this.warningControl, 0);
            this.groupBoxConfigSettings.ResumeLayout(false);
            this.flowLayoutPanelConfigSettings.ResumeLayout(false);
            this.panelIpConfiguration.ResumeLayout(false);
            this.panelIpConfiguration.PerformLayout();
            this.groupBoxIpConfiguraion.ResumeLayout(false);
            this.groupBoxDipSwitch.ResumeLayout(false);
            this.groupBoxControllerSettings.ResumeLayout(false);
            this.flowLayoutPanelControllerSettings.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    #endregion
  }
}
