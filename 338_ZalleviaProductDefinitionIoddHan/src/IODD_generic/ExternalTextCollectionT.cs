/*
 * Holds a list of languages plus one primary language kept apart from that list. The list starts
 * empty and the primary language starts null.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class ExternalTextCollectionT
    {
        private System.Collections.Generic.List<LanguageT> languageField;
        private LanguageT primaryLanguageField;
        public ExternalTextCollectionT()
        {
            this.languageField = new List<LanguageT>();
        }

        public LanguageT PrimaryLanguage
        {
            get
            {
                return primaryLanguageField;
            }
            // Setting the primary language does not add it to Language, and nothing checks that it
            // is already there.
            set
            {
                primaryLanguageField = value;
            }
        }

        public System.Collections.Generic.List<LanguageT> Language
        {
            get
            {
                return languageField;
            }
            set
            {
                languageField = value;
            }
        }
    }
}
