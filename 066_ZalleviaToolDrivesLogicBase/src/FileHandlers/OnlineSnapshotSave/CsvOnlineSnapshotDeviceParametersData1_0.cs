using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.OnlineSnapshotSave
{
    /// <summary>
    /// Device internal dataset
    /// </summary>
    public class CsvOnlineSnapshotDeviceParametersData1_0 : IToolDataSet, IDisposable
    {
        /// <summary>
        /// Always an empty list. This dataset carries no metadata.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        public CsvOnlineSnapshotDeviceParametersData1_0(ILogic logic, IMessenger messenger)
        {
            // Device data is fetched through the delegate on each content request. PluginType is
            // read directly, so logic must not be null. Unlike version 1.1, no read-only parameter
            // addresses are passed.
            ControllerParametersCsvStringHandler = new OnlineSnapshotDeviceCsvFileHandler1_0(messenger, () => logic?.GetDataList(false), logic.PluginType);
        }

        /// <summary>
        /// Enumerates over all device parameters.
        /// </summary>
        public ICsvStringHandler ControllerParametersCsvStringHandler { get; }


        #region IToolDataSet implementation
        /// <summary>
        /// Identifier of the dataset.
        /// </summary>
        public string Identifier => ControllerParametersCsvStringHandler.FileName;


        /// <summary>
        /// Type of the dataset.
        /// </summary>
        public string DataType => ControllerParametersCsvStringHandler.Version;

        /// <summary>
        ///  Gets the unique Id of the created client.
        /// </summary>
        public Guid TargetGuid => new Guid("{9ece78be-064c-47aa-8ad2-e2c54aa6c420}");

        /// <summary>
        /// Type of the data scope.
        /// </summary>
        public DataScope DataScope => DataScope.SystemData;

        /// <summary>
        /// Gets the content.
        /// </summary>
        /// <returns>the content.</returns>
        public string Content()
        {
            var sw = new StringWriter();
            // No data object is passed. The handler was given its value source at construction.
            ControllerParametersCsvStringHandler.AddContentTo(sw, null);
            return sw.ToString();
        }

        /// <summary>
        /// Creates the data stream of the dataset.
        /// </summary>
        /// <returns>
        /// Get the data stream.
        /// </returns>
        public Stream CreateDataStream()
        {
            return GenerateStreamFromString(Content());
        }

        /// <summary>
        /// The stream is rewound to the start so readers get the whole text. The writer is left
        /// open because disposing it would close the MemoryStream. The caller owns the returned
        /// stream.
        /// </summary>
        private Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Disposes this object.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    
    }
}
