/*
 * Wraps the device parameter CSV handler as a tool data set that gives the device parameters as
 * CSV text or as a stream on request. The constructor binds the handler to a callback that reads
 * the logic's data list only when content is produced. Identifier and DataType come from the
 * handler's file name and version, and Content and CreateDataStream serialize afresh on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.OnlineSnapshotSave
{
    public class CsvOnlineSnapshotDeviceParametersData : IToolDataSet
    {
        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } =
            new List<KeyValuePair<string, string>>();

        public CsvOnlineSnapshotDeviceParametersData(ILogic logic, IMessenger messenger)
        {
            // The lambda defers GetDataList(false) until AddContentTo runs, while PluginType is
            // read once here.
            ControllerParametersCsvStringHandler = new OnlineSnapshotDeviceCsvFileHandler(
                messenger,
                () => logic?.GetDataList(false),
                logic.PluginType);
        }

        public ICsvStringHandler ControllerParametersCsvStringHandler { get; }

        public string Identifier => ControllerParametersCsvStringHandler.FileName;

        public string DataType => ControllerParametersCsvStringHandler.Version;

        public Guid TargetGuid =>
            new Guid("{9ece78be-064c-47aa-8ad2-e2c54aa6c420}");

        public DataScope DataScope { get; } = DataScope.Internal;

        public string Content()
        {
            var sw = new StringWriter();
            ControllerParametersCsvStringHandler.AddContentTo(sw, null);
            return sw.ToString();
        }

        public Stream CreateDataStream()
        {
            return GenerateStreamFromString(Content());
        }

        private Stream GenerateStreamFromString(string s)
        {
            // The writer is left undisposed because disposing it would close the MemoryStream;
            // Position is reset so readers start at the first byte.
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
