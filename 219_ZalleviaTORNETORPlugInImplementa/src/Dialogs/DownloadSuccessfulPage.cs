/*
 * Shows the closing page reached after a successful download, either straight from DownloadPage in
 * online mode or from FirmwareUpdatePendingPage once the device answers. The page shows a fixed
 * success message with retry and the no-firmware check box hidden. Close is the only button it
 * enables, and it adds no Next or Back handlers and registers no commands.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.Common.Files.ConfigurationFiles;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	/// <summary>
	/// Summary description for DownloadSuccessfulPage.
	/// </summary>
	public class DownloadSuccessfulPage : CmmpAs.Dialogs.Wizard.FirmwareDownload.CmmpAsFirmwareDownloadWizardPage
	{
		// Panel
        private FirmwareDownloadWizardMessageControl messageControl;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DownloadSuccessfulPage() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Banner.Icon = SystemIcons.Information;

			// Black overrides the ControlText colour set in InitializeComponent. Retry and the
			// no-firmware check box, which other message pages use, are hidden here.
			messageControl.MessageTextColor = Color.Black;
			messageControl.CheckBoxNoFirmwareVisible		= false;
			messageControl.ButtonRetryVisible				= false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.messageControl = new FirmwareDownloadWizardMessageControl();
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
            // DownloadSuccessfulPage
            // 
            this.Controls.Add(this.messageControl);
            this.Name = "DownloadSuccessfulPage";
            this.Size = new System.Drawing.Size(520, 296);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.DownloadSuccessfulPage_SetActive);
            this.Controls.SetChildIndex(this.messageControl, 0);
            this.ResumeLayout(false);
		}
		#endregion

		protected override void InitSP()
		{
			
			// Set help file in controls
			HelpInfo.HelpFile = "FirmwareDownloadWizard";
            messageControl.HelpFile = HelpInfo.HelpFile;

			base.InitSP();

			this.Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerDownloadSuccessfull.ID;
			this.Text = ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);

		}

		protected override void CleanupSP()
		{
			// Nothing to unregister, since InitSP registers no command handlers.
			base.CleanupSP();
		}

		private void DownloadSuccessfulPage_SetActive(object sender, CancelEventArgs e)
		{
			// The message is set again on each activation, whichever of the two earlier pages led
			// here.
			messageControl.MessageTranslationKey = Translations.FirmwareDownloadWizardDownloadSucceededText.ID;

			// Close as the only button makes this page an end point of the wizard flow.
			SetWizardButtons(WizardButtons.Close);
		}
	}
}
