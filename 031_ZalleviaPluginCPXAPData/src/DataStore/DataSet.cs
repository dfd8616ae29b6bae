/*
 * Holds typed Content and turns it into a readable stream on request. A byte array is wrapped as
 * it is; any other value is serialized to JSON text. Disposing the set also disposes Content when
 * it implements IDisposable.
 */
using System;
using System.IO;
using Zallevia.ToolData.Contract;
using Newtonsoft.Json;

namespace Zallevia.Plugin.CPX_AP.Data.DataStore;

public class DataSet<T> : DataSetBase
{
    public DataSet(string identifier, string dataType, Guid targetGuid, DataScope dataScope) : base(identifier, dataType, targetGuid, dataScope)
    {
    }

    public DataSet(IDataSetIdentifier source) : base(source)
    {
    }

    public T Content { get; set; }

    protected override Stream DoCreateDataStream()
    {
        if (Content is byte[] byteArray)
        {
            // MemoryStream wraps the array itself, not a copy, so changes to Content's bytes show
            // through the stream.
            return new MemoryStream(byteArray);
        }

        // A null Content serializes to the text "null".
        var serializedObject = JsonConvert.SerializeObject(Content);

        var dataStream = new MemoryStream();
        // The writer is flushed but not disposed, because disposing a StreamWriter would also
        // close the MemoryStream being returned.
        var writer = new StreamWriter(dataStream);
        writer.Write(serializedObject);
        writer.Flush();
        // Rewinding lets the caller read from the start; without it, the first read would return
        // nothing.
        dataStream.Position = 0;
        return dataStream;
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (Content is IDisposable disposableContent)
        {
            disposableContent.Dispose();
        }
    }
}
