using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.Wizard.FirmwareDownload
{
	/// <summary>
	/// Last page after a successful download; it shows the success message with only the Finish
	/// button.
	/// </summary>
	public class DownloadSuccessfulPage : CmmoBaseFirmwareDownloadWizardPage
	{
        FirmwareDownloadWizardMessageControl messageControl;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DownloadSuccessfulPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Banner.Icon = SystemIcons.Information;

            // The retry button and the no-firmware checkbox are hidden because they have no use
            // after a successful download.
            this.messageControl.MessageTextColor = System.Drawing.Color.Black;
            this.messageControl.CheckBoxNoFirmwareVisible = false;
            this.messageControl.ButtonRetryVisible = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			HelpInfo.HelpFile = "FirmwareDownloadWizard";

            // The message control gets the page's help file before base.InitSP runs, so its help
            // points to this wizard.
            this.messageControl.HelpFile = this.HelpInfo.HelpFile;

			// Must be called after all page specific help IDs were initialized,
			// otherwise the page specific id would be overridden by the wizard 
			// with the Wizards HelpID
			base.InitSP();

            this.Banner.TitleTranslationKey = this.Translations.DialogFirmwareDownloadSuccessfull.ID;

			this.Text = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareTitle.ID);
		}

		private void DownloadSuccessfulPage_SetActive(object sender, CancelEventArgs e)
		{
            // The message key is set on every activation rather than once in InitSP, so the text
            // is set again each time the page is shown.
            messageControl.MessageTranslationKey = Translations.DialogFirmwareDownloadSucceededText.ID;
            SetWizardButtons(WizardButtons.Finish);
		}

	}
}
