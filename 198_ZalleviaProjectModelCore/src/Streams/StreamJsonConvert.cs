/*
 * Extension methods that read a T from a JSON stream and write any object into a rewound in-memory
 * JSON stream, both through Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System.IO;

namespace Zallevia.ProjectModel.Core.Streams
{
	internal static class StreamJsonConvert
	{
		internal static T DeserializeObject<T>(this Stream resourceStream)
		{
			var serializer = new JsonSerializer();
			StreamReader streamReader = null;
			try
			{
				streamReader = new StreamReader(resourceStream);
				using (var reader = new JsonTextReader(streamReader))
				{
					// The JsonTextReader now owns the StreamReader. Nulling it stops finally from
					// disposing it a second time, so finally disposes it only if the
					// JsonTextReader constructor threw.
					streamReader = null;
					return serializer.Deserialize<T>(reader);
				}
			}
			finally
			{
				streamReader?.Dispose();
			}
		}

		internal static Stream SerializeObject(this object dataSet)
		{
			var stream = new MemoryStream();
			var streamWriter = new StreamWriter(stream);
			var serializer = new JsonSerializer();
			serializer.Serialize(streamWriter, dataSet);
			streamWriter.Flush();
			stream.Position = 0;
			return stream;
		}
	}
}
