/*
 * Describes the wizard run that imports programs. Besides the inherited arrays, it keeps the name
 * of the current TORNETOR project, fixed at construction. It also keeps a selected project and a
 * list of available programs, both null until assigned. It reports WizardType.ImportPrograms and,
 * on each read of Translations, returns a new ImportProgramsTranslations over the table from
 * BaseConfiguration. That nested class returns a table entry's ID for every text, including the
 * program-selection title and description that the export configurations leave null.
 */
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
    public class ImportProgramsConfiguration : ImportBaseConfiguration
    {
        #region private fields

        /// <summary>
        /// Only this field is set by the constructor, and unlike SelectedProject it has no setter.
        /// </summary>
        private string currentTORNETORProject;
        private string selectedProject;
        private string[] availablePrograms;

        #endregion

        #region public properties

        public string CurrentTORNETORProject
        {
            get { return this.currentTORNETORProject; }
        }

        public string SelectedProject
        {
            get { return this.selectedProject; }
            // Stores any value, null included. Nothing here checks it against AvailableProjects.
            set { this.selectedProject = value; }
        }

        public string[] AvailablePrograms
        {
            get { return this.availablePrograms; }
            // Like the inherited arrays, the reference is kept without copying, so later edits to
            // the caller's array are seen here.
            set { this.availablePrograms = value; }
        }

        #endregion 

        #region constructors

        public ImportProgramsConfiguration(
            string currentTORNETORProject, 
            CMXRC2TranslationTable translations) : base(translations)
        {
            this.currentTORNETORProject = currentTORNETORProject;
        }

        #endregion

        #region IWizardConfiguration implementation

        public override WizardType WizardType
        {
            get { return WizardType.ImportPrograms; }
        }

        public override IWizardTranslation Translations
        {
            get { return new ImportProgramsTranslations(this.TranslationTable); }
        }

        #endregion

        #region translation

        private class ImportProgramsTranslations : 
            BaseTranslation, IWizardTranslation
        {
            #region constructors

            public ImportProgramsTranslations(CMXRC2TranslationTable translations) : base(translations)
            {
            }

            #endregion

            #region IWizardTranslation implementation

            public string WizardTitle
            {
                get { return this.Translations.WizardImportProgramsTitle.ID; }
            }

            public string SelectFolderTitle
            {
                // Import uses the source-directory IDs where export uses the target-directory
                // ones.
                get { return this.Translations.WizardImportExportSourceDirectoryTitle.ID; }
            }

            public string SelectFolderDescription
            {
                get { return this.Translations.WizardSourceDirectoryText.ID; }
            }

            public string SelectElementsTitle
            {
                get { return this.Translations.WizardSelectProgramsTitle.ID; }
            }

            public string SelectElementsDescription
            {
                get { return this.Translations.WizardSelectProgramsImportText.ID; }
            }

            public string ConfirmOverwriteTitle
            {
                // Plural conflicts title shared by both import configurations; the export
                // configurations use the singular conflict title ID.
                get { return this.Translations.WizardImportExportConflictsTitle.ID; }
            }

            public string ConfirmOverwriteDescription
            {
                get { return this.Translations.WizardConflictProgramImportText.ID; }
            }

            public string FinishedTitle
            {
                get { return this.Translations.WizardImportExportImportFinishedTitle.ID; }
            }

            public string FinishedDescription
            {
                get { return this.Translations.WizardImportProgramsFinishedText.ID; }
            }

            public string ErrorTitle
            {
                get { return this.Translations.WizardImportExportImportFailedTitle.ID; }
            }

            public string ErrorDescription
            {
                get { return this.Translations.WizardImportProgramsFailedText.ID; }
            }

            #endregion 
        }

        #endregion 
    }
}
