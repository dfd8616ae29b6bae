using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.OnlinePages
{
  /// <summary>
  /// Class for the Homing Commands and Latch Control page.
  /// </summary>
  public class EmcaHomingOnlinePage : HomingOnlinePage
  {
    #region Construction

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Constructor.
    /// </summary>
    public EmcaHomingOnlinePage()
    {
      InitializeComponent();
    }

    #endregion

    #region Event handler registration

    /// <summary>
    /// Sets up the device specific online page.
    /// </summary>
    protected override void InitSP()
    {
      // The handlers are attached before base.InitSP so that changes raised during base setup or
      // the first upload already reach them.
      Params.CmmoBase.Device.Homing.LimitSwitchPosition.Negative.ValueChanged += LimitSwitchPosition_ValueChanged;
      Params.CmmoBase.Device.Homing.LimitSwitchPosition.Positive.ValueChanged += LimitSwitchPosition_ValueChanged;

      base.InitSP();
    }

    /// <summary>
    /// Cleanup the device specific online page.
    /// </summary>
    protected override void CleanupSP()
    {
      // The base cleanup runs first and the handlers are detached last, which mirrors the order
      // used in InitSP.
      base.CleanupSP();
      Params.CmmoBase.Device.Homing.LimitSwitchPosition.Negative.ValueChanged -= LimitSwitchPosition_ValueChanged;
      Params.CmmoBase.Device.Homing.LimitSwitchPosition.Positive.ValueChanged -= LimitSwitchPosition_ValueChanged;
    }

    #endregion

    

    /// <summary>
    /// Setup Cyclic Commands
    /// </summary>
    protected override void SetupCyclicCommands()
    {
      base.SetupCyclicCommands();
      // The limit switch positions are polled once every 1000 cycle units in addition to the base
      // homing commands. The results arrive through the ValueChanged handlers.
      AddCyclicCommand("UploadLimitSwitchPosition", 1000);
    }

    /// <summary>
    /// Limit switch position has changed online
    /// </summary>
    void LimitSwitchPosition_ValueChanged(object sender, EventArgs e)
    {
      // The limit switch position is refreshed first, then the axis control, then the message,
      // because the later steps may depend on the earlier ones.
      UpdateLimitSwitchPosition();
      UpdateAxisSwitchPositionControl();
      UpdateMessage();
    }
    #region Windows Form Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is only ever an empty container here, so disposing it only releases the
      // container itself.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {

      components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

    }
    #endregion
  }
}
