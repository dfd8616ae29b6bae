/*
 * Hosts the firmware download wizard. The constructor fills the page list, and the static
 * ShowDialog creates the sheet, hands it the editor service provider and shows it modally. The
 * pages choose their next page by setting a page type's Name, and the types named that way in
 * these pages are all added here. The Translations and Params properties cast the provider's
 * translation table and global variables to the CMMPAS types the pages use.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common.Files.ConfigurationFiles;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInBase.Drives.Variables;
using Zallevia.TORNETOR.PlugInBase.Variables;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Variables;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	/// <summary>
	/// FirmwareDownloadWizard
	/// </summary>
	public class FirmwareDownloadWizard : WizardSheet
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FirmwareDownloadWizard()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// StartPage is added first. The shown pages pick their successor by type name in their
			// Next and Back handlers rather than by position in this list.
			Pages.Add(new StartPage());
			Pages.Add(new CmmpAs.Dialogs.Wizard.FirmwareDownload.ReadDeviceDataPage());
			Pages.Add(new ReadDeviceDataErrorPage());
			Pages.Add(new NoCompatibilityCheckPage());
			Pages.Add(new ShowAvailableFirmwarePage());
			Pages.Add(new WarningPage());
			Pages.Add(new DownloadPage());
			Pages.Add(new CmmpAs.Dialogs.Wizard.FirmwareDownload.FirmwareUpdatePendingPage());
			Pages.Add(new DownloadSuccessfulPage());
			Pages.Add(new DownloadFailedPage());

			HelpInfo.HelpFile = "FirmwareDownloadWizard";
			// The help bookmark reuses the help file name, the same value each page assigns in its
			// own InitSP.
			HelpInfo.Bookmark = HelpInfo.HelpFile;
		}

		protected CMMPASTranslationTable Translations
		{
			get
			{
				// Both properties need ServiceProvider set first, and the casts throw
				// InvalidCastException if the provider's objects are not the CMMPAS types.
				return (CMMPASTranslationTable) ServiceProvider.TransTable;
			}
		}

		protected ICMMPASVarsT Params
		{
			get
			{
				return (ICMMPASVarsT) this.ServiceProvider.GlobalVariables;
			}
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
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(520, 327);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareDownloadWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		}
		#endregion

		protected override void InitSP()
		{
			base.InitSP();

			this.Text = ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);
		}

		protected override void CleanupSP()
		{
			base.CleanupSP();
		}

		public static System.Windows.Forms.DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider provider)
		{
			// The using block disposes the form once the modal dialog closes, after its result has
			// been taken for the caller.
			using (FirmwareDownloadWizard dlg = new FirmwareDownloadWizard())
			{
				// The provider is assigned before the dialog is shown, since the pages read
				// translations, variables and commands through it.
				dlg.ServiceProvider = provider;

				return dlg.ShowDialog(owner);
			}
		}
	}
}
