namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Configuration
{
  partial class ResultPage
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.excmConfigurationUserControl1 = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls.CmxhConfigurationUserControl();
      this.wizardStepUserControl1 = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls.WizardStepUserControl();
      this.labelLeftSeperator = new Zallevia.EditorSDK.Forms.Label();
      this.SuspendLayout();
      // 
      // excmConfigurationUserControl1
      // 
      this.excmConfigurationUserControl1.Command = null;
      this.excmConfigurationUserControl1.LinkedVar = null;
      this.excmConfigurationUserControl1.Location = new System.Drawing.Point(242, 12);
      this.excmConfigurationUserControl1.Name = "excmConfigurationUserControl1";
      this.excmConfigurationUserControl1.Size = new System.Drawing.Size(622, 422);
      this.excmConfigurationUserControl1.TabIndex = 42;
      // 
      // wizardStepUserControl1
      // 
      this.wizardStepUserControl1.Command = null;
      this.wizardStepUserControl1.Dock = System.Windows.Forms.DockStyle.Left;
      this.wizardStepUserControl1.LinkedVar = null;
      this.wizardStepUserControl1.Location = new System.Drawing.Point(0, 0);
      this.wizardStepUserControl1.Name = "wizardStepUserControl1";
      this.wizardStepUserControl1.Size = new System.Drawing.Size(230, 455);
      this.wizardStepUserControl1.TabIndex = 43;
      // 
      // labelLeftSeperator
      // 
      this.labelLeftSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.labelLeftSeperator.DisplayFormat.ReadOnly = false;
      this.labelLeftSeperator.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelLeftSeperator.Location = new System.Drawing.Point(230, 0);
      this.labelLeftSeperator.Name = "labelLeftSeperator";
      this.labelLeftSeperator.Size = new System.Drawing.Size(2, 455);
      this.labelLeftSeperator.TabIndex = 44;
      this.labelLeftSeperator.TextVarLink = null;
      // 
      // ResultPage
      // 
      this.Controls.Add(this.labelLeftSeperator);
      this.Controls.Add(this.wizardStepUserControl1);
      this.Controls.Add(this.excmConfigurationUserControl1);
      this.Name = "ResultPage";
      this.Size = new System.Drawing.Size(855, 455);
      this.SetActive += new System.ComponentModel.CancelEventHandler(this.ControllerPageSetActive);
      this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ResultPageWizardBack);
      this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ResultPageWizardNext);
      this.ResumeLayout(false);

    }

    #endregion

    private Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls.CmxhConfigurationUserControl excmConfigurationUserControl1;
    private Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls.WizardStepUserControl wizardStepUserControl1;
    private Zallevia.EditorSDK.Forms.Label labelLeftSeperator;
  }
}
