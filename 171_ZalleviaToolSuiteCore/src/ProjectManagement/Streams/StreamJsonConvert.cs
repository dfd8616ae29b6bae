/*
 * Converts between JSON and streams with Json.NET: DeserializeObject reads one object of type T
 * from the caller's stream, and SerializeObject writes an object into a new in-memory stream
 * rewound for reading.
 */
using System.IO;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.ProjectManagement.Streams
{
    /// <summary>
    /// Class for arbitrary operations with the .json format.
    /// </summary>
    public static class StreamJsonConvert
    {
        public static T DeserializeObject<T>(Stream resourceStream)
        {
            var jsonSerializer = new JsonSerializer();

            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(resourceStream);
                // Once created, the JsonTextReader disposes the StreamReader along with itself, so
                // the local is nulled and the finally block disposes it only if the JsonTextReader
                // constructor failed.
                using (var jsonReader = new JsonTextReader(streamReader))
                {
                    streamReader = null;
                    return jsonSerializer.Deserialize<T>(jsonReader);
                }
            }
            finally
            {
                streamReader?.Dispose();
            }
        }

        public static Stream SerializeObject(object dataSet)
        {
            var memoryStream = new MemoryStream();
            // The writer is flushed but not disposed, because disposing it would close the
            // returned MemoryStream, which the caller then owns.
            var writer = new StreamWriter(memoryStream);
            var jsonSerializer = new JsonSerializer();
            jsonSerializer.Serialize(writer, dataSet);
            writer.Flush();
            memoryStream.Position = 0;

            return memoryStream;
        }
    }
}
