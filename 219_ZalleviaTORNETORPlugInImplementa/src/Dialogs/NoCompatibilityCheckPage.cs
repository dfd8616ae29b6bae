/*
 * Tells the user that no compatibility check could be made and lets them choose whether to go on.
 * Each activation checks the box, enables Next and clears noFirmwareClicked. Unchecking the box
 * through the NoFirmware event leaves only Back and sets the flag, which sends Back to the
 * read-error page. Checking it again restores Next, which always goes to the firmware list.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	/// <summary>
	/// Summary description for NoCompatibilityCheckPage.
	/// </summary>
	public class NoCompatibilityCheckPage : CmmpAs.Dialogs.Wizard.FirmwareDownload.CmmpAsFirmwareDownloadWizardPage
	{
		// Panel
        private FirmwareDownloadWizardMessageControl messageControl;

		// Attributes
		private bool noFirmwareClicked;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NoCompatibilityCheckPage() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Banner.Icon = SystemIcons.Warning;

			// Unlike the success page, this page shows the no-firmware check box and keeps retry
			// hidden.
			messageControl.ButtonRetryVisible = false;
			messageControl.CheckBoxNoFirmwareVisible = true;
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
            this.messageControl.Command = null;
            this.messageControl.HelpInfo.HelpFile = "FirmwareDownloadWizard";
            this.messageControl.LinkedVar = null;
            this.messageControl.Location = new System.Drawing.Point(0, 68);
            this.messageControl.MessageTextColor = System.Drawing.SystemColors.ControlText;
            this.messageControl.Name = "messageControl";
            this.messageControl.Size = new System.Drawing.Size(520, 228);
            this.messageControl.TabIndex = 1;
            this.messageControl.NoFirmware += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.NoFirmwareHandler(this.messageControl_NoFirmware);
            // 
            // NoCompatibilityCheckPage
            // 
            this.Controls.Add(this.messageControl);
            this.Name = "NoCompatibilityCheckPage";
            this.Size = new System.Drawing.Size(520, 296);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.NoCompatibilityCheckPage_WizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.NoCompatibilityCheckPage_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.NoCompatibilityCheckPage_SetActive);
            this.Controls.SetChildIndex(this.messageControl, 0);
            this.ResumeLayout(false);

        }
		#endregion

		protected override void InitSP()
		{
			
			// Set help file in controls
			HelpInfo.HelpFile = "FirmwareDownloadWizard";

			base.InitSP();

			this.Banner.TitleTranslationKey = Translations.FirmwareDownloadWizardBannerNoCompatibilityCheck.ID;

			// The message key is set once here, not on each activation, because this page's text
			// never changes.
			messageControl.MessageTranslationKey = Translations.FirmwareDownloadWizardNoCompatibilityCheckText.ID;
		
			this.Text = ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);

		}

		private void NoCompatibilityCheckPage_SetActive(object sender, CancelEventArgs e)
		{
			// Reset on every activation, so returning to this page always starts with the box
			// checked, Next available and the flag cleared.
			messageControl.CheckBoxNoFirmwareChecked = true;

			// determine wizard buttons
			SetWizardButtons(WizardButtons.Next);

			noFirmwareClicked = false;
		}

		private void messageControl_NoFirmware(bool IsChecked)
		{
			// Unchecked leaves only Back and arms the Back route to the read-error page. Checked
			// again restores Next and clears the flag.
			if ( !IsChecked )
			{
				// Flag ob NoFirmware geklickt
				noFirmwareClicked = true;

				// nur Back-Button anzeigen
				SetWizardButtons(WizardButtons.Back);
			}
			else
			{
				// Flag ob NoFirmware geklickt
				noFirmwareClicked = false;

				// Next-Button anzeigen
				SetWizardButtons(WizardButtons.Next);
			}
		}

		private void NoCompatibilityCheckPage_WizardBack(object sender, WizardPageEventArgs e)
		{
			// When the flag is false, NewPage is left as the wizard passed it. This page only
			// enables Back while the box is unchecked, and that state sets the flag.
			if (noFirmwareClicked)
			{	// gehe zu ReadDataErrorPage zurueck
				e.NewPage = typeof(ReadDeviceDataErrorPage).Name;
			} 
		}

		private void NoCompatibilityCheckPage_WizardNext(object sender, WizardPageEventArgs e)
		{
			// Next always leads to the firmware list, since Next is enabled only while the box is
			// checked.
			e.NewPage = typeof(ShowAvailableFirmwarePage).Name;
		}
	}
}
