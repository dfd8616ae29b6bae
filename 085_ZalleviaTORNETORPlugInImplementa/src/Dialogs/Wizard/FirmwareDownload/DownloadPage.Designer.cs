namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{
    partial class DownloadPage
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
            this.progressControl = new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardProgressControl();
            this.SuspendLayout();
            // 
            // progressControl
            // 
            this.progressControl.Command = null;
            this.progressControl.LinkedVar = null;
            this.progressControl.Location = new System.Drawing.Point(0, 68);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new System.Drawing.Size(520, 228);
            this.progressControl.TabIndex = 1;
            // 
            // Controls
            // 
            this.Controls.Add(this.progressControl);
            // 
            // DownloadPage
            // 
            this.Name = "DownloadPage";
            this.Size = new System.Drawing.Size(520, 296);
            // 
            // Events
            // 
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.DownloadPage_WizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.DownloadPage_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.DownloadPage_SetActive);
            this.Controls.SetChildIndex(this.progressControl, 0);
            this.ResumeLayout(false);
        }
        #endregion

        private Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardProgressControl progressControl;
    }
}
