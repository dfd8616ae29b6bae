namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
  partial class OptimizeOnlinePage
  {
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
      this.optimizeUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.OptimizeUserControl();
      this.testModeUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseTestModeUserControl();
      base.SuspendLayout();
      //
      // deviceStateUserControl
      //
      this.deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
      //
      // optimizeUserControl
      //
      this.optimizeUserControl.Command = null;
      this.optimizeUserControl.HelpInfo.HelpFile = "OptimizeUserControl";
      this.optimizeUserControl.LinkedVar = null;
      this.optimizeUserControl.Location = new System.Drawing.Point(385, 0);
      this.optimizeUserControl.Name = "optimizeUserControl";
      this.optimizeUserControl.Size = new System.Drawing.Size(340, 220);
      this.optimizeUserControl.SetDefaults += new System.EventHandler(this.optimizeUserControl_SetDefaults);
      this.optimizeUserControl.TabIndex = 1;
      this.optimizeUserControl.AcceptOptimizationUnit += new Zallevia.TORNETOR.PlugInBase.Drives.UI.OptimizationUnitEventHandler(this.optimizeUserControl_AcceptOptimizationUnit);
      //
      // testModeUserControl
      //
      this.testModeUserControl.Command = null;
      this.testModeUserControl.HelpFile = "TestModeUserControl";
      this.testModeUserControl.HelpInfo.HelpFile = "TestModeUserControl";
      this.testModeUserControl.LinkedVar = null;
      this.testModeUserControl.Location = new System.Drawing.Point(727, 0);
      this.testModeUserControl.Name = "testModeUserControl";
      this.testModeUserControl.Size = new System.Drawing.Size(200, 216);
      this.testModeUserControl.TabIndex = 2;
      //
      // OptimizeOnlinePage
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.optimizeUserControl);
      this.Controls.Add(this.testModeUserControl);
      this.Name = "OptimizeOnlinePage";
      this.Size = new System.Drawing.Size(899, 184);
      base.Controls.SetChildIndex(this.testModeUserControl, 0);
      base.Controls.SetChildIndex(this.optimizeUserControl, 0);
      base.Controls.SetChildIndex(this.deviceStateUserControl, 0);
      base.ResumeLayout(false);
    }
    #endregion
    #region Field definitions

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.OptimizeUserControl optimizeUserControl;
    private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseTestModeUserControl testModeUserControl;

    #endregion
  }
}
