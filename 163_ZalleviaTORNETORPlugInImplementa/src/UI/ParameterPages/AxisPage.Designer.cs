using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    partial class AxisPage
    {
        #region private members
        private System.ComponentModel.IContainer components;

          private Zallevia.EditorSDK.Forms.GroupBox groupBoxStopDecelerations;
          private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelQuickStop;
          private NewConfigurationInfoPanel newConfigurationInfoPanel1;

          private CmmoBaseValuePanel valuePanelDirectModeAcceleration;
          private EditorSDK.Forms.GroupBox groupBoxDirectMode;
          private EditorSDK.Forms.GroupBox groupBoxCommonRestrictions;
          private CmmoBaseValuePanel valuePanelAcceleration;
          private CmmoBaseValuePanel valuePanelVelocity;
        private CmmoBaseValuePanel valuePanelDirectModeJerk;
        private CmmoBaseValuePanel valuePanelDirectModeVelocity;
        #endregion

        #region private methods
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
            this.groupBoxStopDecelerations = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelQuickStop = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelDirectModeAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.groupBoxDirectMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelDirectModeVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelDirectModeJerk = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxCommonRestrictions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxStopDecelerations.SuspendLayout();
            this.groupBoxDirectMode.SuspendLayout();
            this.groupBoxCommonRestrictions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStopDecelerations
            // 
            this.groupBoxStopDecelerations.ComponentsEnabled = true;
            this.groupBoxStopDecelerations.Controls.Add(this.valuePanelQuickStop);
            this.groupBoxStopDecelerations.Location = new System.Drawing.Point(12, 145);
            this.groupBoxStopDecelerations.Name = "groupBoxStopDecelerations";
            this.groupBoxStopDecelerations.Size = new System.Drawing.Size(400, 48);
            this.groupBoxStopDecelerations.TabIndex = 2;
            this.groupBoxStopDecelerations.TabStop = false;
            this.groupBoxStopDecelerations.Text = "Stopverzögerungen";
            this.groupBoxStopDecelerations.TranslationKey = null;
            // 
            // valuePanelQuickStop
            // 
            this.valuePanelQuickStop.Command = null;
            this.valuePanelQuickStop.LabelText = "Quick Stop Verzögerung:";
            this.valuePanelQuickStop.LabelWidth = 144F;
            this.valuePanelQuickStop.LinkedVar = null;
            this.valuePanelQuickStop.Location = new System.Drawing.Point(6, 19);
            this.valuePanelQuickStop.Name = "valuePanelQuickStop";
            this.valuePanelQuickStop.Size = new System.Drawing.Size(264, 24);
            this.valuePanelQuickStop.TabIndex = 0;
            this.valuePanelQuickStop.UnitText = "";
            this.valuePanelQuickStop.UnitWidth = 56F;
            this.valuePanelQuickStop.ValueText = "";
            // 
            // valuePanelDirectModeAcceleration
            // 
            this.valuePanelDirectModeAcceleration.Command = null;
            this.valuePanelDirectModeAcceleration.LabelText = "Beschleunigung:";
            this.valuePanelDirectModeAcceleration.LabelWidth = 144F;
            this.valuePanelDirectModeAcceleration.LinkedVar = null;
            this.valuePanelDirectModeAcceleration.Location = new System.Drawing.Point(6, 49);
            this.valuePanelDirectModeAcceleration.Name = "valuePanelDirectModeAcceleration";
            this.valuePanelDirectModeAcceleration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelDirectModeAcceleration.TabIndex = 0;
            this.valuePanelDirectModeAcceleration.UnitText = "";
            this.valuePanelDirectModeAcceleration.UnitWidth = 56F;
            this.valuePanelDirectModeAcceleration.ValueText = "";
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
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1326, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // groupBoxDirectMode
            // 
            this.groupBoxDirectMode.ComponentsEnabled = true;
            this.groupBoxDirectMode.Controls.Add(this.valuePanelDirectModeVelocity);
            this.groupBoxDirectMode.Controls.Add(this.valuePanelDirectModeJerk);
            this.groupBoxDirectMode.Controls.Add(this.valuePanelDirectModeAcceleration);
            this.groupBoxDirectMode.Location = new System.Drawing.Point(12, 200);
            this.groupBoxDirectMode.Name = "groupBoxDirectMode";
            this.groupBoxDirectMode.Size = new System.Drawing.Size(400, 110);
            this.groupBoxDirectMode.TabIndex = 3;
            this.groupBoxDirectMode.TabStop = false;
            this.groupBoxDirectMode.Text = "Direktbetrieb";
            this.groupBoxDirectMode.TranslationKey = null;
            // 
            // valuePanelDirectModeVelocity
            // 
            this.valuePanelDirectModeVelocity.Command = null;
            this.valuePanelDirectModeVelocity.LabelText = "Basiswert Geschw.:";
            this.valuePanelDirectModeVelocity.LabelWidth = 144F;
            this.valuePanelDirectModeVelocity.LinkedVar = null;
            this.valuePanelDirectModeVelocity.Location = new System.Drawing.Point(6, 19);
            this.valuePanelDirectModeVelocity.Name = "valuePanelDirectModeVelocity";
            this.valuePanelDirectModeVelocity.Size = new System.Drawing.Size(264, 24);
            this.valuePanelDirectModeVelocity.TabIndex = 2;
            this.valuePanelDirectModeVelocity.UnitText = "";
            this.valuePanelDirectModeVelocity.UnitWidth = 56F;
            this.valuePanelDirectModeVelocity.ValueText = "";
            // 
            // valuePanelDirectModeJerk
            // 
            this.valuePanelDirectModeJerk.Command = null;
            this.valuePanelDirectModeJerk.Enabled = false;
            this.valuePanelDirectModeJerk.LabelText = "Ruck:";
            this.valuePanelDirectModeJerk.LabelWidth = 144F;
            this.valuePanelDirectModeJerk.LinkedVar = null;
            this.valuePanelDirectModeJerk.Location = new System.Drawing.Point(6, 79);
            this.valuePanelDirectModeJerk.Name = "valuePanelDirectModeJerk";
            this.valuePanelDirectModeJerk.Size = new System.Drawing.Size(264, 24);
            this.valuePanelDirectModeJerk.TabIndex = 1;
            this.valuePanelDirectModeJerk.UnitText = "";
            this.valuePanelDirectModeJerk.UnitWidth = 56F;
            this.valuePanelDirectModeJerk.ValueText = "";
            // 
            // groupBoxCommonRestrictions
            // 
            this.groupBoxCommonRestrictions.ComponentsEnabled = true;
            this.groupBoxCommonRestrictions.Controls.Add(this.valuePanelAcceleration);
            this.groupBoxCommonRestrictions.Controls.Add(this.valuePanelVelocity);
            this.groupBoxCommonRestrictions.Location = new System.Drawing.Point(12, 60);
            this.groupBoxCommonRestrictions.Name = "groupBoxCommonRestrictions";
            this.groupBoxCommonRestrictions.Size = new System.Drawing.Size(400, 80);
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
            this.valuePanelAcceleration.TabIndex = 1;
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
            this.valuePanelVelocity.TabIndex = 0;
            this.valuePanelVelocity.UnitText = "";
            this.valuePanelVelocity.UnitWidth = 56F;
            this.valuePanelVelocity.ValueText = "";
            // 
            // AxisPage
            // 
            this.Controls.Add(this.groupBoxCommonRestrictions);
            this.Controls.Add(this.groupBoxDirectMode);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.groupBoxStopDecelerations);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AxisPage";
            this.Size = new System.Drawing.Size(1326, 632);
            this.groupBoxStopDecelerations.ResumeLayout(false);
            this.groupBoxDirectMode.ResumeLayout(false);
            this.groupBoxCommonRestrictions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion        
    }
}
