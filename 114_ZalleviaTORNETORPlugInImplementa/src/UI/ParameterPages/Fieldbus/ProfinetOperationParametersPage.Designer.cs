namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    partial class ProfinetOperationParametersPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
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
            Zallevia.EditorSDK.Data.VariantFormat variantFormat7 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat8 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxConfigSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelParamInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.labelFieldbusDeviceName = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxFieldbusDeviceName = new Zallevia.EditorSDK.Forms.TextBox();
            this.valuePanelDefaultGateway = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSubnetMask = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.labelSeperator1 = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelIpAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelCurrentFieldbusDeviceName = new Zallevia.EditorSDK.Forms.Label();
            this.readOnlyValuePanelMacAddress0 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelSeperator3 = new Zallevia.EditorSDK.Forms.Label();
            this.readOnlyValuePanelMacAddress2 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelMacAddress1 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelFieldbusDeviceName = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelParamInterface = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelDefaultGateway = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelSubnetmask = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelIpAddress = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelSeperator2 = new Zallevia.EditorSDK.Forms.Label();
            this.warningControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl();
            this.groupBoxConfigSettings.SuspendLayout();
            this.groupBoxControllerSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxConfigSettings
            // 
            this.groupBoxConfigSettings.ComponentsEnabled = true;
            this.groupBoxConfigSettings.Controls.Add(this.comboPanelParamInterface);
            this.groupBoxConfigSettings.Controls.Add(this.labelFieldbusDeviceName);
            this.groupBoxConfigSettings.Controls.Add(this.textBoxFieldbusDeviceName);
            this.groupBoxConfigSettings.Controls.Add(this.valuePanelDefaultGateway);
            this.groupBoxConfigSettings.Controls.Add(this.valuePanelSubnetMask);
            this.groupBoxConfigSettings.Controls.Add(this.labelSeperator1);
            this.groupBoxConfigSettings.Controls.Add(this.valuePanelIpAddress);
            this.groupBoxConfigSettings.Location = new System.Drawing.Point(10, 90);
            this.groupBoxConfigSettings.Name = "groupBoxConfigSettings";
            this.groupBoxConfigSettings.Size = new System.Drawing.Size(310, 316);
            this.groupBoxConfigSettings.TabIndex = 1;
            this.groupBoxConfigSettings.TabStop = false;
            this.groupBoxConfigSettings.Text = "Schnittstellenparameter";
            this.groupBoxConfigSettings.TranslationKey = null;
            // 
            // comboPanelParamInterface
            // 
            this.comboPanelParamInterface.ComboBoxFilter = null;
            this.comboPanelParamInterface.Command = null;
            this.comboPanelParamInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelParamInterface.LabelText = "comboPanelLogicEnabledBy";
            this.comboPanelParamInterface.LabelWidth = 124;
            this.comboPanelParamInterface.LinkedVar = null;
            this.comboPanelParamInterface.Location = new System.Drawing.Point(7, 79);
            this.comboPanelParamInterface.Name = "comboPanelParamInterface";
            this.comboPanelParamInterface.SelectedIndex = -1;
            this.comboPanelParamInterface.SelectedItem = null;
            this.comboPanelParamInterface.SelectedValue = null;
            this.comboPanelParamInterface.Size = new System.Drawing.Size(285, 24);
            this.comboPanelParamInterface.TabIndex = 102;
            // 
            // labelFieldbusDeviceName
            // 
            this.labelFieldbusDeviceName.AutoSize = true;
            this.labelFieldbusDeviceName.DisplayFormat.ReadOnly = false;
            this.labelFieldbusDeviceName.Location = new System.Drawing.Point(6, 30);
            this.labelFieldbusDeviceName.Name = "labelFieldbusDeviceName";
            this.labelFieldbusDeviceName.Size = new System.Drawing.Size(103, 13);
            this.labelFieldbusDeviceName.TabIndex = 7;
            this.labelFieldbusDeviceName.Text = "Feldbusgerätename:";
            this.labelFieldbusDeviceName.TextVarLink = null;
            // 
            // textBoxFieldbusDeviceName
            // 
            this.textBoxFieldbusDeviceName.DisplayFormat.ReadOnly = false;
            this.textBoxFieldbusDeviceName.EditFormat.ReadOnly = false;
            this.textBoxFieldbusDeviceName.Location = new System.Drawing.Point(7, 49);
            this.textBoxFieldbusDeviceName.MaxLength = 240;
            this.textBoxFieldbusDeviceName.Name = "textBoxFieldbusDeviceName";
            this.textBoxFieldbusDeviceName.Size = new System.Drawing.Size(269, 20);
            this.textBoxFieldbusDeviceName.TabIndex = 6;
            this.textBoxFieldbusDeviceName.ValueVarLink = null;
            // 
            // valuePanelDefaultGateway
            // 
            this.valuePanelDefaultGateway.Command = null;
            this.valuePanelDefaultGateway.DisplayFormat.FormatString = "IP";
            this.valuePanelDefaultGateway.DisplayFormat.ReadOnly = false;
            this.valuePanelDefaultGateway.EditFormat.FormatString = "IP";
            this.valuePanelDefaultGateway.EditFormat.ReadOnly = false;
            this.valuePanelDefaultGateway.LabelText = "Gateway:";
            this.valuePanelDefaultGateway.LabelWidth = 144;
            this.valuePanelDefaultGateway.LinkedVar = null;
            this.valuePanelDefaultGateway.Location = new System.Drawing.Point(7, 181);
            this.valuePanelDefaultGateway.MaxValue = 0;
            this.valuePanelDefaultGateway.MinValue = 0;
            this.valuePanelDefaultGateway.Name = "valuePanelDefaultGateway";
            this.valuePanelDefaultGateway.Size = new System.Drawing.Size(287, 24);
            this.valuePanelDefaultGateway.TabIndex = 5;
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
            this.valuePanelSubnetMask.LabelText = "Subnetzmaske:";
            this.valuePanelSubnetMask.LabelWidth = 144;
            this.valuePanelSubnetMask.LinkedVar = null;
            this.valuePanelSubnetMask.Location = new System.Drawing.Point(7, 151);
            this.valuePanelSubnetMask.MaxValue = 0;
            this.valuePanelSubnetMask.MinValue = 0;
            this.valuePanelSubnetMask.Name = "valuePanelSubnetMask";
            this.valuePanelSubnetMask.Size = new System.Drawing.Size(287, 24);
            this.valuePanelSubnetMask.TabIndex = 4;
            this.valuePanelSubnetMask.UnitTranslate = false;
            this.valuePanelSubnetMask.UnitWidth = 15;
            this.valuePanelSubnetMask.ValueMaxLength = 30;
            this.valuePanelSubnetMask.ValueText = "";
            this.valuePanelSubnetMask.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelSubnetMask.ValueTranslate = false;
            // 
            // labelSeperator1
            // 
            this.labelSeperator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeperator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator1.DisplayFormat.ReadOnly = false;
            this.labelSeperator1.Location = new System.Drawing.Point(7, 111);
            this.labelSeperator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelSeperator1.Name = "labelSeperator1";
            this.labelSeperator1.Size = new System.Drawing.Size(297, 2);
            this.labelSeperator1.TabIndex = 2;
            this.labelSeperator1.TextVarLink = null;
            // 
            // valuePanelIpAddress
            // 
            this.valuePanelIpAddress.Command = null;
            this.valuePanelIpAddress.DisplayFormat.FormatString = "IP";
            this.valuePanelIpAddress.DisplayFormat.ReadOnly = false;
            this.valuePanelIpAddress.EditFormat.FormatString = "IP";
            this.valuePanelIpAddress.EditFormat.ReadOnly = false;
            this.valuePanelIpAddress.LabelText = "IP-Adresse:";
            this.valuePanelIpAddress.LabelWidth = 144;
            this.valuePanelIpAddress.LinkedVar = null;
            this.valuePanelIpAddress.Location = new System.Drawing.Point(6, 121);
            this.valuePanelIpAddress.MaxValue = 0;
            this.valuePanelIpAddress.MinValue = 0;
            this.valuePanelIpAddress.Name = "valuePanelIpAddress";
            this.valuePanelIpAddress.Size = new System.Drawing.Size(288, 24);
            this.valuePanelIpAddress.TabIndex = 3;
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
            this.groupBoxControllerSettings.Controls.Add(this.labelCurrentFieldbusDeviceName);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelMacAddress0);
            this.groupBoxControllerSettings.Controls.Add(this.labelSeperator3);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelMacAddress2);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelMacAddress1);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelFieldbusDeviceName);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelParamInterface);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelDefaultGateway);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelSubnetmask);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelIpAddress);
            this.groupBoxControllerSettings.Controls.Add(this.labelSeperator2);
            this.groupBoxControllerSettings.Location = new System.Drawing.Point(326, 90);
            this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.Size = new System.Drawing.Size(310, 316);
            this.groupBoxControllerSettings.TabIndex = 2;
            this.groupBoxControllerSettings.TabStop = false;
            this.groupBoxControllerSettings.Text = "Aktuelle Controllereinstellungen";
            this.groupBoxControllerSettings.TranslationKey = null;
            // 
            // labelCurrentFieldbusDeviceName
            // 
            this.labelCurrentFieldbusDeviceName.AutoSize = true;
            this.labelCurrentFieldbusDeviceName.DisplayFormat.ReadOnly = false;
            this.labelCurrentFieldbusDeviceName.Location = new System.Drawing.Point(6, 30);
            this.labelCurrentFieldbusDeviceName.Name = "labelCurrentFieldbusDeviceName";
            this.labelCurrentFieldbusDeviceName.Size = new System.Drawing.Size(103, 13);
            this.labelCurrentFieldbusDeviceName.TabIndex = 10;
            this.labelCurrentFieldbusDeviceName.Text = "Feldbusgerätename:";
            this.labelCurrentFieldbusDeviceName.TextVarLink = null;
            // 
            // readOnlyValuePanelMacAddress0
            // 
            this.readOnlyValuePanelMacAddress0.Command = null;
            this.readOnlyValuePanelMacAddress0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress0.LabelText = "MAC-Adresse Busknoten:";
            this.readOnlyValuePanelMacAddress0.LabelWidth = 144F;
            this.readOnlyValuePanelMacAddress0.LinkedVar = null;
            this.readOnlyValuePanelMacAddress0.Location = new System.Drawing.Point(6, 223);
            this.readOnlyValuePanelMacAddress0.Name = "readOnlyValuePanelMacAddress0";
            this.readOnlyValuePanelMacAddress0.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress0.ShowValueToolTip = true;
            this.readOnlyValuePanelMacAddress0.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelMacAddress0.TabIndex = 7;
            this.readOnlyValuePanelMacAddress0.TabStop = false;
            this.readOnlyValuePanelMacAddress0.UnitText = "";
            this.readOnlyValuePanelMacAddress0.UnitTranslate = false;
            this.readOnlyValuePanelMacAddress0.UnitWidth = 0F;
            variantFormat5.ReadOnly = false;
            this.readOnlyValuePanelMacAddress0.ValueDisplayFormat = variantFormat5;
            this.readOnlyValuePanelMacAddress0.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelMacAddress0.ValueText = "";
            this.readOnlyValuePanelMacAddress0.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelSeperator3
            // 
            this.labelSeperator3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeperator3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator3.DisplayFormat.ReadOnly = false;
            this.labelSeperator3.Location = new System.Drawing.Point(6, 213);
            this.labelSeperator3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelSeperator3.Name = "labelSeperator3";
            this.labelSeperator3.Size = new System.Drawing.Size(298, 2);
            this.labelSeperator3.TabIndex = 6;
            this.labelSeperator3.TextVarLink = null;
            // 
            // readOnlyValuePanelMacAddress2
            // 
            this.readOnlyValuePanelMacAddress2.Command = null;
            this.readOnlyValuePanelMacAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress2.LabelText = "MAC-Adresse Port 2:";
            this.readOnlyValuePanelMacAddress2.LabelWidth = 144F;
            this.readOnlyValuePanelMacAddress2.LinkedVar = null;
            this.readOnlyValuePanelMacAddress2.Location = new System.Drawing.Point(6, 283);
            this.readOnlyValuePanelMacAddress2.Name = "readOnlyValuePanelMacAddress2";
            this.readOnlyValuePanelMacAddress2.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress2.ShowValueToolTip = true;
            this.readOnlyValuePanelMacAddress2.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelMacAddress2.TabIndex = 9;
            this.readOnlyValuePanelMacAddress2.TabStop = false;
            this.readOnlyValuePanelMacAddress2.UnitText = "";
            this.readOnlyValuePanelMacAddress2.UnitTranslate = false;
            this.readOnlyValuePanelMacAddress2.UnitWidth = 0F;
            variantFormat6.ReadOnly = false;
            this.readOnlyValuePanelMacAddress2.ValueDisplayFormat = variantFormat6;
            this.readOnlyValuePanelMacAddress2.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelMacAddress2.ValueText = "";
            this.readOnlyValuePanelMacAddress2.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelMacAddress1
            // 
            this.readOnlyValuePanelMacAddress1.Command = null;
            this.readOnlyValuePanelMacAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress1.LabelText = "MAC-Adresse Port 1:";
            this.readOnlyValuePanelMacAddress1.LabelWidth = 144F;
            this.readOnlyValuePanelMacAddress1.LinkedVar = null;
            this.readOnlyValuePanelMacAddress1.Location = new System.Drawing.Point(6, 253);
            this.readOnlyValuePanelMacAddress1.Name = "readOnlyValuePanelMacAddress1";
            this.readOnlyValuePanelMacAddress1.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress1.ShowValueToolTip = true;
            this.readOnlyValuePanelMacAddress1.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelMacAddress1.TabIndex = 8;
            this.readOnlyValuePanelMacAddress1.TabStop = false;
            this.readOnlyValuePanelMacAddress1.UnitText = "";
            this.readOnlyValuePanelMacAddress1.UnitTranslate = false;
            this.readOnlyValuePanelMacAddress1.UnitWidth = 0F;
            variantFormat7.ReadOnly = false;
            this.readOnlyValuePanelMacAddress1.ValueDisplayFormat = variantFormat7;
            this.readOnlyValuePanelMacAddress1.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelMacAddress1.ValueText = "";
            this.readOnlyValuePanelMacAddress1.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelFieldbusDeviceName
            // 
            this.readOnlyValuePanelFieldbusDeviceName.Command = null;
            this.readOnlyValuePanelFieldbusDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelFieldbusDeviceName.LabelText = "";
            this.readOnlyValuePanelFieldbusDeviceName.LabelTranslate = false;
            this.readOnlyValuePanelFieldbusDeviceName.LabelWidth = 0F;
            this.readOnlyValuePanelFieldbusDeviceName.LinkedVar = null;
            this.readOnlyValuePanelFieldbusDeviceName.Location = new System.Drawing.Point(6, 49);
            this.readOnlyValuePanelFieldbusDeviceName.Name = "readOnlyValuePanelFieldbusDeviceName";
            this.readOnlyValuePanelFieldbusDeviceName.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelFieldbusDeviceName.ShowValueToolTip = true;
            this.readOnlyValuePanelFieldbusDeviceName.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelFieldbusDeviceName.TabIndex = 1;
            this.readOnlyValuePanelFieldbusDeviceName.TabStop = false;
            this.readOnlyValuePanelFieldbusDeviceName.UnitText = "";
            this.readOnlyValuePanelFieldbusDeviceName.UnitTranslate = false;
            this.readOnlyValuePanelFieldbusDeviceName.UnitWidth = 0F;
            variantFormat8.ReadOnly = false;
            this.readOnlyValuePanelFieldbusDeviceName.ValueDisplayFormat = variantFormat8;
            this.readOnlyValuePanelFieldbusDeviceName.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelFieldbusDeviceName.ValueText = "";
            this.readOnlyValuePanelFieldbusDeviceName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelParamInterface
            // 
            this.readOnlyValuePanelParamInterface.Command = null;
            this.readOnlyValuePanelParamInterface.EnumBinding = true;
            this.readOnlyValuePanelParamInterface.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelParamInterface.LabelText = "readOnlyValuePanelParamInterface";
            this.readOnlyValuePanelParamInterface.LabelWidth = 144F;
            this.readOnlyValuePanelParamInterface.LinkedVar = null;
            this.readOnlyValuePanelParamInterface.Location = new System.Drawing.Point(6, 79);
            this.readOnlyValuePanelParamInterface.Name = "readOnlyValuePanelParamInterface";
            this.readOnlyValuePanelParamInterface.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelParamInterface.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelParamInterface.TabIndex = 9;
            this.readOnlyValuePanelParamInterface.TabStop = false;
            this.readOnlyValuePanelParamInterface.UnitText = "";
            this.readOnlyValuePanelParamInterface.UnitTranslate = false;
            this.readOnlyValuePanelParamInterface.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.readOnlyValuePanelParamInterface.ValueDisplayFormat = variantFormat1;
            this.readOnlyValuePanelParamInterface.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelParamInterface.ValueText = "";
            this.readOnlyValuePanelParamInterface.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.readOnlyValuePanelParamInterface.ValueTranslate = true;
            // 
            // readOnlyValuePanelDefaultGateway
            // 
            this.readOnlyValuePanelDefaultGateway.Command = null;
            this.readOnlyValuePanelDefaultGateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelDefaultGateway.LabelText = "Gateway:";
            this.readOnlyValuePanelDefaultGateway.LabelWidth = 144F;
            this.readOnlyValuePanelDefaultGateway.LinkedVar = null;
            this.readOnlyValuePanelDefaultGateway.Location = new System.Drawing.Point(6, 181);
            this.readOnlyValuePanelDefaultGateway.Name = "readOnlyValuePanelDefaultGateway";
            this.readOnlyValuePanelDefaultGateway.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelDefaultGateway.ShowValueToolTip = true;
            this.readOnlyValuePanelDefaultGateway.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelDefaultGateway.TabIndex = 5;
            this.readOnlyValuePanelDefaultGateway.TabStop = false;
            this.readOnlyValuePanelDefaultGateway.UnitText = "";
            this.readOnlyValuePanelDefaultGateway.UnitTranslate = false;
            this.readOnlyValuePanelDefaultGateway.UnitWidth = 0F;
            variantFormat2.FormatString = "IP";
            variantFormat2.ReadOnly = false;
            this.readOnlyValuePanelDefaultGateway.ValueDisplayFormat = variantFormat2;
            this.readOnlyValuePanelDefaultGateway.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelDefaultGateway.ValueText = "";
            this.readOnlyValuePanelDefaultGateway.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelSubnetmask
            // 
            this.readOnlyValuePanelSubnetmask.Command = null;
            this.readOnlyValuePanelSubnetmask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelSubnetmask.LabelText = "Subnetzmaske:";
            this.readOnlyValuePanelSubnetmask.LabelWidth = 144F;
            this.readOnlyValuePanelSubnetmask.LinkedVar = null;
            this.readOnlyValuePanelSubnetmask.Location = new System.Drawing.Point(6, 151);
            this.readOnlyValuePanelSubnetmask.Name = "readOnlyValuePanelSubnetmask";
            this.readOnlyValuePanelSubnetmask.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelSubnetmask.ShowValueToolTip = true;
            this.readOnlyValuePanelSubnetmask.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelSubnetmask.TabIndex = 4;
            this.readOnlyValuePanelSubnetmask.TabStop = false;
            this.readOnlyValuePanelSubnetmask.UnitText = "";
            this.readOnlyValuePanelSubnetmask.UnitTranslate = false;
            this.readOnlyValuePanelSubnetmask.UnitWidth = 0F;
            variantFormat3.FormatString = "IP";
            variantFormat3.ReadOnly = false;
            this.readOnlyValuePanelSubnetmask.ValueDisplayFormat = variantFormat3;
            this.readOnlyValuePanelSubnetmask.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelSubnetmask.ValueText = "";
            this.readOnlyValuePanelSubnetmask.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelIpAddress
            // 
            this.readOnlyValuePanelIpAddress.Command = null;
            this.readOnlyValuePanelIpAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelIpAddress.LabelText = "IP-Adresse:";
            this.readOnlyValuePanelIpAddress.LabelWidth = 144F;
            this.readOnlyValuePanelIpAddress.LinkedVar = null;
            this.readOnlyValuePanelIpAddress.Location = new System.Drawing.Point(6, 121);
            this.readOnlyValuePanelIpAddress.Name = "readOnlyValuePanelIpAddress";
            this.readOnlyValuePanelIpAddress.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelIpAddress.ShowValueToolTip = true;
            this.readOnlyValuePanelIpAddress.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelIpAddress.TabIndex = 3;
            this.readOnlyValuePanelIpAddress.TabStop = false;
            this.readOnlyValuePanelIpAddress.UnitText = "";
            this.readOnlyValuePanelIpAddress.UnitTranslate = false;
            this.readOnlyValuePanelIpAddress.UnitWidth = 0F;
            variantFormat4.FormatString = "IP";
            variantFormat4.ReadOnly = false;
            this.readOnlyValuePanelIpAddress.ValueDisplayFormat = variantFormat4;
            this.readOnlyValuePanelIpAddress.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelIpAddress.ValueText = "";
            this.readOnlyValuePanelIpAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelSeperator2
            // 
            this.labelSeperator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeperator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator2.DisplayFormat.ReadOnly = false;
            this.labelSeperator2.Location = new System.Drawing.Point(6, 111);
            this.labelSeperator2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelSeperator2.Name = "labelSeperator2";
            this.labelSeperator2.Size = new System.Drawing.Size(298, 2);
            this.labelSeperator2.TabIndex = 2;
            this.labelSeperator2.TextVarLink = null;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(10, 413);
            this.warningControl.Margin = new System.Windows.Forms.Padding(4);
            this.warningControl.MessageText = "";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.WARNING;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(626, 68);
            this.warningControl.TabIndex = 3;
            this.warningControl.Translate = true;
            // 
            // ProfinetOperationParametersPage
            // 
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.groupBoxControllerSettings);
            this.Controls.Add(this.groupBoxConfigSettings);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProfinetOperationParametersPage";
            this.Size = new System.Drawing.Size(1500, 888);
            this.Controls.SetChildIndex(this.groupBoxConfigSettings, 0);
            this.Controls.SetChildIndex(this.groupBoxControllerSettings, 0);
            this.Controls.SetChildIndex(this.warningControl, 0);
            this.groupBoxConfigSettings.ResumeLayout(false);
            this.groupBoxConfigSettings.PerformLayout();
            this.groupBoxControllerSettings.ResumeLayout(false);
            this.groupBoxControllerSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxConfigSettings;
        private Zallevia.EditorSDK.Forms.Label labelSeperator1;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDefaultGateway;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSubnetMask;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelIpAddress;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelParamInterface;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
        private PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelDefaultGateway;
        private PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelSubnetmask;
        private PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelIpAddress;
        private Zallevia.EditorSDK.Forms.Label labelSeperator2;
        private PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelMacAddress2;
        private PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelMacAddress1;
        private PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelFieldbusDeviceName;
        private PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelParamInterface;
        private CmmoBase.UI.Controls.CmmoBaseWarningControl warningControl;
        private Zallevia.EditorSDK.Forms.Label labelSeperator3;
        private PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelMacAddress0;
        private Zallevia.EditorSDK.Forms.TextBox textBoxFieldbusDeviceName;
        private Zallevia.EditorSDK.Forms.Label labelFieldbusDeviceName;
        private Zallevia.EditorSDK.Forms.Label labelCurrentFieldbusDeviceName;
    }
}
