using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Button = Zallevia.EditorSDK.Forms.Button;
using GroupBox = Zallevia.EditorSDK.Forms.GroupBox;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages
{
    public partial class FieldbusPage
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        private NewConfigurationInfoPanel newConfigurationInfoPanel1;
        private GroupBox groupBoxCanOpenParameter;
        private ComboPanel comboPanelCANOpenProfile;
        private ComboPanel comboPanelCANOpenBaudrate;
        private CmmoBaseValuePanel valuePanelCANopenNodeId;
        private ReadOnlyValuePanel roValuePanelControlInterface;
        private GroupBox groupBoxModbusParameter;
        private CmmoBaseValuePanel valuePanelModbusPort;
        private ComboPanel comboPanelModbusProfile;
        private CmmoBaseValuePanel valuePanelModbusTimeout;
        private GroupBox groupBoxCanOpenCurrentParameter;
        private ReadOnlyValuePanel roCanOpenCurrentBaudrate;
        private ReadOnlyValuePanel roCanOpenCurrentProfile;
        private ReadOnlyValuePanel roCanOpenCurrentNodeId;
        private GroupBox groupBoxModbusCurrentParameter;
        private ReadOnlyValuePanel roModbusCurrentTimeout;
        private ReadOnlyValuePanel roModbusCurrentPort;
        private ReadOnlyValuePanel roModbusCurrentProfile;
        private Button buttonDeactivateTimeout;
        private CmmoBaseWarningControl warningControl;

        #endregion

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
            Zallevia.EditorSDK.Data.VariantFormat variantFormat7 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.groupBoxCanOpenParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelCANOpenProfile = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelCANOpenBaudrate = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelCANopenNodeId = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.roValuePanelControlInterface = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.groupBoxModbusParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonDeactivateTimeout = new Zallevia.EditorSDK.Forms.Button();
            this.valuePanelModbusTimeout = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.comboPanelModbusProfile = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelModbusPort = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxCanOpenCurrentParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.roCanOpenCurrentNodeId = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roCanOpenCurrentBaudrate = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roCanOpenCurrentProfile = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.groupBoxModbusCurrentParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.roModbusCurrentTimeout = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roModbusCurrentPort = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roModbusCurrentProfile = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.warningControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl();
            this.groupBoxCanOpenParameter.SuspendLayout();
            this.groupBoxModbusParameter.SuspendLayout();
            this.groupBoxCanOpenCurrentParameter.SuspendLayout();
            this.groupBoxModbusCurrentParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // newConfigurationInfoPanel1
            // 
            this.newConfigurationInfoPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.newConfigurationInfoPanel1.Command = null;
            this.newConfigurationInfoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newConfigurationInfoPanel1.LinkedVar = null;
            this.newConfigurationInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.newConfigurationInfoPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1361, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // groupBoxCanOpenParameter
            // 
            this.groupBoxCanOpenParameter.ComponentsEnabled = true;
            this.groupBoxCanOpenParameter.Controls.Add(this.comboPanelCANOpenProfile);
            this.groupBoxCanOpenParameter.Controls.Add(this.comboPanelCANOpenBaudrate);
            this.groupBoxCanOpenParameter.Controls.Add(this.valuePanelCANopenNodeId);
            this.groupBoxCanOpenParameter.Location = new System.Drawing.Point(12, 96);
            this.groupBoxCanOpenParameter.Name = "groupBoxCanOpenParameter";
            this.groupBoxCanOpenParameter.Size = new System.Drawing.Size(400, 118);
            this.groupBoxCanOpenParameter.TabIndex = 2;
            this.groupBoxCanOpenParameter.TabStop = false;
            this.groupBoxCanOpenParameter.Text = "CANopen Parameter";
            this.groupBoxCanOpenParameter.TranslationKey = null;
            // 
            // comboPanelCANOpenProfile
            // 
            this.comboPanelCANOpenProfile.ComboBoxFilter = null;
            this.comboPanelCANOpenProfile.Command = null;
            this.comboPanelCANOpenProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelCANOpenProfile.LabelText = "Geräteprofil:";
            this.comboPanelCANOpenProfile.LabelWidth = 144;
            this.comboPanelCANOpenProfile.LinkedVar = null;
            this.comboPanelCANOpenProfile.Location = new System.Drawing.Point(12, 24);
            this.comboPanelCANOpenProfile.Name = "comboPanelCANOpenProfile";
            this.comboPanelCANOpenProfile.SelectedIndex = -1;
            this.comboPanelCANOpenProfile.SelectedItem = null;
            this.comboPanelCANOpenProfile.SelectedValue = null;
            this.comboPanelCANOpenProfile.Size = new System.Drawing.Size(384, 24);
            this.comboPanelCANOpenProfile.TabIndex = 0;
            // 
            // comboPanelCANOpenBaudrate
            // 
            this.comboPanelCANOpenBaudrate.ComboBoxFilter = null;
            this.comboPanelCANOpenBaudrate.Command = null;
            this.comboPanelCANOpenBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelCANOpenBaudrate.LabelText = "Baudrate:";
            this.comboPanelCANOpenBaudrate.LabelWidth = 144;
            this.comboPanelCANOpenBaudrate.LinkedVar = null;
            this.comboPanelCANOpenBaudrate.Location = new System.Drawing.Point(12, 54);
            this.comboPanelCANOpenBaudrate.Name = "comboPanelCANOpenBaudrate";
            this.comboPanelCANOpenBaudrate.SelectedIndex = -1;
            this.comboPanelCANOpenBaudrate.SelectedItem = null;
            this.comboPanelCANOpenBaudrate.SelectedValue = null;
            this.comboPanelCANOpenBaudrate.Size = new System.Drawing.Size(384, 24);
            this.comboPanelCANOpenBaudrate.TabIndex = 1;
            // 
            // valuePanelCANopenNodeId
            // 
            this.valuePanelCANopenNodeId.Command = null;
            this.valuePanelCANopenNodeId.LabelText = "Can-ID:";
            this.valuePanelCANopenNodeId.LabelWidth = 144F;
            this.valuePanelCANopenNodeId.LinkedVar = null;
            this.valuePanelCANopenNodeId.Location = new System.Drawing.Point(12, 84);
            this.valuePanelCANopenNodeId.Name = "valuePanelCANopenNodeId";
            this.valuePanelCANopenNodeId.Size = new System.Drawing.Size(265, 24);
            this.valuePanelCANopenNodeId.TabIndex = 2;
            this.valuePanelCANopenNodeId.UnitText = "";
            this.valuePanelCANopenNodeId.UnitWidth = 40F;
            this.valuePanelCANopenNodeId.ValueText = "";
            // 
            // roValuePanelControlInterface
            // 
            this.roValuePanelControlInterface.Command = null;
            this.roValuePanelControlInterface.EnumBinding = true;
            this.roValuePanelControlInterface.LabelText = "Control Interface:";
            this.roValuePanelControlInterface.LabelWidth = 120F;
            this.roValuePanelControlInterface.LinkedVar = null;
            this.roValuePanelControlInterface.Location = new System.Drawing.Point(12, 66);
            this.roValuePanelControlInterface.Name = "roValuePanelControlInterface";
            this.roValuePanelControlInterface.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roValuePanelControlInterface.Size = new System.Drawing.Size(400, 24);
            this.roValuePanelControlInterface.TabIndex = 1;
            this.roValuePanelControlInterface.UnitText = "";
            this.roValuePanelControlInterface.UnitTranslate = false;
            this.roValuePanelControlInterface.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelControlInterface.ValueDisplayFormat = variantFormat1;
            this.roValuePanelControlInterface.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelControlInterface.ValueText = "Control via Ethernet";
            this.roValuePanelControlInterface.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roValuePanelControlInterface.ValueTranslate = true;
            // 
            // groupBoxModbusParameter
            // 
            this.groupBoxModbusParameter.ComponentsEnabled = true;
            this.groupBoxModbusParameter.Controls.Add(this.buttonDeactivateTimeout);
            this.groupBoxModbusParameter.Controls.Add(this.valuePanelModbusTimeout);
            this.groupBoxModbusParameter.Controls.Add(this.comboPanelModbusProfile);
            this.groupBoxModbusParameter.Controls.Add(this.valuePanelModbusPort);
            this.groupBoxModbusParameter.Location = new System.Drawing.Point(12, 236);
            this.groupBoxModbusParameter.Name = "groupBoxModbusParameter";
            this.groupBoxModbusParameter.Size = new System.Drawing.Size(400, 118);
            this.groupBoxModbusParameter.TabIndex = 26;
            this.groupBoxModbusParameter.TabStop = false;
            this.groupBoxModbusParameter.Text = "Modbus Parameter";
            this.groupBoxModbusParameter.TranslationKey = null;
            // 
            // buttonDeactivateTimeout
            // 
            this.buttonDeactivateTimeout.Command = null;
            this.buttonDeactivateTimeout.Location = new System.Drawing.Point(302, 83);
            this.buttonDeactivateTimeout.MouseDownCommand = null;
            this.buttonDeactivateTimeout.MouseUpCommand = null;
            this.buttonDeactivateTimeout.Name = "buttonDeactivateTimeout";
            this.buttonDeactivateTimeout.Size = new System.Drawing.Size(75, 23);
            this.buttonDeactivateTimeout.TabIndex = 3;
            this.buttonDeactivateTimeout.Text = "Deaktivieren";
            this.buttonDeactivateTimeout.UseVisualStyleBackColor = true;
            this.buttonDeactivateTimeout.Click += new System.EventHandler(this.buttonDeactivateTimeout_Click);
            // 
            // valuePanelModbusTimeout
            // 
            this.valuePanelModbusTimeout.Command = null;
            this.valuePanelModbusTimeout.LabelText = "Zeitüberschreitung:";
            this.valuePanelModbusTimeout.LabelWidth = 144F;
            this.valuePanelModbusTimeout.LinkedVar = null;
            this.valuePanelModbusTimeout.Location = new System.Drawing.Point(12, 84);
            this.valuePanelModbusTimeout.Name = "valuePanelModbusTimeout";
            this.valuePanelModbusTimeout.Size = new System.Drawing.Size(265, 24);
            this.valuePanelModbusTimeout.TabIndex = 2;
            this.valuePanelModbusTimeout.UnitText = "ms";
            this.valuePanelModbusTimeout.UnitWidth = 40F;
            this.valuePanelModbusTimeout.ValueText = "";
            // 
            // comboPanelModbusProfile
            // 
            this.comboPanelModbusProfile.ComboBoxFilter = null;
            this.comboPanelModbusProfile.Command = null;
            this.comboPanelModbusProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelModbusProfile.LabelText = "Geräteprofil:";
            this.comboPanelModbusProfile.LabelWidth = 144;
            this.comboPanelModbusProfile.LinkedVar = null;
            this.comboPanelModbusProfile.Location = new System.Drawing.Point(12, 24);
            this.comboPanelModbusProfile.Name = "comboPanelModbusProfile";
            this.comboPanelModbusProfile.SelectedIndex = -1;
            this.comboPanelModbusProfile.SelectedItem = null;
            this.comboPanelModbusProfile.SelectedValue = null;
            this.comboPanelModbusProfile.Size = new System.Drawing.Size(384, 24);
            this.comboPanelModbusProfile.TabIndex = 0;
            // 
            // valuePanelModbusPort
            // 
            this.valuePanelModbusPort.Command = null;
            this.valuePanelModbusPort.LabelText = "TCP-Port:";
            this.valuePanelModbusPort.LabelWidth = 144F;
            this.valuePanelModbusPort.LinkedVar = null;
            this.valuePanelModbusPort.Location = new System.Drawing.Point(12, 54);
            this.valuePanelModbusPort.Name = "valuePanelModbusPort";
            this.valuePanelModbusPort.Size = new System.Drawing.Size(265, 24);
            this.valuePanelModbusPort.TabIndex = 1;
            this.valuePanelModbusPort.UnitText = "";
            this.valuePanelModbusPort.UnitWidth = 40F;
            this.valuePanelModbusPort.ValueText = "";
            // 
            // groupBoxCanOpenCurrentParameter
            // 
            this.groupBoxCanOpenCurrentParameter.ComponentsEnabled = true;
            this.groupBoxCanOpenCurrentParameter.Controls.Add(this.roCanOpenCurrentNodeId);
            this.groupBoxCanOpenCurrentParameter.Controls.Add(this.roCanOpenCurrentBaudrate);
            this.groupBoxCanOpenCurrentParameter.Controls.Add(this.roCanOpenCurrentProfile);
            this.groupBoxCanOpenCurrentParameter.Location = new System.Drawing.Point(418, 96);
            this.groupBoxCanOpenCurrentParameter.Name = "groupBoxCanOpenCurrentParameter";
            this.groupBoxCanOpenCurrentParameter.Size = new System.Drawing.Size(380, 118);
            this.groupBoxCanOpenCurrentParameter.TabIndex = 30;
            this.groupBoxCanOpenCurrentParameter.TabStop = false;
            this.groupBoxCanOpenCurrentParameter.Text = "Aktuelle Controller Einstellungen";
            this.groupBoxCanOpenCurrentParameter.TranslationKey = null;
            // 
            // roCanOpenCurrentNodeId
            // 
            this.roCanOpenCurrentNodeId.Command = null;
            this.roCanOpenCurrentNodeId.LabelText = "Knoten-Identifier";
            this.roCanOpenCurrentNodeId.LabelWidth = 144F;
            this.roCanOpenCurrentNodeId.LinkedVar = null;
            this.roCanOpenCurrentNodeId.Location = new System.Drawing.Point(12, 84);
            this.roCanOpenCurrentNodeId.Name = "roCanOpenCurrentNodeId";
            this.roCanOpenCurrentNodeId.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roCanOpenCurrentNodeId.Size = new System.Drawing.Size(350, 24);
            this.roCanOpenCurrentNodeId.TabIndex = 2;
            this.roCanOpenCurrentNodeId.TabStop = false;
            this.roCanOpenCurrentNodeId.UnitText = "";
            this.roCanOpenCurrentNodeId.UnitTranslate = false;
            this.roCanOpenCurrentNodeId.UnitWidth = 0F;
            variantFormat2.ReadOnly = false;
            this.roCanOpenCurrentNodeId.ValueDisplayFormat = variantFormat2;
            this.roCanOpenCurrentNodeId.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roCanOpenCurrentNodeId.ValueText = "";
            this.roCanOpenCurrentNodeId.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // roCanOpenCurrentBaudrate
            // 
            this.roCanOpenCurrentBaudrate.Command = null;
            this.roCanOpenCurrentBaudrate.EnumBinding = true;
            this.roCanOpenCurrentBaudrate.LabelText = "Baudrate";
            this.roCanOpenCurrentBaudrate.LabelWidth = 144F;
            this.roCanOpenCurrentBaudrate.LinkedVar = null;
            this.roCanOpenCurrentBaudrate.Location = new System.Drawing.Point(12, 54);
            this.roCanOpenCurrentBaudrate.Name = "roCanOpenCurrentBaudrate";
            this.roCanOpenCurrentBaudrate.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roCanOpenCurrentBaudrate.Size = new System.Drawing.Size(350, 24);
            this.roCanOpenCurrentBaudrate.TabIndex = 1;
            this.roCanOpenCurrentBaudrate.TabStop = false;
            this.roCanOpenCurrentBaudrate.UnitText = "";
            this.roCanOpenCurrentBaudrate.UnitTranslate = false;
            this.roCanOpenCurrentBaudrate.UnitWidth = 0F;
            variantFormat3.ReadOnly = false;
            this.roCanOpenCurrentBaudrate.ValueDisplayFormat = variantFormat3;
            this.roCanOpenCurrentBaudrate.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roCanOpenCurrentBaudrate.ValueText = "";
            this.roCanOpenCurrentBaudrate.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roCanOpenCurrentBaudrate.ValueTranslate = true;
            // 
            // roCanOpenCurrentProfile
            // 
            this.roCanOpenCurrentProfile.Command = null;
            this.roCanOpenCurrentProfile.EnumBinding = true;
            this.roCanOpenCurrentProfile.LabelText = "Geräteprofil:";
            this.roCanOpenCurrentProfile.LabelWidth = 144F;
            this.roCanOpenCurrentProfile.LinkedVar = null;
            this.roCanOpenCurrentProfile.Location = new System.Drawing.Point(12, 24);
            this.roCanOpenCurrentProfile.Name = "roCanOpenCurrentProfile";
            this.roCanOpenCurrentProfile.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roCanOpenCurrentProfile.Size = new System.Drawing.Size(350, 24);
            this.roCanOpenCurrentProfile.TabIndex = 0;
            this.roCanOpenCurrentProfile.TabStop = false;
            this.roCanOpenCurrentProfile.UnitText = "";
            this.roCanOpenCurrentProfile.UnitTranslate = false;
            this.roCanOpenCurrentProfile.UnitWidth = 0F;
            variantFormat4.ReadOnly = false;
            this.roCanOpenCurrentProfile.ValueDisplayFormat = variantFormat4;
            this.roCanOpenCurrentProfile.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roCanOpenCurrentProfile.ValueText = "";
            this.roCanOpenCurrentProfile.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roCanOpenCurrentProfile.ValueTranslate = true;
            // 
            // groupBoxModbusCurrentParameter
            // 
            this.groupBoxModbusCurrentParameter.ComponentsEnabled = true;
            this.groupBoxModbusCurrentParameter.Controls.Add(this.roModbusCurrentTimeout);
            this.groupBoxModbusCurrentParameter.Controls.Add(this.roModbusCurrentPort);
            this.groupBoxModbusCurrentParameter.Controls.Add(this.roModbusCurrentProfile);
            this.groupBoxModbusCurrentParameter.Location = new System.Drawing.Point(418, 236);
            this.groupBoxModbusCurrentParameter.Name = "groupBoxModbusCurrentParameter";
            this.groupBoxModbusCurrentParameter.Size = new System.Drawing.Size(380, 118);
            this.groupBoxModbusCurrentParameter.TabIndex = 32;
            this.groupBoxModbusCurrentParameter.TabStop = false;
            this.groupBoxModbusCurrentParameter.Text = "Aktuelle Controller Einstellungen";
            this.groupBoxModbusCurrentParameter.TranslationKey = null;
            // 
            // roModbusCurrentTimeout
            // 
            this.roModbusCurrentTimeout.Command = null;
            this.roModbusCurrentTimeout.LabelText = "Zeitüberschreitung";
            this.roModbusCurrentTimeout.LabelWidth = 144F;
            this.roModbusCurrentTimeout.LinkedVar = null;
            this.roModbusCurrentTimeout.Location = new System.Drawing.Point(12, 84);
            this.roModbusCurrentTimeout.Name = "roModbusCurrentTimeout";
            this.roModbusCurrentTimeout.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roModbusCurrentTimeout.Size = new System.Drawing.Size(230, 24);
            this.roModbusCurrentTimeout.TabIndex = 2;
            this.roModbusCurrentTimeout.TabStop = false;
            this.roModbusCurrentTimeout.UnitText = "";
            this.roModbusCurrentTimeout.UnitWidth = 40F;
            variantFormat5.ReadOnly = false;
            this.roModbusCurrentTimeout.ValueDisplayFormat = variantFormat5;
            this.roModbusCurrentTimeout.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roModbusCurrentTimeout.ValueText = "";
            this.roModbusCurrentTimeout.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // roModbusCurrentPort
            // 
            this.roModbusCurrentPort.Command = null;
            this.roModbusCurrentPort.EnumBinding = true;
            this.roModbusCurrentPort.LabelText = "TCP-Port:";
            this.roModbusCurrentPort.LabelWidth = 144F;
            this.roModbusCurrentPort.LinkedVar = null;
            this.roModbusCurrentPort.Location = new System.Drawing.Point(12, 54);
            this.roModbusCurrentPort.Name = "roModbusCurrentPort";
            this.roModbusCurrentPort.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roModbusCurrentPort.Size = new System.Drawing.Size(350, 24);
            this.roModbusCurrentPort.TabIndex = 1;
            this.roModbusCurrentPort.TabStop = false;
            this.roModbusCurrentPort.UnitText = "";
            this.roModbusCurrentPort.UnitTranslate = false;
            this.roModbusCurrentPort.UnitWidth = 0F;
            variantFormat6.ReadOnly = false;
            this.roModbusCurrentPort.ValueDisplayFormat = variantFormat6;
            this.roModbusCurrentPort.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roModbusCurrentPort.ValueText = "";
            this.roModbusCurrentPort.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roModbusCurrentPort.ValueTranslate = true;
            // 
            // roModbusCurrentProfile
            // 
            this.roModbusCurrentProfile.Command = null;
            this.roModbusCurrentProfile.EnumBinding = true;
            this.roModbusCurrentProfile.LabelText = "Geräteprofil:";
            this.roModbusCurrentProfile.LabelWidth = 144F;
            this.roModbusCurrentProfile.LinkedVar = null;
            this.roModbusCurrentProfile.Location = new System.Drawing.Point(12, 24);
            this.roModbusCurrentProfile.Name = "roModbusCurrentProfile";
            this.roModbusCurrentProfile.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roModbusCurrentProfile.Size = new System.Drawing.Size(350, 24);
            this.roModbusCurrentProfile.TabIndex = 0;
            this.roModbusCurrentProfile.TabStop = false;
            this.roModbusCurrentProfile.UnitText = "";
            this.roModbusCurrentProfile.UnitTranslate = false;
            this.roModbusCurrentProfile.UnitWidth = 0F;
            variantFormat7.ReadOnly = false;
            this.roModbusCurrentProfile.ValueDisplayFormat = variantFormat7;
            this.roModbusCurrentProfile.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roModbusCurrentProfile.ValueText = "";
            this.roModbusCurrentProfile.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roModbusCurrentProfile.ValueTranslate = true;
            // 
            // warningControl
            // 
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(12, 369);
            this.warningControl.MessageText = "";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Info;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(786, 68);
            this.warningControl.TabIndex = 33;
            this.warningControl.Translate = true;
            // 
            // FieldbusPage
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.groupBoxModbusCurrentParameter);
            this.Controls.Add(this.groupBoxCanOpenCurrentParameter);
            this.Controls.Add(this.groupBoxModbusParameter);
            this.Controls.Add(this.roValuePanelControlInterface);
            this.Controls.Add(this.groupBoxCanOpenParameter);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "FieldbusPage";
            this.Size = new System.Drawing.Size(1361, 750);
            this.groupBoxCanOpenParameter.ResumeLayout(false);
            this.groupBoxModbusParameter.ResumeLayout(false);
            this.groupBoxCanOpenCurrentParameter.ResumeLayout(false);
            this.groupBoxModbusCurrentParameter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
