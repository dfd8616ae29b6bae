using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Zallevia.FlexDoc
{
    /// <summary>
    /// A class to test, whether a certain file stream contains an
    /// <see cref="Document{T}"/> in a specific version.<para/>
    /// 
    /// The template pattern allows to extend this class to 
    /// define more specific document testers or openers,
    /// as seen in the XmlDocumentTemplate.<para/>
    /// 
    /// Here, a template method (OpenDocument) is used to
    /// open a document whereas other methods (ExtractVersion)
    /// need to have their own implementation in subclasses.<para/>
    /// 
    /// For further readings or example usage:
    /// https://en.wikipedia.org/wiki/Template_method_pattern
    /// </summary>
    public abstract class DocumentTemplate<TFormatVersion, TDocumentType> where TDocumentType : Document<TFormatVersion>
    {
        /// <summary>
        /// Maps each format version to a sample document; the sample is used only for its runtime
        /// type, never returned to callers.
        /// </summary>
        private readonly Dictionary<TFormatVersion, TDocumentType> _documents = new Dictionary<TFormatVersion, TDocumentType>();

        protected abstract TFormatVersion ExtractVersion(Stream stream);

        internal virtual TDocumentType OpenDocument(Stream stream)
        {
            // ExtractVersion must leave the stream where the document content starts, otherwise
            // the typed document reads from the wrong position.
            TDocumentType document = GetDocument(ExtractVersion(stream));
            document.OpenDocument(stream);
            return document;
        }

        protected void RegisterDocument(TFormatVersion version, TDocumentType document)
        {
            // Dictionary.Add throws on a duplicate version, so each version can be registered only
            // once.
            _documents.Add(version, document);
        }

        protected virtual TDocumentType GetDocument(TFormatVersion formatVersion)
        {
            if (_documents.ContainsKey(formatVersion))
            {
                // A fresh instance is created on every call so opened documents never share state;
                // the registered type needs a public parameterless constructor.
                return (TDocumentType)System.Activator.CreateInstance(_documents[formatVersion].GetType());
            }
            
            throw new UnknownDocumentVersionException(string.Format(CultureInfo.InvariantCulture, "Format version {0} is not registered!", formatVersion));
        }
    }
}
