/*
 * Wraps a CSV file version handler as a project-scoped tool data set, so the device parameters it
 * renders can be saved under the handler's file name and version. Content asks the handler to
 * write into a StringWriter. CreateDataStream turns that text into a rewound in-memory stream and
 * reports, through the messenger at debug level, how long the whole step took. The class is
 * abstract but declares nothing abstract or virtual, so a derived type only chooses which handler
 * to pass in.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    public abstract class CsvDeviceParametersData : IToolDataSet, IDisposable
    {
        private readonly IMessenger _messenger;

        /// <summary>
        /// Stays an empty list; nothing in this class adds entries to it.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        public CsvDeviceParametersData(IMessenger messenger, CsvFileVersionHandlerBase controllerParametersCsvStringHandler)
        {
            // Neither argument is checked: a null messenger only skips the timing report, while a
            // null handler makes Identifier, DataType and Content throw on first use.
            _messenger = messenger;
            ControllerParametersCsvStringHandler = controllerParametersCsvStringHandler;
        }

        public CsvFileVersionHandlerBase ControllerParametersCsvStringHandler { get; }

        /// <inheritdoc />
        public string Identifier => ControllerParametersCsvStringHandler.FileName;

        /// <inheritdoc />
        public string DataType => ControllerParametersCsvStringHandler.Version;

        /// <inheritdoc />
        public Guid TargetGuid => Guid.Parse("9ECE78BE-064C-47AA-8AD2-E2C54AA6C420");

        /// <inheritdoc />
        public DataScope DataScope => DataScope.Project;


        /// <inheritdoc />
        public string Content()
        {
            StringWriter sw = new StringWriter();
            // The handler writes all of its text into sw, so the returned string is exactly what
            // the handler produced; null is passed as its second argument.
            ControllerParametersCsvStringHandler.AddContentTo(sw, null);
            return sw.ToString();

        }

        /// <inheritdoc />
        public Stream CreateDataStream()
        {
            // DateTime.Now ticks are 100 ns units, so a gap of 2,000,000 ticks means 200 ms; the
            // span covers both rendering the text and copying it into the stream.
            long start = DateTime.Now.Ticks;
            Stream dataStreamCreated = GenerateStreamFromString(Content());
            TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(start, DateTime.Now.Ticks, $"DeviceParameterData.{nameof(CreateDataStream)}(): {Identifier}");
            _messenger?.Send(MessageTypeDefines.SaveProjectTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));

            return dataStreamCreated;
        }
        private System.IO.Stream GenerateStreamFromString(string s)
        {
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(memoryStream);
            streamWriter.Write(s);
            // Flush moves the writer's buffered characters into memoryStream, and without it the
            // stream could still be empty. Rewinding to 0 lets the reader start at the first byte.
            // The writer is not disposed, because disposing it would also close memoryStream.
            streamWriter.Flush();
            memoryStream.Position = 0;
            return memoryStream;
        }

        /// <summary>
        /// Holds no resources; each stream from CreateDataStream is separate and is disposed by
        /// whoever received it.
        /// </summary>
        public void Dispose() { }
    }
}
