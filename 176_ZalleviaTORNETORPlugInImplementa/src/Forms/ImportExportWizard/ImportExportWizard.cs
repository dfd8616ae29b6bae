namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Zallevia.EditorSDK;
	using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
	using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ErrorProvider;
	using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
	using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
	using System.IO;

	/// <summary>
	/// A standard wizard to control the import and export of files.
	/// </summary>
	public class ImportExportWizard : WizardSheet
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private IWizardConfiguration configuration;

		/// <summary>
		/// Gets or sets a value indicating the external directory of the wizard.
		/// </summary>
		/// <value>A value indicating the external directory of the wizard.</value>
		/// <remarks>
		/// External means: controller, ControlLoader, Webserver, etc.
		/// </remarks>
		public string ExternalDirectory
		{
			get
			{
				return Constants.Params.Directories.ImportExport.GetValue(ServiceProvider);
			}
			set
			{
				Constants.Params.Directories.ImportExport.SetValue(ServiceProvider, value);
			}
		}

		/// <summary>
		/// Gets a value indicating the local directory of the wizard.
		/// </summary>
		/// <value>A value indicating the local directory of the wizard.</value>
		/// <remarks>
		/// Local means: editor, file system.
		/// </remarks>
		public string LocalDirectory
		{
			get
			{
				string devicePath = Constants.Params.System.DevicePath.GetValue(this.ServiceProvider);
				return Path.Combine(devicePath, @"controller_data\application\control\teachcontrol");
			}
		}

		/// <summary>
		/// Gets the class, which contains information about the wizard.
		/// </summary>
		public IWizardConfiguration Configuration
		{
			get { return this.configuration; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImportExportWizard"/> class.
		/// </summary>
		public ImportExportWizard()
		{
			InitializeComponent();

			// add working pages of the wizard
			this.Pages.Add(new SelectFolderPage());
			this.Pages.Add(new SelectProjectPage());
			this.Pages.Add(new SelectElementsPage());
			this.Pages.Add(new ConfirmOverwritePage());
			this.Pages.Add(new FinishedPage());
			this.Pages.Add(new ErrorPage());

			// define the bookmark and file for the help
			this.HelpInfo.Bookmark = "ImportExportWizard";
			this.HelpInfo.HelpFile = "ImportExportWizard";
		}

		#region Component Designer generated code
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(450, 247);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigurationWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		}
		#endregion

		/// <summary>
		/// Show the configuration wizard as a modal dialog.
		/// </summary>
		/// <param name="owner">A class implementing <see cref="System.Windows.Forms.IWin32Window"/> interface, that will own the modal dialog box displayed during the task.</param>
		/// <param name="provider">The <see cref="IEditorServiceProvider"/>, which will give us access to services defined by the <b>PAC OS II</b> programming environment.</param>
		/// <param name="configuration">The configuration for the wizard.</param>
		public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider provider, IWizardConfiguration configuration)
		{
			using (ImportExportWizard wizard = new ImportExportWizard())
			{
				wizard.ServiceProvider = provider;
				wizard.configuration = configuration;

				wizard.Text = provider.TransTable.Translate(configuration.Translations.WizardTitle);

				switch (configuration.WizardType)
				{
					case WizardType.ExportProject:
						ExportProjectConfiguration exportProjectConfiguration = (ExportProjectConfiguration)configuration;
						wizard.Text = wizard.Text + " ( " + exportProjectConfiguration.ProjectName + " )";
						break;
					case WizardType.ExportProgram:
						ExportProgramConfiguration exportProgramConfiguration = (ExportProgramConfiguration)configuration;
						wizard.Text = wizard.Text + " ( " + exportProgramConfiguration.ProjectName + " / " + exportProgramConfiguration.ProgramName + " )";
						break;
				}

				DialogResult result = wizard.ShowDialog(owner);
				switch (configuration.WizardType)
				{
					case WizardType.ImportProjects:
						// importing new elements has been done - the status of our elements could be changed
						provider.SendCommand("ProjectsStatusChanged", CommandEventArgs.Empty);
						break;
					case WizardType.ImportPrograms:
						ImportProgramsConfiguration fetConfiguration = (ImportProgramsConfiguration)configuration;

						// create program parameter class instance containing the reference program's name and the name of the program to mark as referenced
						CmxrGuiManager.ManageProgramParameters par = new CmxrGuiManager.ManageProgramParameters(fetConfiguration.CurrentTORNETORProject, null);

						// importing new elements has been done - the status of our elements could be changed
						provider.SendCommand("ProgramsStatusChanged", new CommandEventArgs(par));
						break;
				}

				return result;
			}
		}
	}
}
