using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.Common.Common;
using Zallevia.Common.Plugin;
using Zallevia.Common.Translation;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Utilities;

using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;

using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.Wizard.FirmwareDownload;

using Zallevia.EditorSDK.Command;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    /// <summary> 
    /// Summary description for DownloadFailedPage.
	/// 
	/// Shows some text and let user decide wether to retry firmware download or
	/// select other firmware version.
	/// 
	/// Will be shown if firmware download to device failed.
    /// </summary>
    public class DownloadFailedPage : CmmpAsFirmwareDownloadWizardPage
    {
        private FirmwareDownloadWizardMessageControl messageControl;
		
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public DownloadFailedPage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
		

            // Error look with red message text, because this page is only reached after a failed
            // download.
            Banner.Icon = SystemIcons.Error;
            messageControl.MessageTextColor = Color.Red;

			// In this case only select other firmware is possible.
            messageControl.CheckBoxNoFirmwareVisible = false;
            messageControl.ButtonRetryVisible = true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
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
			this.messageControl.Retry += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.RetryHandler(this.DownloadFailedPage_Retry);
			// 
			// DownloadFailedPage
			// 
			this.Controls.Add(this.messageControl);
			this.Name = "DownloadFailedPage";
			this.Size = new System.Drawing.Size(520, 296);
			this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.DownloadFailedPage_WizardBack);
			this.SetActive += new CancelEventHandler( this.DownloadFailedPage_SetActive );
			this.Controls.SetChildIndex(this.messageControl, 0);
			this.ResumeLayout(false);
        }
        #endregion

		#region BaseClass

		/// <summary>
		/// The help file is set before the base call so the message control and the base setup both
		/// see it.
		/// </summary>
		protected override void InitSP()
		{
			this.HelpInfo.HelpFile = "FirmwareDownloadWizard";
			this.messageControl.HelpFile = this.HelpInfo.HelpFile;

			base.InitSP();

            this.Text = this.ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);
            Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerDownloadFailed.ID;
		}
		
		protected override void CleanupSP()
		{
			base.CleanupSP();

			// Nothing to do here
		}
		#endregion BaseClass

		/// <summary>
		/// Hides every wizard button, so the only way on is the message control's retry action.
		/// </summary>
		private void DownloadFailedPage_SetActive(object sender, CancelEventArgs e)
		{
			messageControl.MessageTranslationKey = Translations.FirmwareDownloadWizardDownloadFailedText.ID;
			SetWizardButtons(WizardButtons.None);
		}

		/// <summary>
		/// Back has to be enabled before it can be pressed; WizardBack then sends the wizard to
		/// ReadDeviceDataPage.
		/// </summary>
		private void DownloadFailedPage_Retry()
		{
			SetWizardButtons(WizardButtons.Back);
			PressButton(WizardButtons.Back);
		}

		// End this page application and return to page where firmware download
		// was restarted.
		private void DownloadFailedPage_WizardBack(object sender, WizardPageEventArgs e)
		{
			// Returns to the page where the download is restarted instead of the previous page.
			e.NewPage = typeof(Dialogs.Wizard.FirmwareDownload.ReadDeviceDataPage).Name;
		}
    }
}
