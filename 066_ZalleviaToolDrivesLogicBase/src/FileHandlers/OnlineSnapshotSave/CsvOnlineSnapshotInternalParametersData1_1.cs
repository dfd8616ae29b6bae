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
    public class CsvOnlineSnapshotInternalParametersData1_1 : IToolDataSet, IDisposable
    {
        /// <summary>
        /// Always an empty list. This dataset carries no metadata.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        public CsvOnlineSnapshotInternalParametersData1_1(ILogic logic, IMessenger messenger)
        {
            // Internal values are fetched through the delegate on each content request. PluginType
            // is read directly, so logic must not be null.
            InternalParametersCsvStringHandler = new OnlineSnapshotInternalCsvFileHandler1_1(messenger, () => logic?.GetToolValueList(), logic.PluginType);
        }

        /// <summary>
        /// Enumerates over all device internal parameters.
        /// </summary>
        public ICsvStringHandler InternalParametersCsvStringHandler { get; }


        #region IToolDataSet implementation
        /// <summary>
        /// Identifier of the dataset.
        /// </summary>
        public string Identifier => InternalParametersCsvStringHandler.FileName;


        /// <summary>
        /// Type of the dataset.
        /// </summary>
        public string DataType => InternalParametersCsvStringHandler.Version;

        /// <summary>
        ///  Gets the unique Id of the created client.
        /// </summary>
        public Guid TargetGuid => new Guid("{a5b545e1-cb45-43ec-b559-1f1288c99d82}");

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
            // No data object is passed. The handler was given its value source at construction.
            return InternalParametersCsvStringHandler.Content(null);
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
