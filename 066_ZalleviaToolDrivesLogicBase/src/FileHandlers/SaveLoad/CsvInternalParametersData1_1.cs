using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.ToolData.Contract;
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    /// <summary>
    /// Project-scoped data set that delivers internal parameters as a CSV stream. Its name and
    /// version come from the CSV handler.
    /// </summary>
    public class CsvInternalParametersData1_1 : IToolDataSet
    {
        private readonly IMessenger _messenger;

        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logic">Reference to the logic</param>
        /// <param name="messenger">Reference to the messenger</param>
        public CsvInternalParametersData1_1(ILogic logic, IMessenger messenger)
        {
            _messenger = messenger;
            // logic must not be null, because PluginType is read here. The value list is fetched
            // only when content is built.
            InternalParametersCsvStringHandler = new InternalCsvFileHandler1_1(messenger, () => logic?.GetToolValueList(), logic.PluginType);
        }

        public ICsvStringHandler InternalParametersCsvStringHandler { get; }

        /// <summary>
        /// This name identifies the stream type (xml or json)
        /// </summary>
        public string Identifier => InternalParametersCsvStringHandler.FileName;

        /// <summary>
        /// This version number is needed to select the loading behavior for a version.
        /// </summary>
        public string DataType => InternalParametersCsvStringHandler.Version;

        /// <summary>
        /// This is the target address, where TORNETOR5 is integrated to.
        /// </summary>
        /// <remarks>If there is only one target address, you can implement it inside this class, just like the data type</remarks>
        public Guid TargetGuid => new Guid("{a5b545e1-cb45-43ec-b559-1f1288c99d82}");

        public DataScope DataScope { get; } = DataScope.Project;

        public string Content()
        {
            return InternalParametersCsvStringHandler.Content(null);
        }

        /// <summary>
        /// Method creates the data stream representing the file for saving.
        /// </summary>
        /// <returns>Created FileStream instance.</returns>
        public Stream CreateDataStream()
        {
            // Ticks are 100 ns units, e.g. a 0.5 s save gives a difference of 5,000,000. Only
            // content building and stream creation are timed.
            long start = DateTime.Now.Ticks;

            Stream stream = GenerateStreamFromString(Content());

            TimeMeasureInformation measureData = new(
                start, 
                DateTime.Now.Ticks,
                $"InternalParameterData.CreateDataStream(): {Identifier}");
            // Without a messenger, no save time is reported.
            _messenger?.Send(MessageTypeDefines.SaveProjectTime,
                new DataMessageArgs<TimeMeasureInformation>(measureData, LoggingLevel.Performance, measureData.DisplayText));

            return stream;
        }

        private Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            // The writer is not disposed, since that would close the MemoryStream. Flush moves the
            // buffered text into the stream.
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewound so the caller reads from the start.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Nothing to release here; the caller owns the returned stream.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
