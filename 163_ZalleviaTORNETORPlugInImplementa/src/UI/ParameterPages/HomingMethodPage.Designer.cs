namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages {
    partial class HomingMethodPage {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxParameters = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelForceLimit = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.iconBox = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.groupBoxHomingMethode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboBoxExecutionOrder = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.roValuePanelHomingDirection = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelHomingNote = new Zallevia.EditorSDK.Forms.Label();
            this.comboPanelHomingTarget = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBoxParameters.SuspendLayout();
            this.groupBoxHomingMethode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.ComponentsEnabled = true;
            this.groupBoxParameters.Controls.Add(this.valuePanelAcceleration);
            this.groupBoxParameters.Controls.Add(this.valuePanelForceLimit);
            this.groupBoxParameters.Controls.Add(this.valuePanelVelocity);
            this.groupBoxParameters.Location = new System.Drawing.Point(12, 248);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(400, 115);
            this.groupBoxParameters.TabIndex = 2;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameter";
            this.groupBoxParameters.TranslationKey = null;
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.LabelText = "Beschleunigung:";
            this.valuePanelAcceleration.LabelWidth = 144F;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(12, 49);
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(284, 24);
            this.valuePanelAcceleration.TabIndex = 1;
            this.valuePanelAcceleration.UnitText = "";
            this.valuePanelAcceleration.UnitWidth = 56F;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // valuePanelForceLimit
            // 
            this.valuePanelForceLimit.Command = null;
            this.valuePanelForceLimit.LabelText = "Kraftgrenze:";
            this.valuePanelForceLimit.LabelWidth = 144F;
            this.valuePanelForceLimit.LinkedVar = null;
            this.valuePanelForceLimit.Location = new System.Drawing.Point(12, 79);
            this.valuePanelForceLimit.Name = "valuePanelForceLimit";
            this.valuePanelForceLimit.Size = new System.Drawing.Size(284, 24);
            this.valuePanelForceLimit.TabIndex = 2;
            this.valuePanelForceLimit.UnitText = "";
            this.valuePanelForceLimit.UnitWidth = 56F;
            this.valuePanelForceLimit.ValueText = "";
            // 
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.Command = null;
            this.valuePanelVelocity.LabelText = "Geschwindigkeit:";
            this.valuePanelVelocity.LabelWidth = 144F;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(12, 19);
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(284, 24);
            this.valuePanelVelocity.TabIndex = 0;
            this.valuePanelVelocity.UnitText = "";
            this.valuePanelVelocity.UnitWidth = 56F;
            this.valuePanelVelocity.ValueText = "";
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
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1262, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // iconBox
            // 
            this.iconBox.Command = null;
            this.iconBox.Icon = null;
            this.iconBox.LinkedVar = null;
            this.iconBox.Location = new System.Drawing.Point(12, 128);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new System.Drawing.Size(32, 32);
            this.iconBox.TabIndex = 2;
            // 
            // groupBoxHomingMethode
            // 
            this.groupBoxHomingMethode.ComponentsEnabled = true;
            this.groupBoxHomingMethode.Controls.Add(this.comboBoxExecutionOrder);
            this.groupBoxHomingMethode.Controls.Add(this.roValuePanelHomingDirection);
            this.groupBoxHomingMethode.Controls.Add(this.labelHomingNote);
            this.groupBoxHomingMethode.Controls.Add(this.comboPanelHomingTarget);
            this.groupBoxHomingMethode.Controls.Add(this.iconBox);
            this.groupBoxHomingMethode.Location = new System.Drawing.Point(12, 60);
            this.groupBoxHomingMethode.Name = "groupBoxHomingMethode";
            this.groupBoxHomingMethode.Size = new System.Drawing.Size(400, 181);
            this.groupBoxHomingMethode.TabIndex = 1;
            this.groupBoxHomingMethode.TabStop = false;
            this.groupBoxHomingMethode.Text = "Referenzfahrtmethode";
            this.groupBoxHomingMethode.TranslationKey = null;
            // 
            // comboBoxExecutionOrder
            // 
            this.comboBoxExecutionOrder.ComboBoxFilter = null;
            this.comboBoxExecutionOrder.Command = null;
            this.comboBoxExecutionOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExecutionOrder.LabelText = "Reihenfolge:";
            this.comboBoxExecutionOrder.LabelWidth = 144;
            this.comboBoxExecutionOrder.LinkedVar = null;
            this.comboBoxExecutionOrder.Location = new System.Drawing.Point(12, 86);
            this.comboBoxExecutionOrder.Name = "comboBoxExecutionOrder";
            this.comboBoxExecutionOrder.SelectedIndex = -1;
            this.comboBoxExecutionOrder.SelectedItem = null;
            this.comboBoxExecutionOrder.SelectedValue = null;
            this.comboBoxExecutionOrder.Size = new System.Drawing.Size(384, 24);
            this.comboBoxExecutionOrder.TabIndex = 2;
            // 
            // roValuePanelHomingDirection
            // 
            this.roValuePanelHomingDirection.Command = null;
            this.roValuePanelHomingDirection.LabelText = "Richtung:";
            this.roValuePanelHomingDirection.LabelWidth = 144F;
            this.roValuePanelHomingDirection.LinkedVar = null;
            this.roValuePanelHomingDirection.Location = new System.Drawing.Point(12, 58);
            this.roValuePanelHomingDirection.Name = "roValuePanelHomingDirection";
            this.roValuePanelHomingDirection.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roValuePanelHomingDirection.Size = new System.Drawing.Size(324, 18);
            this.roValuePanelHomingDirection.TabIndex = 1;
            this.roValuePanelHomingDirection.UnitText = "";
            this.roValuePanelHomingDirection.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelHomingDirection.ValueDisplayFormat = variantFormat1;
            this.roValuePanelHomingDirection.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelHomingDirection.ValueText = "Eckpunkt 1";
            this.roValuePanelHomingDirection.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelHomingNote
            // 
            this.labelHomingNote.DisplayFormat.ReadOnly = false;
            this.labelHomingNote.Location = new System.Drawing.Point(54, 132);
            this.labelHomingNote.Name = "labelHomingNote";
            this.labelHomingNote.Size = new System.Drawing.Size(324, 29);
            this.labelHomingNote.TabIndex = 3;
            this.labelHomingNote.Text = "Referenzfahrt geht nach Hause";
            this.labelHomingNote.TextVarLink = null;
            this.labelHomingNote.TextWrap = true;
            // 
            // comboPanelHomingTarget
            // 
            this.comboPanelHomingTarget.ComboBoxFilter = null;
            this.comboPanelHomingTarget.Command = null;
            this.comboPanelHomingTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelHomingTarget.LabelText = "Ziel:";
            this.comboPanelHomingTarget.LabelWidth = 144;
            this.comboPanelHomingTarget.LinkedVar = null;
            this.comboPanelHomingTarget.Location = new System.Drawing.Point(12, 24);
            this.comboPanelHomingTarget.Name = "comboPanelHomingTarget";
            this.comboPanelHomingTarget.SelectedIndex = -1;
            this.comboPanelHomingTarget.SelectedItem = null;
            this.comboPanelHomingTarget.SelectedValue = null;
            this.comboPanelHomingTarget.Size = new System.Drawing.Size(384, 24);
            this.comboPanelHomingTarget.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(429, 66);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(170, 175);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // HomingMethodPage
            // 
            this.Controls.Add(this.groupBoxHomingMethode);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.groupBoxParameters);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "HomingMethodPage";
            this.Size = new System.Drawing.Size(1262, 729);
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxHomingMethode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxParameters;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelVelocity;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelAcceleration;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelForceLimit;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel newConfigurationInfoPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconBox;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxHomingMethode;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelHomingTarget;
        private Zallevia.EditorSDK.Forms.Label labelHomingNote;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelHomingDirection;
        private Zallevia.EditorSDK.Forms.ComboPanel comboBoxExecutionOrder;
    }
}
