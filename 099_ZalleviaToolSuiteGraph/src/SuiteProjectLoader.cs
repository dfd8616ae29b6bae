/*
 * Reads and writes project records as JSON through a single Newtonsoft serializer per loader,
 * configured from the component-data JSON settings with indented output. The file methods open the
 * file and hand the stream to the stream overloads. Every use of the serializer happens under a
 * lock on it, so calls on one loader never use the serializer at the same time.
 */
using System.IO;
using System.Text;
using Zallevia.ComponentData.Json;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Graph
{
    public class SuiteProjectLoader
    {
        private readonly JsonSerializer _serializer = JsonSerializer.Create(SerializerSettings);

        /// <summary>
        /// Being static, this is initialized before any instance field initializer, such as
        /// _serializer's, reads it.
        /// </summary>
        private static readonly JsonSerializerSettings SerializerSettings = new ComponentDataJsonSettings
        {
            Formatting = Formatting.Indented
        };

        public SuiteProjectData LoadFromFile(string filePath)
        {
            using (FileStream inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                return Load(inputFileStream);
            }
        }

        public SuiteProjectData Load(Stream dataStream)
        {
            lock (_serializer)
            {
                // The readers are not disposed, so the caller's stream stays open; LoadFromFile
                // closes the file through its using block.
                return _serializer.Deserialize<SuiteProjectData>(new JsonTextReader(new StreamReader(dataStream)));
            }
        }

        public SuiteProjectData Load(string data)
        {
            lock (_serializer)
            {
                return _serializer.Deserialize<SuiteProjectData>(new JsonTextReader(new StringReader(data)));
            }
        }

        public void Save(Stream dataStream, SuiteProjectData data)
        {
            lock (_serializer)
            {
                var writer = new JsonTextWriter(new StreamWriter(dataStream));
                _serializer.Serialize(writer, data);
                // The StreamWriter is not disposed, so without this flush buffered JSON could stay
                // in memory instead of reaching the stream.
                writer.Flush();
            }
        }

        public string Save(SuiteProjectData data)
        {
            lock (_serializer)
            {
                var saveStringBuilder = new StringBuilder();
                var writer = new JsonTextWriter(new StringWriter(saveStringBuilder));
                _serializer.Serialize(writer, data);
                return saveStringBuilder.ToString();
            }
        }

        public void SaveToFile(string filePath, SuiteProjectData data)
        {
            // FileMode.Create truncates an existing file or creates a new one.
            using (FileStream outputFileStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite))
            {
                Save(outputFileStream, data);
            }
        }
    }
}
