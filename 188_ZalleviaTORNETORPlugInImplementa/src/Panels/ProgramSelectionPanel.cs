/*
 * Lists the programs of one project and turns list actions into named commands sent through the
 * service provider. The configuration constructor takes the project name from a
 * ProjectPanelPageConfiguration and rejects any other argument. Every command carries that project
 * name. Initialize fills the list from ProjectManager.ListAllPrograms. InitSP sets the button and
 * dialog caption keys and disables upload and download when the local project is encrypted. Import
 * and export open the import/export wizard with a program-specific configuration.
 */
using System;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.Common.Types.FileServices;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms.Controls.Manage;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Parameters;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
using Zallevia.EditorSDK.Browsing;
using Zallevia.EditorSDK.Registration;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    public class ProgramSelectionPanel : ManagementListPanelBase
    {
        public class ProjectPanelPageConfiguration : DrivesMainPageConfiguration
        {
            private string projectName = null;

            /// <summary>
            /// An exact, case-sensitive comparison; a null project name yields false.
            /// </summary>
            public bool IsGlobalProject { get { return projectName == "_global"; } }
            public string ProjectName { get { return projectName; } }

            public ProjectPanelPageConfiguration(string projectName)
            {
                this.projectName = projectName;
            }
        }

        /// <summary>
        /// Set only by the configuration constructor, and passed with every add, edit, open,
        /// remove, transfer, import and export request.
        /// </summary>
        private string projectName;

        public ProgramSelectionPanel()
        {
            InitializeComponent();

            this.HelpInfo.HelpFile = this.GetType().Name;

            ProtectGlobal = false;

        }

        protected override void InitSP()
        {
            base.InitSP();

            NewButtonTranslationKey = Translations.ProjectListControlButtonNewProgram.ID;
            OpenButtonTranslationKey = Translations.ProjectListControlButtonOpenProgram.ID;
            RemoveButtonTranslationKey = Translations.ProjectListControlButtonRemoveProgram.ID;
            PropertiesTranslationKey = Translations.ProjectListControlGroupPropertiesProgram.ID;
            RemoveDialogTitleTranslationKey = Translations.ProjectListControlMessageCaptionRemoveProgram.ID;
            RemoveDialogMessageTranslationKey = Translations.ProjectListControlMessageRemoveProgram.ID;
            UploadDownloadGroupBoxTranslationKey = Translations.ProgramTableUploadDownloadBox.ID;
            // Depends on projectName, so it must run after the configuration constructor has set
            // the name.
            UploadDownloadDisabled = ProjectManager.IsLocalProjectEncrypted(ServiceProvider, projectName);
        }

        public ProgramSelectionPanel(object pageConfiguration) : this()
        {
            ProjectPanelPageConfiguration ppp = pageConfiguration as ProjectPanelPageConfiguration;
            if (ppp != null)
            {
                this.projectName = ppp.ProjectName;
            }
            else
            {
                throw new ArgumentException("Instance creation parameter has to be of type 'ProjectPanelPageConfiguration'!", "pageConfiguration");
            }
        }

        #region ManagementListPanelBase abstract function implementations
        protected override void SendAddCommand(string name, string description, bool encrypt)
        {
            // The request carries the project, the new program's name and its description.
            CmxrGuiManager.AddProgramParameters addParam = new CmxrGuiManager.AddProgramParameters(this.projectName, name, description);
            CommandEventArgs cea = new CommandEventArgs(addParam);
            ServiceProvider.SendCommand("AddProgram", cea);
        }

        protected override void SendEditCommand(string name, string newName, string description, bool encrypt)
        {
            // Carries both the current name and the new name, so a rename and a description change
            // travel in one command.
            CmxrGuiManager.EditProgramParameters editParam = new CmxrGuiManager.EditProgramParameters(this.projectName, name, newName, description);
            CommandEventArgs cea = new CommandEventArgs(editParam);
            ServiceProvider.SendCommand("EditProgram", cea);
        }

        protected override void SendOpenCommand(string name)
        {
            // Open and remove use the same parameter type; only the command name differs.
            CmxrGuiManager.ManageProgramParameters openParam = new CmxrGuiManager.ManageProgramParameters(this.projectName, name);
            CommandEventArgs cea = new CommandEventArgs(openParam);
            ServiceProvider.SendCommand("OpenProgram", cea);
        }

        protected override void SendRemoveCommand(string name)
        {
            CmxrGuiManager.ManageProgramParameters remParam = new CmxrGuiManager.ManageProgramParameters(this.projectName, name);
            CommandEventArgs cea = new CommandEventArgs(remParam);
            ServiceProvider.SendCommand("RemoveProgram", cea);
        }

        protected override void Upload()
        {
            // Upload passes no program name, while Download passes the selected program.
            CmxrCommManager.TransferProgramParameters param = new CmxrCommManager.TransferProgramParameters(projectName, null);
            ServiceProvider.SendCommand("UploadProgram", new CommandEventArgs(param));
        }

        protected override void Download()
        {
            // SelectedName comes from the base list, so a program must be selected for the
            // download to name one.
            CmxrCommManager.TransferProgramParameters param = new CmxrCommManager.TransferProgramParameters(projectName, SelectedName);
            ServiceProvider.SendCommand("DownloadProgram", new CommandEventArgs(param));
        }

        protected override void Import()
        {
            // The import configuration needs only the project; the export below also names the
            // selected program.
            ImportExportWizard.ShowDialog(this, ServiceProvider, new ImportProgramsConfiguration(projectName, Translations));
        }

        protected override void Export()
        {
            ImportExportWizard.ShowDialog(this, ServiceProvider, new ExportProgramConfiguration(projectName, SelectedName, Translations));
        }

        protected override void Initialize()
        {
            base.Initialize();

            // A null result leaves the list empty. Each program is added with its name,
            // description, creation time and last write time.
            ProjectManager.Program[] programs = ProjectManager.ListAllPrograms(ServiceProvider, projectName);

            if (programs != null)
                foreach (ProjectManager.Program program in programs)
                    AddListEntry(program.Name, program.Description, false, program.CreationTime, program.LastWriteTime);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProgramSelectionPanel
            // 
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProgramSelectionPanel";
            this.Size = new System.Drawing.Size(1011, 580);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
