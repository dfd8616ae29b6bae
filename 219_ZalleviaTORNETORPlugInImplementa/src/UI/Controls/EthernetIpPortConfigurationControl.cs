/*
 * A settings panel for a port's configuration mode, speed and duplex mode. The left group edits
 * the settings: a radio pair picks automatic or manual configuration, and two combo boxes take the
 * manual speed and duplex values. The right group shows the controller's current values in
 * read-only panels. InitSP hooks the device-online flag and the auto radio button to
 * UpdateControls, which enables or disables both groups, and CleanupSP removes those hooks. The
 * six VarLink properties route bound variables into the child controls, and two nested filters
 * limit the combo box lists.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.Common.Parameter;

    public class EthernetIpPortConfigurationControl : Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.CmmpAsUserControl
    {
        /// <summary>
        /// The filters are assigned after InitializeComponent because the designer code sets
        /// ComboBoxFilter to null on both combo boxes. If the two steps were swapped, that null
        /// would replace the filters and the Auto entries would show up again.
        /// </summary>
        public EthernetIpPortConfigurationControl( )
        {
            this.InitializeComponent();

            this.comboBoxDuplexMode.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.PortDuplexModeFilter();
            this.comboBoxSpeed.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.PortSpeedFilter();
        }

        #region Csau-Helper

        /// <summary>
        /// The base runs first, then both handlers are subscribed, then UpdateControls runs once.
        /// That last call makes the enabled state match the current online flag and radio selection
        /// before any change event has fired.
        /// </summary>
        protected override void InitSP( )
        {
            base.InitSP();

            Params.Drives.Device.Status.Online.ValueChanged += this.OnlineValueChanged;
            this.radioButtonAutoConfiguration.CheckedChanged += this.RadioButtonAutoConfigurationCheckedChanged;

            this.UpdateControls();
        }

        /// <summary>
        /// Removes the same two handlers that InitSP adds, before the base cleanup runs. If the
        /// control goes through InitSP again, each event still has only one subscription, so
        /// UpdateControls is not called twice per change.
        /// </summary>
        protected override void CleanupSP( )
        {
            Params.Drives.Device.Status.Online.ValueChanged -= this.OnlineValueChanged;
            this.radioButtonAutoConfiguration.CheckedChanged -= this.RadioButtonAutoConfigurationCheckedChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// Both radio buttons share one bookmark because together they set a single
        /// configuration-mode value.
        /// </summary>
        protected override void SetupHelp( )
        {
            base.SetupHelp();

            this.HelpInfo.HelpFile = "EthernetIpPortConfiguration";

            this.radioButtonAutoConfiguration.HelpInfo.Bookmark = "SetPortConfigurationMode";
            this.radioButtonManualConfiguraion.HelpInfo.Bookmark = "SetPortConfigurationMode";
            this.comboBoxDuplexMode.HelpInfo.Bookmark = "SetDuplexMode";
            this.comboBoxSpeed.HelpInfo.Bookmark = "SetSpeed";
            this.readOnlyValuePanelConfigurationMode.HelpInfo.Bookmark = "GetPortConfigurationMode";
            this.readOnlyValuePanelDuplexMode.HelpInfo.Bookmark = "GetDuplexMode";
            this.readOnlyValuePanelSpeed.HelpInfo.Bookmark = "GetSpeed";
        }

        /// <summary>
        /// The editable speed and duplex labels and the matching read-only panels use the same
        /// translation keys, so both groups show the same caption text for each value.
        /// </summary>
        protected override void SetupTranslations( )
        {
            this.groupBoxConfigSettings.TranslationKey = "CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.InterfaceParameter";
            this.radioButtonAutoConfiguration.TranslationKey = "CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.AutoNegotiation";
            this.radioButtonManualConfiguraion.TranslationKey = "CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.ManualAssignment";
            this.labelSpeed.TranslationKey = "CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.Speed";
            this.labelDuplexMode.TranslationKey = "CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.DuplexMode";

            this.groupBoxControllerSettings.TranslationKey = "CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.ControllerSettings";
            this.readOnlyValuePanelConfigurationMode.LabelTranslationKey = "CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.ConfigurationMode";
            this.readOnlyValuePanelSpeed.LabelTranslationKey = "CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.Speed";
            this.readOnlyValuePanelDuplexMode.LabelTranslationKey = "CmmpAs.UI.Controls.EthernetIpPortConfigurationControl.DuplexMode";
        }

        /// <summary>
        /// Both radio buttons are bound to one shared variable through
        /// SettingsConfigModeGroupVarLink. GroupIndex 1 for the auto button and 0 for the manual
        /// button tells the two apart within that binding.
        /// </summary>
        protected override void SetupDataBinding( )
        {
            base.SetupDataBinding();

            this.radioButtonAutoConfiguration.GroupIndex = 1;
            this.radioButtonManualConfiguraion.GroupIndex = 0;
        }

        /// <summary>
        /// Hidden from the designer and not serialized, so this link has to be assigned in code.
        /// The setter binds both radio buttons to the same variable, and the getter reads it back
        /// from the manual button alone. Binding only one button would leave the other one
        /// unlinked.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortConfigurationModeT SettingsConfigModeGroupVarLink
        {
            get
            {
                return ( Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortConfigurationModeT ) this.radioButtonManualConfiguraion.GroupVarLink;
            }
            set
            {
                this.radioButtonManualConfiguraion.GroupVarLink = value;
                this.radioButtonAutoConfiguration.GroupVarLink = value;
            }
        }

        /// <summary>
        /// The speed combo box is the manual speed input. Its list passes through PortSpeedFilter,
        /// so the Auto entry never appears.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortSpeedT SettingsSpeedValueVarLink
        {
            get
            {
                return ( Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortSpeedT ) this.comboBoxSpeed.ValueVarLink;
            }
            set
            {
                this.comboBoxSpeed.ValueVarLink = value;
            }
        }
        
        /// <summary>
        /// The duplex combo box is the manual duplex input. Its list passes through
        /// PortDuplexModeFilter, so the Auto entry never appears.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortDuplexModeT SettingsDuplexModeValueVarLink
        {
            get
            {
                return ( Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortDuplexModeT ) this.comboBoxDuplexMode.ValueVarLink;
            }
            set
            {
                this.comboBoxDuplexMode.ValueVarLink = value;
            }
        }

        /// <summary>
        /// The three Controller links below feed the read-only panels, which show the values the
        /// controller reports. UpdateControls deactivates these panels while the device is offline.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortConfigurationModeT ControllerConfigModeValueVarLink
        {
            get
            {
                return ( Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortConfigurationModeT ) this.readOnlyValuePanelConfigurationMode.ValueVarLink;
            }
            set
            {
                this.readOnlyValuePanelConfigurationMode.ValueVarLink = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortSpeedT ControllerSpeedValueVarLink
        {
            get
            {
                return ( Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortSpeedT ) this.readOnlyValuePanelSpeed.ValueVarLink;
            }
            set
            {
                this.readOnlyValuePanelSpeed.ValueVarLink = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortDuplexModeT ControllerDuplexModeValueVarLink
        {
            get
            {
                return ( Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.TypeEthernetIpPortDuplexModeT ) this.readOnlyValuePanelDuplexMode.ValueVarLink;
            }
            set
            {
                this.readOnlyValuePanelDuplexMode.ValueVarLink = value;
            }
        }



        /// <summary>
        /// Any change of the online flag refreshes which controls are active.
        /// </summary>
        private void OnlineValueChanged( object sender, System.EventArgs e )
        {
            this.UpdateControls();
        }

        /// <summary>
        /// Only the auto button's CheckedChanged is hooked. Because the two buttons form a pair,
        /// switching to manual also unchecks auto and raises this event.
        /// </summary>
        private void RadioButtonAutoConfigurationCheckedChanged( object sender, System.EventArgs e )
        {
            this.UpdateControls();
        }

        /// <summary>
        /// Sets two independent states. The online flag drives the read-only panels, and the auto
        /// radio button drives the manual inputs. For example, offline with auto checked
        /// deactivates all three panels and both combo boxes and greys out both labels. Online with
        /// manual checked makes everything active. The SDK controls use Deactivated, while the
        /// plain labels use Enabled, so their sense is inverted here.
        /// </summary>
        protected void UpdateControls( )
        {
            bool device_online = Params.Drives.Device.Status.Online.Value;

            this.readOnlyValuePanelConfigurationMode.Deactivated = !device_online;
            this.readOnlyValuePanelSpeed.Deactivated  = !device_online;
            this.readOnlyValuePanelDuplexMode.Deactivated = !device_online;

            bool autoConfiguration = this.radioButtonAutoConfiguration.Checked;

            this.comboBoxSpeed.Deactivated   = autoConfiguration;
            this.labelSpeed.Enabled          = !autoConfiguration;
            this.comboBoxDuplexMode.Deactivated = autoConfiguration;
            this.labelDuplexMode.Enabled    = !autoConfiguration;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer's component container only on an explicit dispose, then always
            // lets the base class clean up.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelDuplexMode;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelSpeed;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelConfigurationMode;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxConfigSettings;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonAutoConfiguration;
        /// <summary>
        /// The manual radio button sits in this group's caption, placed at a negative y over a
        /// blank title. The speed and duplex fields sit inside the group.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxManualConfiguraion;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxDuplexMode;
        private Zallevia.EditorSDK.Forms.Label labelDuplexMode;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxSpeed;
        private Zallevia.EditorSDK.Forms.Label labelSpeed;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonManualConfiguraion;
     
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.readOnlyValuePanelDuplexMode = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelSpeed = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelConfigurationMode = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.groupBoxConfigSettings = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.radioButtonAutoConfiguration = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.groupBoxManualConfiguraion = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.comboBoxDuplexMode = new Zallevia.EditorSDK.Forms.ComboBox();
            this.labelDuplexMode = new Zallevia.EditorSDK.Forms.Label();
            this.comboBoxSpeed = new Zallevia.EditorSDK.Forms.ComboBox();
            this.labelSpeed = new Zallevia.EditorSDK.Forms.Label();
            this.radioButtonManualConfiguraion = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.groupBoxControllerSettings.SuspendLayout();
            this.groupBoxConfigSettings.SuspendLayout();
            this.groupBoxManualConfiguraion.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxControllerSettings
            // 
            this.groupBoxControllerSettings.ComponentsEnabled = true;
            this.groupBoxControllerSettings.Controls.Add( this.readOnlyValuePanelDuplexMode );
            this.groupBoxControllerSettings.Controls.Add( this.readOnlyValuePanelSpeed );
            this.groupBoxControllerSettings.Controls.Add( this.readOnlyValuePanelConfigurationMode );
            this.groupBoxControllerSettings.Location = new System.Drawing.Point( 257, 3 );
            this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.Size = new System.Drawing.Size( 303, 130 );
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
            this.readOnlyValuePanelDuplexMode.Location = new System.Drawing.Point( 6, 89 );
            this.readOnlyValuePanelDuplexMode.Name = "readOnlyValuePanelDuplexMode";
            this.readOnlyValuePanelDuplexMode.Size = new System.Drawing.Size( 291, 24 );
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
            this.readOnlyValuePanelSpeed.Location = new System.Drawing.Point( 6, 65 );
            this.readOnlyValuePanelSpeed.Name = "readOnlyValuePanelSpeed";
            this.readOnlyValuePanelSpeed.Size = new System.Drawing.Size( 291, 24 );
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
            this.readOnlyValuePanelConfigurationMode.Location = new System.Drawing.Point( 6, 19 );
            this.readOnlyValuePanelConfigurationMode.Name = "readOnlyValuePanelConfigurationMode";
            this.readOnlyValuePanelConfigurationMode.Size = new System.Drawing.Size( 291, 24 );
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
            this.groupBoxConfigSettings.Controls.Add( this.radioButtonAutoConfiguration );
            this.groupBoxConfigSettings.Controls.Add( this.groupBoxManualConfiguraion );
            this.groupBoxConfigSettings.Location = new System.Drawing.Point( 3, 3 );
            this.groupBoxConfigSettings.Name = "groupBoxConfigSettings";
            this.groupBoxConfigSettings.Size = new System.Drawing.Size( 248, 130 );
            this.groupBoxConfigSettings.TabIndex = 2;
            this.groupBoxConfigSettings.TabStop = false;
            this.groupBoxConfigSettings.Text = "groupBoxConfigSettings";
            this.groupBoxConfigSettings.TranslationKey = null;
            // 
            // radioButtonAutoConfiguration
            // 
            this.radioButtonAutoConfiguration.AutoSize = true;
            this.radioButtonAutoConfiguration.Location = new System.Drawing.Point( 19, 19 );
            this.radioButtonAutoConfiguration.Name = "radioButtonAutoConfiguration";
            this.radioButtonAutoConfiguration.Size = new System.Drawing.Size( 163, 17 );
            this.radioButtonAutoConfiguration.TabIndex = 1;
            this.radioButtonAutoConfiguration.TabStop = true;
            this.radioButtonAutoConfiguration.Text = "radioButtonAutoConfiguration";
            this.radioButtonAutoConfiguration.TranslationKey = null;
            this.radioButtonAutoConfiguration.UseVisualStyleBackColor = true;
            // 
            // groupBoxManualConfiguraion
            // 
            this.groupBoxManualConfiguraion.ComponentsEnabled = true;
            this.groupBoxManualConfiguraion.Controls.Add( this.comboBoxDuplexMode );
            this.groupBoxManualConfiguraion.Controls.Add( this.labelDuplexMode );
            this.groupBoxManualConfiguraion.Controls.Add( this.comboBoxSpeed );
            this.groupBoxManualConfiguraion.Controls.Add( this.labelSpeed );
            this.groupBoxManualConfiguraion.Controls.Add( this.radioButtonManualConfiguraion );
            this.groupBoxManualConfiguraion.Location = new System.Drawing.Point( 8, 42 );
            this.groupBoxManualConfiguraion.Name = "groupBoxManualConfiguraion";
            this.groupBoxManualConfiguraion.Size = new System.Drawing.Size( 233, 80 );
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
            this.comboBoxDuplexMode.Location = new System.Drawing.Point( 130, 47 );
            this.comboBoxDuplexMode.Name = "comboBoxDuplexMode";
            this.comboBoxDuplexMode.Size = new System.Drawing.Size( 94, 21 );
            this.comboBoxDuplexMode.TabIndex = 6;
            // 
            // labelDuplexMode
            // 
            this.labelDuplexMode.AutoSize = true;
            this.labelDuplexMode.DisplayFormat.ReadOnly = false;
            this.labelDuplexMode.Location = new System.Drawing.Point( 8, 50 );
            this.labelDuplexMode.Name = "labelDuplexMode";
            this.labelDuplexMode.Size = new System.Drawing.Size( 89, 13 );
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
            this.comboBoxSpeed.Location = new System.Drawing.Point( 130, 20 );
            this.comboBoxSpeed.Name = "comboBoxSpeed";
            this.comboBoxSpeed.Size = new System.Drawing.Size( 94, 21 );
            this.comboBoxSpeed.TabIndex = 4;
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.DisplayFormat.ReadOnly = false;
            this.labelSpeed.Location = new System.Drawing.Point( 8, 23 );
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size( 60, 13 );
            this.labelSpeed.TabIndex = 3;
            this.labelSpeed.Text = "labelSpeed";
            this.labelSpeed.TextVarLink = null;
            // 
            // radioButtonManualConfiguraion
            // 
            this.radioButtonManualConfiguraion.AutoSize = true;
            this.radioButtonManualConfiguraion.Location = new System.Drawing.Point( 11, -2 );
            this.radioButtonManualConfiguraion.Name = "radioButtonManualConfiguraion";
            this.radioButtonManualConfiguraion.Size = new System.Drawing.Size( 173, 17 );
            this.radioButtonManualConfiguraion.TabIndex = 2;
            this.radioButtonManualConfiguraion.TabStop = true;
            this.radioButtonManualConfiguraion.Text = "radioButtonManualConfiguraion";
            this.radioButtonManualConfiguraion.TranslationKey = null;
            this.radioButtonManualConfiguraion.UseVisualStyleBackColor = true;
            // 
            // EthernetIpPortConfigurationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.groupBoxControllerSettings );
            this.Controls.Add( this.groupBoxConfigSettings );
            this.Name = "EthernetIpPortConfigurationControl";
            this.Size = new System.Drawing.Size( 563, 139 );
            this.groupBoxControllerSettings.ResumeLayout( false );
            this.groupBoxConfigSettings.ResumeLayout( false );
            this.groupBoxConfigSettings.PerformLayout();
            this.groupBoxManualConfiguraion.ResumeLayout( false );
            this.groupBoxManualConfiguraion.PerformLayout();
            this.ResumeLayout( false );
        }

        #endregion

        /// <summary>
        /// Shows only the Half and Full duplex entries in the manual combo box. Auto and any other
        /// value are hidden, so the combo box offers only explicit duplex modes.
        /// </summary>
        public class PortDuplexModeFilter : Zallevia.EditorSDK.Forms.ComboBoxFilter
        {
            public override bool EnumEntryVisible( ParaEnumEntry enumEntry )
            {
                // The entry value is cast to the duplex enum. Any value that does not match a
                // listed member falls through to the default and is hidden.
                switch ( ( Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.EthernetIpPortDuplexModeEnum ) enumEntry.Value )
                {
                    case Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.EthernetIpPortDuplexModeEnum.Half:
                        return true;

                    case Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.EthernetIpPortDuplexModeEnum.Full:
                        return true;

                    case Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.EthernetIpPortDuplexModeEnum.Auto:
                        return false;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Shows only the 10 MBit and 100 MBit entries in the speed combo box. Auto and any other
        /// value, including unknown ones, return false and are hidden.
        /// </summary>
        public class PortSpeedFilter : Zallevia.EditorSDK.Forms.ComboBoxFilter
        {
            public override bool EnumEntryVisible( ParaEnumEntry enumEntry )
            {
                switch ( ( Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.EthernetIpPortSpeedEnum ) enumEntry.Value )
                {
                    case Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.EthernetIpPortSpeedEnum.Entry10MBits:
                        return true;

                    case Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.EthernetIpPortSpeedEnum.Entry100MBits:
                        return true;

                    case Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.EthernetIpPortSpeedEnum.Auto:
                        return false;

                    default:
                        return false;
                }
            }
        }
    }
}
