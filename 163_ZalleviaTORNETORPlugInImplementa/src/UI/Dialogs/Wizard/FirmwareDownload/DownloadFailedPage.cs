/*
 * Wizard page shown after a firmware download has failed. It displays the translated failure
 * message in red under an error banner, and offers Retry only while the device reports itself
 * online. Retry enables and presses Next, Back always jumps to StartPage, and on activation every
 * wizard button but Cancel is turned off.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.Wizard.FirmwareDownload
{
	/// <summary>
	/// A wizard page for if download failed.
	/// </summary>
	public class DownloadFailedPage : CmmoBaseFirmwareDownloadWizardPage
	{
		private FirmwareDownloadWizardMessageControl messageControl;
		private Container components = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="DownloadFailedPage"/> class.
		/// </summary>
		public DownloadFailedPage()
		{
			InitializeComponent();
			// Both lines must follow InitializeComponent, which creates messageControl and sets
			// its text colour to ControlText.
			Banner.Icon = SystemIcons.Error;
			messageControl.MessageTextColor = Color.Red;
		}

		/// <summary>
		/// Releases resource used by this instance.
		/// </summary>
		/// <param name="disposing">Dispose flag.</param>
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

		#region Windows Form Designer generated code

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
			this.messageControl.BackColor = SystemColors.Control;
			this.messageControl.CheckBoxNoFirmwareChecked = false;
			this.messageControl.Command = null;
			this.messageControl.HelpInfo.HelpFile = "FirmwareDownloadWizard";
			this.messageControl.LinkedVar = null;
			this.messageControl.Location = new Point(0, 68);
			this.messageControl.MessageTextColor = SystemColors.ControlText;
			this.messageControl.Name = "messageControl";
			this.messageControl.Size = new Size(520, 228);
			this.messageControl.TabIndex = 1;
			this.messageControl.Retry += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.RetryHandler(this.DownloadFailedPage_Retry);
			// 
			// DownloadFailedPage
			// 
			this.Controls.Add(this.messageControl);
			this.Name = "DownloadFailedPage";
			this.Size = new Size(520, 296);
			this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.DownloadFailedPage_WizardBack);
			this.SetActive += new CancelEventHandler(this.DownloadFailedPage_SetActive);
			this.Controls.SetChildIndex(this.messageControl, 0);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Initialize service provider.
		/// </summary>
		protected override void InitSP()
		{
			HelpInfo.HelpFile = "FirmwareDownloadWizard";
			messageControl.HelpFile = HelpInfo.HelpFile;

			base.InitSP();

			// Get the translation text.
			Text = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareTitle.ID);
			Banner.TitleTranslationKey = Translations.DialogFirmwareDownloadFailed.ID;

			// Hide no firmware checkbox.
			messageControl.CheckBoxNoFirmwareVisible = false;
			messageControl.ButtonRetryVisible = Params.Drives.Device.Status.Online.Value;
		}

		private void DownloadFailedPage_SetActive(object sender, CancelEventArgs e)
		{
			// Set the message.
			messageControl.MessageTranslationKey = Translations.DialogFirmwareDownloadFailedText.ID;
			// Re-read on every activation, since the online state may differ from when InitSP ran.
			messageControl.ButtonRetryVisible = Params.Drives.Device.Status.Online.Value;
			// With NONE the page shows no wizard navigation buttons, so only Cancel and, if
			// online, Retry can act.
			SetWizardButtons(WizardButtons.NONE);
			EnableCancelButton(true);
		}

		private void DownloadFailedPage_Retry()
		{
			// Next is enabled first because SetActive turned every wizard button off.
			SetWizardButtons(WizardButtons.NEXT);
			PressButton(WizardButtons.NEXT);
		}

		private void DownloadFailedPage_WizardBack(object sender, WizardPageEventArgs e)
		{
			// The target page is given by its type name.
			e.NewPage = typeof(StartPage).Name;
		}
	}
}
