using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.Wizard.FirmwareDownload;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	/// <summary>
	/// This page is displayed when the read device data operation
	/// (identification and check for compatibility) ended with errors.
	/// </summary>
	public class ReadDeviceDataErrorPage : CmmpAsFirmwareDownloadWizardPage
	{
		#region GUI-Controls

		private FirmwareDownloadWizardMessageControl messageControl;

		// Required designer variable.
		private System.ComponentModel.Container components = null;

		#endregion Gui-Controls

		#region Members

		/// <summary>
		/// Is true if the operator pressed the retry button.
		/// </summary>
		private bool retryClicked;

		/// <summary>
		/// Is true if the operator checked the no firmware checkbox.
		/// </summary>
		private bool noFirmwareClicked;

		#endregion Members

		#region Constructors

		/// <summary>
		/// Constructor of the class.
		/// </summary>
		public ReadDeviceDataErrorPage() : base()
		{
			// Required designer support.
			InitializeComponent();

			// Icon
			Banner.Icon = (Icon) SystemIcons.Error;

			// sets properties of message control
			messageControl.ButtonRetryVisible = true;
			messageControl.CheckBoxNoFirmwareVisible = true;
		}

		#endregion Constructors

		#region Clean-up code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion Clean-up code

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
			this.messageControl.Command = null;
			this.messageControl.HelpInfo.HelpFile = "FirmwareDownloadWizard";
			this.messageControl.LinkedVar = null;
			this.messageControl.Location = new System.Drawing.Point(0, 68);
			this.messageControl.MessageTextColor = System.Drawing.SystemColors.ControlText;
			this.messageControl.Name = "messageControl";
			this.messageControl.Size = new System.Drawing.Size(520, 228);
			this.messageControl.TabIndex = 1;
			this.messageControl.Retry += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.RetryHandler(this.MessageControl_RetryButtonClick);
			this.messageControl.NoFirmware += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.NoFirmwareHandler(this.messageControl_NoFirmware);
			// 
			// ReadDeviceDataErrorPage
			// 
			this.Controls.Add(this.messageControl);
			this.Name = "ReadDeviceDataErrorPage";
			this.Size = new System.Drawing.Size(520, 296);
			this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ReadDeviceDataErrorPage_WizardNext);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.FirmwareDownloadStartPage_SetActive);
			this.Controls.SetChildIndex(this.messageControl, 0);
			this.ResumeLayout(false);

		}
		#endregion

		#region Service Provider methods

		/// <summary>
		/// Initializes the page.
		/// </summary>
		protected override void InitSP()
		{
			HelpInfo.HelpFile = "FirmwareDownloadWizard";
			base.InitSP();

			Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerReadDeviceDataError.ID;
			messageControl.MessageTranslationKey = Translations.FirmwareDownloadWizardReadDeviceDataErrorText.ID;

			Text = base.ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);
		}

		/// <summary>
		/// Cleans up the page.
		/// </summary>
		protected override void CleanupSP()
		{
			base.CleanupSP ();
		}

		#endregion Service Provider methods

		#region Event handling

		/// <summary>
		/// Called if the page is being displayed by the user.
		/// </summary>
		private void FirmwareDownloadStartPage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Next stays hidden until the operator either presses Retry or checks the no-firmware
			// box, so the page can't be left by Next before a choice is made.
			SetWizardButtons(WizardButtons.None);

			// The flags and the checkbox are reset each time the page is shown, so a choice from
			// an earlier visit can't steer WizardNext.
			messageControl.CheckBoxNoFirmwareChecked = false;
			retryClicked = false;
			noFirmwareClicked = false;

			string message = Params.Runtime.Device.FirmwareDownload.Message.Value;
			string translatedNoFirmwareExpectedText = base.ServiceProvider.TransTable.Translate(
				Translations.FirmwareDownloadWizardMessageControlCheckBoxNoFirmware.ID);

			// The no-firmware option is offered only when the stored message begins with the
			// translated no-firmware text, so this compares in the current language.
			if (message.StartsWith(translatedNoFirmwareExpectedText))
			{
				messageControl.CheckBoxNoFirmwareVisible = true;
			}
			else
			{
				messageControl.CheckBoxNoFirmwareVisible = false;
			}

			// With an empty message only the generic error text is shown; otherwise the device
			// message comes first, followed by a blank line and the generic text.
			if (message == "")
			{
				messageControl.MessageText = (string) base.ServiceProvider.TransTable.Translate(
					Translations.FirmwareDownloadWizardReadDeviceDataErrorText.ID);
			}
			else
			{
				messageControl.MessageText = message + System.Environment.NewLine + System.Environment.NewLine + (string) base.ServiceProvider.TransTable.Translate(
					Translations.FirmwareDownloadWizardReadDeviceDataErrorText.ID);
			}
		}

		/// <summary>
		/// Called if the operator presses the retry button.
		/// </summary>
		private void MessageControl_RetryButtonClick()
		{
			retryClicked = true;
			// Retry brings back the no-firmware checkbox, which SetActive may have hidden.
			messageControl.CheckBoxNoFirmwareVisible = true;
			SetWizardButtons(WizardButtons.Next);
			// Next is enabled before it is pressed so the wizard takes the press and raises
			// WizardNext with retryClicked already true.
			PressButton(WizardButtons.Next);
		}

		/// <summary>
		/// Called if the operator presses the no firmware checkbox.
		/// </summary>
		private void messageControl_NoFirmware(bool IsChecked)
		{
			if (IsChecked)
			{
				noFirmwareClicked = true;

				// The runtime flag is what the firmware list page reads to switch to the
				// expected-manufacturer view with an empty filter.
				Params.Runtime.Device.FirmwareDownload.DeviceWithoutFirmware.Value = true;

				SetWizardButtons(WizardButtons.Next);
			}
			else
			{
				noFirmwareClicked = false;

				Params.Runtime.Device.FirmwareDownload.DeviceWithoutFirmware.Value = false;

				SetWizardButtons(WizardButtons.None);
			}
		}

		/// <summary>
		/// Called if the operator clicks on the Next button.
		/// </summary>
		private void ReadDeviceDataErrorPage_WizardNext(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
		{
			// Both flags are tested in turn; if both are set, the retry branch wins.
			if (retryClicked)
			{
				e.NewPage = typeof(Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.Wizard.FirmwareDownload.ReadDeviceDataPage).Name;
			}

			else if (noFirmwareClicked)
			{
				e.NewPage = typeof(NoCompatibilityCheckPage).Name;
			}
		}

		#endregion Event handling

	}
}
