using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.Wizard.FirmwareDownload
{
  /// <summary>
  /// A base class for all firmware download wizard pages.
  /// </summary>
  public class CmmoBaseFirmwareDownloadWizardPage : FirmwareDownloadWizardPage
  {
    /// <summary>
    /// Cmmo base global variables.
    /// </summary>
    protected ICMMOBaseVarsT Params
    {
      get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; }
    }

    /// <summary>
    /// Cmmo base translations.
    /// </summary>
    protected CMMOBaseTranslationTable Translations
    {
      get { return (CMMOBaseTranslationTable)ServiceProvider.TransTable; }
    }

    /// <summary>
    /// Releases resource used by this instance.
    /// </summary>
    /// <param name="disposing">Dispose flag.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes components of this instance.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // CmmoBaseFirmwareDownloadWizardPage
      // 
      this.Name = "CmmoBaseFirmwareDownloadWizardPage";
      this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components = null;

    public CmmoBaseFirmwareDownloadWizardPage()
        : base()
    {
    }
  }
}
