/*
 * Holds the translation table that the wizard configuration adapters share. It also gives them a
 * nested base class for their translation objects, which keep a table of the same kind. Both
 * classes store the table once, through a private setter in their constructor, and never replace
 * it. Neither checks it for null.
 */
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
    public class BaseConfiguration
    {
        #region private fields

        private CMXRC2TranslationTable translationTable;

        #endregion

        #region protected properties

        protected CMXRC2TranslationTable TranslationTable
        {
            get { return this.translationTable; }
            private set { this.translationTable = value; }
        }

        #endregion

        #region constructors

        protected BaseConfiguration(CMXRC2TranslationTable translations)
        {
            this.TranslationTable = translations;
        }

        #endregion

        /// <summary>
        /// Base of the nested translation classes. Subclasses read entry IDs from the Translations
        /// property and return them as wizard texts.
        /// </summary>
        public abstract class BaseTranslation
        {
            #region private fields

            private CMXRC2TranslationTable translations;

            #endregion

            #region protected properties

            protected CMXRC2TranslationTable Translations
            {
                get { return this.translations; }
                private set { this.translations = value; }
            }

            #endregion

            #region constructors

            protected BaseTranslation(CMXRC2TranslationTable translations)
            {
                this.Translations = translations;
            }

            #endregion
        }
    }
}
