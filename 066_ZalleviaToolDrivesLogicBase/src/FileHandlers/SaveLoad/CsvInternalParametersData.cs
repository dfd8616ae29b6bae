/*
 * Exposes the plug-in's internal parameters as a settings-scope data set whose content is CSV text
 * built by an InternalCsvFileHandler. The handler gets a callback to the logic's tool value list
 * rather than a list, so the values are fetched whenever the handler calls it. Identifier and
 * DataType are read from the handler's file name and version. CreateDataStream wraps the same text
 * in a fresh in-memory stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    public class CsvInternalParametersData : IToolDataSet
    {
        public CsvInternalParametersData(ILogic logic, IMessenger messenger)
        {
            //!!!!!Important:
            // When changing "InternalCsvFileHandler" => Name, DataType, DataSet, DataScope, Version,... 
            // The .csv File may no longer be recognised and read after an update!
            InternalParametersCsvStringHandler = new InternalCsvFileHandler(
                messenger,
                () => logic?.GetToolValueList(), logic.PluginType);
        }
        public ICsvStringHandler InternalParametersCsvStringHandler { get; }

        public string Identifier => InternalParametersCsvStringHandler.FileName;

        public string DataType => InternalParametersCsvStringHandler.Version; //Csv metadata propertie

        /// <summary>
        /// A new Guid is built on each read, but its value is always the same constant.
        /// </summary>
        public Guid TargetGuid => new Guid("{a5b545e1-cb45-43ec-b559-1f1288c99d82}");

        public DataScope DataScope => DataScope.Settings;

        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        public string Content() => InternalParametersCsvStringHandler.Content(null);
        public Stream CreateDataStream() => GenerateStreamFromString(Content());
        /// <summary>
        /// The returned stream belongs to the caller, and the writer is left undisposed because
        /// disposing a StreamWriter also closes the stream it wraps.
        /// </summary>
        private Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinding after the flush lets the reader start at the first byte instead of at the
            // end of the written text.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Nothing is held here to release. The streams from CreateDataStream are released by
        /// whoever receives them.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
