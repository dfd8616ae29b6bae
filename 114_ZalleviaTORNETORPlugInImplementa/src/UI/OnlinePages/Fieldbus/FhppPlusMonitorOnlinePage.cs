using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.OnlinePages.Fieldbus
{
  /// <summary>
  /// Online Page for monitoring request and response PDO data
  /// </summary>
  public partial class FhppPlusMonitorOnlinePage : DeviceStatusOnlinePage
  {
    #region Construction

    /// <summary>
    /// Constructor.
    /// </summary>
    public FhppPlusMonitorOnlinePage()
      : base()
    {
      InitializeComponent();
    }

    #endregion //Construction

    #region Initialization

    /// <summary>
    /// Called on initialisation of the form
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();

      // Set the variables which should be displayed
      listControlRequest.MessageVar = Params.Drives.FHPPPlusMonitor.Request.GetVar().FullName;
      listControlResponse.MessageVar = Params.Drives.FHPPPlusMonitor.Response.GetVar().FullName;

      // Set the checkbox's translation key
      checkBoxHex.TranslationKey = Translations.FHPPPlusMonitorHex.ID;

      // Enable context help.
      HelpInfo.HelpFile = "FHPPPlusMonitor";
      // The checkbox uses its own bookmark inside the page's help file.
      checkBoxHex.HelpInfo.Bookmark = "DisplayHex";

      // Initialise text
      ServiceProvider.TransTable.LanguageChanged += TransTable_LanguageChanged;

      // Handle device status changed
      Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
      Online_ValueChanged(this, EventArgs.Empty);

      // Initialise texts
      TranslateTexts();
    }

    protected override void CleanupSP()
    {
      ServiceProvider.TransTable.LanguageChanged -= TransTable_LanguageChanged;

      Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

      base.CleanupSP();
    }

    #endregion //Initialization
    #region Cyclic commands

    /// <summary>
    /// Set up cyclic commands
    /// </summary>
    protected override void SetupCyclicCommands()
    {
      // This override does not call base.SetupCyclicCommands. Only the request and response
      // telegrams are polled, each every 1000.
      AddCyclicCommand("ReadFHPPPlusRequestValues", 1000);
      AddCyclicCommand("ReadFHPPPlusResponseValues", 1000);
    }
    #endregion //Cyclic commands

    #region Event handlers

    /// <summary>
    /// Called if the global language is changed (ccb command).
    /// </summary>
    private void TransTable_LanguageChanged(object sender, EventArgs e)
    {
      TranslateTexts();
    }

    /// <summary>
    /// Called if the online state of the device has changed.
    /// </summary>
    private void Online_ValueChanged(object sender, EventArgs e)
    {
      bool isOnline = Params.Drives.Device.Status.Online.Value;
      // Going offline disables the checkbox but keeps its checked state, so the lists stay in
      // whichever format was last chosen.
      checkBoxHex.Enabled = isOnline;
    }

    /// <summary>
    /// Called if the hexadecimal chekbox is changed .
    /// </summary>
    private void CheckBoxHex_CheckedChanged(object sender, EventArgs e)
    {
      // Both lists always follow the same checkbox, so the request and response telegrams use the
      // same number format.
      listControlRequest.DisplayValuesInHex = checkBoxHex.Checked;
      listControlResponse.DisplayValuesInHex = checkBoxHex.Checked;
    }

    private void TranslateTexts()
    {
      tabPageRequest.Text = this.ServiceProvider.TransTable.Translate(Translations.FHPPPlusMonitorTabPageRequest.ID);
      tabPageResponse.Text = this.ServiceProvider.TransTable.Translate(Translations.FHPPPlusMonitorTabPageResponse.ID);
    }
    #endregion
  }
}
