/*
 * Base for documents that read and write themselves as JSON: OpenDocument and Save wrap the stream
 * in a Json.NET reader or writer and hand it to the derived class's abstract read or write method.
 * Parse errors on opening surface as CorruptDocumentException, while other exceptions pass through
 * unchanged; Save writes indented output unless IsIntended is cleared.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Zallevia.FlexDoc
{
    /// <summary>
    ///     Base class for all kind of json documents which are based on conventions like schema objects. Typically
    ///     used in combination with <code>JsonDocumentTemplate</code> in simple file format projects.
    /// </summary>
    public abstract class JsonDocument
    {
        protected JsonDocument()
        {
            IsIntended = true;
        }

        public bool IsIntended { get; set; }

        public string FormatVersion { get; protected set; }

        protected abstract void OpenJsonDocument(JsonReader jsonReader);
        protected abstract void SaveJsonDocument(JsonWriter jsonWriter);

        public void OpenDocument(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            try
            {
                // Disposing this reader also closes the StreamReader and, with it, the caller's
                // stream.
                using (JsonReader reader = new JsonTextReader(new StreamReader(stream)))
                {
                    OpenJsonDocument(reader);
                }
            }
            catch (JsonException exception)
            {
                throw new CorruptDocumentException("The JSON document is corrupted", exception);
            }
        }

        public void Save(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // leaveOpen keeps the caller's stream open after Save, while disposing the writer
            // flushes its buffered output into that stream.
            using (JsonWriter writer = new JsonTextWriter(new StreamWriter(stream, System.Text.Encoding.UTF8, 1024, true)))
            {
                writer.Formatting = IsIntended ? Formatting.Indented : Formatting.None;
                SaveJsonDocument(writer);
            }
        }
    }
}
