/*
 * This wizard page warns the user just before the firmware download starts. Its message depends on
 * the runtime flags that earlier pages set. Each time the page becomes active, it picks the
 * download-firmware text if the device has no firmware or is in service mode, and otherwise the
 * replace-firmware text. Both Back and Next are enabled: Back returns to ShowAvailableFirmwarePage
 * and Next moves on to DownloadPage.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.Common.Parameter;

using Zallevia.TORNETOR.PlugInBase.Communication.CMMPPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.Wizard.FirmwareDownload;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    public class WarningPage : CmmpAsFirmwareDownloadWizardPage
    {
        private Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardMessageControl messageControl;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public WarningPage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Set after InitializeComponent so that messageControl exists. The Warning icon and
            // red text distinguish this page, and the checkbox and retry button are hidden as on
            // StartPage.
            Banner.Icon = System.Drawing.SystemIcons.Warning;
            this.messageControl.MessageTextColor = System.Drawing.Color.Red;
            this.messageControl.CheckBoxNoFirmwareVisible = false;
            this.messageControl.ButtonRetryVisible = false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This is the usual dispose pattern. components is never assigned in
            // InitializeComponent, so only base.Dispose does work here.
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            // 
            // WarningPage
            // 
            this.Controls.Add(this.messageControl);
            this.Name = "WarningPage";
            this.Size = new System.Drawing.Size(520, 296);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.WarningPage_WizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.WarningPage_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.WarningPage_SetActive);
            this.Controls.SetChildIndex(this.messageControl, 0);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Initializes the control and sets all necessary varibales
        /// </summary>
        protected override void InitSP()
        {
            // The help file name is set on the page and copied to the message control before the
            // base initialisation.
            HelpInfo.HelpFile = "FirmwareDownloadWizard";
            messageControl.HelpFile = HelpInfo.HelpFile;
            base.InitSP();
            
            // Only the banner title and window title are fixed here. The message key is chosen in
            // WarningPage_SetActive because it depends on runtime flags that can change between
            // activations.
            Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerWarning.ID;
            this.Text = ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);
        }

        /// <summary>
        /// Cleanup the control
        /// </summary>
        protected override void CleanupSP()
        {
            base.CleanupSP();
        }

        private void WarningPage_SetActive(object sender, CancelEventArgs e)
        {
            // Example: DeviceWithoutFirmware is false and ServiceMode is false, which are the
            // values StartPage resets them to, so the replace text is chosen. If either flag is
            // true, the download text is shown instead.
            if (Params.Runtime.Device.FirmwareDownload.DeviceWithoutFirmware.Value == true ||
                Params.Runtime.Device.FirmwareDownload.ServiceMode.Value == true)
            {
                messageControl.MessageTranslationKey = Translations.FirmwareDownloadWizardWarningDownloadFirmwareText.ID;
            }
            else
            {
                messageControl.MessageTranslationKey = Translations.FirmwareDownloadWizardWarningReplaceFirmwareText.ID;
            }
            // Unlike StartPage, this page lets the user step back to change the chosen firmware.
            SetWizardButtons(WizardButtons.Next | WizardButtons.Back);
        }

        private void WarningPage_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Back returns to the firmware selection page, identified by type name.
            e.NewPage = typeof(ShowAvailableFirmwarePage).Name;
        }

        private void WarningPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Next continues to the page that performs the download.
            e.NewPage = typeof(DownloadPage).Name;
        }
    }
}
