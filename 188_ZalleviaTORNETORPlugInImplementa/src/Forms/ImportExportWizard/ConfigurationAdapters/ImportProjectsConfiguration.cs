/*
 * Describes the wizard run that imports projects. It adds no state to ImportBaseConfiguration,
 * whose three arrays carry the available projects, selected elements and collisions. It only
 * supplies WizardType.ImportProjects and the translation texts. Each read of Translations builds a
 * new ImportProjectsTranslations over the table held by BaseConfiguration. That nested class
 * answers every text with a table entry's ID, shares the source-folder, conflicts, finished and
 * failed titles with program import, and uses project-specific IDs for the rest.
 */
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
    public class ImportProjectsConfiguration : ImportBaseConfiguration
    {
        #region IWizardConfiguration implementation

        public override WizardType WizardType
        {
            get { return WizardType.ImportProjects; }
        }

        public override IWizardTranslation Translations
        {
            // Not cached: every read allocates a wrapper, but the IDs it returns come only from
            // the shared table.
            get { return new ImportProjectsTranslations(this.TranslationTable); }
        }

        #endregion

        #region constructors

        public ImportProjectsConfiguration(CMXRC2TranslationTable translations) : base(translations)
        {
        }

        #endregion

        #region translation

        private class ImportProjectsTranslations : BaseTranslation, IWizardTranslation
        {
            #region constructors

            public ImportProjectsTranslations(CMXRC2TranslationTable translations) : base(translations)
            {
            }

            #endregion

            #region IWizardTranslation implementation

            public string WizardTitle
            {
                get { return this.Translations.WizardImportProjectsTitle.ID; }
            }

            public string SelectFolderTitle
            {
                get { return this.Translations.WizardImportExportSourceDirectoryTitle.ID; }
            }

            public string SelectFolderDescription
            {
                get { return this.Translations.WizardSourceDirectoryText.ID; }
            }

            public string SelectElementsTitle
            {
                // Project-selection title and description; program import uses the matching
                // program-selection IDs.
                get { return this.Translations.WizardSelectProjectsTitle.ID; }
            }

            public string SelectElementsDescription
            {
                get { return this.Translations.WizardSelectProjectsImportText.ID; }
            }

            public string ConfirmOverwriteTitle
            {
                get { return this.Translations.WizardImportExportConflictsTitle.ID; }
            }

            public string ConfirmOverwriteDescription
            {
                // Project-specific conflict text. The title above is the same plural conflicts ID
                // used in program import.
                get { return this.Translations.WizardConflictProjectImportText.ID; }
            }

            public string FinishedTitle
            {
                get { return this.Translations.WizardImportExportImportFinishedTitle.ID; }
            }

            public string FinishedDescription
            {
                get { return this.Translations.WizardImportProjectsFinishedText.ID; }
            }

            public string ErrorTitle
            {
                get { return this.Translations.WizardImportExportImportFailedTitle.ID; }
            }

            public string ErrorDescription
            {
                get { return this.Translations.WizardImportProjectsFailedText.ID; }
            }

            #endregion 
        }

        #endregion 
    }
}
