/*
 * Shows the opening warning page of the firmware-download wizard. Each time the page is activated
 * it resets every shared firmware-download parameter: the flags to false and the texts and file
 * names to empty. Later pages can therefore rely on a clean state, including Success being false
 * until a device read sets it. Next leads to ReadDeviceDataPage.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload {
  public partial class StartPage : FirmwareDownloadWizardPage {
    public StartPage() {
      InitializeComponent();

      // The exclamation icon and red text mark this page as a warning before anything is done to
      // the device.
      Banner.Icon = SystemIcons.Exclamation;

      messageControl.MessageTextColor = Color.Red;
      // This page only shows text, so the no-firmware checkbox and the retry button are hidden.
      messageControl.CheckBoxNoFirmwareVisible = false;
      messageControl.ButtonRetryVisible = false;
    }

      /// <summary>
      /// Init the query data.
      /// </summary>
    protected override void InitSP() {
      base.InitSP();
      Banner.TitleTranslationKey = TranslationsAccessor.GetTranslations(this.ServiceProvider).FirmwareDownloadWizardBannerAttention.ID;
      messageControl.MessageTranslationKey = TranslationsAccessor.GetTranslations(this.ServiceProvider).FirmwareDownloadWizardStartText.ID;
      HelpInfo.HelpFile = "FirmwareDownloadWizard";
      messageControl.HelpInfo.HelpFile = HelpInfo.HelpFile;

      this.Text = TranslationsAccessor.GetTranslations(this.ServiceProvider).FirmwareDialogTitle.TranslatedMsg;
    }

    private void FirmwareDownloadStartPage_SetActive(object sender, CancelEventArgs e) {
      // Only Next is offered; there is no page to go back to and no Cancel button here.
      SetWizardButtons(WizardButtons.Next);
      // ReadDeviceDataPage chooses the error page unless Success becomes true again, so it must
      // start as false.
      ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.Success.Value = false;
      ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.ServiceMode.Value = false;
      ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.DeviceWithoutFirmware.Value = false;
      // ReadDeviceDataPage_WizardBack and ReadDeviceDataPage_QueryCancel return here, so this
      // reset also runs after an aborted read.
      ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.ThreadAborted.Value = false;
      ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.Message.Value = string.Empty;
      ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.FirmwareFile.Value = string.Empty;
      ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.RawDataFile.Value = string.Empty;
      ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value = string.Empty;
      ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.ActualVersion.Value = string.Empty;
      ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.NewVersion.Value = string.Empty;
    }

    private void StartPage_WizardNext(object sender, WizardPageEventArgs e) {
      e.NewPage = typeof(ReadDeviceDataPage).Name;
    }
  }
}
