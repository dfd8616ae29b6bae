/*
 * Final wizard page shown after a successful download. The constructor sets an information icon
 * and black text and hides the no-firmware check box and the retry button. InitSP sets the banner
 * title, dialog text and help file, and each activation loads the success message and offers only
 * Finish.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{
    #region Class DownloadSuccessfulPage

    public partial class DownloadSuccessfulPage : FirmwareDownloadWizardPage
    {
		#region Constructor

        public DownloadSuccessfulPage()
		{
			InitializeComponent();
            Banner.Icon = SystemIcons.Information;
            // This overrides the ControlText colour that InitializeComponent assigned just before.
            messageControl.MessageTextColor = Color.Black;
            messageControl.CheckBoxNoFirmwareVisible = false;
            messageControl.ButtonRetryVisible = false;
		}
		
		#endregion

		#region EditorSDK

		protected override void InitSP()
		{
			base.InitSP();
            // The banner is set once the service provider is available, while the message key is
            // set again on every activation in SetActive.
            Banner.TitleTranslationKey = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDownloadWizardBannerDownloadSuccessfull.ID;
            Text = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDialogTitle.TranslatedMsg;
            HelpInfo.HelpFile = "FirmwareDownloadWizard";
            messageControl.HelpFile = HelpInfo.HelpFile;
        }

        private void DownloadSuccessfulPage_SetActive(object sender, CancelEventArgs e)
        {
            messageControl.MessageTranslationKey = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDownloadWizardDownloadSucceededText.ID;
            // Only Finish is offered and the page handles neither WizardNext nor WizardBack, so
            // this is a dead end that closes the wizard.
            SetWizardButtons(WizardButtons.Finish);
        }
		
		#endregion
    }

    #endregion
}
