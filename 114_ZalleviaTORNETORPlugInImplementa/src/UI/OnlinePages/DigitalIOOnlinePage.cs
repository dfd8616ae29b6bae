using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.OnlinePages
{
  /// <summary>
  /// Class for the digital I/O online page.
  /// </summary>
  public partial class DigitalIOOnlinePage : DeviceStatusOnlinePage
  {
    #region Construction

    /// <summary>
    /// Constructor.
    /// </summary>
    public DigitalIOOnlinePage()
    {
      InitializeComponent();

      HelpInfo.HelpFile = "OnlinePageDigitalIO";
      // The child controls share the page's help file, so context help opens the same topic from
      // anywhere on the page.
      deviceStateUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
      digitalIoGeneralUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
      digitalInputsOutputsUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
    }

    #endregion

    #region Event handler registration

    /// <summary>
    /// Sets up the device specific online page.
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();

      // This must be called first because the bus protocol is set there according to the project type
      // but the dockable VVs need the project type (BusProtocol) to be set already
      digitalIoGeneralUserControl.UndockedVar = Params.CmmoBase.Plugin.Status.Docking.IoInputsOutputsGeneral;
      digitalInputsOutputsUserControl.UndockedVar = Params.CmmoBase.Plugin.Status.Docking.DigitalInputsOutputs;

      // Each handler added here must be removed again in CleanupSP. Otherwise the page stays
      // subscribed to global variables after cleanup.
      Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged += BusProtocol_ValueChanged;
      Params.CmmoBase.Data.Controller.DigitalIO.DOUT2.ValueChanged += DOUT2_ValueChanged;
      Params.System.CurrentLanguageIndex.ValueChanged += CurrentLanguageIndex_ValueChanged;
      // Both updates run once at setup, since the handlers only react to later changes.
      SetIoInputsOutputsVisibility();
      UpdateConfigurableOutputs();
    }

    /// <summary>
    /// Cleanup the device specific online page.
    /// </summary>
    protected override void CleanupSP()
    {
      Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -= BusProtocol_ValueChanged;
      Params.CmmoBase.Data.Controller.DigitalIO.DOUT2.ValueChanged -= DOUT2_ValueChanged;
      Params.System.CurrentLanguageIndex.ValueChanged -= CurrentLanguageIndex_ValueChanged;

      base.CleanupSP();
    }

    /// <summary>
    /// Is called when the BusProtocol has changed.
    /// </summary>
    void BusProtocol_ValueChanged(object sender, EventArgs e)
    {
      SetIoInputsOutputsVisibility();
      UpdateConfigurableOutputs();
    }

    /// <summary>
    /// Is called when the DOUT2 has changed.
    /// </summary>
    void DOUT2_ValueChanged(object sender, EventArgs e)
    {
      UpdateConfigurableOutputs();
    }

    /// <summary>
    /// Is called when language was changed in GUI.
    /// </summary>
    void CurrentLanguageIndex_ValueChanged(object sender, EventArgs e)
    {
      UpdateConfigurableOutputs();
    }

    /// <summary>
    /// Is called to switch betwwen dockable variables of cmmd and cmmp.
    /// </summary>
    void SetIoInputsOutputsVisibility()
    {
      // The configurable output X9.Pin8 is used only for RS232SL; every other bus protocol shows
      // the general I/O control instead.
      Boolean isCmmd = (Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.RS232SL);
      // Exactly one of the two controls is visible, because the designer places both at the same
      // location.
      digitalIoGeneralUserControl.Visible = !isCmmd;
      digitalInputsOutputsUserControl.Visible = isCmmd;
    }
    #endregion
    #region Update local GUI variables

    /// <summary>
    /// Updates the text of the configurable output.
    /// </summary>
    private void UpdateConfigurableOutputs()
    {
      // This must agree with SetIoInputsOutputsVisibility. RS232SL maps DOUT2 to X9.Pin8, and any
      // other protocol maps it to X9.Pin2.
      String pin = (Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.RS232SL) ? "X9.Pin8" : "X9.Pin2";
      // This builds a text such as "X9.Pin2 (<translated DOUT2 entry>)". It is rebuilt when the
      // protocol, DOUT2 or the language changes, because the translated entry is stored as plain
      // text.
      Params.CmmoBase.Runtime.DOUT2.Value = pin + " (" + Params.CmmoBase.Data.Controller.DigitalIO.DOUT2.EnumEntries.GetTranslatedText((Int32)Params.CmmoBase.Data.Controller.DigitalIO.DOUT2.IntValue, Translations) + ")";
    }

    #endregion
  }
}
