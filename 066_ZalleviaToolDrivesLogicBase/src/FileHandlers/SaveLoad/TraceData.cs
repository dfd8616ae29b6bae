/*
 * Saves one trace result in binary form, named after the trace with a .fmd extension and keyed by
 * the trace's id. Content asks the trace's own file handler to serialise it to bytes and reports
 * that duration. CreateDataStream wraps those bytes in a memory stream and reports again, so one
 * call sends two SaveProjectTime debug messages, and the outer span includes the inner one. Logic
 * is stored but not read in this class.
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
    public class TraceData : IBinaryToolDataSet
    {
        private const string Extension = ".fmd";

        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// No argument is checked. A null traceResult gives the Identifier ".fmd" and a new Guid
        /// each time TargetGuid is read.
        /// </summary>
        public TraceData(ILogic logic, IMessenger messenger, ITraceResult traceResult)
        {
            Logic = logic;
            Messenger = messenger;
            TraceResult = traceResult;
        }

        /// <inheritdoc />
        public string Identifier => TraceResult?.GetSafeTraceExportFileName() + Extension;

        /// <inheritdoc />
        public string DataType => "FmdTraceData";

        /// <inheritdoc />
        public Guid TargetGuid => TraceResult?.Id ?? Guid.NewGuid();

        /// <inheritdoc />
        public DataScope DataScope => DataScope.Project;

        public ILogic Logic { get; set; }

        public IMessenger Messenger { get; set; }

        private ITraceResult _traceResult;
        /// <summary>
        /// Identifier, TargetGuid and Content read this on every call, so replacing the trace
        /// changes all of them.
        /// </summary>
        public ITraceResult TraceResult
        {
            get => _traceResult;
            set
            {
                _traceResult = value;
            }
        }


        /// <inheritdoc />
        public void Dispose()
        {
        }

        public Stream CreateDataStream()
        {
            long start = DateTime.Now.Ticks;
            // Content must yield bytes here. With a null TraceResult it returns null, and the
            // MemoryStream constructor throws ArgumentNullException.
            Stream dataStreamCreated = CreateDataStreamFromBytes(Content());
            TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(start, DateTime.Now.Ticks, $"{nameof(TraceData)}.{nameof(CreateDataStream)}(): {Identifier}");
            Messenger?.Send(MessageTypeDefines.SaveProjectTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));

            return dataStreamCreated;
        }

        public Stream CreateDataStreamFromBytes(byte[] content)
        {
            // A MemoryStream built over an array has the array's length and cannot grow; it starts
            // reading at position 0.
            MemoryStream memoryStream = new MemoryStream(content) { Position = 0 };
            return memoryStream;
        }

        public byte[] Content()
        {
            long start = DateTime.Now.Ticks;
            // Serialisation is delegated to the handler held by the trace itself, which receives
            // the trace back as its argument. Only this step is inside the inner timing.
            byte[] content = TraceResult?.TraceDataFileHandler.Serialise(TraceResult);
            TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(start, DateTime.Now.Ticks, $"{nameof(TraceData)}.{nameof(Content)}(): {Identifier}");
            Messenger?.Send(MessageTypeDefines.SaveProjectTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));

            return content;
        }
    }
}
