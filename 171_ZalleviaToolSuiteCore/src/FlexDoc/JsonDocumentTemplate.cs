using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Zallevia.FlexDoc;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.FlexDoc
{
    /// <summary> Base class for an FlexDoc template.</summary>
    /// <typeparam name="TDocumentType">The <see cref="FlexDoc"/> document type the template supports.</typeparam>
    public abstract class JsonDocumentTemplate<TDocumentType> where TDocumentType : JsonDocument
    {

        /// <summary> Opens an existing <see cref="FlexDoc"/> document.</summary>
        /// <param name="stream">The Json document in text form.</param>
        /// <returns>The opened <see cref="FlexDoc"/> document.</returns>
        /// <exception cref="DocumentException">
        /// The document version is incorrect or the Json document is obstructed.
        /// </exception>
        internal virtual TDocumentType OpenDocument(Stream stream)
        {
            // ExtractVersion resets the stream to position 0, so the full document is read again
            // after the version lookup.
            TDocumentType document = this.GetDocument(this.ExtractVersion(stream));

            document.OpenDocument(stream);

            return document;
        }

        /// <summary>
        /// The registered instance is used only for its type; Add throws for a version registered
        /// twice.
        /// </summary>
        protected void RegisterDocument(string version, TDocumentType document) { this._documents.Add(version, document); }

        protected virtual TDocumentType GetDocument(string formatVersion)
        {
            if (this._documents.ContainsKey(formatVersion))
                return (TDocumentType)Activator.CreateInstance(this._documents[formatVersion].GetType());

            throw new UnknownDocumentVersionException(string.Format(CultureInfo.InvariantCulture,
                "Format version {0} is not registered!",
                formatVersion));
        }

        protected string ExtractVersion(Stream stream)
        {
            const string FormatVersionPropertyName = "FormatVersion";

            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            try
            {
                // leaveOpen keeps the stream usable for the second read of the whole document.
                using (JsonReader reader = new JsonTextReader(new StreamReader(stream, Encoding.UTF8, true, 1024, true)))
                {
                    while (reader.Read())
                    {
                        // Matches the first token whose value is "FormatVersion" at any depth,
                        // either property name or string value.
                        if (reader.Value != null && reader.Value.Equals(FormatVersionPropertyName))
                        {
                            reader.Read();
                            string value = reader.Value as string;
                            if (value == null)
                                throw new DocumentException("Format version is not a string.");
                            stream.Position = 0; // After this we dont need the stream, but if we add logic around this method later it should load from the beginning
                            return value;
                        }
                    }
                }
            }
            catch (JsonException e)
            {
                throw new CorruptDocumentException("The JSON document is corrupted", e);
            }

            // Reached when the document has no FormatVersion token at all.
            throw new DocumentException("No schema version attribute in root node.");
        }

        // FormatVersion to FlexDoc type map.
        private readonly Dictionary<string, TDocumentType> _documents = new Dictionary<string, TDocumentType>();

        /// <summary>Initializes a new instance of the <see cref="FlexDocTemplate"/> class.</summary>
        protected JsonDocumentTemplate()
        {
        }
    }
}
