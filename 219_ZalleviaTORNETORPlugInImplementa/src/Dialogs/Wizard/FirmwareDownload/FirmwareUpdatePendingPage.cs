/*
 * Waits, after a download made while not online, for the device to report that the firmware update
 * has finished. Activation disables Cancel and every wizard button, so the page can only move on
 * by itself. The FirmwareUpdateFinished command, registered in InitSP and removed in CleanupSP,
 * stores whether the device answered and presses Next. The Next handler then routes to the success
 * or failure page and re-enables Cancel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.Wizard.FirmwareDownload
{
	/// <summary>
	/// Summary description for FirmwareUpdatePendingPage.
	/// </summary>
	public class FirmwareUpdatePendingPage : CmmpAsFirmwareDownloadWizardPage
	{

		// Panel
		private FirmwareDownloadWizardWaitControl _waitControl;

		/// <summary>
		/// Only FirmwareUpdateFinished_Command sets this field, so it stays false until that
		/// command arrives, and false leads to the failure page.
		/// </summary>
		bool _deviceIsAnswering;

		public FirmwareUpdatePendingPage() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Banner.Icon = SystemIcons.Information;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._waitControl = new FirmwareDownloadWizardWaitControl();
			this.SuspendLayout();
			// 
			// _waitControl
			// 
			this._waitControl.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right;
			this._waitControl.Command = null;
			this._waitControl.LinkedVar = null;
			this._waitControl.Location = new System.Drawing.Point(0, 68);
			this._waitControl.Name = "_waitControl";
			this._waitControl.Size = new System.Drawing.Size(520, 228);
			this._waitControl.TabIndex = 1;
			// 
			// FirmwareUpdatePendingPage
			// 
			this.Controls.Add(this._waitControl);
			this.Name = "FirmwareUpdatePendingPage";
			this.Size = new System.Drawing.Size(520, 296);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.FirmwareDownloadStartPage_SetActive);
			this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.FirmwareUpdatePendingPage_WizardNext);
			this.Controls.SetChildIndex(this._waitControl, 0);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void InitSP()
		{

			// Set help file in controls
			HelpInfo.HelpFile = "FirmwareDownloadWizard";
			_waitControl.HelpFile = HelpInfo.HelpFile;

			base.InitSP();

			// The handler checks InvokeRequired and marshals itself onto the UI thread, so the
			// command may be raised from any thread.
			ServiceProvider.RegCommandHandler(Commands.FirmwareUpdateFinished, new CommandEventHandler(FirmwareUpdateFinished_Command));

			this.Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerWait.ID;
			_waitControl.MessageTranslationKey = Translations.FirmwareDownloadWizardWaitForFirmwareUpdateFinishedText.ID;
			this.Text = ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);


		}

		protected override void CleanupSP()
		{
			ServiceProvider.UnregCommandHandler(Commands.FirmwareUpdateFinished, new CommandEventHandler(FirmwareUpdateFinished_Command));

			base.CleanupSP();
		}

		private void FirmwareDownloadStartPage_SetActive(object sender, CancelEventArgs e)
		{
			// Invoke runs InitializeButtons on the UI thread and blocks until it is done, so the
			// buttons are off before activation continues.
			if (this.InvokeRequired) 
			{
				this.Invoke(new System.Windows.Forms.MethodInvoker(InitializeButtons));
			}
			else
			{
				InitializeButtons();
			}

		}

		private void FirmwareUpdatePendingPage_WizardNext(object sender, WizardPageEventArgs e)
		{
			if (_deviceIsAnswering)
			{
				e.NewPage = typeof(DownloadSuccessfulPage).Name;
			}
			else
			{
				e.NewPage = typeof(DownloadFailedPage).Name;
			}

			// This re-enables the Cancel button that InitializeButtons disabled on activation.
			EnableCancelButton(true);

		}

		private void FirmwareUpdateFinished_Command(string command, CommandEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Invoke blocks the sending thread until the flag is stored and Next pressed. The
				// parameter must be a boxed bool or the cast throws.
				this.Invoke(new CommandEventHandler(FirmwareUpdateFinished_Command), new object[] {command, e});
			}
			else
			{
				_deviceIsAnswering = (bool) e.Parameter;
				SetWizardButtons(WizardButtons.Next);
				PressButton(WizardButtons.Next);
			}
		}

		private void InitializeButtons()
		{
			// Cancel-Button in dieser Seite nicht aktivieren
			EnableCancelButton(false);

			// determine wizard buttons
			SetWizardButtons(WizardButtons.None);
		}

		void NextStep()
		{
			// screen change
			SetWizardButtons(WizardButtons.Next);
			PressButton(WizardButtons.Next);
		}
	}
	
}
