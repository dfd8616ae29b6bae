/*
 * Describes an export-program run of the import/export wizard: it carries the project and program
 * names given at construction, reports its wizard type, and supplies translation keys for each
 * wizard page through a nested translations class whose properties return fixed key strings.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
    public class ExportProgramConfiguration : IWizardConfiguration
    {
        #region Private Fields
        private string projectName;
        private string programName;
        #endregion

        #region IWizardConfiguration Members

        /// <summary>
        /// Gets the project that will be exported.
        /// </summary>
        /// <value>The project name.</value>
        public string ProjectName
        {
            get { return projectName; }
        }

        /// <summary>
        /// Gets the program that will be exported.
        /// </summary>
        /// <value>The program name.</value>
        public string ProgramName
        {
            get { return programName; }
        }

        /// <summary>
        /// Both names are stored exactly as passed; no null or empty check is made here.
        /// </summary>
        public ExportProgramConfiguration(string projectName, string programName)
        {
            this.projectName = projectName;
            this.programName = programName;
        }

        public WizardType WizardType => WizardType.ExportProgram;

        /// <summary>
        /// A new translations object is built on every read; it holds no state, so any two
        /// instances return the same keys.
        /// </summary>
        public IWizardTranslation Translations => new ExportProgramTranslations();

        private class ExportProgramTranslations : IWizardTranslation
        {
            #region IWizardTranslation Members

            public string WizardTitle => "Wizard_ExportProgram_Title";

            public string SelectFolderTitle => "Wizard_ImportExport_TargetDirectory_Title";

            public string SelectFolderDescription => "Wizard_TargetDirectory_Text";

            /// <summary>
            /// Both element-selection members return null instead of a key, unlike every other
            /// member of this class.
            /// </summary>
            public string SelectElementsTitle => null;

            public string SelectElementsDescription => null;

            public string ConfirmOverwriteTitle => "Wizard_ImportExport_Conflict_Title";

            public string ConfirmOverwriteDescription => "Wizard_Conflict_ProgramExport_Text";

            public string FinishedTitle => "Wizard_ImportExport_ExportFinished_Title";

            public string FinishedDescription => "Wizard_ExportProgramFinished_Text";

            public string ErrorTitle => "Wizard_ImportExport_ExportFailed_Title";

            public string ErrorDescription => "Wizard_ExportProgramFailed_Text";
            #endregion
        }
        #endregion
    }
}
