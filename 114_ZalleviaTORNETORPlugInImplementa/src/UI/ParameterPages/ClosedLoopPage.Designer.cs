namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages
{
    partial class ClosedLoopPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.labelDataMode = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxCurrentControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelCurrentTimeConstant = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelCurrentGain = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxVelocityControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelActualVelocityFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocityTimeConstant = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocityGain = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxPositionControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelPositionCorrectionVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelPositionGain = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.editabilityUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseEditabilityUserControl();
            this.groupBoxApplicationData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.roValuePanelInertiaRatio = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelLoad = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.groupBoxCalculate = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelMedium = new Zallevia.EditorSDK.Forms.Label();
            this.labelHard = new Zallevia.EditorSDK.Forms.Label();
            this.labelSoft = new Zallevia.EditorSDK.Forms.Label();
            this.buttonCalculate = new Zallevia.EditorSDK.Forms.Button();
            this.trackBar = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseTrackBar();
            this.groupBoxCurrentControl.SuspendLayout();
            this.groupBoxVelocityControl.SuspendLayout();
            this.groupBoxPositionControl.SuspendLayout();
            this.groupBoxApplicationData.SuspendLayout();
            this.groupBoxCalculate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDataMode
            // 
            this.labelDataMode.DisplayFormat.ReadOnly = false;
            this.labelDataMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.labelDataMode.Location = new System.Drawing.Point(16, 60);
            this.labelDataMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.labelDataMode.Name = "labelDataMode";
            this.labelDataMode.Size = new System.Drawing.Size(575, 20);
            this.labelDataMode.TabIndex = 11;
            this.labelDataMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDataMode.TextVarLink = null;
            // 
            // groupBoxCurrentControl
            // 
            this.groupBoxCurrentControl.ComponentsEnabled = true;
            this.groupBoxCurrentControl.Controls.Add(this.valuePanelCurrentTimeConstant);
            this.groupBoxCurrentControl.Controls.Add(this.valuePanelCurrentGain);
            this.groupBoxCurrentControl.Location = new System.Drawing.Point(10, 93);
            this.groupBoxCurrentControl.Name = "groupBoxCurrentControl";
            this.groupBoxCurrentControl.Size = new System.Drawing.Size(300, 79);
            this.groupBoxCurrentControl.TabIndex = 1;
            this.groupBoxCurrentControl.TabStop = false;
            this.groupBoxCurrentControl.Text = "Stromregler";
            this.groupBoxCurrentControl.TranslationKey = null;
            // 
            // valuePanelCurrentTimeConstant
            // 
            this.valuePanelCurrentTimeConstant.Command = null;
            this.valuePanelCurrentTimeConstant.LabelText = "Zeitkonstante:";
            this.valuePanelCurrentTimeConstant.LabelWidth = 168F;
            this.valuePanelCurrentTimeConstant.LinkedVar = null;
            this.valuePanelCurrentTimeConstant.Location = new System.Drawing.Point(6, 49);
            this.valuePanelCurrentTimeConstant.Name = "valuePanelCurrentTimeConstant";
            this.valuePanelCurrentTimeConstant.Size = new System.Drawing.Size(288, 24);
            this.valuePanelCurrentTimeConstant.TabIndex = 2;
            this.valuePanelCurrentTimeConstant.UnitText = "";
            this.valuePanelCurrentTimeConstant.UnitWidth = 56F;
            this.valuePanelCurrentTimeConstant.ValueText = "";
            this.valuePanelCurrentTimeConstant.Enter += new System.EventHandler(this.ValuePanel_Enter);
            // 
            // valuePanelCurrentGain
            // 
            this.valuePanelCurrentGain.Command = null;
            this.valuePanelCurrentGain.LabelText = "Verstärkung:";
            this.valuePanelCurrentGain.LabelWidth = 168F;
            this.valuePanelCurrentGain.LinkedVar = null;
            this.valuePanelCurrentGain.Location = new System.Drawing.Point(6, 19);
            this.valuePanelCurrentGain.Name = "valuePanelCurrentGain";
            this.valuePanelCurrentGain.Size = new System.Drawing.Size(288, 24);
            this.valuePanelCurrentGain.TabIndex = 1;
            this.valuePanelCurrentGain.UnitText = "";
            this.valuePanelCurrentGain.UnitWidth = 56F;
            this.valuePanelCurrentGain.ValueText = "";
            this.valuePanelCurrentGain.Enter += new System.EventHandler(this.ValuePanel_Enter);
            // 
            // groupBoxVelocityControl
            // 
            this.groupBoxVelocityControl.ComponentsEnabled = true;
            this.groupBoxVelocityControl.Controls.Add(this.valuePanelActualVelocityFilter);
            this.groupBoxVelocityControl.Controls.Add(this.valuePanelVelocityTimeConstant);
            this.groupBoxVelocityControl.Controls.Add(this.valuePanelVelocityGain);
            this.groupBoxVelocityControl.Location = new System.Drawing.Point(10, 178);
            this.groupBoxVelocityControl.Name = "groupBoxVelocityControl";
            this.groupBoxVelocityControl.Size = new System.Drawing.Size(300, 109);
            this.groupBoxVelocityControl.TabIndex = 2;
            this.groupBoxVelocityControl.TabStop = false;
            this.groupBoxVelocityControl.Text = "Geschwindigkeitsregler";
            this.groupBoxVelocityControl.TranslationKey = null;
            // 
            // valuePanelActualVelocityFilter
            // 
            this.valuePanelActualVelocityFilter.Command = null;
            this.valuePanelActualVelocityFilter.LabelText = "Geschwindigk. Istwertfilter:";
            this.valuePanelActualVelocityFilter.LabelWidth = 168F;
            this.valuePanelActualVelocityFilter.LinkedVar = null;
            this.valuePanelActualVelocityFilter.Location = new System.Drawing.Point(6, 79);
            this.valuePanelActualVelocityFilter.Margin = new System.Windows.Forms.Padding(4);
            this.valuePanelActualVelocityFilter.Name = "valuePanelActualVelocityFilter";
            this.valuePanelActualVelocityFilter.Size = new System.Drawing.Size(288, 24);
            this.valuePanelActualVelocityFilter.TabIndex = 18;
            this.valuePanelActualVelocityFilter.UnitText = "";
            this.valuePanelActualVelocityFilter.UnitWidth = 56F;
            this.valuePanelActualVelocityFilter.ValueText = "";
            this.valuePanelActualVelocityFilter.Enter += new System.EventHandler(this.ValuePanel_Enter);
            // 
            // valuePanelVelocityTimeConstant
            // 
            this.valuePanelVelocityTimeConstant.Command = null;
            this.valuePanelVelocityTimeConstant.LabelText = "Zeitkonstante:";
            this.valuePanelVelocityTimeConstant.LabelWidth = 168F;
            this.valuePanelVelocityTimeConstant.LinkedVar = null;
            this.valuePanelVelocityTimeConstant.Location = new System.Drawing.Point(6, 49);
            this.valuePanelVelocityTimeConstant.Name = "valuePanelVelocityTimeConstant";
            this.valuePanelVelocityTimeConstant.Size = new System.Drawing.Size(288, 24);
            this.valuePanelVelocityTimeConstant.TabIndex = 2;
            this.valuePanelVelocityTimeConstant.UnitText = "";
            this.valuePanelVelocityTimeConstant.UnitWidth = 56F;
            this.valuePanelVelocityTimeConstant.ValueText = "";
            this.valuePanelVelocityTimeConstant.Enter += new System.EventHandler(this.ValuePanel_Enter);
            // 
            // valuePanelVelocityGain
            // 
            this.valuePanelVelocityGain.Command = null;
            this.valuePanelVelocityGain.LabelText = "Verstärkung:";
            this.valuePanelVelocityGain.LabelWidth = 168F;
            this.valuePanelVelocityGain.LinkedVar = null;
            this.valuePanelVelocityGain.Location = new System.Drawing.Point(6, 19);
            this.valuePanelVelocityGain.Name = "valuePanelVelocityGain";
            this.valuePanelVelocityGain.Size = new System.Drawing.Size(288, 24);
            this.valuePanelVelocityGain.TabIndex = 1;
            this.valuePanelVelocityGain.UnitText = "";
            this.valuePanelVelocityGain.UnitWidth = 56F;
            this.valuePanelVelocityGain.ValueText = "";
            this.valuePanelVelocityGain.Enter += new System.EventHandler(this.ValuePanel_Enter);
            // 
            // groupBoxPositionControl
            // 
            this.groupBoxPositionControl.ComponentsEnabled = true;
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionCorrectionVelocity);
            this.groupBoxPositionControl.Controls.Add(this.valuePanelPositionGain);
            this.groupBoxPositionControl.Location = new System.Drawing.Point(10, 293);
            this.groupBoxPositionControl.Name = "groupBoxPositionControl";
            this.groupBoxPositionControl.Size = new System.Drawing.Size(300, 79);
            this.groupBoxPositionControl.TabIndex = 3;
            this.groupBoxPositionControl.TabStop = false;
            this.groupBoxPositionControl.Text = "Lageregler";
            this.groupBoxPositionControl.TranslationKey = null;
            // 
            // valuePanelPositionCorrectionVelocity
            // 
            this.valuePanelPositionCorrectionVelocity.Command = null;
            this.valuePanelPositionCorrectionVelocity.LabelText = "Max. Korrekturgeschwindigkeit:";
            this.valuePanelPositionCorrectionVelocity.LabelWidth = 168F;
            this.valuePanelPositionCorrectionVelocity.LinkedVar = null;
            this.valuePanelPositionCorrectionVelocity.Location = new System.Drawing.Point(6, 47);
            this.valuePanelPositionCorrectionVelocity.Name = "valuePanelPositionCorrectionVelocity";
            this.valuePanelPositionCorrectionVelocity.Size = new System.Drawing.Size(288, 24);
            this.valuePanelPositionCorrectionVelocity.TabIndex = 2;
            this.valuePanelPositionCorrectionVelocity.UnitText = "";
            this.valuePanelPositionCorrectionVelocity.UnitWidth = 56F;
            this.valuePanelPositionCorrectionVelocity.ValueText = "";
            this.valuePanelPositionCorrectionVelocity.Enter += new System.EventHandler(this.ValuePanel_Enter);
            // 
            // valuePanelPositionGain
            // 
            this.valuePanelPositionGain.Command = null;
            this.valuePanelPositionGain.LabelText = "Verstärkung:";
            this.valuePanelPositionGain.LabelWidth = 168F;
            this.valuePanelPositionGain.LinkedVar = null;
            this.valuePanelPositionGain.Location = new System.Drawing.Point(6, 19);
            this.valuePanelPositionGain.Name = "valuePanelPositionGain";
            this.valuePanelPositionGain.Size = new System.Drawing.Size(288, 24);
            this.valuePanelPositionGain.TabIndex = 1;
            this.valuePanelPositionGain.UnitText = "";
            this.valuePanelPositionGain.UnitWidth = 56F;
            this.valuePanelPositionGain.ValueText = "";
            this.valuePanelPositionGain.Enter += new System.EventHandler(this.ValuePanel_Enter);
            // 
            // editabilityUserControl
            // 
            this.editabilityUserControl.Command = null;
            this.editabilityUserControl.LinkedVar = null;
            this.editabilityUserControl.Location = new System.Drawing.Point(10, 378);
            this.editabilityUserControl.MinimumSize = new System.Drawing.Size(400, 84);
            this.editabilityUserControl.Name = "editabilityUserControl";
            this.editabilityUserControl.Size = new System.Drawing.Size(581, 84);
            this.editabilityUserControl.TabIndex = 14;
            this.editabilityUserControl.EditableChanged += new System.Windows.Forms.MethodInvoker(this.EditabilityUserControl_EditableChanged);
            this.editabilityUserControl.ResetToDefaults += new System.Windows.Forms.MethodInvoker(this.EditabilityUserControl_ResetToDefaults);
            // 
            // groupBoxApplicationData
            // 
            this.groupBoxApplicationData.ComponentsEnabled = true;
            this.groupBoxApplicationData.Controls.Add(this.roValuePanelInertiaRatio);
            this.groupBoxApplicationData.Controls.Add(this.roValuePanelLoad);
            this.groupBoxApplicationData.Location = new System.Drawing.Point(316, 93);
            this.groupBoxApplicationData.Name = "groupBoxApplicationData";
            this.groupBoxApplicationData.Size = new System.Drawing.Size(275, 79);
            this.groupBoxApplicationData.TabIndex = 16;
            this.groupBoxApplicationData.TabStop = false;
            this.groupBoxApplicationData.Text = "Anwendungs-Daten";
            this.groupBoxApplicationData.TranslationKey = null;
            // 
            // roValuePanelInertiaRatio
            // 
            this.roValuePanelInertiaRatio.Command = null;
            this.roValuePanelInertiaRatio.LabelText = "Massenträgheitsverhältnis:";
            this.roValuePanelInertiaRatio.LabelWidth = 144F;
            this.roValuePanelInertiaRatio.LinkedVar = null;
            this.roValuePanelInertiaRatio.Location = new System.Drawing.Point(6, 49);
            this.roValuePanelInertiaRatio.Name = "roValuePanelInertiaRatio";
            this.roValuePanelInertiaRatio.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roValuePanelInertiaRatio.Size = new System.Drawing.Size(263, 21);
            this.roValuePanelInertiaRatio.TabIndex = 4;
            this.roValuePanelInertiaRatio.TabStop = false;
            this.roValuePanelInertiaRatio.UnitText = "";
            this.roValuePanelInertiaRatio.UnitWidth = 56F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelInertiaRatio.ValueDisplayFormat = variantFormat1;
            this.roValuePanelInertiaRatio.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelInertiaRatio.ValueText = "1:1";
            // 
            // roValuePanelLoad
            // 
            this.roValuePanelLoad.Command = null;
            this.roValuePanelLoad.LabelText = "Lastmasse:";
            this.roValuePanelLoad.LabelWidth = 144F;
            this.roValuePanelLoad.LinkedVar = null;
            this.roValuePanelLoad.Location = new System.Drawing.Point(6, 22);
            this.roValuePanelLoad.Name = "roValuePanelLoad";
            this.roValuePanelLoad.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roValuePanelLoad.Size = new System.Drawing.Size(263, 21);
            this.roValuePanelLoad.TabIndex = 3;
            this.roValuePanelLoad.TabStop = false;
            this.roValuePanelLoad.UnitText = "";
            this.roValuePanelLoad.UnitWidth = 56F;
            variantFormat2.ReadOnly = false;
            this.roValuePanelLoad.ValueDisplayFormat = variantFormat2;
            this.roValuePanelLoad.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelLoad.ValueText = "0,000";
            // 
            // groupBoxCalculate
            // 
            this.groupBoxCalculate.ComponentsEnabled = true;
            this.groupBoxCalculate.Controls.Add(this.labelMedium);
            this.groupBoxCalculate.Controls.Add(this.labelHard);
            this.groupBoxCalculate.Controls.Add(this.labelSoft);
            this.groupBoxCalculate.Controls.Add(this.buttonCalculate);
            this.groupBoxCalculate.Controls.Add(this.trackBar);
            this.groupBoxCalculate.Location = new System.Drawing.Point(316, 178);
            this.groupBoxCalculate.Name = "groupBoxCalculate";
            this.groupBoxCalculate.Size = new System.Drawing.Size(275, 109);
            this.groupBoxCalculate.TabIndex = 17;
            this.groupBoxCalculate.TabStop = false;
            this.groupBoxCalculate.Text = "Berechnung der Reglerdaten";
            this.groupBoxCalculate.TranslationKey = null;
            // 
            // labelMedium
            // 
            this.labelMedium.AutoSize = true;
            this.labelMedium.DisplayFormat.ReadOnly = false;
            this.labelMedium.Location = new System.Drawing.Point(121, 57);
            this.labelMedium.Name = "labelMedium";
            this.labelMedium.Size = new System.Drawing.Size(31, 13);
            this.labelMedium.TabIndex = 4;
            this.labelMedium.Text = "mittel";
            this.labelMedium.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelMedium.TextVarLink = null;
            // 
            // labelHard
            // 
            this.labelHard.AutoSize = true;
            this.labelHard.DisplayFormat.ReadOnly = false;
            this.labelHard.Location = new System.Drawing.Point(231, 57);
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
            this.labelSoft.Location = new System.Drawing.Point(17, 57);
            this.labelSoft.Name = "labelSoft";
            this.labelSoft.Size = new System.Drawing.Size(35, 13);
            this.labelSoft.TabIndex = 2;
            this.labelSoft.Text = "weich";
            this.labelSoft.TextVarLink = null;
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCalculate.Command = null;
            this.buttonCalculate.Location = new System.Drawing.Point(61, 80);
            this.buttonCalculate.MouseDownCommand = null;
            this.buttonCalculate.MouseUpCommand = null;
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(150, 23);
            this.buttonCalculate.TabIndex = 2;
            this.buttonCalculate.Text = "Berechnen";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new System.EventHandler(this.ButtonCalculate_Click);
            // 
            // trackBar
            // 
            this.trackBar.LargeChange = 1;
            this.trackBar.Location = new System.Drawing.Point(6, 24);
            this.trackBar.Maximum = 4;
            this.trackBar.Name = "trackBar";
            this.trackBar.ServiceProvider = null;
            this.trackBar.Size = new System.Drawing.Size(263, 45);
            this.trackBar.TabIndex = 1;
            this.trackBar.Value = 2;
            // 
            // ClosedLoopPage
            // 
            this.Controls.Add(this.groupBoxCalculate);
            this.Controls.Add(this.groupBoxApplicationData);
            this.Controls.Add(this.labelDataMode);
            this.Controls.Add(this.groupBoxCurrentControl);
            this.Controls.Add(this.groupBoxVelocityControl);
            this.Controls.Add(this.editabilityUserControl);
            this.Controls.Add(this.groupBoxPositionControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ClosedLoopPage";
            this.Size = new System.Drawing.Size(1500, 764);
            this.Controls.SetChildIndex(this.groupBoxPositionControl, 0);
            this.Controls.SetChildIndex(this.editabilityUserControl, 0);
            this.Controls.SetChildIndex(this.groupBoxVelocityControl, 0);
            this.Controls.SetChildIndex(this.groupBoxCurrentControl, 0);
            this.Controls.SetChildIndex(this.labelDataMode, 0);
            this.Controls.SetChildIndex(this.groupBoxApplicationData, 0);
            this.Controls.SetChildIndex(this.groupBoxCalculate, 0);
            this.groupBoxCurrentControl.ResumeLayout(false);
            this.groupBoxVelocityControl.ResumeLayout(false);
            this.groupBoxPositionControl.ResumeLayout(false);
            this.groupBoxApplicationData.ResumeLayout(false);
            this.groupBoxCalculate.ResumeLayout(false);
            this.groupBoxCalculate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.EditorSDK.Forms.Label labelDataMode;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCurrentControl;
        private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelCurrentTimeConstant;
        private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelCurrentGain;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxVelocityControl;
        private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelVelocityTimeConstant;
        private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelVelocityGain;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxPositionControl;
        private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelPositionGain;
        private CmmoBase.UI.Controls.CmmoBaseEditabilityUserControl editabilityUserControl;
        private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelPositionCorrectionVelocity;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxApplicationData;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelInertiaRatio;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelLoad;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCalculate;
        private Zallevia.EditorSDK.Forms.Button buttonCalculate;
        private CmmoBase.UI.Controls.CmmoBaseTrackBar trackBar;
        private Zallevia.EditorSDK.Forms.Label labelMedium;
        private Zallevia.EditorSDK.Forms.Label labelHard;
        private Zallevia.EditorSDK.Forms.Label labelSoft;
        private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelActualVelocityFilter;
    }
}
