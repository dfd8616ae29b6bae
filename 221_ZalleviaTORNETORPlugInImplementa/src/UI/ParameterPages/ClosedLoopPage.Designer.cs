namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages
{
    using System.ComponentModel;

    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

    partial class ClosedLoopPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new Container();
            this.groupBoxCurrentControl = new GroupBox(this.components);
            this.valuePanelCurrentTimeConstant = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelCurrentGain = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxVelocityControl = new GroupBox(this.components);
            this.valuePanelActualVelocityFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocityTimeConstant = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocityGain = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxPositionControl = new GroupBox(this.components);
            this.valuePanelPositionCorrectionVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelPositionGain = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxCalculate = new GroupBox(this.components);
            this.labelMedium = new Zallevia.EditorSDK.Forms.Label();
            this.labelHard = new Zallevia.EditorSDK.Forms.Label();
            this.labelSoft = new Zallevia.EditorSDK.Forms.Label();
            this.buttonCalculate = new Zallevia.EditorSDK.Forms.Button();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.editabilityUserControl = new EditabilityUserControl();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.groupBoxCurrentControl.SuspendLayout();
            this.groupBoxVelocityControl.SuspendLayout();
            this.groupBoxPositionControl.SuspendLayout();
            this.groupBoxCalculate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxCurrentControl
            // 
            this.groupBoxCurrentControl.ComponentsEnabled = true;
            this.groupBoxCurrentControl.Controls.Add(this.valuePanelCurrentTimeConstant);
            this.groupBoxCurrentControl.Controls.Add(this.valuePanelCurrentGain);
            this.groupBoxCurrentControl.Location = new System.Drawing.Point(12, 60);
            this.groupBoxCurrentControl.Name = "groupBoxCurrentControl";
            this.groupBoxCurrentControl.Size = new System.Drawing.Size(310, 79);
            this.groupBoxCurrentControl.TabIndex = 1;
            this.groupBoxCurrentControl.TabStop = false;
            this.groupBoxCurrentControl.Text = "Stromregler";
            this.groupBoxCurrentControl.TranslationKey = null;
            // 
            // valuePanelCurrentTimeConstant
            // 
            this.valuePanelCurrentTimeConstant.Command = null;
            this.valuePanelCurrentTimeConstant.LabelText = "Zeitkonstante:";
            this.valuePanelCurrentTimeConstant.LabelWidth = 184F;
            this.valuePanelCurrentTimeConstant.LinkedVar = null;
            this.valuePanelCurrentTimeConstant.Location = new System.Drawing.Point(6, 49);
            this.valuePanelCurrentTimeConstant.Name = "valuePanelCurrentTimeConstant";
            this.valuePanelCurrentTimeConstant.Size = new System.Drawing.Size(290, 24);
            this.valuePanelCurrentTimeConstant.TabIndex = 1;
            this.valuePanelCurrentTimeConstant.UnitText = "";
            this.valuePanelCurrentTimeConstant.UnitWidth = 40F;
            this.valuePanelCurrentTimeConstant.ValueText = "";
            // 
            // valuePanelCurrentGain
            // 
            this.valuePanelCurrentGain.Command = null;
            this.valuePanelCurrentGain.LabelText = "Verstärkung:";
            this.valuePanelCurrentGain.LabelWidth = 184F;
            this.valuePanelCurrentGain.LinkedVar = null;
            this.valuePanelCurrentGain.Location = new System.Drawing.Point(6, 19);
            this.valuePanelCurrentGain.Name = "valuePanelCurrentGain";
            this.valuePanelCurrentGain.Size = new System.Drawing.Size(290, 24);
            this.valuePanelCurrentGain.TabIndex = 0;
            this.valuePanelCurrentGain.UnitText = "";
            this.valuePanelCurrentGain.UnitWidth = 40F;
            this.valuePanelCurrentGain.ValueText = "";
            // 
            // groupBoxVelocityControl
            // 
            this.groupBoxVelocityControl.ComponentsEnabled = true;
            this.groupBoxVelocityControl.Controls.Add(this.valuePanelActualVelocityFilter);
            this.groupBoxVelocityControl.Controls.Add(this.valuePanelVelocityTimeConstant);
            this.groupBoxVelocityControl.Controls.Add(this.valuePanelVelocityGain);
            this.groupBoxVelocityControl.Location = new System.Drawing.Point(12, 145);
            this.groupBoxVelocityControl.Name = "groupBoxVelocityControl";
            this.groupBoxVelocityControl.Size = new System.Drawing.Size(310, 109);
            this.groupBoxVelocityControl.TabIndex = 2;
            this.groupBoxVelocityControl.TabStop = false;
            this.groupBoxVelocityControl.Text = "Geschwindigkeitsregler";
            this.groupBoxVelocityControl.TranslationKey = null;
            // 
            // valuePanelActualVelocityFilter
            // 
            this.valuePanelActualVelocityFilter.Command = null;
            this.valuePanelActualVelocityFilter.LabelText = "Geschwindigkeit Istwertfilter:";
            this.valuePanelActualVelocityFilter.LabelWidth = 184F;
            this.valuePanelActualVelocityFilter.LinkedVar = null;
            this.valuePanelActualVelocityFilter.Location = new System.Drawing.Point(6, 79);
            this.valuePanelActualVelocityFilter.Name = "valuePanelActualVelocityFilter";
            this.valuePanelActualVelocityFilter.Size = new System.Drawing.Size(290, 24);
            this.valuePanelActualVelocityFilter.TabIndex = 2;
            this.valuePanelActualVelocityFilter.UnitText = "";
            this.valuePanelActualVelocityFilter.UnitWidth = 40F;
            this.valuePanelActualVelocityFilter.ValueText = "";
            // 
            // valuePanelVelocityTimeConstant
            // 
            this.valuePanelVelocityTimeConstant.Command = null;
            this.valuePanelVelocityTimeConstant.LabelText = "Zeitkonstante:";
            this.valuePanelVelocityTimeConstant.LabelWidth = 184F;
            this.valuePanelVelocityTimeConstant.LinkedVar = null;
            this.valuePanelVelocityTimeConstant.Location = new System.Drawing.Point(6, 49);
            this.valuePanelVelocityTimeConstant.Name = "valuePanelVelocityTimeConstant";
            this.valuePanelVelocityTimeConstant.Size = new System.Drawing.Size(290, 24);
            this.valuePanelVelocityTimeConstant.TabIndex = 1;
            this.valuePanelVelocityTimeConstant.UnitText = "";
            this.valuePanelVelocityTimeConstant.UnitWidth = 40F;
            this.valuePanelVelocityTimeConstant.ValueText = "";
            // 
            // valuePanelVelocityGain
            // 
            this.valuePanelVelocityGain.Command = null;
            this.valuePanelVelocityGain.LabelText = "Verstärkung:";
            this.valuePanelVelocityGain.LabelWidth = 184F;
            this.valuePanelVelocityGain.LinkedVar = null;
            this.valuePanelVelocityGain.Location = new System.Drawing.Point(6, 19);
            this.valuePanelVelocityGain.Name = "valuePanelVelocityGain";
            this.valuePanelVelocityGain.Size = new System.Drawing.Size(290, 24);
            this.valuePanelVelocityGain.TabIndex = 0;
            this.valuePanelVelocityGain.UnitText = "";
            this.valuePanelVelocityGain.UnitWidth = 40F;
            this.valuePanelVelocityGain.ValueText = "";
            // 
            // groupBoxPositionControl
            // 
            this.groupBoxPositionControl.ComponentsEnabled = true;
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionCorrectionVelocity);
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionGain);
            this.groupBoxPositionControl.Location = new System.Drawing.Point(332, 60);
            this.groupBoxPositionControl.Name = "groupBoxPositionControl";
            this.groupBoxPositionControl.Size = new System.Drawing.Size(310, 79);
            this.groupBoxPositionControl.TabIndex = 3;
            this.groupBoxPositionControl.TabStop = false;
            this.groupBoxPositionControl.Text = "Lageregler";
            this.groupBoxPositionControl.TranslationKey = null;
            // 
            // valuePanelPositionCorrectionVelocity
            // 
            this.valuePanelPositionCorrectionVelocity.Command = null;
            this.valuePanelPositionCorrectionVelocity.LabelText = "Max. Korrekturgeschwindigkeit:";
            this.valuePanelPositionCorrectionVelocity.LabelWidth = 184F;
            this.valuePanelPositionCorrectionVelocity.LinkedVar = null;
            this.valuePanelPositionCorrectionVelocity.Location = new System.Drawing.Point(6, 47);
            this.valuePanelPositionCorrectionVelocity.Name = "valuePanelPositionCorrectionVelocity";
            this.valuePanelPositionCorrectionVelocity.Size = new System.Drawing.Size(290, 24);
            this.valuePanelPositionCorrectionVelocity.TabIndex = 1;
            this.valuePanelPositionCorrectionVelocity.UnitText = "";
            this.valuePanelPositionCorrectionVelocity.UnitWidth = 40F;
            this.valuePanelPositionCorrectionVelocity.ValueText = "";
            // 
            // valuePanelPositionGain
            // 
            this.valuePanelPositionGain.Command = null;
            this.valuePanelPositionGain.LabelText = "Verstärkung:";
            this.valuePanelPositionGain.LabelWidth = 184F;
            this.valuePanelPositionGain.LinkedVar = null;
            this.valuePanelPositionGain.Location = new System.Drawing.Point(6, 19);
            this.valuePanelPositionGain.Name = "valuePanelPositionGain";
            this.valuePanelPositionGain.Size = new System.Drawing.Size(290, 24);
            this.valuePanelPositionGain.TabIndex = 0;
            this.valuePanelPositionGain.UnitText = "";
            this.valuePanelPositionGain.UnitWidth = 40F;
            this.valuePanelPositionGain.ValueText = "";
            // 
            // groupBoxCalculate
            // 
            this.groupBoxCalculate.ComponentsEnabled = true;
            this.groupBoxCalculate.Controls.Add(this.labelMedium);
            this.groupBoxCalculate.Controls.Add(this.labelHard);
            this.groupBoxCalculate.Controls.Add(this.labelSoft);
            this.groupBoxCalculate.Controls.Add(this.buttonCalculate);
            this.groupBoxCalculate.Controls.Add(this.trackBar);
            this.groupBoxCalculate.Enabled = false;
            this.groupBoxCalculate.Location = new System.Drawing.Point(332, 145);
            this.groupBoxCalculate.Name = "groupBoxCalculate";
            this.groupBoxCalculate.Size = new System.Drawing.Size(310, 109);
            this.groupBoxCalculate.TabIndex = 4;
            this.groupBoxCalculate.TabStop = false;
            this.groupBoxCalculate.Text = "Berechnung der Reglerdaten";
            this.groupBoxCalculate.TranslationKey = null;
            this.groupBoxCalculate.Visible = false;
            // 
            // labelMedium
            // 
            this.labelMedium.AutoSize = true;
            this.labelMedium.DisplayFormat.ReadOnly = false;
            this.labelMedium.Location = new System.Drawing.Point(135, 57);
            this.labelMedium.Name = "labelMedium";
            this.labelMedium.Size = new System.Drawing.Size(31, 13);
            this.labelMedium.TabIndex = 2;
            this.labelMedium.Text = "mittel";
            this.labelMedium.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelMedium.TextVarLink = null;
            // 
            // labelHard
            // 
            this.labelHard.AutoSize = true;
            this.labelHard.DisplayFormat.ReadOnly = false;
            this.labelHard.Location = new System.Drawing.Point(270, 57);
            this.labelHard.Name = "labelHard";
            this.labelHard.Size = new System.Drawing.Size(25, 13);
            this.labelHard.TabIndex = 3;
            this.labelHard.Text = "hart";
            this.labelHard.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelHard.TextVarLink = null;
            // 
            // labelSoft
            // 
            this.labelSoft.AutoSize = true;
            this.labelSoft.DisplayFormat.ReadOnly = false;
            this.labelSoft.Location = new System.Drawing.Point(8, 57);
            this.labelSoft.Name = "labelSoft";
            this.labelSoft.Size = new System.Drawing.Size(35, 13);
            this.labelSoft.TabIndex = 1;
            this.labelSoft.Text = "weich";
            this.labelSoft.TextVarLink = null;
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCalculate.Command = null;
            this.buttonCalculate.Enabled = false;
            this.buttonCalculate.Location = new System.Drawing.Point(72, 80);
            this.buttonCalculate.MouseDownCommand = null;
            this.buttonCalculate.MouseUpCommand = null;
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(150, 23);
            this.buttonCalculate.TabIndex = 4;
            this.buttonCalculate.Text = "Berechnen";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);
            // 
            // trackBar
            // 
            this.trackBar.Enabled = false;
            this.trackBar.LargeChange = 1;
            this.trackBar.Location = new System.Drawing.Point(6, 24);
            this.trackBar.Maximum = 4;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(290, 45);
            this.trackBar.TabIndex = 0;
            this.trackBar.Value = 2;
            // 
            // editabilityUserControl
            // 
            this.editabilityUserControl.Command = null;
            this.editabilityUserControl.LinkedVar = null;
            this.editabilityUserControl.Location = new System.Drawing.Point(12, 260);
            this.editabilityUserControl.MinimumSize = new System.Drawing.Size(400, 84);
            this.editabilityUserControl.Name = "editabilityUserControl";
            this.editabilityUserControl.Size = new System.Drawing.Size(630, 84);
            this.editabilityUserControl.TabIndex = 5;
            this.editabilityUserControl.EditableChanged += new System.Windows.Forms.MethodInvoker(this.editabilityUserControl_EditableChanged);
            this.editabilityUserControl.ResetToDefaults += new System.Windows.Forms.MethodInvoker(this.editabilityUserControl_ResetToDefaults);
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
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1561, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // ClosedLoopPage
            // 
            this.Controls.Add(this.groupBoxCurrentControl);
            this.Controls.Add(this.groupBoxCalculate);
            this.Controls.Add(this.groupBoxVelocityControl);
            this.Controls.Add(this.editabilityUserControl);
            this.Controls.Add(this.groupBoxPositionControl);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ClosedLoopPage";
            this.Size = new System.Drawing.Size(1561, 999);
            this.groupBoxCurrentControl.ResumeLayout(false);
            this.groupBoxVelocityControl.ResumeLayout(false);
            this.groupBoxPositionControl.ResumeLayout(false);
            this.groupBoxCalculate.ResumeLayout(false);
            this.groupBoxCalculate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBoxCurrentControl;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelCurrentTimeConstant;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelCurrentGain;
        private GroupBox groupBoxVelocityControl;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelVelocityTimeConstant;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelVelocityGain;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelActualVelocityFilter;
        private GroupBox groupBoxPositionControl;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelPositionGain;
        private GroupBox groupBoxCalculate;
        private Zallevia.EditorSDK.Forms.Button buttonCalculate;
        private System.Windows.Forms.TrackBar trackBar;
        private Zallevia.EditorSDK.Forms.Label labelHard;
        private Zallevia.EditorSDK.Forms.Label labelSoft;
        private Zallevia.EditorSDK.Forms.Label labelMedium;
        private EditabilityUserControl editabilityUserControl;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelPositionCorrectionVelocity;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel newConfigurationInfoPanel1;

    }
}
