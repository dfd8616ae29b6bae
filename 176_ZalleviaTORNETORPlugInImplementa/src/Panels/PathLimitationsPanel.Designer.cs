namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    partial class PathLimitationsPanel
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

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxPathLimitationsBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelJerk = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSpeed = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxPathLimitationsBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPathLimitationsBox
            // 
            this.groupBoxPathLimitationsBox.ComponentsEnabled = true;
            this.groupBoxPathLimitationsBox.Controls.Add(this.valuePanelJerk);
            this.groupBoxPathLimitationsBox.Controls.Add(this.valuePanelAcceleration);
            this.groupBoxPathLimitationsBox.Controls.Add(this.valuePanelSpeed);
            this.groupBoxPathLimitationsBox.Location = new System.Drawing.Point(8, 8);
            this.groupBoxPathLimitationsBox.Name = "groupBoxPathLimitationsBox";
            this.groupBoxPathLimitationsBox.Size = new System.Drawing.Size(408, 104);
            this.groupBoxPathLimitationsBox.TabIndex = 0;
            this.groupBoxPathLimitationsBox.TabStop = false;
            this.groupBoxPathLimitationsBox.Text = "groupBoxPathLimitationsBox";
            this.groupBoxPathLimitationsBox.TransKey = null;
            // 
            // valuePanelJerk
            // 
            this.valuePanelJerk.LabelText = "valuePanelJerk";
            this.valuePanelJerk.LabelWidth = 144;
            this.valuePanelJerk.LinkedVar = null;
            this.valuePanelJerk.Location = new System.Drawing.Point(8, 72);
            this.valuePanelJerk.Name = "valuePanelJerk";
            this.valuePanelJerk.Size = new System.Drawing.Size(254, 24);
            this.valuePanelJerk.TabIndex = 2;
            this.valuePanelJerk.UnitWidth = 50;
            this.valuePanelJerk.ValueText = "";
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.LabelText = "valuePanelAcceleration";
            this.valuePanelAcceleration.LabelWidth = 144;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(8, 48);
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(254, 24);
            this.valuePanelAcceleration.TabIndex = 1;
            this.valuePanelAcceleration.UnitWidth = 50;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // valuePanelSpeed
            // 
            this.valuePanelSpeed.LabelText = "valuePanelSpeed";
            this.valuePanelSpeed.LabelWidth = 144;
            this.valuePanelSpeed.LinkedVar = null;
            this.valuePanelSpeed.Location = new System.Drawing.Point(8, 24);
            this.valuePanelSpeed.Name = "valuePanelSpeed";
            this.valuePanelSpeed.Size = new System.Drawing.Size(254, 24);
            this.valuePanelSpeed.TabIndex = 0;
            this.valuePanelSpeed.UnitWidth = 50;
            this.valuePanelSpeed.ValueText = "";
            // 
            // PathLimitationsPanel
            // 
            this.Controls.Add(this.groupBoxPathLimitationsBox);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "PathLimitationsPanel";
            this.Size = new System.Drawing.Size(1085, 569);
            this.groupBoxPathLimitationsBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxPathLimitationsBox;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelJerk;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAcceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSpeed;

    }
}
