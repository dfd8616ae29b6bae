/*
 * Hosts the import/export wizard, a dialog holding six pages whose behaviour depends on a
 * configuration object that only the static ShowDialog sets. Pages read that configuration and the
 * two directories from here. ExternalDirectory is a read-write editor variable, and LocalDirectory
 * is derived from the runtime component data directory. After the dialog closes, imports send the
 * editor a project or program status command.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
    public class ImportExportWizard : WizardSheet
    {
        #region Private Fields
        /// <summary>
        /// Assigned only by ShowDialog before the dialog opens; it stays null in a wizard built
        /// through the public constructor alone.
        /// </summary>
        private IWizardConfiguration configuration = null;
        #endregion

        #region Public Properties
        /// <summary>
        /// Reads and writes the editor's import/export directory variable through ServiceProvider,
        /// so ServiceProvider must be set before this is used.
        /// </summary>
        public string ExternalDirectory {
            get {
                return VariableAccess.GetVariables(ServiceProvider).Directories.ImportExport.Value;
            }
            set {
                VariableAccess.GetVariables(ServiceProvider).Directories.ImportExport.Value = value;
            }
        }

        /// <summary>
        /// For example, a component data directory "data" gives
        /// "data\controller_data\application\control\teachcontrol".
        /// </summary>
        public string LocalDirectory {
            get {
                String path = VariableAccess.GetVariables(ServiceProvider).Runtime.ComponentDataDirectory.Value;
                return Path.Combine(path, @"controller_data\application\control\teachcontrol");
            }
        }

        public IWizardConfiguration Configuration {
            get { return configuration; }
        }
        #endregion

        #region Public Members
        public ImportExportWizard() {
            InitializeComponent();

            // ConfirmOverwritePage reaches FinishedPage, ErrorPage and SelectFolderPage by name
            // rather than by position. Renaming those pages means changing the strings there as
            // well.
            Pages.Add(new SelectFolderPage());
            Pages.Add(new SelectProjectPage());
            Pages.Add(new SelectElementsPage());  
            Pages.Add(new ConfirmOverwritePage());
            Pages.Add(new FinishedPage());
            Pages.Add(new ErrorPage());
            HelpInfo.Bookmark = "ImportExportWizard";
            HelpInfo.HelpFile = "ImportExportWizard";
        }

        /// <summary>
        /// The using block disposes the wizard and its pages once the modal dialog returns.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider provider, IWizardConfiguration configuration) {
            using (ImportExportWizard wizard = new ImportExportWizard()) {
                // Provider and configuration are set before the dialog opens because page handlers
                // read them when they become active.
                wizard.ServiceProvider = provider;
                wizard.configuration = configuration;
                // TransTable must be a TranslationTable or the cast throws. For exports the
                // translated title gets a suffix: "Export" with project "Demo" and program "Main"
                // becomes "Export ( Demo / Main )".
                wizard.Text = ((TranslationTable)provider.TransTable).Translate (configuration.Translations.WizardTitle);
                switch (configuration.WizardType) {
                    case WizardType.ExportProject:
                        ConfigurationAdapters.ExportProjectConfiguration exportConfiguration = (ConfigurationAdapters.ExportProjectConfiguration)configuration;
                        wizard.Text = wizard.Text + " ( " + exportConfiguration.ProjectName + " )";
                        break;
                    case WizardType.ExportProgram:
                        ConfigurationAdapters.ExportProgramConfiguration exportProgramConfiguration = (ConfigurationAdapters.ExportProgramConfiguration)configuration;
                        wizard.Text = wizard.Text + " ( " + exportProgramConfiguration.ProjectName + " / " + exportProgramConfiguration.ProgramName + " )";
                        break;
                }

                DialogResult result = wizard.ShowDialog(owner);
                // Runs after the dialog closes whatever result it returned, a cancel included.
                // Import status commands are therefore sent even when nothing was copied, and
                // exports send none.
                switch (configuration.WizardType) {
                    case WizardType.ImportProjects:
                        provider.SendCommand("ProjectsStatusChanged", CommandEventArgs.Empty);
                        break;
                    case WizardType.ImportPrograms:
                        ConfigurationAdapters.ImportProgramsConfiguration importConfiguration = (ConfigurationAdapters.ImportProgramsConfiguration)configuration;
                        // The command carries the current local project and null as its second
                        // argument.
                        CmxrGuiManager.ManageProgramParameters pridePackageProgramParameters = new CmxrGuiManager.ManageProgramParameters(importConfiguration.CurrentTORNETORProject, null);
                        provider.SendCommand("ProgramsStatusChanged", new CommandEventArgs(pridePackageProgramParameters));
                        break;
                }
                
                // The modal dialog's result goes back to the caller unchanged.
                return result;
            }
        }
        #endregion

        #region Private Members
        #region Dispose
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on explicit disposal; the base disposal always
            // follows.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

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
        #endregion
    }
}
