/*
 * Runs the firmware download step of the wizard and routes to the result page once the download
 * reports back. When the page becomes active it disables Cancel and every wizard button, chooses
 * which file to download, and either sends the "WizardDownloadFirmware" command or warns and steps
 * back. Progress and completion arrive through two command handlers that InitSP registers and
 * CleanupSP unregisters. Both handlers hop onto the UI thread before touching controls. The finish
 * handler stores the success flag and presses Next, and WizardNext reads that flag to pick
 * DownloadSuccessfulPage or DownloadFailedPage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication.Parameters;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{
    #region Class DownloadPage

    public partial class DownloadPage : FirmwareDownloadWizardPage
    {
		#region Constructor

        public DownloadPage() 
		{
			InitializeComponent();
            Banner.Icon = SystemIcons.Exclamation;
        }
		
		#endregion

		#region EditorSDK

		protected override void InitSP()
		{
			base.InitSP();
            Banner.TitleTranslationKey = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDownloadWizardBannerDownload.ID;
            HelpInfo.HelpFile = "FirmwareDownloadWizard";
            progressControl.HelpFile = HelpInfo.HelpFile;
            Text = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDialogTitle.TranslatedMsg;
            // These command names are the channel through which the download reports back, so they
            // must stay identical to the names unregistered in CleanupSP.
            ServiceProvider.RegCommandHandler("WizardDownloadFirmwareProgress", new CommandEventHandler(WizardDownloadFirmwareProgress));
            ServiceProvider.RegCommandHandler("WizardDownloadFirmwareFinished", new CommandEventHandler(WizardDownloadFirmwareFinished));
		}

		protected override void CleanupSP()
		{
			base.CleanupSP();
            ServiceProvider.UnregCommandHandler("WizardDownloadFirmwareProgress", new CommandEventHandler(WizardDownloadFirmwareProgress));
            ServiceProvider.UnregCommandHandler("WizardDownloadFirmwareFinished", new CommandEventHandler(WizardDownloadFirmwareFinished));
		}

        private void DownloadPage_SetActive(object sender, CancelEventArgs e)
        {
            // Cancel and all wizard buttons stay off while the transfer runs; only the finish
            // handler or the missing-file branch below turns a button on again.
            EnableCancelButton(false);
            SetWizardButtons(WizardButtons.None);
            progressControl.Progress = 1;
            progressControl.MessageTranslationKey = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDownloadWizardDownloadMessage.ID;

            // If the RawDataFile name is non-empty, its full path is used; otherwise FirmwareFile
            // is used. For example, RawDataFile "" falls through to the FirmwareFile value.
            string filename = ParamsAccessor.GetParams(ServiceProvider).Runtime.Device.FirmwareDownload.RawDataFile.Value != string.Empty ? ParamsAccessor.GetParams(ServiceProvider).Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value : ParamsAccessor.GetParams(ServiceProvider).Runtime.Device.FirmwareDownload.FirmwareFile.Value;
            // Start download when specified file exists
            if (File.Exists(filename))
            {
                // Nothing comes back from this call; progress and the final result arrive later
                // through the handlers registered in InitSP.
                this.ServiceProvider.SendCommand("WizardDownloadFirmware", null);
            }
            // Show warning when file does not exist
            else
            {
                // The message body is the translated warning, a CRLF, then the missing path, so
                // the user sees exactly which file was looked for.
                Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider,
                    TranslationsAccessor.GetTranslations(ServiceProvider).MessageDialogFirmwareFileMissing.TranslatedMsg + "\r\n" + filename,
                    TranslationsAccessor.GetTranslations(ServiceProvider).MessageDialogWarningTitle.ID,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Back is enabled first and then pressed, so the wizard leaves this page without
                // user input and DownloadPage_WizardBack sends it to ShowAvailableFirmwarePage.
                SetWizardButtons(WizardButtons.Back);
                PressButton(WizardButtons.Back);
            }
        }

        private void DownloadPage_WizardBack(object sender, WizardPageEventArgs e)
        {
            e.NewPage = typeof(ShowAvailableFirmwarePage).Name;
        }

        private void DownloadPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Cancel was disabled on activation, so it is turned back on here as the wizard moves
            // to the result page.
            e.NewPage = _firmwareDownloadSucceeded ? typeof(DownloadSuccessfulPage).Name : typeof(DownloadFailedPage).Name;
            EnableCancelButton(true);
        }
	
		#endregion

		#region private Member

        /// <summary>
        /// Starts false and is set only by the finish handler; SetActive does not reset it, so a
        /// revisit keeps the previous result until a new finish event arrives.
        /// </summary>
        private bool _firmwareDownloadSucceeded = false;

		#endregion

		#region Eventhandler

        private void WizardDownloadFirmwareProgress(string command, CommandEventArgs e)
        {
            // The command may be raised off the UI thread; BeginInvoke queues this same method
            // with the same arguments on the UI thread, where InvokeRequired is false and the else
            // branch runs. e.Parameter must be a boxed int or the cast throws.
            if (InvokeRequired)
                BeginInvoke(new CommandEventHandler(WizardDownloadFirmwareProgress), command, e); //Async
            else
                progressControl.Progress = (int)e.Parameter;
        }

        private void WizardDownloadFirmwareFinished(string command, CommandEventArgs e)
        {
            if (InvokeRequired)
                BeginInvoke(new CommandEventHandler(WizardDownloadFirmwareFinished), command, e); //Async
            else
            {
                // e.Parameter must be a boxed bool; true routes Next to DownloadSuccessfulPage,
                // false to DownloadFailedPage.
                _firmwareDownloadSucceeded = (bool)e.Parameter;
                // Enabling Next and pressing it at once moves the wizard on automatically when the
                // download ends.
                SetWizardButtons(WizardButtons.Next);
                PressButton(WizardButtons.Next);
            }
        }

		#endregion
    }

    #endregion
}
