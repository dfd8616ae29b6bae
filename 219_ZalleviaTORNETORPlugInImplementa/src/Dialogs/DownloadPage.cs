/*
 * Runs the firmware transfer step of the wizard. On activation it picks the firmware file, checks
 * that the file exists and sends the download command. It then waits for progress and finished
 * commands from the service provider. Progress commands move the bar; the finished command stores
 * the result and presses Next itself, since the page disables every button while the transfer
 * runs. The Next handler routes to the success, pending or failure page from that result and the
 * communication mode, and the handlers registered in InitSP are removed in CleanupSP.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Variables;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	/// <summary>
	/// Summary description for DownloadPage.
	/// </summary>
	public class DownloadPage : CmmpAs.Dialogs.Wizard.FirmwareDownload.CmmpAsFirmwareDownloadWizardPage
	{
		// Panel
		private Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadWizardProgressControl progressControl;

		// Attributes
		private bool firmwareDownloadSucceeded = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DownloadPage() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Banner.Icon = SystemIcons.Exclamation;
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
            this.progressControl = new FirmwareDownloadWizardProgressControl();
            this.SuspendLayout();
            // 
            // progressControl
            // 
            this.progressControl.Command = null;
            this.progressControl.LinkedVar = null;
            this.progressControl.Location = new System.Drawing.Point(0, 68);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new System.Drawing.Size(520, 228);
            this.progressControl.TabIndex = 1;
            // 
            // DownloadPage
            // 
            this.Controls.Add(this.progressControl);
            this.Name = "DownloadPage";
            this.Size = new System.Drawing.Size(520, 296);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.DownloadPage_WizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.DownloadPage_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.DownloadPage_SetActive);
            this.Controls.SetChildIndex(this.progressControl, 0);
            this.ResumeLayout(false);
		}
		#endregion

		protected override void InitSP()
		{
			
			// Set help file in controls
			HelpInfo.HelpFile = "FirmwareDownloadWizard";
            progressControl.HelpFile = HelpInfo.HelpFile;

			base.InitSP();

			this.Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerDownload.ID;
			this.Text = ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);

			// Both handlers check InvokeRequired and marshal themselves onto the UI thread, so the
			// sender can raise these commands from any thread.
			ServiceProvider.RegCommandHandler(Commands.WizardDownloadFirmwareProgress, new CommandEventHandler(WizardDownloadFirmwareProgress));
			ServiceProvider.RegCommandHandler(Commands.WizardDownloadFirmwareFinished, new CommandEventHandler(WizardDownloadFirmwareFinished));
		}

		protected override void CleanupSP()
		{
			// A new delegate to the same method on the same instance compares equal to the
			// registered one, so it removes the handler added in InitSP.
			ServiceProvider.UnregCommandHandler(Commands.WizardDownloadFirmwareProgress, new CommandEventHandler(WizardDownloadFirmwareProgress));
			ServiceProvider.UnregCommandHandler(Commands.WizardDownloadFirmwareFinished, new CommandEventHandler(WizardDownloadFirmwareFinished));

			base.CleanupSP();
		}

		private void DownloadPage_SetActive(object sender, CancelEventArgs e)
		{
			// Cancel and all wizard buttons stay off during the transfer. Next comes back only
			// through WizardDownloadFirmwareFinished, and Cancel only in DownloadPage_WizardNext.
			EnableCancelButton(false);
			SetWizardButtons(WizardButtons.None);

			progressControl.Progress = 1;
			progressControl.MessageTranslationKey = Translations.FirmwareDownloadWizardDownloadMessage.ID;

			string firmwareFile;

			// Ist RawDataFile eingetragen ?
			if ( Params.Runtime.Device.FirmwareDownload.RawDataFile.Value != "" ) 
			{
				// A raw data file name, when one is entered, takes precedence over the firmware
				// chosen from the list, and its full path is what gets checked and downloaded.
				firmwareFile = Params.Runtime.Device.FirmwareDownload.RawDataFileFullPath.Value;
			}
			else // Sonst aktuell ausgewaehlte Datei mit 
			{
				firmwareFile = Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value;
			}

			// Firmware-Datei muss vorhanden sein
			if (System.IO.File.Exists(firmwareFile)) 
			{
				// The page sends the command and then only waits for the progress and finished
				// commands handled below.
				ServiceProvider.SendCommand(Commands.WizardDownloadFirmware);
			}
				// andernfalls Fehlermeldung ausgeben und Back ausloesen
			else
			{
				// For a missing file, the error shows the path on a new line. The page then
				// enables and presses Back itself, so DownloadPage_WizardBack returns to the
				// firmware list.
				Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(
					this,
					ServiceProvider,
					ServiceProvider.TransTable[Translations.MessageDialogFirmwareFileMissing.ID] + "\r\n" + firmwareFile,
					Translations.MessageDialogWarningTitle.ID,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);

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
			// Only WizardDownloadFirmwareFinished sets this flag, so a Next reached any other way
			// keeps the default false and leads to the failure page.
			if (firmwareDownloadSucceeded)
			{
				// Both casts throw InvalidCastException unless the provider is a CmmpAsDataManager
				// and its plug-in's comm manager is a CmmpAsCommManager.
				CmmpAsDataManager dataManager = (CmmpAsDataManager) ServiceProvider;

				CmmpAsCommManager commManager = (CmmpAsCommManager) dataManager.Plugin.CommManager;

				// Online mode goes straight to the success page. Any other mode goes to the
				// pending page, which waits for the device to report the finished update.
				if (commManager.SendReceiveMode == Zallevia.TORNETOR.PlugInBase.Communication.SendReceiveInterfaceMode.online)
				{
					e.NewPage = typeof(DownloadSuccessfulPage).Name;
				}
				else
				{
					e.NewPage = typeof(CmmpAs.Dialogs.Wizard.FirmwareDownload.FirmwareUpdatePendingPage).Name;
				}
			}
			else
			{
				e.NewPage = typeof(DownloadFailedPage).Name;
			}

			EnableCancelButton(true);
		}

		private void WizardDownloadFirmwareProgress(string command, CommandEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// BeginInvoke queues the bar update without blocking the sender. The parameter
				// must be a boxed int or the unboxing cast throws.
				this.BeginInvoke(new CommandEventHandler(WizardDownloadFirmwareProgress), new object[] {command, e});
			}
			else
			{
                progressControl.Progress = (int)e.Parameter;
			}
		}

		private void WizardDownloadFirmwareFinished(string command, CommandEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Unlike the progress handler, Invoke blocks the caller until the UI thread has
				// stored the result and pressed Next.
				this.Invoke(new CommandEventHandler(WizardDownloadFirmwareFinished), new object[] { command, e });
			}
			else
			{
				// The parameter must be a boxed bool; true selects the success or pending route in
				// DownloadPage_WizardNext.
				firmwareDownloadSucceeded = (bool) e.Parameter;
				SetWizardButtons(WizardButtons.Next);
				PressButton(WizardButtons.Next);
			}
		}
	}
}
