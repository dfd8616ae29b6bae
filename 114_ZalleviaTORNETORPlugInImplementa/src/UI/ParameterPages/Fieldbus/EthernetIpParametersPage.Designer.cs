namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
    partial class EthernetIpParametersPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxParameter;        
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
        private CmmoBaseWarningControl warningControl;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonIpConfiguration;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonAutoIpConfiguraion;
        private System.Windows.Forms.GroupBox groupBoxIpConfiguraion;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDefaultGateway;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSubnetMask;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelIpAddress;
        private ReadOnlyValuePanel readOnlyValuePanelFieldbusDeviceName;
        private Zallevia.EditorSDK.Forms.Label labelSeperator2;
        private ReadOnlyValuePanel readOnlyValuePanelMacAddress;
        private ReadOnlyValuePanel readOnlyValuePanelIpAddress;
        private ReadOnlyValuePanel readOnlyValuePanelSubnetmask;
        private ReadOnlyValuePanel readOnlyValuePanelAddresstype;
        private Zallevia.EditorSDK.Forms.Label labelSeperator1;
        private ReadOnlyValuePanel readOnlyValuePanelDefaultGateway;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat5 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat6 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.radioButtonIpConfiguration = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonAutoIpConfiguraion = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.groupBoxIpConfiguraion = new System.Windows.Forms.GroupBox();
            this.valuePanelDefaultGateway = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSubnetMask = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelIpAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.readOnlyValuePanelFieldbusDeviceName = new ReadOnlyValuePanel();
            this.labelSeperator2 = new Zallevia.EditorSDK.Forms.Label();
            this.readOnlyValuePanelMacAddress = new ReadOnlyValuePanel();
            this.readOnlyValuePanelIpAddress = new ReadOnlyValuePanel();
            this.readOnlyValuePanelSubnetmask = new ReadOnlyValuePanel();
            this.readOnlyValuePanelAddresstype = new ReadOnlyValuePanel();
            this.labelSeperator1 = new Zallevia.EditorSDK.Forms.Label();
            this.readOnlyValuePanelDefaultGateway = new ReadOnlyValuePanel();
            this.warningControl = new CmmoBaseWarningControl();
            this.groupBoxParameter.SuspendLayout();
            this.groupBoxIpConfiguraion.SuspendLayout();
            this.groupBoxControllerSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameter
            // 
            this.groupBoxParameter.ComponentsEnabled = true;
            this.groupBoxParameter.Controls.Add(this.radioButtonIpConfiguration);
            this.groupBoxParameter.Controls.Add(this.radioButtonAutoIpConfiguraion);
            this.groupBoxParameter.Controls.Add(this.groupBoxIpConfiguraion);
            this.groupBoxParameter.Location = new System.Drawing.Point(10, 90);
            this.groupBoxParameter.Name = "groupBoxParameter";
            this.groupBoxParameter.Size = new System.Drawing.Size(310, 225);
            this.groupBoxParameter.TabIndex = 1;
            this.groupBoxParameter.TabStop = false;
            this.groupBoxParameter.Text = "Parameter";
            this.groupBoxParameter.TranslationKey = null;
            // 
            // radioButtonIpConfiguration
            // 
            this.radioButtonIpConfiguration.AutoSize = true;
            this.radioButtonIpConfiguration.Location = new System.Drawing.Point(17, 41);
            this.radioButtonIpConfiguration.Name = "radioButtonIpConfiguration";
            this.radioButtonIpConfiguration.Size = new System.Drawing.Size(150, 17);
            this.radioButtonIpConfiguration.TabIndex = 93;
            this.radioButtonIpConfiguration.TabStop = true;
            this.radioButtonIpConfiguration.Text = "radioButtonIpConfiguration";
            this.radioButtonIpConfiguration.TranslationKey = null;
            this.radioButtonIpConfiguration.UseVisualStyleBackColor = true;
            // 
            // radioButtonAutoIpConfiguraion
            // 
            this.radioButtonAutoIpConfiguraion.AutoSize = true;
            this.radioButtonAutoIpConfiguraion.Location = new System.Drawing.Point(17, 19);
            this.radioButtonAutoIpConfiguraion.Name = "radioButtonAutoIpConfiguraion";
            this.radioButtonAutoIpConfiguraion.Size = new System.Drawing.Size(169, 17);
            this.radioButtonAutoIpConfiguraion.TabIndex = 95;
            this.radioButtonAutoIpConfiguraion.TabStop = true;
            this.radioButtonAutoIpConfiguraion.Text = "radioButtonAutoIpConfiguraion";
            this.radioButtonAutoIpConfiguraion.TranslationKey = null;
            this.radioButtonAutoIpConfiguraion.UseVisualStyleBackColor = true;
            // 
            // groupBoxIpConfiguraion
            // 
            this.groupBoxIpConfiguraion.Controls.Add(this.valuePanelDefaultGateway);
            this.groupBoxIpConfiguraion.Controls.Add(this.valuePanelSubnetMask);
            this.groupBoxIpConfiguraion.Controls.Add(this.valuePanelIpAddress);
            this.groupBoxIpConfiguraion.Location = new System.Drawing.Point(5, 43);
            this.groupBoxIpConfiguraion.Name = "groupBoxIpConfiguraion";
            this.groupBoxIpConfiguraion.Size = new System.Drawing.Size(299, 115);
            this.groupBoxIpConfiguraion.TabIndex = 94;
            this.groupBoxIpConfiguraion.TabStop = false;
            this.groupBoxIpConfiguraion.Text = "   ";
            // 
            // valuePanelDefaultGateway
            // 
            this.valuePanelDefaultGateway.Command = null;
            this.valuePanelDefaultGateway.DisplayFormat.FormatString = "IP";
            this.valuePanelDefaultGateway.DisplayFormat.ReadOnly = false;
            this.valuePanelDefaultGateway.EditFormat.FormatString = "IP";
            this.valuePanelDefaultGateway.EditFormat.ReadOnly = false;
            this.valuePanelDefaultGateway.LabelText = "valuePanelDefaultGateway";
            this.valuePanelDefaultGateway.LabelWidth = 144;
            this.valuePanelDefaultGateway.LinkedVar = null;
            this.valuePanelDefaultGateway.Location = new System.Drawing.Point(6, 79);
            this.valuePanelDefaultGateway.MaxValue = 0D;
            this.valuePanelDefaultGateway.MinValue = 0D;
            this.valuePanelDefaultGateway.Name = "valuePanelDefaultGateway";
            this.valuePanelDefaultGateway.Size = new System.Drawing.Size(277, 24);
            this.valuePanelDefaultGateway.TabIndex = 93;
            this.valuePanelDefaultGateway.UnitTranslate = false;
            this.valuePanelDefaultGateway.UnitWidth = 15;
            this.valuePanelDefaultGateway.ValueMaxLength = 30;
            this.valuePanelDefaultGateway.ValueText = "";
            this.valuePanelDefaultGateway.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelDefaultGateway.ValueTranslate = false;
            // 
            // valuePanelSubnetMask
            // 
            this.valuePanelSubnetMask.Command = null;
            this.valuePanelSubnetMask.DisplayFormat.FormatString = "IP";
            this.valuePanelSubnetMask.DisplayFormat.ReadOnly = false;
            this.valuePanelSubnetMask.EditFormat.FormatString = "IP";
            this.valuePanelSubnetMask.EditFormat.ReadOnly = false;
            this.valuePanelSubnetMask.LabelText = "valuePanelSubnetMask";
            this.valuePanelSubnetMask.LabelWidth = 144;
            this.valuePanelSubnetMask.LinkedVar = null;
            this.valuePanelSubnetMask.Location = new System.Drawing.Point(6, 49);
            this.valuePanelSubnetMask.MaxValue = 0D;
            this.valuePanelSubnetMask.MinValue = 0D;
            this.valuePanelSubnetMask.Name = "valuePanelSubnetMask";
            this.valuePanelSubnetMask.Size = new System.Drawing.Size(277, 24);
            this.valuePanelSubnetMask.TabIndex = 92;
            this.valuePanelSubnetMask.UnitTranslate = false;
            this.valuePanelSubnetMask.UnitWidth = 15;
            this.valuePanelSubnetMask.ValueMaxLength = 30;
            this.valuePanelSubnetMask.ValueText = "";
            this.valuePanelSubnetMask.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelSubnetMask.ValueTranslate = false;
            // 
            // valuePanelIpAddress
            // 
            this.valuePanelIpAddress.Command = null;
            this.valuePanelIpAddress.DisplayFormat.FormatString = "IP";
            this.valuePanelIpAddress.DisplayFormat.ReadOnly = false;
            this.valuePanelIpAddress.EditFormat.FormatString = "IP";
            this.valuePanelIpAddress.EditFormat.ReadOnly = false;
            this.valuePanelIpAddress.LabelText = "valuePanelIpAddress";
            this.valuePanelIpAddress.LabelWidth = 144;
            this.valuePanelIpAddress.LinkedVar = null;
            this.valuePanelIpAddress.Location = new System.Drawing.Point(6, 19);
            this.valuePanelIpAddress.MaxValue = 0D;
            this.valuePanelIpAddress.MinValue = 0D;
            this.valuePanelIpAddress.Name = "valuePanelIpAddress";
            this.valuePanelIpAddress.Size = new System.Drawing.Size(277, 24);
            this.valuePanelIpAddress.TabIndex = 91;
            this.valuePanelIpAddress.UnitTranslate = false;
            this.valuePanelIpAddress.UnitWidth = 15;
            this.valuePanelIpAddress.ValueMaxLength = 30;
            this.valuePanelIpAddress.ValueText = "";
            this.valuePanelIpAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelIpAddress.ValueTranslate = false;
            // 
            // groupBoxControllerSettings
            // 
            this.groupBoxControllerSettings.ComponentsEnabled = true;
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelFieldbusDeviceName);
            this.groupBoxControllerSettings.Controls.Add(this.labelSeperator2);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelMacAddress);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelIpAddress);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelSubnetmask);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelAddresstype);
            this.groupBoxControllerSettings.Controls.Add(this.labelSeperator1);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelDefaultGateway);
            this.groupBoxControllerSettings.Location = new System.Drawing.Point(326, 90);
            this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.Size = new System.Drawing.Size(310, 226);
            this.groupBoxControllerSettings.TabIndex = 15;
            this.groupBoxControllerSettings.TabStop = false;
            this.groupBoxControllerSettings.Text = "Aktive Einstellungen";
            this.groupBoxControllerSettings.TranslationKey = null;
            // 
            // readOnlyValuePanelFieldbusDeviceName
            // 
            this.readOnlyValuePanelFieldbusDeviceName.Command = null;
            this.readOnlyValuePanelFieldbusDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelFieldbusDeviceName.LabelText = "readOnlyValuePanelFieldbusDeviceName";
            this.readOnlyValuePanelFieldbusDeviceName.LabelWidth = 144F;
            this.readOnlyValuePanelFieldbusDeviceName.LinkedVar = null;
            this.readOnlyValuePanelFieldbusDeviceName.Location = new System.Drawing.Point(6, 19);
            this.readOnlyValuePanelFieldbusDeviceName.Name = "readOnlyValuePanelFieldbusDeviceName";
            this.readOnlyValuePanelFieldbusDeviceName.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelFieldbusDeviceName.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelFieldbusDeviceName.TabIndex = 106;
            this.readOnlyValuePanelFieldbusDeviceName.TabStop = false;
            this.readOnlyValuePanelFieldbusDeviceName.UnitText = "";
            this.readOnlyValuePanelFieldbusDeviceName.UnitTranslate = false;
            this.readOnlyValuePanelFieldbusDeviceName.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.readOnlyValuePanelFieldbusDeviceName.ValueDisplayFormat = variantFormat1;
            this.readOnlyValuePanelFieldbusDeviceName.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelFieldbusDeviceName.ValueText = "";
            this.readOnlyValuePanelFieldbusDeviceName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelSeperator2
            // 
            this.labelSeperator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeperator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator2.DisplayFormat.ReadOnly = false;
            this.labelSeperator2.Location = new System.Drawing.Point(-2, 184);
            this.labelSeperator2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelSeperator2.Name = "labelSeperator2";
            this.labelSeperator2.Size = new System.Drawing.Size(306, 2);
            this.labelSeperator2.TabIndex = 113;
            this.labelSeperator2.TextVarLink = null;
            // 
            // readOnlyValuePanelMacAddress
            // 
            this.readOnlyValuePanelMacAddress.Command = null;
            this.readOnlyValuePanelMacAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress.LabelText = "readOnlyValuePanelMacAddress";
            this.readOnlyValuePanelMacAddress.LabelWidth = 144F;
            this.readOnlyValuePanelMacAddress.LinkedVar = null;
            this.readOnlyValuePanelMacAddress.Location = new System.Drawing.Point(6, 193);
            this.readOnlyValuePanelMacAddress.Name = "readOnlyValuePanelMacAddress";
            this.readOnlyValuePanelMacAddress.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelMacAddress.TabIndex = 114;
            this.readOnlyValuePanelMacAddress.TabStop = false;
            this.readOnlyValuePanelMacAddress.UnitText = "";
            this.readOnlyValuePanelMacAddress.UnitTranslate = false;
            this.readOnlyValuePanelMacAddress.UnitWidth = 0F;
            variantFormat2.ReadOnly = false;
            this.readOnlyValuePanelMacAddress.ValueDisplayFormat = variantFormat2;
            this.readOnlyValuePanelMacAddress.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelMacAddress.ValueText = "";
            this.readOnlyValuePanelMacAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelIpAddress
            // 
            this.readOnlyValuePanelIpAddress.Command = null;
            this.readOnlyValuePanelIpAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelIpAddress.LabelText = "readOnlyValuePanelIpAddress";
            this.readOnlyValuePanelIpAddress.LabelWidth = 144F;
            this.readOnlyValuePanelIpAddress.LinkedVar = null;
            this.readOnlyValuePanelIpAddress.Location = new System.Drawing.Point(6, 91);
            this.readOnlyValuePanelIpAddress.Name = "readOnlyValuePanelIpAddress";
            this.readOnlyValuePanelIpAddress.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelIpAddress.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelIpAddress.TabIndex = 110;
            this.readOnlyValuePanelIpAddress.TabStop = false;
            this.readOnlyValuePanelIpAddress.UnitText = "";
            this.readOnlyValuePanelIpAddress.UnitTranslate = false;
            this.readOnlyValuePanelIpAddress.UnitWidth = 0F;
            variantFormat3.FormatString = "IP";
            variantFormat3.ReadOnly = false;
            this.readOnlyValuePanelIpAddress.ValueDisplayFormat = variantFormat3;
            this.readOnlyValuePanelIpAddress.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelIpAddress.ValueText = "";
            this.readOnlyValuePanelIpAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelSubnetmask
            // 
            this.readOnlyValuePanelSubnetmask.Command = null;
            this.readOnlyValuePanelSubnetmask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelSubnetmask.LabelText = "readOnlyValuePanelSubnetmask";
            this.readOnlyValuePanelSubnetmask.LabelWidth = 144F;
            this.readOnlyValuePanelSubnetmask.LinkedVar = null;
            this.readOnlyValuePanelSubnetmask.Location = new System.Drawing.Point(6, 121);
            this.readOnlyValuePanelSubnetmask.Name = "readOnlyValuePanelSubnetmask";
            this.readOnlyValuePanelSubnetmask.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelSubnetmask.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelSubnetmask.TabIndex = 111;
            this.readOnlyValuePanelSubnetmask.TabStop = false;
            this.readOnlyValuePanelSubnetmask.UnitText = "";
            this.readOnlyValuePanelSubnetmask.UnitTranslate = false;
            this.readOnlyValuePanelSubnetmask.UnitWidth = 0F;
            variantFormat4.FormatString = "IP";
            variantFormat4.ReadOnly = false;
            this.readOnlyValuePanelSubnetmask.ValueDisplayFormat = variantFormat4;
            this.readOnlyValuePanelSubnetmask.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelSubnetmask.ValueText = "";
            this.readOnlyValuePanelSubnetmask.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelAddresstype
            // 
            this.readOnlyValuePanelAddresstype.Command = null;
            this.readOnlyValuePanelAddresstype.EnumBinding = true;
            this.readOnlyValuePanelAddresstype.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelAddresstype.LabelText = "readOnlyValuePanelAddresstype";
            this.readOnlyValuePanelAddresstype.LabelWidth = 144F;
            this.readOnlyValuePanelAddresstype.LinkedVar = null;
            this.readOnlyValuePanelAddresstype.Location = new System.Drawing.Point(6, 61);
            this.readOnlyValuePanelAddresstype.Name = "readOnlyValuePanelAddresstype";
            this.readOnlyValuePanelAddresstype.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelAddresstype.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelAddresstype.TabIndex = 109;
            this.readOnlyValuePanelAddresstype.TabStop = false;
            this.readOnlyValuePanelAddresstype.UnitText = "";
            this.readOnlyValuePanelAddresstype.UnitTranslate = false;
            this.readOnlyValuePanelAddresstype.UnitWidth = 0F;
            variantFormat5.ReadOnly = false;
            this.readOnlyValuePanelAddresstype.ValueDisplayFormat = variantFormat5;
            this.readOnlyValuePanelAddresstype.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelAddresstype.ValueText = "";
            this.readOnlyValuePanelAddresstype.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.readOnlyValuePanelAddresstype.ValueTranslate = true;
            // 
            // labelSeperator1
            // 
            this.labelSeperator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeperator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator1.DisplayFormat.ReadOnly = false;
            this.labelSeperator1.Location = new System.Drawing.Point(0, 52);
            this.labelSeperator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelSeperator1.Name = "labelSeperator1";
            this.labelSeperator1.Size = new System.Drawing.Size(306, 2);
            this.labelSeperator1.TabIndex = 108;
            this.labelSeperator1.TextVarLink = null;
            // 
            // readOnlyValuePanelDefaultGateway
            // 
            this.readOnlyValuePanelDefaultGateway.Command = null;
            this.readOnlyValuePanelDefaultGateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelDefaultGateway.LabelText = "readOnlyValuePanelDefaultGateway";
            this.readOnlyValuePanelDefaultGateway.LabelWidth = 144F;
            this.readOnlyValuePanelDefaultGateway.LinkedVar = null;
            this.readOnlyValuePanelDefaultGateway.Location = new System.Drawing.Point(6, 151);
            this.readOnlyValuePanelDefaultGateway.Name = "readOnlyValuePanelDefaultGateway";
            this.readOnlyValuePanelDefaultGateway.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelDefaultGateway.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelDefaultGateway.TabIndex = 112;
            this.readOnlyValuePanelDefaultGateway.TabStop = false;
            this.readOnlyValuePanelDefaultGateway.UnitText = "";
            this.readOnlyValuePanelDefaultGateway.UnitTranslate = false;
            this.readOnlyValuePanelDefaultGateway.UnitWidth = 0F;
            variantFormat6.FormatString = "IP";
            variantFormat6.ReadOnly = false;
            this.readOnlyValuePanelDefaultGateway.ValueDisplayFormat = variantFormat6;
            this.readOnlyValuePanelDefaultGateway.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelDefaultGateway.ValueText = "";
            this.readOnlyValuePanelDefaultGateway.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(10, 322);
            this.warningControl.Margin = new System.Windows.Forms.Padding(4);
            this.warningControl.MessageText = "";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Info;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(626, 68);
            this.warningControl.TabIndex = 16;
            this.warningControl.Translate = true;
            // 
            // EthernetIpParametersPage
            // 
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.groupBoxControllerSettings);
            this.Controls.Add(this.groupBoxParameter);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "EthernetIpParametersPage";
            this.Size = new System.Drawing.Size(1500, 614);
            this.Controls.SetChildIndex(this.groupBoxParameter, 0);
            this.Controls.SetChildIndex(this.groupBoxControllerSettings, 0);
            this.Controls.SetChildIndex(this.warningControl, 0);
            this.groupBoxParameter.ResumeLayout(false);
            this.groupBoxParameter.PerformLayout();
            this.groupBoxIpConfiguraion.ResumeLayout(false);
            this.groupBoxControllerSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
