namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload {
    partial class ShowAvailableFirmwarePage {
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.OpenFileDialog openFileDialog;
  private Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardSelectionControl selectionControl;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.selectionControl = new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardSelectionControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // selectionControl
            // 
            this.selectionControl.Command = null;
            this.selectionControl.HelpInfo.HelpFile = "FirmwareWizardSelectionControl";
            this.selectionControl.LinkedVar = null;
            this.selectionControl.Location = new System.Drawing.Point(0, 68);
            this.selectionControl.Name = "selectionControl";
            this.selectionControl.Size = new System.Drawing.Size(520, 228);
            this.selectionControl.TabIndex = 1;
            this.selectionControl.SelectedFirmwareChanged += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.SelectedFirmwareHeaderChangedHandler(this.SelectionControl_SelectedFirmwareChanged);
            // 
            // ShowAvailableFirmwarePage
            // 
            this.Controls.Add(this.selectionControl);
            this.Name = "ShowAvailableFirmwarePage";
            this.Size = new System.Drawing.Size(520, 296);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ShowAvailableFirmwarePage_WizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ShowAvailableFirmwarePage_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.ShowAvailableFirmwarePage_SetActive);
            this.Controls.SetChildIndex(this.selectionControl, 0);
            this.ResumeLayout(false);
        }
    }
}
