/*
 * Wizard page shown when a firmware download fails, showing a red error message with a retry
 * button and no wizard buttons. SetActive fills in the message and turns off every wizard button.
 * Retry then enables and presses Back, and the WizardBack handler sends the wizard to
 * ReadDeviceDataPage instead of the previous page.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{
    /// <summary>
    /// Summary description for DownloadFailedPage.
    /// </summary>
    public class DownloadFailedPage : FirmwareDownloadWizardPage
    {
        private System.ComponentModel.IContainer components;
        private FirmwareDownloadWizardMessageControl messageControl;

        public DownloadFailedPage()
        {
            InitializeComponent();
            Banner.Icon = System.Drawing.SystemIcons.Error;
            messageControl.MessageTextColor = System.Drawing.Color.Red;
            messageControl.CheckBoxNoFirmwareVisible = false;
            messageControl.ButtonRetryVisible = true;  
        }

        protected override void InitSP()
        {
            // The translated title and the help file are set here because they use
            // ServiceProvider. The message control gets the same help file.
            base.InitSP();
            Banner.TitleTranslationKey = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDownloadWizardBannerDownloadFailed.ID;
            Text = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDialogTitle.TranslatedMsg;
            HelpInfo.HelpFile = "FirmwareDownloadWizard";
            messageControl.HelpFile = HelpInfo.HelpFile;
        }

        private void DownloadFailedPage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            messageControl.MessageTranslationKey = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDownloadWizardDownloadFailedText.ID;
            // All wizard buttons are off while this page is shown.
            SetWizardButtons(WizardButtons.None);
        }

        private void DownloadFailedPage_Retry()
        {
            // Back is enabled before it is pressed. The WizardBack handler below chooses the page.
            SetWizardButtons(WizardButtons.Back);
            PressButton(WizardButtons.Back);
        }

        private void DownloadFailedPage_WizardBack(object sender, WizardPageEventArgs e)
        {
            // The page is chosen by the type's name, so retrying returns to reading device data.
            e.NewPage = typeof (ReadDeviceDataPage).Name;
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.messageControl = new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardMessageControl();
            this.SuspendLayout();
            // 
            // messageControl
            // 
            this.messageControl.BackColor = System.Drawing.SystemColors.Control;
            this.messageControl.CheckBoxNoFirmwareChecked = false;
            this.messageControl.Command = null;
            this.messageControl.HelpInfo.HelpFile = "FirmwareDownloadWizard";
            this.messageControl.LinkedVar = null;
            this.messageControl.Location = new System.Drawing.Point(0, 68);
            this.messageControl.MessageTextColor = System.Drawing.SystemColors.ControlText;
            this.messageControl.Name = "messageControl";
            this.messageControl.Size = new System.Drawing.Size(520, 228);
            this.messageControl.TabIndex = 1;
            this.messageControl.Retry += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.RetryHandler(this.DownloadFailedPage_Retry);
            // 
            // DownloadFailedPage
            // 
            this.Controls.Add(this.messageControl);
            this.Name = "DownloadFailedPage";
            this.Size = new System.Drawing.Size(520, 296);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.DownloadFailedPage_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.DownloadFailedPage_SetActive);
            this.Controls.SetChildIndex(this.messageControl, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
