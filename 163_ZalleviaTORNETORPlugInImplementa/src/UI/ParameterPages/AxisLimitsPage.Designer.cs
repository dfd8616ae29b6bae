namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    partial class AxisLimitsPage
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
            this.groupBoxStopDelays = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelQuickStop = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxCommonRestrictions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.editabilityUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseEditabilityUserControl();
            this.groupBoxStopDelays.SuspendLayout();
            this.groupBoxCommonRestrictions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStopDelays
            // 
            this.groupBoxStopDelays.ComponentsEnabled = true;
            this.groupBoxStopDelays.Controls.Add(this.valuePanelQuickStop);
            this.groupBoxStopDelays.Location = new System.Drawing.Point(10, 148);
            this.groupBoxStopDelays.Name = "groupBoxStopDelays";
            this.groupBoxStopDelays.Size = new System.Drawing.Size(400, 47);
            this.groupBoxStopDelays.TabIndex = 2;
            this.groupBoxStopDelays.TabStop = false;
            this.groupBoxStopDelays.Text = "Stopp-Verzögerungen";
            this.groupBoxStopDelays.TranslationKey = null;
            // 
            // valuePanelQuickStop
            // 
            this.valuePanelQuickStop.Command = null;
            this.valuePanelQuickStop.LabelText = "Quick Stop:";
            this.valuePanelQuickStop.LabelWidth = 144F;
            this.valuePanelQuickStop.LinkedVar = null;
            this.valuePanelQuickStop.Location = new System.Drawing.Point(6, 19);
            this.valuePanelQuickStop.Name = "valuePanelQuickStop";
            this.valuePanelQuickStop.Size = new System.Drawing.Size(264, 24);
            this.valuePanelQuickStop.TabIndex = 1;
            this.valuePanelQuickStop.UnitText = "";
            this.valuePanelQuickStop.UnitWidth = 56F;
            this.valuePanelQuickStop.ValueText = "";
            // 
            // groupBoxCommonRestrictions
            // 
            this.groupBoxCommonRestrictions.ComponentsEnabled = true;
            this.groupBoxCommonRestrictions.Controls.Add(this.valuePanelAcceleration);
            this.groupBoxCommonRestrictions.Controls.Add(this.valuePanelVelocity);
            this.groupBoxCommonRestrictions.Location = new System.Drawing.Point(10, 63);
            this.groupBoxCommonRestrictions.Name = "groupBoxCommonRestrictions";
            this.groupBoxCommonRestrictions.Size = new System.Drawing.Size(400, 79);
            this.groupBoxCommonRestrictions.TabIndex = 1;
            this.groupBoxCommonRestrictions.TabStop = false;
            this.groupBoxCommonRestrictions.Text = "Allgemeine Einschränkungen";
            this.groupBoxCommonRestrictions.TranslationKey = null;
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.LabelText = "Beschleunigung:";
            this.valuePanelAcceleration.LabelWidth = 144F;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(6, 49);
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelAcceleration.TabIndex = 2;
            this.valuePanelAcceleration.UnitText = "";
            this.valuePanelAcceleration.UnitWidth = 56F;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.Command = null;
            this.valuePanelVelocity.LabelText = "Geschwindigkeit:";
            this.valuePanelVelocity.LabelWidth = 144F;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(6, 19);
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(264, 24);
            this.valuePanelVelocity.TabIndex = 1;
            this.valuePanelVelocity.UnitText = "";
            this.valuePanelVelocity.UnitWidth = 56F;
            this.valuePanelVelocity.ValueText = "";
            // 
            // editabilityUserControl
            // 
            this.editabilityUserControl.Command = null;
            this.editabilityUserControl.LinkedVar = null;
            this.editabilityUserControl.Location = new System.Drawing.Point(10, 201);
            this.editabilityUserControl.MinimumSize = new System.Drawing.Size(300, 79);
            this.editabilityUserControl.Name = "editabilityUserControl";
            this.editabilityUserControl.Size = new System.Drawing.Size(400, 79);
            this.editabilityUserControl.TabIndex = 10;
            this.editabilityUserControl.ResetToDefaults += new System.Windows.Forms.MethodInvoker(this.EditabilityUserControl_ResetToDefaults);
            this.editabilityUserControl.EditableChanged += new System.Windows.Forms.MethodInvoker(this.EditabilityUserControl_EditableChanged);
            // 
            // AxisLimitsPage
            // 
            this.Controls.Add(this.groupBoxCommonRestrictions);
            this.Controls.Add(this.editabilityUserControl);
            this.Controls.Add(this.groupBoxStopDelays);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AxisLimitsPage";
            this.Size = new System.Drawing.Size(1500, 848);
            this.Controls.SetChildIndex(this.groupBoxStopDelays, 0);
            this.Controls.SetChildIndex(this.editabilityUserControl, 0);
            this.Controls.SetChildIndex(this.groupBoxCommonRestrictions, 0);
            this.groupBoxStopDelays.ResumeLayout(false);
            this.groupBoxCommonRestrictions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCommonRestrictions;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelVelocity;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelAcceleration;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxStopDelays;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelQuickStop;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseEditabilityUserControl editabilityUserControl;

    }
}
