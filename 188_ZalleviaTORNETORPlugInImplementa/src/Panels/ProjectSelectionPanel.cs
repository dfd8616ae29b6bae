/*
 * A list panel for projects. Initialize fills the list from ProjectManager.ListAllProjects, and
 * InitSP supplies the translation keys for the base class's buttons, properties group and remove
 * dialog. Each overridden action is turned into a named command sent through ServiceProvider, with
 * its parameters wrapped in CommandEventArgs: add, edit, open, remove, upload and download.
 * Download and export act on the base's SelectedName at the moment they are called. Import and
 * export open the import/export wizard modally with a configuration object instead of sending a
 * command.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using P = Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.ProjectManager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	public class ProjectSelectionPanel : ManagementListPanelBase
	{
		/// <summary>
		///     Constructor.
		/// </summary>
		public ProjectSelectionPanel()
		{
			InitializeComponent();
			// This must follow InitializeComponent, because the designer code sets
			// HelpInfo.HelpFile to null and would otherwise wipe the type-name help file.
			HelpInfo.HelpFile = GetType().Name;
		}

		#region Overridden methods
		
		/// <summary>
		///     Initializes the panel.
		/// </summary>
		protected override void InitSP()
		{
			// Call the inherited method
			base.InitSP();

			// TranslationKeys
			NewButtonTranslationKey = Translations.ProjectListControlButtonNewProject.ID;
			// Each key is the ID of a translation entry, not display text, so the base class
			// resolves the wording per language.
			OpenButtonTranslationKey = Translations.ProjectListControlButtonOpenProject.ID;
			RemoveButtonTranslationKey = Translations.ProjectListControlButtonRemoveProject.ID;
			PropertiesTranslationKey = Translations.ProjectListControlGroupPropertiesProject.ID;
			RemoveDialogTitleTranslationKey = Translations.ProjectListControlMessageCaptionRemoveProject.ID;
			RemoveDialogMessageTranslationKey = Translations.ProjectListControlMessageRemoveProject.ID;
		}

		/// <summary>
		///     Supports encryption.
		/// </summary>
		protected override bool SupportsEncryption
		{
			// Returning true marks encryption as supported. The encrypt flag received by
			// SendAddCommand and SendEditCommand is forwarded unchanged inside the parameter
			// objects.
			get { return true; }
		}

		/// <summary>
		///     Sends an AddCommand event.
		/// </summary>
		protected override void SendAddCommand(string name, string description, bool encrypt)
		{
			var addProjectParameters = new CmxrGuiManager.AddProjectParameters(name, description, encrypt);
			var e = new CommandEventArgs(addProjectParameters);
			ServiceProvider.SendCommand("AddProject", e);
		}

		/// <summary>
		///     Sends an EditCommand event.
		/// </summary>
		protected override void SendEditCommand(string name, string newName, string description, bool encrypt)
		{
			// name identifies the existing project and newName carries its name after the edit, so
			// a rename and a description change travel in one command.
			var editProjectParameters = new CmxrGuiManager.EditProjectParameters(name, newName, description, encrypt);
			var e = new CommandEventArgs(editProjectParameters);
			ServiceProvider.SendCommand("EditProject", e);
		}

		/// <summary>
		///     Sends an OpenCommand event.
		/// </summary>
		protected override void SendOpenCommand(string name)
		{
			var manageProjectParameters = new CmxrGuiManager.ManageProjectParameters(name);
			var e = new CommandEventArgs(manageProjectParameters);
			ServiceProvider.SendCommand("OpenProject", e);
		}

		/// <summary>
		///     Sends a RemoveCommand event.
		/// </summary>
		protected override void SendRemoveCommand(string name)
		{
			// Create the parameters
			var manageProjectParameters = new CmxrGuiManager.ManageProjectParameters(name);
			var e = new CommandEventArgs(manageProjectParameters);

			// Open and remove carry the same parameter type holding only the name, so only the
			// command string tells the handler which action to take.
			ServiceProvider.SendCommand("RemoveProject", e);
		}

		protected override void Upload()
		{
			// Upload carries no parameters, unlike Download below, which names the selected
			// project.
			ServiceProvider.SendCommand("UploadProject", CommandEventArgs.Empty);
		}

		protected override void Download()
		{
			// These parameters come from CmxrCommManager rather than CmxrGuiManager, which the
			// other commands use.
			var downloadProjectParameters = new CmxrCommManager.DownloadProjectParameters(SelectedName);
			ServiceProvider.SendCommand("DownloadProject", new CommandEventArgs(downloadProjectParameters));
		}

		protected override void Import()
		{
			// The import configuration gets only the translations, while the export configuration
			// also takes the selected project name. Both wizards are owned by this panel.
			var configuration = new ImportProjectsConfiguration(Translations);
			ImportExportWizard.ShowDialog(this, ServiceProvider, configuration);
		}

		protected override void Export()
		{
			var configuration = new ExportProjectConfiguration(SelectedName, Translations);
			ImportExportWizard.ShowDialog(this, ServiceProvider, configuration);
		}

		/// <summary>
		///     Initializes the list content.
		/// </summary>
		protected override void Initialize()
		{
			// The base runs first, and then one entry is added per project. An empty array leaves
			// the list with no entries.
			base.Initialize();

			P.Project[] projects = P.ListAllProjects(ServiceProvider);

			foreach (P.Project project in projects)
			{
				AddListEntry(project.Name, project.Description, project.Encrypt, project.CreationTime, project.LastWriteTime);
			}
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			SuspendLayout();
			// 
			// ProjectSelectionPanel
			// 
			HelpInfo.Bookmark = "";
			HelpInfo.HelpFile = null;
			Name = "ProjectSelectionPanel";
			Size = new System.Drawing.Size(1008, 554);
			ResumeLayout(false);
		}

		#endregion
	}
}
