using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using System.Xml.Serialization;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.Wizard.FirmwareDownload
{
	/// <summary>
	/// Modal wizard whose page order is start, download, success, failure; pages move between each
	/// other by type name, not by index.
	/// </summary>
	public class FirmwareDownloadWizard : WizardSheet
	{
		#region Construction and Destruction
		/// <summary>
		/// Instantiate a Firmware Download Wizard
		/// </summary>
		/// <remarks>
		/// Do not modify without changing class FirmwareDownloadWizardPage too !
		/// </remarks>
		public FirmwareDownloadWizard()
		{
			InitializeComponent();
			// Pages find each other through typeof(...).Name, so each page class must be added
			// here for navigation to reach it.
			Pages.Add(new StartPage());
			Pages.Add(new DownloadPage());
            Pages.Add(new DownloadSuccessfulPage());
            Pages.Add(new DownloadFailedPage());

			HelpInfo.HelpFile = "FirmwareDownloadWizard";
			HelpInfo.Bookmark = HelpInfo.HelpFile;
		}


		#endregion

		#region Overriden Base Methods
		protected override void InitSP()
		{
			base.InitSP();
			this.Text = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareTitle.ID);
		}


		/// <summary>
		/// Starts the wizard modal
		/// </summary>
		/// <param name="owner">The dialog parent</param>
		/// <param name="provider">The service provider</param>
		/// <returns>Dialog Result</returns>
		static public DialogResult ShowDialog(IWin32Window owner,
			IEditorServiceProvider provider)
		{
			// The using block disposes the wizard and its pages as soon as the modal dialog
			// closes.
			using(FirmwareDownloadWizard wizard = new FirmwareDownloadWizard())
			{
				// The service provider must be set before ShowDialog, because the pages' InitSP
				// reads parameters and translations through it.
				wizard.ServiceProvider = provider;
				return wizard.ShowDialog(owner);
			}
		}
		#endregion


		#region Component Designer

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FirmwareDownloadWizard
			// 
			this.AutoSize = false;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(384, 141);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FirmwareDownloadWizard";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

		#region Helping Properties
		/// <summary>
		/// Provides easy access to  global params out of client editor variable tree.
		///</summary> 
		protected ICMMOBaseVarsT Params
		{
			get
			{
                // Cast without a check; it throws if the provider's global variables are not the
                // CMMO base tree.
                return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables;
			}
		}

		protected CMMOBaseTranslationTable Translations
		{
			get
			{
				return (CMMOBaseTranslationTable)ServiceProvider.TransTable;
			}
		}
		#endregion
	}
}
