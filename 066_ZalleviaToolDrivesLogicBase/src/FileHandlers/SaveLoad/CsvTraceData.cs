/*
 * Saves one trace result as a CSV file in the project. Its name, target id and text all come from
 * the ITraceResult, whose own file handler serialises it to CSV. CreateDataStream encodes that
 * text into a rewound memory stream. Unlike the other data sets here, it sends no timing message,
 * and Logic and Messenger are stored but never read in this class.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    public class CsvTraceData : IToolDataSet, IDisposable
    {
        private const string Extension = ".csv";

        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// No argument is checked. With a null traceResult, Identifier becomes just ".csv" and
        /// TargetGuid returns a fresh Guid on every read.
        /// </summary>
        public CsvTraceData(ILogic logic, IMessenger messenger, ITraceResult traceResult)
        {
            Logic = logic;
            Messenger = messenger;
            TraceResult = traceResult;
        }

        /// <inheritdoc />
        public string Identifier => TraceResult?.GetSafeTraceExportFileName() + Extension;

        /// <inheritdoc />
        public string DataType => "TraceData";

        /// <inheritdoc />
        public Guid TargetGuid => TraceResult?.Id ?? Guid.NewGuid();

        /// <inheritdoc />
        public DataScope DataScope => DataScope.Project;

        /// <inheritdoc />
        public string Content()
        {
            StringWriter sw = new StringWriter();
            // The trace is passed back to its own handler together with true. With a null
            // TraceResult, text is null and Write adds nothing, so Content returns an empty
            // string.
            var text = TraceResult?.TraceDataFileHandler.SerialiseCsvData(TraceResult, true);
            sw.Write(text);
            return sw.ToString();
        }

        /// <inheritdoc />
        public Stream CreateDataStream()
        {
            return GenerateStreamFromString(Content());
        }

        public ILogic Logic { get; set; }

        public IMessenger Messenger { get; set; }

        private ITraceResult _traceResult;
        /// <summary>
        /// The setter only stores the value. Identifier, TargetGuid and Content read it on each
        /// call, so replacing it changes all three.
        /// </summary>
        public ITraceResult TraceResult
        {
            get => _traceResult;
            set
            {
                _traceResult = value;
            }
        }

        private Stream GenerateStreamFromString(string s)
        {
            MemoryStream memoryStream = new MemoryStream();
            // Flush pushes the buffered text into memoryStream and Position 0 rewinds it. The
            // writer stays undisposed, because disposing it would close the returned stream.
            StreamWriter streamWriter = new StreamWriter(memoryStream);
            streamWriter.Write(s);
            streamWriter.Flush();
            memoryStream.Position = 0;
            return memoryStream;
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }
    }
}
