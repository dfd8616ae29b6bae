namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.OnlinePages
{
  partial class DigitalIOOnlinePage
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
      this.digitalInputsOutputsUserControl = new Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls.DigitalInputsOutputsUserControl();
      this.digitalIoGeneralUserControl = new Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls.DigitalIoGeneralUserControl();
      this.SuspendLayout();
      // 
      // deviceStateUserControl
      // 
      this.deviceStateUserControl.HelpInfo.Bookmark = "";
      this.deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
      // 
      // digitalInputsOutputsUserControl
      // 
      this.digitalInputsOutputsUserControl.Command = null;
      this.digitalInputsOutputsUserControl.LinkedVar = null;
      this.digitalInputsOutputsUserControl.Location = new System.Drawing.Point(385, 0);
      this.digitalInputsOutputsUserControl.Name = "digitalInputsOutputsUserControl";
      this.digitalInputsOutputsUserControl.Size = new System.Drawing.Size(765, 216);
      this.digitalInputsOutputsUserControl.TabIndex = 12;
      this.digitalInputsOutputsUserControl.Visible = false;
      // 
      // digitalIoGeneralUserControl
      // 
      this.digitalIoGeneralUserControl.Command = null;
      this.digitalIoGeneralUserControl.LinkedVar = null;
      this.digitalIoGeneralUserControl.Location = new System.Drawing.Point(385, 0);
      this.digitalIoGeneralUserControl.Name = "digitalIoGeneralUserControl";
      this.digitalIoGeneralUserControl.Size = new System.Drawing.Size(460, 216);
      this.digitalIoGeneralUserControl.TabIndex = 14;
      // 
      // DigitalIOOnlinePage
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.digitalIoGeneralUserControl);
      this.Controls.Add(this.digitalInputsOutputsUserControl);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = "OnlinePageDeviceStatus";
      this.Name = "DigitalIOOnlinePage";
      this.Size = new System.Drawing.Size(1316, 216);
      this.Controls.SetChildIndex(this.digitalInputsOutputsUserControl, 0);
      this.Controls.SetChildIndex(this.digitalIoGeneralUserControl, 0);
      this.Controls.SetChildIndex(this.deviceStateUserControl, 0);
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// User Cotrol for the inputs and outputs.
    /// </summary>
    private Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls.DigitalInputsOutputsUserControl digitalInputsOutputsUserControl;
    /// <summary>
    /// User Control for digital inputs and outputs general.
    /// </summary>
    private Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls.DigitalIoGeneralUserControl digitalIoGeneralUserControl;
  }
}
