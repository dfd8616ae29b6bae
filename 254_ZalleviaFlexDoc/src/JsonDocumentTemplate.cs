/*
 * Picks the concrete document class for a JSON stream by its format version: ExtractVersion scans
 * the tokens for the version value and rewinds the stream, GetDocument creates a fresh instance of
 * the type registered for that version, and OpenDocument then lets that instance read the same
 * stream from the start. Derived templates fill the version table through RegisterDocument.
 * Because of the rewind, the stream must be seekable.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace Zallevia.FlexDoc
{
    public abstract class JsonDocumentTemplate<TDocumentType> where TDocumentType : JsonDocument
    {
        private const string FormatVersionPropertyName = "FormatVersion";

        private readonly Dictionary<string, TDocumentType> _documents = new Dictionary<string, TDocumentType>();

        internal virtual TDocumentType OpenDocument(Stream stream)
        {
            // Order matters: the version scan consumes and rewinds the stream before the document
            // reads it; for example a stream holding {"FormatVersion":"2"} with "2" registered
            // yields a new instance of that registered type.
            TDocumentType document = GetDocument(ExtractVersion(stream));
            document.OpenDocument(stream);
            return document;
        }

        protected void RegisterDocument(string version, TDocumentType document)
        {
            // Dictionary.Add throws on a duplicate or null version, so each version maps to
            // exactly one type.
            _documents.Add(version, document);
        }

        protected virtual TDocumentType GetDocument(string formatVersion)
        {
            if (_documents.ContainsKey(formatVersion))
            {
                // The registered instance only supplies its runtime type; each call creates a new
                // one, which needs a public parameterless constructor.
                return (TDocumentType)Activator.CreateInstance(_documents[formatVersion].GetType());
            }

            throw new UnknownDocumentVersionException(string.Format(CultureInfo.InvariantCulture,
                "Format version {0} is not registered!", formatVersion));
        }

        protected string ExtractVersion(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            try
            {
                using (JsonReader reader = new JsonTextReader(new StreamReader(stream, Encoding.UTF8, true, 1024, true)))
                {
                    JsonToken jsonToken;

                    do
                    {
                        // Read returns false at the end of input (also of a truncated document,
                        // whose token type then never becomes None).
                        if (!reader.Read())
                            break;
                        // The first token, at any depth, whose value equals the property name is
                        // taken as the version marker.
                        if (reader.Value != null && reader.Value.Equals(FormatVersionPropertyName))
                        {
                            reader.Read();
                            // The following token must be a string; a number or other type is
                            // rejected as a document error.
                            if (reader.TokenType != JsonToken.String)
                            {
                                throw new DocumentException("Format version is not a string.");
                            }
                            string formatVersion = (string)reader.Value;
                            stream.Position = 0;
                            return formatVersion;
                        }

                        jsonToken = reader.TokenType;
                    }
                    while (!jsonToken.Equals(JsonToken.None));
                }
            }
            catch (JsonException exception)
            {
                throw new CorruptDocumentException("The JSON document is corrupted", exception);
            }

            throw new DocumentException("No schema version attribute in root node.");
        }
    }
}
