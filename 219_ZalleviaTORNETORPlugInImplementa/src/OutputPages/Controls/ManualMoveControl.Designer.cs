namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls {
    partial class ManualMoveControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.manualMoveUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ManualMoveUserControl();
            this.SuspendLayout();
            // 
            // manualMoveUserControl
            // 
            this.manualMoveUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.manualMoveUserControl.Command = null;
            this.manualMoveUserControl.HelpInfo.HelpFile = "ManualMoveUserControl";
            this.manualMoveUserControl.LinkedVar = null;
            this.manualMoveUserControl.Location = new System.Drawing.Point(0, 0);
            this.manualMoveUserControl.Name = "manualMoveUserControl";
            this.manualMoveUserControl.Size = new System.Drawing.Size(260, 216);
            this.manualMoveUserControl.TabIndex = 0;
            this.manualMoveUserControl.JogLeftRequested += new System.Windows.Forms.MethodInvoker(this.manualMoveUserControl_JogLeftRequested);
            this.manualMoveUserControl.JogRightRequested += new System.Windows.Forms.MethodInvoker(this.manualMoveUserControl_JogRightRequested);
            this.manualMoveUserControl.SingleStepLeftRequested += new System.Windows.Forms.MethodInvoker(this.manualMoveUserControl_SingleStepLeftRequested);
            this.manualMoveUserControl.SingleStepRightRequested += new System.Windows.Forms.MethodInvoker(this.manualMoveUserControl_SingleStepRightRequested);
            this.manualMoveUserControl.StopRequested += new System.Windows.Forms.MethodInvoker(this.manualMoveUserControl_StopRequested);
            this.manualMoveUserControl.TeachPositionRequested += new System.Windows.Forms.MethodInvoker(this.manualMoveUserControl_TeachPositionRequested);
            // 
            // ManualMoveControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.manualMoveUserControl);
            this.HelpInfo.HelpFile = "ManualMoveControl";
            this.Name = "ManualMoveControl";
            this.Size = new System.Drawing.Size(260, 216);
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ManualMoveUserControl manualMoveUserControl;


    }
}
