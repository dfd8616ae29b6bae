namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{
   partial class ReadDeviceDataPage {
  private System.ComponentModel.IContainer components;
  private Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardWaitControl waitControl;

      protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.waitControl = new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardWaitControl();
            this.SuspendLayout();
            // 
            // waitControl
            // 
            this.waitControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.waitControl.Command = null;
            this.waitControl.LinkedVar = null;
            this.waitControl.Location = new System.Drawing.Point(0, 68);
            this.waitControl.Name = "waitControl";
            this.waitControl.Size = new System.Drawing.Size(520, 228);
            this.waitControl.TabIndex = 1;
            // 
            // ReadDeviceDataPage
            // 
            this.Controls.Add(this.waitControl);
            this.Name = "ReadDeviceDataPage";
            this.Size = new System.Drawing.Size(520, 296);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ReadDeviceDataPage_WizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ReadDeviceDataPage_WizardBack);
            this.QueryCancel += new System.ComponentModel.CancelEventHandler(this.ReadDeviceDataPage_QueryCancel);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.FirmwareDownloadStartPage_SetActive);
            this.Controls.SetChildIndex(this.waitControl, 0);
            this.ResumeLayout(false);
        }
    }
}
