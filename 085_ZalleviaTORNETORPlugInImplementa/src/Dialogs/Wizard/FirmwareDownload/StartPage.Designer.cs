namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{
   partial class StartPage {
  private System.ComponentModel.IContainer components;
  private Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardMessageControl messageControl;

      protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.messageControl = new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardMessageControl();
            this.SuspendLayout();
            // 
            // messageControl
            // 
            this.messageControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.messageControl.BackColor = System.Drawing.SystemColors.Control;
            this.messageControl.Command = null;
            this.messageControl.HelpInfo.HelpFile = "FirmwareDownloadWizard";
            this.messageControl.LinkedVar = null;
            this.messageControl.Location = new System.Drawing.Point(0, 68);
            this.messageControl.MessageTextColor = System.Drawing.SystemColors.ControlText;
            this.messageControl.Name = "messageControl";
            this.messageControl.Size = new System.Drawing.Size(520, 228);
            this.messageControl.TabIndex = 1;
            // 
            // StartPage
            // 
            this.Controls.Add(this.messageControl);
            this.Name = "StartPage";
            this.Size = new System.Drawing.Size(520, 296);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.StartPage_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.FirmwareDownloadStartPage_SetActive);
            this.Controls.SetChildIndex(this.messageControl, 0);
            this.ResumeLayout(false);
        }
    }
}
