using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    internal class OptionCardsComboBoxFilter : ComboBoxFilter
    {
        public override bool EnumEntryVisible(Parameter.ParaEnumEntry enumEntry)
        {
            switch ((Enums.OptionCardType) enumEntry.Value)
            {
                case Enums.OptionCardType.None:
                case Enums.OptionCardType.Profibus:
                    return false;
                default:
                    return true;
            }
        }
    }

    /// <summary>
    /// The ProgramPanel displays all programs of a project in a list. 
    /// </summary>
    public class ProgramSelectionPanel : ManagementListPanelBase
    {
        #region Fields
        /// <summary>
        /// Holds the project name for this selection. It's a good idea to send it as extraInformation to the constructor whenever possible.
        /// </summary>
        private string projectName;
        #endregion

        #region Embedded Types
        /// <summary>
        /// Transfers the receiver panel, as well as the project name as additional information.
        /// </summary>
        public class ProjectPanelPageConfiguration : DrivesMainPageConfiguration
        {
            #region Fields
            private string projectName;
            #endregion

            #region Properties
            /// <summary>
            /// Indicates whether this project is the "_global" project.
            /// </summary>
            public bool IsGlobalProject => projectName == "_global";
            /// <summary>
            /// Returns the project name this configuration contains.
            /// </summary>
            public string ProjectName { get { return projectName; } }
            #endregion

            #region Construction
            public ProjectPanelPageConfiguration(string projectName)
            {
                this.projectName = projectName;
            }
            #endregion
        }
        #endregion

        #region Construction and destruction
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramSelectionPanel"/> class.
        /// </summary>
        public ProgramSelectionPanel()
        {
            InitializeComponent(); // TP: Not really needed because we don't have a typical gui.

            // TP: We must initialize the base classes keys.
            this.NewButtonTranslationKey = "ProjectListControl_ButtonNewProgram";
            this.OpenButtonTranslationKey = "ProjectListControl_ButtonOpenProgram";
            this.RemoveButtonTranslationKey = "ProjectListControl_ButtonRemoveProgram";
            this.PropertiesTranslationKey = "ProjectListControl_GroupPropertiesProgram";
            this.RemoveDialogTitleTranslationKey = "ProjectListControl_MessageCaptionRemoveProgram";
            this.RemoveDialogMessageTranslationKey = "ProjectListControl_MessageRemoveProgram";
            this.UploadDownloadGroupBoxTranslationKey = "ProgramTableUploadDownloadBox";

            // TP: The help file is given by the type name.
            HelpInfo.HelpFile = GetType().Name;
            this.ProtectGlobal = false; // TP: Add/remove/download is allowed on _global project
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramSelectionPanel"/> class.
        /// </summary>
        public ProgramSelectionPanel(object pageConfiguration)
            : this()
        {
            ProjectPanelPageConfiguration config = pageConfiguration as ProjectPanelPageConfiguration;
            if (config == null) throw new ArgumentException(
                "Instance creation parameter has to be of type 'ProjectPanelPageConfiguration'!", nameof(pageConfiguration));
            projectName = config.ProjectName;
        }
        #endregion

        #region ListPanelBase Overrides
        /// <summary>
        /// Sends the command to create a new program.
        /// </summary>
        /// <param name="name">The name of the new program.</param>
        /// <param name="description">The description of the new program.</param>
        protected override void SendAddCommand(string name, string description)
        {
            // TP: The CmxrGuiManager hosts this command
            CmxrGuiManager.AddProgramParameters addParameters = new CmxrGuiManager.AddProgramParameters(projectName, name, description);
            CommandEventArgs args = new CommandEventArgs(addParameters);
            ServiceProvider.SendCommand("AddProgram", args);
        }

        /// <summary>
        /// Sends the command to edit an existing program.
        /// </summary>
        /// <param name="name">The name of the program to change.</param>
        /// <param name="newName">The new name of the program.</param>
        /// <param name="description">The new description of the program.</param>
        protected override void SendEditCommand(string name, string newName, string description)
        {
            // TP: The CmxrGuiManager hosts this command
            CmxrGuiManager.EditProgramParameters editParameters = new CmxrGuiManager.EditProgramParameters(projectName, name, newName, description);
            CommandEventArgs args = new CommandEventArgs(editParameters);
            ServiceProvider.SendCommand("EditProgram", args);
        }

        /// <summary>
        /// Sends the command to show the selected program.
        /// </summary>
        /// <param name="name">The name of the program to show.</param>
        protected override void SendOpenCommand(string name)
        {
            // TP: The CmxrGuiManager hosts this command
            CmxrGuiManager.ManageProgramParameters manProgParams = new CmxrGuiManager.ManageProgramParameters(projectName, name);
            CommandEventArgs args = new CommandEventArgs(manProgParams);
            ServiceProvider.SendCommand("OpenProgram", args);
        }

        /// <summary>
        /// Sends the command to remove the selected program.
        /// </summary>
        /// <param name="name">The name of the program to remove.</param>
        protected override void SendRemoveCommand(string name)
        {
            // TP: The CmxrGuiManager hosts this command
            CmxrGuiManager.ManageProgramParameters manProgParams = new CmxrGuiManager.ManageProgramParameters(projectName, name);
            CommandEventArgs args = new CommandEventArgs(manProgParams);
            ServiceProvider.SendCommand("RemoveProgram", args);
        }

        /// <summary>
        /// Gets called after the upload button has been pressed.
        /// </summary>
        protected override void Upload()
        {
            CmxrCommManager.TransferProgramParameters para = new CmxrCommManager.TransferProgramParameters(projectName, null);

            ServiceProvider.SendCommand("UploadProgram",
                new CommandEventArgs(para));
        }

        /// <summary>
        /// Gets called after the download button has been pressed.
        /// </summary>
        protected override void Download()
        {
            CmxrCommManager.TransferProgramParameters para = new CmxrCommManager.TransferProgramParameters(projectName, this.SelectedName);

            ServiceProvider.SendCommand("DownloadProgram",
                new CommandEventArgs(para));
        }

        /// <summary>
        /// Gets called after the import button has been pressed.
        /// </summary>
        protected override void Import() => ImportExportWizard.ShowDialog(this, ServiceProvider, new ImportProgramsConfiguration(projectName));

        /// <summary>
        /// Gets called after the export button has been pressed.
        /// </summary>
        protected override void Export() => ImportExportWizard.ShowDialog(this, ServiceProvider, new ExportProgramConfiguration(projectName, this.SelectedName));

        /// <summary>
        /// Gets called when the panel gets visible.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // TP: Read the project files in our project directory and add them to the list
            ProjectManager.Program[] programs = ProjectManager.ListAllPrograms(this.ServiceProvider, projectName);
            if (programs != null)
            {
                foreach (ProjectManager.Program p in programs)
                {
                    this.AddListEntry(p.Name, p.Description, p.CreationTime, p.LastWriteTime);
                }
            }
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProgramSelectionPanel
            // 
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProgramSelectionPanel";
            this.Size = new System.Drawing.Size(968, 860);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
