/*
 * Bundles document info, one language and a stamp into a single text document. The property
 * setters reject null for all three.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{

    public class ExternalTextDocumentT
    {
        private DocumentInfoT documentInfoField;
        private LanguageT languageField;
        private StampT stampField;

        /// <summary>
        /// Leaves all three fields null, so each property returns null until it is set.
        /// </summary>
        public ExternalTextDocumentT()
        {
            
        }

        /// <summary>
        /// Writes the fields directly, so the setters' null checks do not run here and null
        /// arguments are stored as given. Later reads then return null even though the setters
        /// forbid it.
        /// </summary>
        public ExternalTextDocumentT(DocumentInfoT documentInfo, LanguageT language, StampT stamp)
        {
            this.documentInfoField = documentInfo;
            this.languageField = language;
            this.stampField = stamp;
        }

        public DocumentInfoT DocumentInfo
        {
            get
            {
                return documentInfoField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("DocumentInfo");
                }
                documentInfoField = value;
            }
        }

        public LanguageT Language
        {
            get
            {
                return languageField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Language");
                }
                languageField = value;
            }
        }

        /// <summary>
        /// Follows the same null rule as DocumentInfo and Language.
        /// </summary>
        public StampT Stamp
        {
            get
            {
                return stampField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Stamp");
                }
                stampField = value;
            }
        }
    }
}
