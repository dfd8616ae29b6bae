namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.MotorData
{
    partial class BrakeControlPage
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
            this.groupBoxBrakeTiming = new Zallevia.EditorSDK.Forms.GroupBox( this.components);
            this.valuePanelUnlockDelay = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelLockDelay = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxBrakeTiming.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBrakeTiming
            // 
            this.groupBoxBrakeTiming.ComponentsEnabled = true;
            this.groupBoxBrakeTiming.Controls.Add(this.valuePanelUnlockDelay);
            this.groupBoxBrakeTiming.Controls.Add(this.valuePanelLockDelay);
            this.groupBoxBrakeTiming.Location = new System.Drawing.Point(10, 63);
            this.groupBoxBrakeTiming.Name = "groupBoxBrakeTiming";
            this.groupBoxBrakeTiming.Size = new System.Drawing.Size(400, 79);
            this.groupBoxBrakeTiming.TabIndex = 1;
            this.groupBoxBrakeTiming.TabStop = false;
            this.groupBoxBrakeTiming.Text = "Zeiten Bremse";
            this.groupBoxBrakeTiming.TranslationKey = null;
            // 
            // valuePanelUnlockDelay
            // 
            this.valuePanelUnlockDelay.Command = null;
            this.valuePanelUnlockDelay.LabelText = "Ausschaltverzögerung:";
            this.valuePanelUnlockDelay.LabelWidth = 144F;
            this.valuePanelUnlockDelay.LinkedVar = null;
            this.valuePanelUnlockDelay.Location = new System.Drawing.Point(6, 49);
            this.valuePanelUnlockDelay.Name = "valuePanelUnlockDelay";
            this.valuePanelUnlockDelay.Size = new System.Drawing.Size(264, 24);
            this.valuePanelUnlockDelay.TabIndex = 2;
            this.valuePanelUnlockDelay.UnitText = "";
            this.valuePanelUnlockDelay.UnitWidth = 56F;
            this.valuePanelUnlockDelay.ValueText = "";
            // 
            // valuePanelLockDelay
            // 
            this.valuePanelLockDelay.Command = null;
            this.valuePanelLockDelay.LabelText = "Einschaltverzögerung:";
            this.valuePanelLockDelay.LabelWidth = 144F;
            this.valuePanelLockDelay.LinkedVar = null;
            this.valuePanelLockDelay.Location = new System.Drawing.Point(6, 19);
            this.valuePanelLockDelay.Name = "valuePanelLockDelay";
            this.valuePanelLockDelay.Size = new System.Drawing.Size(264, 24);
            this.valuePanelLockDelay.TabIndex = 1;
            this.valuePanelLockDelay.UnitText = "";
            this.valuePanelLockDelay.UnitWidth = 56F;
            this.valuePanelLockDelay.ValueText = "";
            // 
            // BrakeControlPage
            // 
            this.Controls.Add(this.groupBoxBrakeTiming);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "BrakeControlPage";
            this.Size = new System.Drawing.Size(1500, 450);
            this.Controls.SetChildIndex(this.groupBoxBrakeTiming, 0);
            this.groupBoxBrakeTiming.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private Zallevia.EditorSDK.Forms.GroupBox groupBoxBrakeTiming;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelUnlockDelay;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelLockDelay;
    }
}
