/*
 * Describes the wizard run that exports a whole project. It keeps the project name and reports
 * WizardType.ExportProject. Each read of Translations creates a new ExportProjectTranslations over
 * the table held by BaseConfiguration. That nested class maps every wizard text to the ID of a
 * table entry. It shares the target-folder, conflict-title, finished-title and failed-title IDs
 * with program export and differs only in the wizard title and in the project-specific conflict,
 * finished and failure descriptions.
 */
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
    public class ExportProjectConfiguration : 
        BaseConfiguration, IWizardConfiguration
    {
        #region private fields

        private string projectName;
        
        #endregion

        #region public properties

        public string ProjectName
        {
            get { return this.projectName; }
            // Unlike ExportProgramConfiguration, the project name can be replaced after
            // construction. The setter stores any value, null included.
            set { this.projectName = value; }
        }

        #endregion 

        #region constructors

        public ExportProjectConfiguration(
            string projectName,
            CMXRC2TranslationTable translations) : base(translations)
        {
            this.projectName = projectName;
        }

        #endregion

        #region IWizardConfiguration implementation

        public WizardType WizardType
        {
            get { return WizardType.ExportProject; }
        }

        public IWizardTranslation Translations
        {         
            // A new wrapper is made on each read. It holds only the table reference, so the IDs it
            // returns come from the same table each time.
            get { return new ExportProjectTranslations(this.TranslationTable); }
        }

        #endregion

        #region translation

        private class ExportProjectTranslations : 
            BaseTranslation, IWizardTranslation
        {
            #region constructors

            public ExportProjectTranslations(CMXRC2TranslationTable translations) : base(translations)
            {
            }

            #endregion

            #region IWizardTranslation implementation

            public string WizardTitle
            {
                get { return this.Translations.WizardExportProjectTitle.ID; }
            }

            public string SelectFolderTitle
            {
                get { return this.Translations.WizardImportExportTargetDirectoryTitle.ID; }
            }

            public string SelectFolderDescription
            {
                get { return this.Translations.WizardTargetDirectoryText.ID; }
            }

            public string SelectElementsTitle
            {
                // Both element-selection texts are null, since no ID is provided for them in the
                // export case.
                get { return null; }
            }

            public string SelectElementsDescription
            {
                get { return null; }
            }

            public string ConfirmOverwriteTitle
            {
                get { return this.Translations.WizardImportExportConflictTitle.ID; }
            }

            public string ConfirmOverwriteDescription
            {
                get { return this.Translations.WizardConflictProjectExportText.ID; }
            }

            public string FinishedTitle
            {
                get { return this.Translations.WizardImportExportExportFinishedTitle.ID; }
            }

            public string FinishedDescription
            {
                // ID of the project-specific success message; the matching failure text is
                // ErrorDescription below.
                get { return this.Translations.WizardExportProjectFinishedText.ID; }
            }

            public string ErrorTitle
            {
                get { return this.Translations.WizardImportExportExportFailedTitle.ID; }
            }

            public string ErrorDescription
            {
                get { return this.Translations.WizardExportProjectFailedText.ID; }
            }

            #endregion 
        }

        #endregion 
    }
}
