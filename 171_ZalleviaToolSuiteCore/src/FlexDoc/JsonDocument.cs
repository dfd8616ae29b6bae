using System;
using System.IO;
using Zallevia.FlexDoc;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.FlexDoc
{
    /// <summary> Abstract base class for a JSON document.</summary>
    public abstract class JsonDocument
    {
        /// <summary> Gets or sets a value indicating whether this <see cref="JsonDocument"/> is a intended serialization or not.</summary>
        /// <value>
        /// <c>true</c> if is intended; otherwise, <c>false</c>.
        /// </value>
        public bool IsIntended                                                                              { get; set; }


        /// <summary> Gets the format version.</summary>
        /// <value>The format version.</value>
        public string FormatVersion { get; protected set; }

        /// <summary> Initializes a new instance of the <see cref="JsonDocument"/> class.</summary>
        protected JsonDocument()                                                                            { this.IsIntended = true;                         }

        /// <summary> Opens a JSON document.</summary>
        /// <param name="stream">The Json document in text form.</param>
        /// <exception cref="Zallevia.ToolSuite.Core.FlexDoc.CorruptDocumentException">
        /// The JSON document is invalid. Catch if the Json document needs to be validated.
        /// </exception>
        /// <exception cref="ArgumentNullException"><paramref name="stream"/> is <c>null</c>.</exception>
        public void        OpenDocument (Stream stream)
        {
            // Json.NET errors are wrapped as CorruptDocumentException; the reader disposes the
            // stream when done.
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            try
            {
                using (JsonReader reader = new JsonTextReader(new StreamReader(stream)))
                {
                    this.OpenJsonDocument(reader);
                }
            }
            catch (JsonException e)
            {
                throw new CorruptDocumentException("The JSON document is corrupted", e);
            }
        }

        protected abstract void OpenJsonDocument(JsonReader jsonReader);

        protected abstract void SaveJsonDocument(JsonWriter jsonWriter);

        /// <summary> Saves the JSON document.</summary>
        /// <param name="stream">The JSON document in text form.</param>
        /// <exception cref="ArgumentNullException"><paramref name="stream"/> is <c>null</c>.</exception>
        public void        Save         (Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // leaveOpen is true, so the caller keeps ownership of the stream; disposing the writer
            // flushes it.
            using (JsonWriter writer = new JsonTextWriter(new StreamWriter(stream, System.Text.Encoding.UTF8, 1024, true)) { Formatting = this.IsIntended ? Formatting.Indented : Formatting.None })
            {
                this.SaveJsonDocument(writer);
            }                                                                                             
        }
    }
}
