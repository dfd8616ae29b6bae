/*
 * Delegates opening to Template, which a derived class must assign first; with Template unset,
 * OpenDocument throws NullReferenceException.
 */
using System.IO;

namespace Zallevia.FlexDoc
{
    public abstract class DocumentManager<TFormatVersion, TDocumentType>
        where TDocumentType : JsonDocument
    {
        protected JsonDocumentTemplate<TDocumentType> Template { get; set; }

        public virtual TDocumentType OpenDocument(Stream stream)
        {
            return Template.OpenDocument(stream);
        }
    }
}
