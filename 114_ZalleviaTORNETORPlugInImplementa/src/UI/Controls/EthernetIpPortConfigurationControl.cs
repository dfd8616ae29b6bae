/*
 * Provides an editor panel for an EtherNet/IP port, where a user picks automatic or manual port
 * configuration and, for manual, a speed and a duplex mode, while three read-only panels show the
 * values the controller currently reports. The hosting page wires each child control to a
 * parameter variable through the public properties. InitSP subscribes to the device's online flag
 * and to the auto radio button, and both events lead to UpdateControls, which greys out parts of
 * the panel. CleanupSP removes the same two handlers. The nested filter classes limit what the two
 * combo boxes offer.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls
{
  /// <summary>
  /// This class contains the sub parametrization control for the EtherNet/IP port configuration.
  /// </summary>
  public class EthernetIpPortConfigurationControl : CmmoBaseUserControl
  {
    #region auto generated code using VS UserControl designer

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container holds the designer-created group boxes and radio buttons that
      // were constructed with it, so disposing it releases them together.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
      Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
      Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
      this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.readOnlyValuePanelDuplexMode = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
      this.readOnlyValuePanelSpeed = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
      this.readOnlyValuePanelConfigurationMode = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
      this.groupBoxConfigSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.radioButtonAutoConfiguration = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
      this.groupBoxManualConfiguraion = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.comboBoxDuplexMode = new Zallevia.EditorSDK.Forms.ComboBox();
      this.labelDuplexMode = new Zallevia.EditorSDK.Forms.Label();
      this.comboBoxSpeed = new Zallevia.EditorSDK.Forms.ComboBox();
      this.labelSpeed = new Zallevia.EditorSDK.Forms.Label();
      this.radioButtonManualConfiguraion = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
      this.groupBoxControllerSettings.SuspendLayout();
      this.groupBoxConfigSettings.SuspendLayout();
      this.groupBoxManualConfiguraion.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxControllerSettings
      // 
      this.groupBoxControllerSettings.ComponentsEnabled = true;
      this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelDuplexMode);
      this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelSpeed);
      this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelConfigurationMode);
      this.groupBoxControllerSettings.Location = new System.Drawing.Point(257, 3);
      this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
      this.groupBoxControllerSettings.Size = new System.Drawing.Size(303, 130);
      this.groupBoxControllerSettings.TabIndex = 3;
      this.groupBoxControllerSettings.TabStop = false;
      this.groupBoxControllerSettings.Text = "groupBoxControllerSettings";
      this.groupBoxControllerSettings.TranslationKey = null;
      // 
      // readOnlyValuePanelDuplexMode
      // 
      this.readOnlyValuePanelDuplexMode.Command = null;
      this.readOnlyValuePanelDuplexMode.EnumBinding = true;
      this.readOnlyValuePanelDuplexMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.readOnlyValuePanelDuplexMode.LabelText = "readOnlyValuePanelDuplexMode";
      this.readOnlyValuePanelDuplexMode.LabelWidth = 120F;
      this.readOnlyValuePanelDuplexMode.LinkedVar = null;
      this.readOnlyValuePanelDuplexMode.Location = new System.Drawing.Point(6, 89);
      this.readOnlyValuePanelDuplexMode.Name = "readOnlyValuePanelDuplexMode";
      this.readOnlyValuePanelDuplexMode.Size = new System.Drawing.Size(291, 24);
      this.readOnlyValuePanelDuplexMode.TabIndex = 95;
      this.readOnlyValuePanelDuplexMode.TabStop = false;
      this.readOnlyValuePanelDuplexMode.UnitText = "";
      this.readOnlyValuePanelDuplexMode.UnitTranslate = false;
      this.readOnlyValuePanelDuplexMode.UnitWidth = 0F;
      variantFormat1.ReadOnly = false;
      this.readOnlyValuePanelDuplexMode.ValueDisplayFormat = variantFormat1;
      this.readOnlyValuePanelDuplexMode.ValueForeColor = System.Drawing.SystemColors.WindowText;
      this.readOnlyValuePanelDuplexMode.ValueText = "";
      this.readOnlyValuePanelDuplexMode.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.readOnlyValuePanelDuplexMode.ValueTranslate = true;
      // 
      // readOnlyValuePanelSpeed
      // 
      this.readOnlyValuePanelSpeed.Command = null;
      this.readOnlyValuePanelSpeed.EnumBinding = true;
      this.readOnlyValuePanelSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.readOnlyValuePanelSpeed.LabelText = "readOnlyValuePanelSpeed";
      this.readOnlyValuePanelSpeed.LabelWidth = 120F;
      this.readOnlyValuePanelSpeed.LinkedVar = null;
      this.readOnlyValuePanelSpeed.Location = new System.Drawing.Point(6, 65);
      this.readOnlyValuePanelSpeed.Name = "readOnlyValuePanelSpeed";
      this.readOnlyValuePanelSpeed.Size = new System.Drawing.Size(291, 24);
      this.readOnlyValuePanelSpeed.TabIndex = 94;
      this.readOnlyValuePanelSpeed.TabStop = false;
      this.readOnlyValuePanelSpeed.UnitText = "";
      this.readOnlyValuePanelSpeed.UnitTranslate = false;
      this.readOnlyValuePanelSpeed.UnitWidth = 0F;
      variantFormat2.ReadOnly = false;
      this.readOnlyValuePanelSpeed.ValueDisplayFormat = variantFormat2;
      this.readOnlyValuePanelSpeed.ValueForeColor = System.Drawing.SystemColors.WindowText;
      this.readOnlyValuePanelSpeed.ValueText = "";
      this.readOnlyValuePanelSpeed.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.readOnlyValuePanelSpeed.ValueTranslate = true;
      // 
      // readOnlyValuePanelConfigurationMode
      // 
      this.readOnlyValuePanelConfigurationMode.Command = null;
      this.readOnlyValuePanelConfigurationMode.EnumBinding = true;
      this.readOnlyValuePanelConfigurationMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.readOnlyValuePanelConfigurationMode.LabelText = "readOnlyValuePanelConfigurationModus";
      this.readOnlyValuePanelConfigurationMode.LabelWidth = 120F;
      this.readOnlyValuePanelConfigurationMode.LinkedVar = null;
      this.readOnlyValuePanelConfigurationMode.Location = new System.Drawing.Point(6, 19);
      this.readOnlyValuePanelConfigurationMode.Name = "readOnlyValuePanelConfigurationMode";
      this.readOnlyValuePanelConfigurationMode.Size = new System.Drawing.Size(291, 24);
      this.readOnlyValuePanelConfigurationMode.TabIndex = 93;
      this.readOnlyValuePanelConfigurationMode.TabStop = false;
      this.readOnlyValuePanelConfigurationMode.UnitText = "";
      this.readOnlyValuePanelConfigurationMode.UnitTranslate = false;
      this.readOnlyValuePanelConfigurationMode.UnitWidth = 0F;
      variantFormat3.ReadOnly = false;
      this.readOnlyValuePanelConfigurationMode.ValueDisplayFormat = variantFormat3;
      this.readOnlyValuePanelConfigurationMode.ValueForeColor = System.Drawing.SystemColors.WindowText;
      this.readOnlyValuePanelConfigurationMode.ValueText = "";
      this.readOnlyValuePanelConfigurationMode.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.readOnlyValuePanelConfigurationMode.ValueTranslate = true;
      // 
      // groupBoxConfigSettings
      // 
      this.groupBoxConfigSettings.ComponentsEnabled = true;
      this.groupBoxConfigSettings.Controls.Add(this.radioButtonAutoConfiguration);
      this.groupBoxConfigSettings.Controls.Add(this.groupBoxManualConfiguraion);
      this.groupBoxConfigSettings.Location = new System.Drawing.Point(3, 3);
      this.groupBoxConfigSettings.Name = "groupBoxConfigSettings";
      this.groupBoxConfigSettings.Size = new System.Drawing.Size(248, 130);
      this.groupBoxConfigSettings.TabIndex = 2;
      this.groupBoxConfigSettings.TabStop = false;
      this.groupBoxConfigSettings.Text = "groupBoxConfigSettings";
      this.groupBoxConfigSettings.TranslationKey = null;
      // 
      // radioButtonAutoConfiguration
      // 
      this.radioButtonAutoConfiguration.AutoSize = true;
      this.radioButtonAutoConfiguration.Location = new System.Drawing.Point(19, 19);
      this.radioButtonAutoConfiguration.Name = "radioButtonAutoConfiguration";
      this.radioButtonAutoConfiguration.Size = new System.Drawing.Size(163, 17);
      this.radioButtonAutoConfiguration.TabIndex = 1;
      this.radioButtonAutoConfiguration.TabStop = true;
      this.radioButtonAutoConfiguration.Text = "radioButtonAutoConfiguration";
      this.radioButtonAutoConfiguration.TranslationKey = null;
      this.radioButtonAutoConfiguration.UseVisualStyleBackColor = true;
      // 
      // groupBoxManualConfiguraion
      // 
      this.groupBoxManualConfiguraion.ComponentsEnabled = true;
      this.groupBoxManualConfiguraion.Controls.Add(this.comboBoxDuplexMode);
      this.groupBoxManualConfiguraion.Controls.Add(this.labelDuplexMode);
      this.groupBoxManualConfiguraion.Controls.Add(this.comboBoxSpeed);
      this.groupBoxManualConfiguraion.Controls.Add(this.labelSpeed);
      this.groupBoxManualConfiguraion.Controls.Add(this.radioButtonManualConfiguraion);
      this.groupBoxManualConfiguraion.Location = new System.Drawing.Point(8, 42);
      this.groupBoxManualConfiguraion.Name = "groupBoxManualConfiguraion";
      this.groupBoxManualConfiguraion.Size = new System.Drawing.Size(233, 80);
      this.groupBoxManualConfiguraion.TabIndex = 3;
      this.groupBoxManualConfiguraion.TabStop = false;
      this.groupBoxManualConfiguraion.Text = "     ";
      this.groupBoxManualConfiguraion.TranslationKey = null;
      // 
      // comboBoxDuplexMode
      // 
      this.comboBoxDuplexMode.ComboBoxFilter = null;
      this.comboBoxDuplexMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxDuplexMode.FormattingEnabled = true;
      this.comboBoxDuplexMode.Location = new System.Drawing.Point(130, 47);
      this.comboBoxDuplexMode.Name = "comboBoxDuplexMode";
      this.comboBoxDuplexMode.Size = new System.Drawing.Size(94, 21);
      this.comboBoxDuplexMode.TabIndex = 6;
      // 
      // labelDuplexMode
      // 
      this.labelDuplexMode.AutoSize = true;
      this.labelDuplexMode.DisplayFormat.ReadOnly = false;
      this.labelDuplexMode.Location = new System.Drawing.Point(8, 50);
      this.labelDuplexMode.Name = "labelDuplexMode";
      this.labelDuplexMode.Size = new System.Drawing.Size(89, 13);
      this.labelDuplexMode.TabIndex = 5;
      this.labelDuplexMode.Text = "labelDuplexMode";
      this.labelDuplexMode.TextVarLink = null;
      // 
      // comboBoxSpeed
      // 
      this.comboBoxSpeed.ComboBoxFilter = null;
      this.comboBoxSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxSpeed.DynamicallyEnumerated = true;
      this.comboBoxSpeed.FormattingEnabled = true;
      this.comboBoxSpeed.Location = new System.Drawing.Point(130, 20);
      this.comboBoxSpeed.Name = "comboBoxSpeed";
      this.comboBoxSpeed.Size = new System.Drawing.Size(94, 21);
      this.comboBoxSpeed.TabIndex = 4;
      // 
      // labelSpeed
      // 
      this.labelSpeed.AutoSize = true;
      this.labelSpeed.DisplayFormat.ReadOnly = false;
      this.labelSpeed.Location = new System.Drawing.Point(8, 23);
      this.labelSpeed.Name = "labelSpeed";
      this.labelSpeed.Size = new System.Drawing.Size(60, 13);
      this.labelSpeed.TabIndex = 3;
      this.labelSpeed.Text = "labelSpeed";
      this.labelSpeed.TextVarLink = null;
      // 
      // radioButtonManualConfiguraion
      // 
      this.radioButtonManualConfiguraion.AutoSize = true;
      this.radioButtonManualConfiguraion.Location = new System.Drawing.Point(11, -2);
      this.radioButtonManualConfiguraion.Name = "radioButtonManualConfiguraion";
      this.radioButtonManualConfiguraion.Size = new System.Drawing.Size(173, 17);
      this.radioButtonManualConfiguraion.TabIndex = 2;
      this.radioButtonManualConfiguraion.TabStop = true;
      this.radioButtonManualConfiguraion.Text = "radioButtonManualConfiguraion";
      this.radioButtonManualConfiguraion.TranslationKey = null;
      this.radioButtonManualConfiguraion.UseVisualStyleBackColor = true;
      // 
      // EthernetIpPortConfigurationControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.groupBoxControllerSettings);
      this.Controls.Add(this.groupBoxConfigSettings);
      this.Name = "EthernetIpPortConfigurationControl";
      this.Size = new System.Drawing.Size(563, 139);
      this.groupBoxControllerSettings.ResumeLayout(false);
      this.groupBoxConfigSettings.ResumeLayout(false);
      this.groupBoxConfigSettings.PerformLayout();
      this.groupBoxManualConfiguraion.ResumeLayout(false);
      this.groupBoxManualConfiguraion.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
    private ReadOnlyValuePanel readOnlyValuePanelDuplexMode;
    private ReadOnlyValuePanel readOnlyValuePanelSpeed;
    private ReadOnlyValuePanel readOnlyValuePanelConfigurationMode;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxConfigSettings;
    private Zallevia.EditorSDK.Forms.RadioButton radioButtonAutoConfiguration;
    /// <summary>
    /// The manual radio button is a child of this group box, placed at y = -2 so it sits in the
    /// frame edge, while the auto radio button belongs to the outer group box. They are in
    /// different containers, so they are not paired by container, and both are given the same
    /// GroupVarLink instead.
    /// </summary>
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxManualConfiguraion;
    private Zallevia.EditorSDK.Forms.ComboBox comboBoxDuplexMode;
    private Zallevia.EditorSDK.Forms.Label labelDuplexMode;
    private Zallevia.EditorSDK.Forms.ComboBox comboBoxSpeed;
    private Zallevia.EditorSDK.Forms.Label labelSpeed;
    private Zallevia.EditorSDK.Forms.RadioButton radioButtonManualConfiguraion;
    #region custom code

    /// <summary>
    /// Constructor of the Port Configuration control class.
    /// </summary>
    public EthernetIpPortConfigurationControl()
    {
      // This must run first, because the combo boxes that get filters below are created inside
      // InitializeComponent.
      InitializeComponent();

      // Without these filters the combo boxes would also list entries the filters reject, such as
      // Undefined.
      comboBoxDuplexMode.ComboBoxFilter = new PortDuplexModeFilter();
      comboBoxSpeed.ComboBoxFilter = new PortSpeedFilter();
    }

    /// <summary>
    /// The setter binds one variable to both radio buttons, and each button gets a different
    /// GroupIndex in SetupDataBinding. The getter reads the variable back only from the manual
    /// button, so the two links must stay identical.
    /// </summary>
    public TypeEthernetIpPortConfigurationModeT SettingsConfigModeGroupVarLink
    {
      get { return (TypeEthernetIpPortConfigurationModeT)this.radioButtonManualConfiguraion.GroupVarLink; }
      set
      {
        this.radioButtonManualConfiguraion.GroupVarLink = value;
        this.radioButtonAutoConfiguration.GroupVarLink = value;
      }
    }

    public TypeEthernetIpPortSpeedT SettingsSpeedValueVarLink
    {
      get { return (TypeEthernetIpPortSpeedT)this.comboBoxSpeed.ValueVarLink; }
      set { this.comboBoxSpeed.ValueVarLink = value; }
    }

    public TypeEthernetIpPortDuplexModeT SettingsDuplexModeValueVarLink
    {
      get { return (TypeEthernetIpPortDuplexModeT)this.comboBoxDuplexMode.ValueVarLink; }
      set { this.comboBoxDuplexMode.ValueVarLink = value; }
    }

    /// <summary>
    /// The Controller* properties feed the read-only panels, which only display values, while the
    /// Settings* properties feed the controls the user edits.
    /// </summary>
    public TypeEthernetIpPortConfigurationModeT ControllerConfigModeValueVarLink
    {
      get { return (TypeEthernetIpPortConfigurationModeT)this.readOnlyValuePanelConfigurationMode.ValueVarLink; }
      set { this.readOnlyValuePanelConfigurationMode.ValueVarLink = value; }
    }

    public TypeEthernetIpPortSpeedT ControllerSpeedValueVarLink
    {
      get { return (TypeEthernetIpPortSpeedT)this.readOnlyValuePanelSpeed.ValueVarLink; }
      set { this.readOnlyValuePanelSpeed.ValueVarLink = value; }
    }

    public TypeEthernetIpPortDuplexModeT ControllerDuplexModeValueVarLink
    {
      get { return (TypeEthernetIpPortDuplexModeT)this.readOnlyValuePanelDuplexMode.ValueVarLink; }
      set { this.readOnlyValuePanelDuplexMode.ValueVarLink = value; }
    }

    /// <summary>
    /// Setup this UserControl.
    /// </summary>
    protected override void InitSP()
    {
      // The base setup runs before the handlers are attached and before UpdateControls reads
      // Params.
      base.InitSP();

      // get changes of the controller's online state
      this.Params.Drives.Device.Status.Online.ValueChanged += OnlineValueChanged;
      // Only the auto button is watched. Any change that flips its Checked state, to checked or to
      // unchecked, triggers a refresh.
      this.radioButtonAutoConfiguration.CheckedChanged += RadioButtonAutoConfigurationCheckedChanged;

      // This syncs the controls once at setup, because the handlers only fire on later changes.
      UpdateControls();
    }

    /// <summary>
    /// Cleanup event handlers
    /// </summary>
    protected override void CleanupSP()
    {
      // These handlers mirror InitSP. If they are not removed, the Online variable keeps a
      // reference to this control and keeps calling UpdateControls.
      this.Params.Drives.Device.Status.Online.ValueChanged -= OnlineValueChanged;
      this.radioButtonAutoConfiguration.CheckedChanged -= RadioButtonAutoConfigurationCheckedChanged;

      // The base cleanup runs last, which reverses the order used in InitSP.
      base.CleanupSP();
    }

    protected override void SetupHelp()
    {
      base.SetupHelp();
      
      this.HelpInfo.HelpFile = "EthernetIpPortConfiguration";
      // Both radio buttons share one bookmark because they set a single configuration-mode value.
      this.radioButtonAutoConfiguration.HelpInfo.Bookmark  = "SetPortConfigurationMode";
      this.radioButtonManualConfiguraion.HelpInfo.Bookmark = "SetPortConfigurationMode";
      this.comboBoxDuplexMode.HelpInfo.Bookmark            = "SetDuplexMode";
      this.comboBoxSpeed.HelpInfo.Bookmark                 = "SetSpeed";
      this.readOnlyValuePanelConfigurationMode.HelpInfo.Bookmark = "GetPortConfigurationMode";
      this.readOnlyValuePanelDuplexMode.HelpInfo.Bookmark        = "GetDuplexMode";
      this.readOnlyValuePanelSpeed.HelpInfo.Bookmark             = "GetSpeed";
    }

    protected override void SetupTranslations()
    {
      this.groupBoxConfigSettings.TranslationKey       = this.Translations.ParameterPageFieldbusEthernetIpParameter.ID;
      this.radioButtonAutoConfiguration.TranslationKey = this.Translations.ParameterPageFieldbusEthernetIpAutoNegotiation.ID;
      this.radioButtonManualConfiguraion.TranslationKey= this.Translations.ParameterPageFieldbusEthernetIpManualAssignment.ID;
      // The speed and duplex labels reuse the same translation IDs as the matching read-only
      // panels below.
      this.labelSpeed.TranslationKey                   = this.Translations.ParameterPageFieldbusEthernetIpSpeed.ID;
      this.labelDuplexMode.TranslationKey              = this.Translations.ParameterPageFieldbusEthernetIpDuplexMode.ID;

      this.groupBoxControllerSettings.TranslationKey               = this.Translations.ParameterPageFieldbusEthernetIpCurrentSettings.ID;
      this.readOnlyValuePanelConfigurationMode.LabelTranslationKey = this.Translations.ParameterPageFieldbusEthernetIpConfigurationMode.ID;
      this.readOnlyValuePanelSpeed.LabelTranslationKey             = this.Translations.ParameterPageFieldbusEthernetIpSpeed.ID;
      this.readOnlyValuePanelDuplexMode.LabelTranslationKey        = this.Translations.ParameterPageFieldbusEthernetIpDuplexMode.ID;
    }

    protected override void SetupDataBinding()
    {
      base.SetupDataBinding();
      // The manual button gets index 0 and the auto button gets index 1. These indices pair with
      // the shared GroupVarLink set through SettingsConfigModeGroupVarLink.
      radioButtonAutoConfiguration.GroupIndex = 1;
      radioButtonManualConfiguraion.GroupIndex = 0;
    }

    #region internal methods

    /// <summary>
    /// Update the controls
    /// </summary>
    protected void UpdateControls()
    {
      // The online state only affects the read-only panels, and the auto/manual choice only
      // affects the manual controls. For example, offline with auto checked deactivates all five
      // value controls and disables both labels, while online with manual checked activates
      // everything.
      bool online = this.Params.Drives.Device.Status.Online.Value;

      this.readOnlyValuePanelConfigurationMode.Deactivated = !online;
      this.readOnlyValuePanelSpeed.Deactivated             = !online;
      this.readOnlyValuePanelDuplexMode.Deactivated        = !online;

      bool isAutoConfigSelected = radioButtonAutoConfiguration.Checked;

      this.comboBoxSpeed.Deactivated = isAutoConfigSelected;
      // The labels use Enabled rather than Deactivated, so they are greyed out through the
      // standard WinForms property.
      this.labelSpeed.Enabled        = !isAutoConfigSelected;

      this.comboBoxDuplexMode.Deactivated = isAutoConfigSelected;
      this.labelDuplexMode.Enabled        = !isAutoConfigSelected;
    }

    private void OnlineValueChanged(object sender, System.EventArgs e)
    {
      UpdateControls();
    }

    private void RadioButtonAutoConfigurationCheckedChanged(object sender, System.EventArgs e)
    {
      UpdateControls();
    }

    #endregion

    #endregion

    #region inner classes

    public class PortDuplexModeFilter : ComboBoxFilter
    {
      public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
      {
        // The entry value is cast to the duplex enum. Only HalfDuplex and FullDuplex are shown,
        // and Undefined and any other value fall through to hidden.
        EthernetIpPortDuplexModeEnum currentValue = (EthernetIpPortDuplexModeEnum)enumEntry.Value;
        switch (currentValue)
        {
          case EthernetIpPortDuplexModeEnum.Undefined:
            return false;

          case EthernetIpPortDuplexModeEnum.HalfDuplex:
          case EthernetIpPortDuplexModeEnum.FullDuplex:
            return true;

          default:
            return false;
        }
      }
    }

    public class PortSpeedFilter : ComboBoxFilter
    {
      public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
      {
        // Only TenMBit and OneHundredMBit are shown. Undefined and any other speed value in the
        // enum are never offered in the combo box.
        EthernetIpPortSpeedEnum currentValue = (EthernetIpPortSpeedEnum)enumEntry.Value;
        switch (currentValue)
        {
          case EthernetIpPortSpeedEnum.Undefined:
            return false;

          case EthernetIpPortSpeedEnum.TenMBit:
          case EthernetIpPortSpeedEnum.OneHundredMBit:
            return true;

          default:
            return false;
        }
      }
    }

    #endregion

  }
}
