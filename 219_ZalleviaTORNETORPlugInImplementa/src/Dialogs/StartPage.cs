/*
 * The first page of the firmware download wizard shows a red warning message, and it resets the
 * wizard's shared state every time it becomes active. On activation it sets every FirmwareDownload
 * runtime flag to false and every string to empty, then clears the data manager's FirmwareHeader.
 * Later pages therefore never see values left over from an earlier pass. Only Next is enabled, and
 * it leads to ReadDeviceDataPage. Help file and translation keys are assigned in InitSP, while the
 * colours and the visibility of the message control's extras are set in the constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Zallevia.Common;
using Zallevia.Common.Translation;

using Zallevia.TORNETOR.PlugInBase.Communication.CMMPPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.Wizard.FirmwareDownload;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    public class StartPage : CmmpAsFirmwareDownloadWizardPage
    {
        /// <summary>
        /// The message control fills the page below the banner. The designer creates it, and the
        /// constructor and InitSP then configure it.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardMessageControl messageControl;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public StartPage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // These lines must follow InitializeComponent because messageControl only exists after
            // that call. The red text colour set here replaces the ControlText colour that the
            // designer assigned.
            Banner.Icon = System.Drawing.SystemIcons.Exclamation;
            this.messageControl.MessageTextColor = System.Drawing.Color.Red;
            // Hiding the no-firmware checkbox and the retry button leaves this page showing only
            // the message text.
            this.messageControl.CheckBoxNoFirmwareVisible = false;
            this.messageControl.ButtonRetryVisible = false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true. InitializeComponent
            // never assigns components, so the null check skips that call.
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
            this.messageControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.messageControl.BackColor = System.Drawing.SystemColors.Control;
            this.messageControl.Command = null;
            this.messageControl.HelpInfo.HelpFile = "FirmwareDownloadWizard";
            this.messageControl.LinkedVar = null;
            this.messageControl.Location = new System.Drawing.Point(0, 68);
            this.messageControl.MessageTextColor = System.Drawing.SystemColors.ControlText;
            this.messageControl.Name = "messageControl";
            this.messageControl.Size = new System.Drawing.Size(520, 228);
            this.messageControl.TabIndex = 1;
            // 
            // StartPage
            // 
            this.Controls.Add(this.messageControl);
            this.Name = "StartPage";
            this.Size = new System.Drawing.Size(520, 296);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.StartPage_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.FirmwareDownloadStartPage_SetActive);
            this.Controls.SetChildIndex(this.messageControl, 0);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Initializes the control and sets all necessary varibales
        /// </summary>
        protected override void InitSP()
        {
            // The page and its message control share one help file name, and both are set before
            // the base initialisation runs.
            HelpInfo.HelpFile = "FirmwareDownloadWizard";
            messageControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
            base.InitSP();

            // The banner and the message receive translation keys. The window title, in contrast,
            // is translated once here into a fixed string.
            Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerAttention.ID;
            this.messageControl.MessageTranslationKey = Translations.FirmwareDownloadWizardStartText.ID;
            this.Text = ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);
        }

        /// <summary>
        /// Cleanup the control
        /// </summary>
        protected override void CleanupSP()
        {
            base.CleanupSP();
        }

        /// <summary>
        /// This runs when the page becomes active. Besides the parameter resets below, it also sets
        /// the data manager's FirmwareHeader to null.
        /// </summary>
        private void FirmwareDownloadStartPage_SetActive(object sender, CancelEventArgs e)
		{
            // Back is left disabled because this is the wizard's entry page.
            SetWizardButtons(WizardButtons.Next);

            // WarningPage reads DeviceWithoutFirmware and ServiceMode. Resetting them to false
            // here makes it show the replace-firmware text unless a later page sets one of them
            // again.
            Params.Runtime.Device.FirmwareDownload.Success.Value = false;
            Params.Runtime.Device.FirmwareDownload.ServiceMode.Value = false;
            Params.Runtime.Device.FirmwareDownload.DeviceWithoutFirmware.Value = false;
            Params.Runtime.Device.FirmwareDownload.ThreadAborted.Value = false;
            Params.Runtime.Device.FirmwareDownload.Message.Value = "";
            Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value = "";
            Params.Runtime.Device.FirmwareDownload.RawDataFile.Value = "";
            Params.Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value = "";
            Params.Runtime.Device.FirmwareDownload.ActualVersion.Value = "";
            Params.Runtime.Device.FirmwareDownload.NewVersion.Value = "";

            ((CmmpAsDataManager)ServiceProvider).FirmwareHeader = null;
        }

		private void StartPage_WizardNext(object sender, WizardPageEventArgs e)
		{
            // Navigation works by page type name, so renaming ReadDeviceDataPage changes this
            // target along with it.
            e.NewPage = typeof(ReadDeviceDataPage).Name;
		}
    }
}
