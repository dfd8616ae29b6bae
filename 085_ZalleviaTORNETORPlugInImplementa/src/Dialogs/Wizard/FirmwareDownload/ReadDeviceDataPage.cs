/*
 * Hosts the firmware-download wizard step that reads data from the device while the user waits.
 * Activating the page disables all wizard buttons and starts a background thread that sends the
 * "ReadDeviceData" command through the service provider. A "ReadDeviceDataCompleted" command
 * handler, registered in InitSP and removed in CleanupSP, re-enables Next and Cancel and presses
 * Next itself. The Next handler then routes on the shared Success flag, and Back or Cancel abort
 * the worker thread.
 */
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{
    public partial class ReadDeviceDataPage : FirmwareDownloadWizardPage
    {
        /// <summary>
        /// Holds the thread started by the most recent activation; each activation overwrites it
        /// with a new thread.
        /// </summary>
        private Thread _readDeviceDataThread = null;

        public ReadDeviceDataPage()
        {
            InitializeComponent();

            Banner.Icon = SystemIcons.Information;
        }

        protected override void InitSP()
        {
            base.InitSP();
            this.Banner.TitleTranslationKey = TranslationsAccessor.GetTranslations(this.ServiceProvider).FirmwareDownloadWizardBannerWait.ID;
            this.waitControl.MessageTranslationKey = TranslationsAccessor.GetTranslations(this.ServiceProvider).FirmwareDownloadWizardWaitForDeviceDataText.ID;
            this.HelpInfo.HelpFile = "FirmwareDownloadWizard";
            this.waitControl.HelpFile = this.HelpInfo.HelpFile;
            // The completion arrives as a command rather than a return value, so the page can move
            // on whenever the read finishes.
            this.ServiceProvider.RegCommandHandler("ReadDeviceDataCompleted",
                       new CommandEventHandler(this.ReadDeviceDataCompleted));
            this.Text = TranslationsAccessor.GetTranslations(this.ServiceProvider).FirmwareDialogTitle.TranslatedMsg;
        }

        protected override void CleanupSP()
        {
            // Passes a new delegate for the same method and target, which compares equal to the
            // one registered in InitSP.
            this.ServiceProvider.UnregCommandHandler("ReadDeviceDataCompleted",
                       new CommandEventHandler(this.ReadDeviceDataCompleted));
            base.CleanupSP();
        }

        private void ReadDeviceData()
        {
            try
            {
                ServiceProvider.SendCommand("ReadDeviceData", null);
            }
            catch (ThreadAbortException)
            {
                // Without ResetAbort the runtime rethrows ThreadAbortException at the end of the
                // catch block, so the abort from Back or Cancel would escape the thread method.
                Thread.ResetAbort();
            }
        }

        private void ReadDeviceDataCompleted(string command, CommandEventArgs e)
        {
            // The completion may arrive off the UI thread, so BeginInvoke queues NextStep on the
            // control's thread without blocking the caller.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CommandEventHandler(NextStep), new object[] { command, e });
            }
            else
            {
                NextStep(command, e);
            }
        }

        private void NextStep(string command, CommandEventArgs e)
        {
            SetWizardButtons(WizardButtons.Next | WizardButtons.Cancel);
            // Pressing Next runs ReadDeviceDataPage_WizardNext, which picks the next page from the
            // Success flag.
            PressButton(WizardButtons.Next);
        }

        private void ReadDeviceDataPage_QueryCancel(object sender, CancelEventArgs e)
        {
            if (_readDeviceDataThread != null)
            {
                _readDeviceDataThread.Abort();
            }
        }

        private void ReadDeviceDataPage_WizardBack(object sender, WizardPageEventArgs e)
        {
            if (_readDeviceDataThread != null)
            {
                _readDeviceDataThread.Abort();
            }
            // StartPage resets every shared download parameter when it becomes active, so going
            // back starts the run over.
            e.NewPage = typeof(StartPage).Name;
        }

        private void ReadDeviceDataPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            // StartPage sets Success to false, so unless the read sets it to true, the wizard goes
            // to the error page.
            if (ParamsAccessor.GetParams(this.ServiceProvider).Runtime.Device.FirmwareDownload.Success.Value)
            {
                e.NewPage = typeof(ShowAvailableFirmwarePage).Name;
            }
            else
            {
                e.NewPage = typeof(ReadDeviceDataErrorPage).Name;
            }
        }

        private void FirmwareDownloadStartPage_SetActive(object sender, CancelEventArgs e)
        {
            // No buttons are offered until the completion handler runs NextStep.
            SetWizardButtons(WizardButtons.None);
            _readDeviceDataThread = new Thread(ReadDeviceData);
            _readDeviceDataThread.Name = "ReadDeviceDataThread";
            // As a background thread it does not keep the process alive if the wizard closes
            // during the read.
            _readDeviceDataThread.IsBackground = true;
            _readDeviceDataThread.Start();
        }
    }
}
