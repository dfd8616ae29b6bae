/*
 * Exposes the plugin's internal tool values as a CSV tool data set for saving with the project.
 * The constructor builds a version 1.0 internal CSV handler that is fed by a delegate over the
 * logic's tool value list. Identifier, DataType and Content all forward to that handler.
 * CreateDataStream encodes the content into a rewound memory stream and sends the elapsed time as
 * a debug SaveProjectTime message.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    public class CsvInternalParametersData1_0 : IToolDataSet, IDisposable
    {
        private readonly IMessenger _messenger;

        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        public CsvInternalParametersData1_0(ILogic logic, IMessenger messenger)
        {
            _messenger = messenger;
            // logic must not be null here, because PluginType is read at once even though the
            // delegate guards with ?. on logic. The handler gets a delegate rather than a list, so
            // each time it invokes it, it reads the tool values current at that moment instead of
            // a snapshot taken in the constructor.
            InternalParametersCsvStringHandler = new InternalCsvFileHandler1_0(messenger, () => logic?.GetToolValueList(), logic.PluginType);
        }

        /// <summary>
        /// Typed as the interface; this class uses only its FileName, Version and Content members.
        /// </summary>
        public ICsvStringHandler InternalParametersCsvStringHandler { get; }


        /// <inheritdoc />
        public string Identifier => InternalParametersCsvStringHandler.FileName;

        /// <inheritdoc />
        public string DataType => InternalParametersCsvStringHandler.Version;

        /// <inheritdoc />
        public Guid TargetGuid => Guid.Parse("A5B545E1-CB45-43EC-B559-1F1288C99D82");

        /// <inheritdoc />
        public DataScope DataScope => DataScope.Project;

        /// <inheritdoc />
        public string Content()
        {
            // Null is forwarded as the handler's argument, and the handler alone builds the CSV
            // text.
            return InternalParametersCsvStringHandler.Content(null);
        }

        /// <inheritdoc />
        public Stream CreateDataStream()
        {
            // The measured span covers rendering the CSV and encoding it. The label starts with
            // InternalParameterData and ends with the file name from Identifier.
            long start = DateTime.Now.Ticks;
            Stream dataStreamCreated = GenerateStreamFromString(Content());
            TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(start, DateTime.Now.Ticks, $"InternalParameterData.{nameof(CreateDataStream)}(): {Identifier}");
            _messenger?.Send(MessageTypeDefines.SaveProjectTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));
            return dataStreamCreated;
        }

        private System.IO.Stream GenerateStreamFromString(string s)
        {
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            // The writer uses the StreamWriter default UTF-8 encoding. Flush moves its buffered
            // text into memoryStream, and setting Position to 0 rewinds the stream for the reader.
            // Disposing the writer would close memoryStream, so it is left open.
            System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(memoryStream);
            streamWriter.Write(s);
            streamWriter.Flush();
            memoryStream.Position = 0;
            return memoryStream;
        }

        /// <summary>
        /// Nothing to release; callers own and dispose the returned streams.
        /// </summary>
        public void Dispose() { }
    }
}
