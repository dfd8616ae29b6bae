using System.Windows.Forms;
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls
{
    partial class WizardStepUserControl
    {
        private Zallevia.EditorSDK.Forms.Panel panelWizardStepOverview;
        private Zallevia.EditorSDK.Forms.Label labelWizardStepConfigurationResult;
        private Zallevia.EditorSDK.Forms.Label labelWizardStepAxisMotorUnit;
        private Zallevia.EditorSDK.Forms.Label labelWizardStepController;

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
            this.panelWizardStepOverview = new Zallevia.EditorSDK.Forms.Panel();
            this.labelWizardStepConfigurationResult = new Zallevia.EditorSDK.Forms.Label();
            this.labelWizardStepAxisMotorUnit = new Zallevia.EditorSDK.Forms.Label();
            this.labelWizardStepController = new Zallevia.EditorSDK.Forms.Label();
            this.panelWizardStepOverview.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWizardStepOverview
            // 
            this.panelWizardStepOverview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panelWizardStepOverview.Controls.Add(this.labelWizardStepConfigurationResult);
            this.panelWizardStepOverview.Controls.Add(this.labelWizardStepAxisMotorUnit);
            this.panelWizardStepOverview.Controls.Add(this.labelWizardStepController);
            this.panelWizardStepOverview.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelWizardStepOverview.Location = new System.Drawing.Point(0, 0);
            this.panelWizardStepOverview.Name = "panelWizardStepOverview";
            this.panelWizardStepOverview.Size = new System.Drawing.Size(230, 521);
            this.panelWizardStepOverview.TabIndex = 41;
            // 
            // labelWizardStepConfigurationResult
            // 
            this.labelWizardStepConfigurationResult.AutoSize = true;
            this.labelWizardStepConfigurationResult.DisplayFormat.ReadOnly = false;
            this.labelWizardStepConfigurationResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWizardStepConfigurationResult.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.labelWizardStepConfigurationResult.Location = new System.Drawing.Point(16, 74);
            this.labelWizardStepConfigurationResult.Name = "labelWizardStepConfigurationResult";
            this.labelWizardStepConfigurationResult.Size = new System.Drawing.Size(114, 13);
            this.labelWizardStepConfigurationResult.TabIndex = 2;
            this.labelWizardStepConfigurationResult.Text = "3. Configuration Result";
            this.labelWizardStepConfigurationResult.TextVarLink = null;
            // 
            // labelWizardStepAxisMotorUnit
            // 
            this.labelWizardStepAxisMotorUnit.AutoSize = true;
            this.labelWizardStepAxisMotorUnit.DisplayFormat.ReadOnly = false;
            this.labelWizardStepAxisMotorUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWizardStepAxisMotorUnit.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.labelWizardStepAxisMotorUnit.Location = new System.Drawing.Point(16, 48);
            this.labelWizardStepAxisMotorUnit.Name = "labelWizardStepAxisMotorUnit";
            this.labelWizardStepAxisMotorUnit.Size = new System.Drawing.Size(108, 13);
            this.labelWizardStepAxisMotorUnit.TabIndex = 1;
            this.labelWizardStepAxisMotorUnit.Text = "2. Axis Motor Unit";
            this.labelWizardStepAxisMotorUnit.TextVarLink = null;
            // 
            // labelWizardStepController
            // 
            this.labelWizardStepController.AutoSize = true;
            this.labelWizardStepController.DisplayFormat.ReadOnly = false;
            this.labelWizardStepController.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWizardStepController.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.labelWizardStepController.Location = new System.Drawing.Point(16, 22);
            this.labelWizardStepController.Name = "labelWizardStepController";
            this.labelWizardStepController.Size = new System.Drawing.Size(111, 13);
            this.labelWizardStepController.TabIndex = 0;
            this.labelWizardStepController.Text = "1. Configure Controller";
            this.labelWizardStepController.TextVarLink = null;
            // 
            // WizardStepUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelWizardStepOverview);
            this.Name = "WizardStepUserControl";
            this.Size = new System.Drawing.Size(200, 521);
            this.panelWizardStepOverview.ResumeLayout(false);
            this.panelWizardStepOverview.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
