using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Layouts;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using static Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage;
using System.ComponentModel;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
  /// <summary>
  /// Main page to show the analog inputs configuration.
  /// </summary>
  public class AnalogInputsPanel : TabableCmmpAsMainPage
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="AnalogInputsPanel"/> class.
    /// </summary>
    public AnalogInputsPanel()
    {
      this.InitializeComponent();
    }

    #endregion Constructor

    #region Private Fields

    private TabablePage analogInputPage1;
    private TabablePage analogInputPage2;
    private Container components = null;

    #endregion Private Fields

    #region Dispose

    /// <summary>
    /// Releases the unmanaged resources used and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">If set to <c>true</c> releases both managed and unmanaged resources; 
    /// if set to <c>false</c> releases only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #endregion Dispose

    #region Comonent Designer Generated Code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    #endregion Comonent Designer Generated Code

    #region Init

    /// <summary>
    /// Initializes the SP.
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();

      // The input 0 tab is always shown, so its page is not kept. Inputs 1 and 2 keep their pages
      // so that they can be hidden later.
      this.AddTabPage(
        Translations.IOConfigurationAnalogInputsAnalogInput0TabPage.ID,
        typeof(AnalogInputEnhancedPanel));

      this.analogInputPage1 = this.AddTabPage(
        Translations.IOConfigurationAnalogInputsAnalogInput1TabPage.ID,
        typeof(AnalogInputPanel1));

      this.analogInputPage2 = this.AddTabPage(
        Translations.IOConfigurationAnalogInputsAnalogInput2TabPage.ID,
        typeof(AnalogInputPanel2));

      // Either flag turning an analog input into a digital input changes which tabs are visible,
      // so both flags share one handler.
      this.Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.ValueChanged
        += new EventHandler(this.UseAnalogInputAsDigitalInput_ValueChanged);
      this.Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.ValueChanged
        += new EventHandler(this.UseAnalogInputAsDigitalInput_ValueChanged);

      // This sets the initial visibility, because ValueChanged only fires on later changes.
      this.UpdateTabPages();
    }

    #endregion Init

    #region Cleanup

    /// <summary>
    /// Cleanups the SP.
    /// </summary>
    protected override void CleanupSP()
    {
      // Both handlers are detached before base cleanup so that the parameter objects do not keep
      // calling into this page after it has been cleaned up.
      this.Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.ValueChanged
        -= new EventHandler(this.UseAnalogInputAsDigitalInput_ValueChanged);
      this.Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.ValueChanged
        -= new EventHandler(this.UseAnalogInputAsDigitalInput_ValueChanged);

      base.CleanupSP();
    }

    #endregion Cleanup

    #region EventHandlerMethods

    private void UseAnalogInputAsDigitalInput_ValueChanged(object sender, EventArgs e)
    {
      this.UpdateTabPages();
    }

    private void UpdateTabPages()
    {
      // An input used as a digital input hides its analog tab. For example, if input 1 is used as
      // digital input 12, tab 1 is hidden while tabs 0 and 2 stay visible.
      this.analogInputPage1.Visible
        = !this.Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.Value;

      this.analogInputPage2.Visible
        = !this.Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.Value;
    }

    #endregion EventHandlerMethods
  }
}
