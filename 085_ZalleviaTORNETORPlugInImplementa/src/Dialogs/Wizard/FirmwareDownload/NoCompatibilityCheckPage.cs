/*
 * Warning page for a device whose firmware compatibility cannot be checked. Each activation ticks
 * the no-firmware check box, enables Next and clears _noFirmwareClicked. Unticking the box sets
 * the flag and leaves only Back, which then leads to ReadDeviceDataErrorPage, and ticking it again
 * restores Next. Next always leads to ShowAvailableFirmwarePage.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication.Parameters;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{
    #region Class NoCompatibilityCheckPage

    public partial class NoCompatibilityCheckPage : FirmwareDownloadWizardPage
    {
        #region Constructor

        public NoCompatibilityCheckPage()
        {
            InitializeComponent();
            Banner.Icon = SystemIcons.Warning;
            messageControl.ButtonRetryVisible = false;
            messageControl.CheckBoxNoFirmwareVisible = true;
        }

		#endregion

		#region EditorSDK

        protected override void InitSP()
        {
            base.InitSP();
            Banner.TitleTranslationKey = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDownloadWizardBannerNoCompatibilityCheck.ID;
            messageControl.MessageTranslationKey = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDownloadWizardNoCompatibilityCheckText.ID;
            Text = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDialogTitle.TranslatedMsg;
            HelpInfo.HelpFile = "FirmwareDownloadWizard";
        }

        private void NoCompatibilityCheckPage_SetActive(object sender, CancelEventArgs e)
        {
            // The flag is cleared after the box is ticked, so it ends up false even if ticking the
            // box raises NoFirmware.
            messageControl.CheckBoxNoFirmwareChecked = true;
            SetWizardButtons(WizardButtons.Next);
            _noFirmwareClicked = false;
        }

        private void MessageControl_NoFirmware(bool isChecked)
		{
            // The meaning is the reverse of ReadDeviceDataErrorPage: here an unticked box sets the
            // flag and allows only Back.
            if (!isChecked)
            {
				_noFirmwareClicked = true;
                SetWizardButtons(WizardButtons.Back);       
            }
            else
            {
				_noFirmwareClicked = false;
                SetWizardButtons(WizardButtons.Next);        
            }
        }

        private void NoCompatibilityCheckPage_WizardBack(object sender, WizardPageEventArgs e)
        {
            // When the flag is false, NewPage is left as the wizard set it.
            if (_noFirmwareClicked)
            {
                e.NewPage = typeof(ReadDeviceDataErrorPage).Name;
            }
        }

        private void NoCompatibilityCheckPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Next does not depend on the check box; it always continues to the firmware list.
            e.NewPage = typeof(ShowAvailableFirmwarePage).Name;
        }

        #endregion

		#region private Member

        /// <summary>
        /// Defaults to false and is reset on every activation, so only a NoFirmware event during
        /// this visit can set it.
        /// </summary>
        private bool _noFirmwareClicked;

		#endregion
    }

    #endregion
}
