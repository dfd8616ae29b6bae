/*
 * Wraps the internal parameter CSV handler as a tool data set, exposing its file name and version
 * as Identifier and DataType. The handler receives a callback that reads the logic's tool value
 * list only when content is requested. CreateDataStream turns that text into a UTF-8 stream
 * positioned at its start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.OnlineSnapshotSave
{
    public class CsvOnlineSnapshotInternalParametersData : IToolDataSet
    {
        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } =
            new List<KeyValuePair<string, string>>();

        public CsvOnlineSnapshotInternalParametersData(ILogic logic, IMessenger messenger)
        {
            InternalParametersCsvStringHandler = new OnlineSnapshotInternalCsvFileHandler(
                messenger,
                () => logic?.GetToolValueList(),
                logic.PluginType);
        }

        public ICsvStringHandler InternalParametersCsvStringHandler { get; }
        public string Identifier => InternalParametersCsvStringHandler.FileName;

        public string DataType => InternalParametersCsvStringHandler.Version;

        public Guid TargetGuid => new Guid("{a5b545e1-cb45-43ec-b559-1f1288c99d82}");

        public DataScope DataScope { get; } = DataScope.Internal;

        public string Content()
        {
            // The text comes from the handler's Content with a null data object, whereas the
            // device data set writes through AddContentTo.
            return InternalParametersCsvStringHandler.Content(null);
        }

        public Stream CreateDataStream()
        {
            return GenerateStreamFromString(Content());
        }

        private Stream GenerateStreamFromString(string s)
        {
            // The StreamWriter is not disposed, since that would close the returned MemoryStream.
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        public void Dispose()
        {
            // In this case, no resource is alive, so no things need be disposed.
        }
    }
}
