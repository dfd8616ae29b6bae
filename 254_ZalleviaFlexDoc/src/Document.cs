using System.IO;

namespace Zallevia.FlexDoc
{
    /// <summary>
    /// Base class for a document.<para/>
    /// 
    /// Extend this class to write your own document class.
    /// </summary>
    public abstract class Document<TFormatVersion>
    {
        /// <summary>
        /// Opens a document with the given stream.<para/>
        /// 
        /// After calling this method, a document in its initial state will
        /// now be in an edit state, that reflects the content that was
        /// contained in the stream.<para/>
        /// </summary>
        /// <param name="stream">The stream the document is opened from.</param>
        /// <exception cref="DocumentException">One of the standard <see cref="DocumentException"/>s or its sub classes</exception>
        public abstract void OpenDocument(Stream stream);

        /// <summary>
        /// Saved the document in its current state and save it on the specified stream.<para/>
        /// 
        /// The document will always be saved in the latest format version.
        /// Therefore make sure that the document has been loaded in an upgraded 
        /// version, otherwise it might lost data during serialization.<para/>
        /// 
        /// If this document has been initialized from scratch, the format
        /// version is well defined by the implementing class, or can be set
        /// via property in advance.
        /// </summary>
        /// <param name="stream">The stream the document is save to.</param>
        public abstract void Save(Stream stream);

        /// <summary>
        /// Gets the format version the document currently has.
        /// </summary>
        public TFormatVersion FormatVersion { get; protected set; }
    }
}
