namespace Zallevia.TORNETOR.PlugInImplementation.Excm.UI.ParameterPages
{
    partial class ExcmConfiguration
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
        /// Der Inhalt der Methode muss nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcmConfiguration));
            this.comboPanelControlInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.groupBoxCanOpenParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelProfile = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelBaudrate = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelNodeId = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxControlViaEthernet = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelControlViaEthernetPort = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.pictureBoxWarning = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.textBoxPortWarning = new Zallevia.EditorSDK.Forms.TextBox();
            this.groupBoxControlInterface = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.pictureBoxControlInterface = new System.Windows.Forms.PictureBox();
            this.groupBoxCanOpenParameter.SuspendLayout();
            this.groupBoxControlViaEthernet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            this.groupBoxControlInterface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxControlInterface)).BeginInit();
            this.SuspendLayout();
            // 
            // comboPanelControlInterface
            // 
            this.comboPanelControlInterface.ComboBoxFilter = null;
            this.comboPanelControlInterface.Command = null;
            this.comboPanelControlInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelControlInterface.LabelText = "Steuerungsschnittstelle:";
            this.comboPanelControlInterface.LabelWidth = 144;
            this.comboPanelControlInterface.LinkedVar = null;
            this.comboPanelControlInterface.Location = new System.Drawing.Point(12, 19);
            this.comboPanelControlInterface.Name = "comboPanelControlInterface";
            this.comboPanelControlInterface.SelectedIndex = -1;
            this.comboPanelControlInterface.SelectedItem = null;
            this.comboPanelControlInterface.SelectedValue = null;
            this.comboPanelControlInterface.Size = new System.Drawing.Size(380, 24);
            this.comboPanelControlInterface.TabIndex = 1;
            // 
            // newConfigurationInfoPanel1
            // 
            this.newConfigurationInfoPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.newConfigurationInfoPanel1.Command = null;
            this.newConfigurationInfoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newConfigurationInfoPanel1.HideLinkLabelConfigure = false;
            this.newConfigurationInfoPanel1.LinkedVar = null;
            this.newConfigurationInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.newConfigurationInfoPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1544, 52);
            this.newConfigurationInfoPanel1.TabIndex = 22;
            // 
            // groupBoxCanOpenParameter
            // 
            this.groupBoxCanOpenParameter.ComponentsEnabled = true;
            this.groupBoxCanOpenParameter.Controls.Add(this.comboPanelProfile);
            this.groupBoxCanOpenParameter.Controls.Add(this.comboPanelBaudrate);
            this.groupBoxCanOpenParameter.Controls.Add(this.valuePanelNodeId);
            this.groupBoxCanOpenParameter.Location = new System.Drawing.Point(12, 123);
            this.groupBoxCanOpenParameter.Name = "groupBoxCanOpenParameter";
            this.groupBoxCanOpenParameter.Size = new System.Drawing.Size(400, 110);
            this.groupBoxCanOpenParameter.TabIndex = 23;
            this.groupBoxCanOpenParameter.TabStop = false;
            this.groupBoxCanOpenParameter.Text = "Parameter";
            this.groupBoxCanOpenParameter.TranslationKey = null;
            // 
            // comboPanelProfile
            // 
            this.comboPanelProfile.ComboBoxFilter = null;
            this.comboPanelProfile.Command = null;
            this.comboPanelProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelProfile.LabelText = "Profil:";
            this.comboPanelProfile.LabelWidth = 144;
            this.comboPanelProfile.LinkedVar = null;
            this.comboPanelProfile.Location = new System.Drawing.Point(12, 79);
            this.comboPanelProfile.Name = "comboPanelProfile";
            this.comboPanelProfile.SelectedIndex = -1;
            this.comboPanelProfile.SelectedItem = null;
            this.comboPanelProfile.SelectedValue = null;
            this.comboPanelProfile.Size = new System.Drawing.Size(384, 24);
            this.comboPanelProfile.TabIndex = 4;
            // 
            // comboPanelBaudrate
            // 
            this.comboPanelBaudrate.ComboBoxFilter = null;
            this.comboPanelBaudrate.Command = null;
            this.comboPanelBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelBaudrate.LabelText = "Baudrate:";
            this.comboPanelBaudrate.LabelWidth = 144;
            this.comboPanelBaudrate.LinkedVar = null;
            this.comboPanelBaudrate.Location = new System.Drawing.Point(12, 19);
            this.comboPanelBaudrate.Name = "comboPanelBaudrate";
            this.comboPanelBaudrate.SelectedIndex = -1;
            this.comboPanelBaudrate.SelectedItem = null;
            this.comboPanelBaudrate.SelectedValue = null;
            this.comboPanelBaudrate.Size = new System.Drawing.Size(384, 24);
            this.comboPanelBaudrate.TabIndex = 3;
            // 
            // valuePanelNodeId
            // 
            this.valuePanelNodeId.Command = null;
            this.valuePanelNodeId.LabelText = "Can-ID:";
            this.valuePanelNodeId.LabelWidth = 144F;
            this.valuePanelNodeId.LinkedVar = null;
            this.valuePanelNodeId.Location = new System.Drawing.Point(12, 49);
            this.valuePanelNodeId.Name = "valuePanelNodeId";
            this.valuePanelNodeId.Size = new System.Drawing.Size(265, 24);
            this.valuePanelNodeId.TabIndex = 2;
            this.valuePanelNodeId.UnitText = "";
            this.valuePanelNodeId.UnitWidth = 40F;
            this.valuePanelNodeId.ValueText = "";
            // 
            // groupBoxControlViaEthernet
            // 
            this.groupBoxControlViaEthernet.ComponentsEnabled = true;
            this.groupBoxControlViaEthernet.Controls.Add(this.valuePanelControlViaEthernetPort);
            this.groupBoxControlViaEthernet.Controls.Add(this.pictureBoxWarning);
            this.groupBoxControlViaEthernet.Controls.Add(this.textBoxPortWarning);
            this.groupBoxControlViaEthernet.Location = new System.Drawing.Point(12, 123);
            this.groupBoxControlViaEthernet.Name = "groupBoxControlViaEthernet";
            this.groupBoxControlViaEthernet.Size = new System.Drawing.Size(400, 110);
            this.groupBoxControlViaEthernet.TabIndex = 24;
            this.groupBoxControlViaEthernet.TabStop = false;
            this.groupBoxControlViaEthernet.Text = "Control via ethernet";
            this.groupBoxControlViaEthernet.TranslationKey = null;
            // 
            // valuePanelControlViaEthernetPort
            // 
            this.valuePanelControlViaEthernetPort.Command = null;
            this.valuePanelControlViaEthernetPort.LabelText = "Port:";
            this.valuePanelControlViaEthernetPort.LabelWidth = 144F;
            this.valuePanelControlViaEthernetPort.LinkedVar = null;
            this.valuePanelControlViaEthernetPort.Location = new System.Drawing.Point(12, 19);
            this.valuePanelControlViaEthernetPort.Name = "valuePanelControlViaEthernetPort";
            this.valuePanelControlViaEthernetPort.Size = new System.Drawing.Size(265, 24);
            this.valuePanelControlViaEthernetPort.TabIndex = 26;
            this.valuePanelControlViaEthernetPort.UnitText = "";
            this.valuePanelControlViaEthernetPort.UnitWidth = 40F;
            this.valuePanelControlViaEthernetPort.ValueText = "";
            this.valuePanelControlViaEthernetPort.ValueChanged += new Zallevia.EditorSDK.Forms.DataViewEventHandler(this.valuePanelControlViaEthernetPort_ValueChanged);
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
            this.pictureBoxWarning.Location = new System.Drawing.Point(12, 61);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxWarning.TabIndex = 25;
            this.pictureBoxWarning.TabStop = false;
            this.pictureBoxWarning.Visible = false;
            // 
            // textBoxPortWarning
            // 
            this.textBoxPortWarning.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxPortWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPortWarning.DisplayFormat.ReadOnly = false;
            this.textBoxPortWarning.EditFormat.ReadOnly = false;
            this.textBoxPortWarning.Location = new System.Drawing.Point(59, 62);
            this.textBoxPortWarning.Multiline = true;
            this.textBoxPortWarning.Name = "textBoxPortWarning";
            this.textBoxPortWarning.ReadOnly = true;
            this.textBoxPortWarning.Size = new System.Drawing.Size(304, 30);
            this.textBoxPortWarning.TabIndex = 24;
            this.textBoxPortWarning.TabStop = false;
            this.textBoxPortWarning.Text = "Warnung: Bitte beachten Sie, dass der parametrierte Port 7508 für das TORNETOR-Interf" +
                "ace verwendet wird.";
            this.textBoxPortWarning.ValueVarLink = null;
            this.textBoxPortWarning.Visible = false;
            // 
            // groupBoxControlInterface
            // 
            this.groupBoxControlInterface.ComponentsEnabled = true;
            this.groupBoxControlInterface.Controls.Add(this.comboPanelControlInterface);
            this.groupBoxControlInterface.Location = new System.Drawing.Point(12, 60);
            this.groupBoxControlInterface.Name = "groupBoxControlInterface";
            this.groupBoxControlInterface.Size = new System.Drawing.Size(400, 56);
            this.groupBoxControlInterface.TabIndex = 25;
            this.groupBoxControlInterface.TabStop = false;
            this.groupBoxControlInterface.TranslationKey = null;
            // 
            // pictureBoxControlInterface
            // 
            this.pictureBoxControlInterface.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxControlInterface.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxControlInterface.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxControlInterface.Location = new System.Drawing.Point(430, 66);
            this.pictureBoxControlInterface.Name = "pictureBoxControlInterface";
            this.pictureBoxControlInterface.Size = new System.Drawing.Size(120, 280);
            this.pictureBoxControlInterface.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxControlInterface.TabIndex = 16;
            this.pictureBoxControlInterface.TabStop = false;
            // 
            // ExcmConfiguration
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxControlInterface);
            this.Controls.Add(this.groupBoxControlViaEthernet);
            this.Controls.Add(this.groupBoxCanOpenParameter);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.pictureBoxControlInterface);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ExcmConfiguration";
            this.Size = new System.Drawing.Size(1544, 709);
            this.groupBoxCanOpenParameter.ResumeLayout(false);
            this.groupBoxControlViaEthernet.ResumeLayout(false);
            this.groupBoxControlViaEthernet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            this.groupBoxControlInterface.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxControlInterface)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelControlInterface;
        private System.Windows.Forms.PictureBox pictureBoxControlInterface;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel newConfigurationInfoPanel1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCanOpenParameter;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelProfile;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelBaudrate;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelNodeId;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControlViaEthernet;
        private Zallevia.EditorSDK.Forms.IndexedPictureBox pictureBoxWarning;
        private Zallevia.EditorSDK.Forms.TextBox textBoxPortWarning;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelControlViaEthernetPort;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControlInterface;
    }
}
