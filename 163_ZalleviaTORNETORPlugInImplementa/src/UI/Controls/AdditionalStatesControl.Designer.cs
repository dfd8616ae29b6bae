namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    partial class AdditionalStatesControl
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
            this.stateListUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl();
            this.groupBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // stateListUserControl
            // 
            this.stateListUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stateListUserControl.Command = null;
            this.stateListUserControl.HelpInfo.HelpFile = "StateListUserControl";
            this.stateListUserControl.LinkedVar = null;
            this.stateListUserControl.Location = new System.Drawing.Point(6, 19);
            this.stateListUserControl.Name = "stateListUserControl";
            this.stateListUserControl.Size = new System.Drawing.Size(148, 191);
            this.stateListUserControl.TabIndex = 0;
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.ComponentsEnabled = true;
            this.groupBox.Controls.Add(this.stateListUserControl);
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(160, 216);
            this.groupBox.TabIndex = 1;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Additional States";
            this.groupBox.TranslationKey = null;
            // 
            // AdditionalStatesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBox);
            this.Name = "AdditionalStatesControl";
            this.Size = new System.Drawing.Size(160, 216);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl stateListUserControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBox;
    }
}
