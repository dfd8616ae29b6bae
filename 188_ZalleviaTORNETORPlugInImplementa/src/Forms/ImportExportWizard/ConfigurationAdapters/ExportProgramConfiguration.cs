/*
 * Describes the wizard run that exports one program. It stores the project and program names given
 * to the constructor and reports WizardType.ExportProgram. Its Translations property builds a new
 * ExportProgramTranslations on every read, wrapping the table kept by BaseConfiguration. That
 * nested class answers each text request with the ID of a table entry, not with translated text.
 * It returns null for the two element-selection texts.
 */
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
    public class ExportProgramConfiguration : 
        BaseConfiguration, IWizardConfiguration
    {
        #region private fields

        /// <summary>
        /// Both names are fixed at construction because no setter exists. Null or empty names are
        /// stored as given.
        /// </summary>
        private string projectName;
        private string programName;
        
        #endregion

        #region public properties

        public string ProjectName
        {
            get { return this.projectName; }
        }

        public string ProgramName
        {
            get { return this.programName; }
        }

        #endregion 

        #region constructors

        public ExportProgramConfiguration(
            string projectName, 
            string programName,
            CMXRC2TranslationTable translations) : base(translations)
        {
            this.projectName = projectName;
            this.programName = programName;
        }

        #endregion

        #region IWizardConfiguration implementation

        public WizardType WizardType
        {
            get { return WizardType.ExportProgram; }
        }

        public IWizardTranslation Translations
        {         
            // Not cached, so two reads return different objects over the same table.
            get { return new ExportProgramTranslations(this.TranslationTable); }
        }

        #endregion

        #region translation

        private class ExportProgramTranslations : 
            BaseTranslation, IWizardTranslation
        {
            #region constructors

            public ExportProgramTranslations(CMXRC2TranslationTable translations) : base(translations)
            {
            }

            #endregion

            #region IWizardTranslation implementation

            public string WizardTitle
            {
                get { return this.Translations.WizardExportProgramTitle.ID; }
            }

            public string SelectFolderTitle
            {
                // The folder texts use the target-directory IDs, where the import configurations
                // use the source-directory ones.
                get { return this.Translations.WizardImportExportTargetDirectoryTitle.ID; }
            }

            public string SelectFolderDescription
            {
                get { return this.Translations.WizardTargetDirectoryText.ID; }
            }

            public string SelectElementsTitle
            {
                // No ID is supplied for the element-selection texts. Both return null, unlike the
                // import configurations.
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
                // The conflict description is the program-specific export text, while the title ID
                // is shared with project export.
                get { return this.Translations.WizardConflictProgramExportText.ID; }
            }

            public string FinishedTitle
            {
                get { return this.Translations.WizardImportExportExportFinishedTitle.ID; }
            }

            public string FinishedDescription
            {
                get { return this.Translations.WizardExportProgramFinishedText.ID; }
            }

            public string ErrorTitle
            {
                get { return this.Translations.WizardImportExportExportFailedTitle.ID; }
            }

            public string ErrorDescription
            {
                get { return this.Translations.WizardExportProgramFailedText.ID; }
            }

            #endregion 
        }

        #endregion 
    }
}
