/*
 * Shows the last warning before the download starts. The text depends on the mode flags: one
 * message covers downloading firmware to a device without firmware or in service mode, and the
 * other covers replacing existing firmware. Back returns to the firmware selection and Next goes
 * to DownloadPage.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload {
  public partial class WarningPage : FirmwareDownloadWizardPage {
    public WarningPage() {
      InitializeComponent();

      Banner.Icon = SystemIcons.Warning;

      messageControl.MessageTextColor = Color.Red;
      messageControl.CheckBoxNoFirmwareVisible = false;
      messageControl.ButtonRetryVisible = false;
      HelpInfo.HelpFile = "FirmwareDownloadWizard";
      messageControl.HelpFile = this.HelpInfo.HelpFile;
    }

    protected override void InitSP() {
      base.InitSP();
      Banner.TitleTranslationKey = TranslationsAccessor.GetTranslations(this.ServiceProvider).FirmwareDownloadWizardBannerWarning.ID;
      // Translates the title through TransTable by ID, where the other pages read TranslatedMsg
      // directly.
      this.Text = this.ServiceProvider.TransTable.Translate(TranslationsAccessor.GetTranslations(this.ServiceProvider).FirmwareDialogTitle.ID);
    }

    private void WarningPage_SetActive(object sender, CancelEventArgs e) {
      // The message is chosen on every activation rather than in InitSP, because the mode flags
      // are set by earlier pages during the run.
      if (ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.DeviceWithoutFirmware.Value ||
          ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.ServiceMode.Value) {
        messageControl.MessageTranslationKey = TranslationsAccessor.GetTranslations(this.ServiceProvider).FirmwareDownloadWizardWarningDownloadFirmwareText.ID;
      } else {
        messageControl.MessageTranslationKey = TranslationsAccessor.GetTranslations(this.ServiceProvider).FirmwareDownloadWizardWarningReplaceFirmwareText.ID;
      }

      // Back, Next and Cancel are all offered, giving the user a last chance to change the
      // selection or stop before DownloadPage.
      SetWizardButtons(WizardButtons.Back | WizardButtons.Next | WizardButtons.Cancel);
    }

    private void WarningPage_WizardBack(object sender, WizardPageEventArgs e) {
      e.NewPage = typeof(ShowAvailableFirmwarePage).Name;
    }

    private void WarningPage_WizardNext(object sender, WizardPageEventArgs e) {
      e.NewPage = typeof(DownloadPage).Name;
    }
  }
}
