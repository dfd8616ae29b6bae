/*
 * Lists the existing projects and turns each action from the base list panel into a named command
 * sent through the service provider. Add, edit, open and remove send their names and descriptions
 * wrapped in parameter objects, while upload sends an empty argument and download sends the
 * selected name. Import and export open the import/export wizard with an import or an export
 * configuration. Initialize fills the list from the project manager after the base class has
 * initialized.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.PlugInSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Helper;
using Constants = Zallevia.TORNETOR.PlugInImplementation.CMXR.Helper.Constants.Params;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// Panel listing the projects.
    /// </summary>
    public class ProjectSelectionPanel : ManagementListPanelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectSelectionPanel"></see> class.
        /// </summary>
        public ProjectSelectionPanel()
        {
            // InitializeComponent sets HelpFile to null, so it must run before the HelpFile
            // assignment below. Otherwise the type-based help file name would be overwritten.
            InitializeComponent();

            // These keys name translation entries that the base panel uses for its button, group
            // and remove-dialog texts.
            this.NewButtonTranslationKey = "ProjectListControl_ButtonNewProject";
            this.OpenButtonTranslationKey = "ProjectListControl_ButtonOpenProject";
            this.RemoveButtonTranslationKey = "ProjectListControl_ButtonRemoveProject";
            this.PropertiesTranslationKey = "ProjectListControl_GroupPropertiesProject";
            this.RemoveDialogTitleTranslationKey = "ProjectListControl_MessageCaptionRemoveProject";
            this.RemoveDialogMessageTranslationKey = "ProjectListControl_MessageRemoveProject";

            // GetType().Name yields "ProjectSelectionPanel" for this class, or the name of a
            // subclass if one is instantiated.
            this.HelpInfo.HelpFile = this.GetType().Name;
        }

        /// <summary>
        /// Sends the add command.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        protected override void SendAddCommand(string name, string description)
        {
            // The command name string and the parameter type together form the contract with
            // whatever handles "AddProject". Renaming either side breaks the link.
            CmxrGuiManager.AddProjectParameters p = new CmxrGuiManager.AddProjectParameters(name, description);
            CommandEventArgs args = new CommandEventArgs(p);
            ServiceProvider.SendCommand("AddProject", args);
        }

        /// <summary>
        /// Sends the edit command.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="newName">The new name.</param>
        /// <param name="description">The description.</param>
        protected override void SendEditCommand(string name, string newName, string description)
        {
            // Both the current name and the new name are sent, so the handler can find the
            // existing project and then rename it.
            CmxrGuiManager.EditProjectParameters p = new CmxrGuiManager.EditProjectParameters(name, newName, description);
            CommandEventArgs args = new CommandEventArgs(p);
            ServiceProvider.SendCommand("EditProject", args);
        }

        /// <summary>
        /// Sends the open command.
        /// </summary>
        /// <param name="name">The name.</param>
        protected override void SendOpenCommand(string name)
        {
            // Open and remove share the same name-only parameter type; only the command string
            // tells them apart.
            CmxrGuiManager.ManageProjectParameters p = new CmxrGuiManager.ManageProjectParameters(name);
            CommandEventArgs args = new CommandEventArgs(p);
            ServiceProvider.SendCommand("OpenProject", args);
        }

        /// <summary>
        /// Sends the remove command.
        /// </summary>
        /// <param name="name">The name.</param>
        protected override void SendRemoveCommand(string name)
        {
            CmxrGuiManager.ManageProjectParameters p = new CmxrGuiManager.ManageProjectParameters(name);
            CommandEventArgs args = new CommandEventArgs(p);
            ServiceProvider.SendCommand("RemoveProject", args);
        }

        /// <summary>
        /// Uploads this instance.
        /// </summary>
        protected override void Upload()
        {
            // Upload carries no parameters, unlike download, which passes the selected project
            // name.
            ServiceProvider.SendCommand("UploadProject", CommandEventArgs.Empty);
        }

        /// <summary>
        /// Downloads this instance.
        /// </summary>
        protected override void Download()
        {
            // Uses the name of the entry currently selected in the list.
            CmxrCommManager.DownloadProjectParameters p = new CmxrCommManager.DownloadProjectParameters(this.SelectedName);
            ServiceProvider.SendCommand("DownloadProject", new CommandEventArgs(p));
        }

        /// <summary>
        /// Imports this instance.
        /// </summary>
        protected override void Import()
        {
            // Import does not depend on the current selection. Export below passes SelectedName to
            // choose the project.
            Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ImportExportWizard.ShowDialog(this, ServiceProvider,
                new ImportProjectsConfiguration());
        }

        /// <summary>
        /// Exports this instance.
        /// </summary>
        protected override void Export()
        {
            Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ImportExportWizard.ShowDialog(this, ServiceProvider,
                new ExportProjectConfiguration(this.SelectedName));
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {
            // call base class
            base.Initialize();

            // add every existing project
            Managers.ProjectManager.Project[] projects = Managers.ProjectManager.ListAllProjects(ServiceProvider);
            // Each project adds one row carrying its name, description, creation time and last
            // write time, in the order ListAllProjects returns them.
            foreach (Managers.ProjectManager.Project project in projects)
                this.AddListEntry(project.Name, project.Description, project.CreationTime, project.LastWriteTime);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProjectSelectionPanel";
        }
    }
}
