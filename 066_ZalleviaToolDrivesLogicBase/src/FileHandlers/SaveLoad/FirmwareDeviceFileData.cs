/*
 * Carries the firmware device XML text as a project-scoped data set saved under the fixed name
 * FirmwareDeviceFile.xml. The constructor reads the text once from the logic. When text comes
 * back, it asks the architecture's schema validator factory for a validator matching that XML, and
 * the validator's Version becomes DataType. Content returns the stored text, and CreateDataStream
 * encodes it into a rewound memory stream and sends the elapsed time as a debug SaveProjectTime
 * message. IsAvailable tells callers whether any text was obtained.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    public class FirmwareDeviceFileData : IToolDataSet, IDisposable
    {
        private readonly IMessenger _messenger;

        public const string FirmwareDeviceFile = "FirmwareDeviceFile.xml";

        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Any of the three arguments may be null, since each access is guarded; that only leaves
        /// FileContent or SchemaValidator null.
        /// </summary>
        public FirmwareDeviceFileData(ILogic logic, IMessenger messenger, IArchitectureSpecific architectureSpecific)
        {
            _messenger = messenger;
            Logic = logic;
            ArchitectureSpecific = architectureSpecific;

            // Get content of the file.
            FileContent = Logic?.GetFirmwareDeviceXmlText();
            // The validator is only looked up when there is text. With no text, DataType falls
            // back to an empty string.
            if (FileContent != null)
            {
                SchemaValidator = ArchitectureSpecific?.SchemaValidatorFactory?.GetSchemaValidatorFor(FileContent);
            }
        }

        /// <summary>
        /// Set only in the constructor here. Assigning FileContent later does not choose a new
        /// validator, so DataType can still describe the earlier text.
        /// </summary>
        public ISchemaValidator SchemaValidator { get; set; }

        public string FileContent { get; set; }

        public ILogic Logic { get; }

        public IArchitectureSpecific ArchitectureSpecific { get; set; }

        /// <inheritdoc />
        public string Identifier => FirmwareDeviceFile;

        /// <inheritdoc />
        public string DataType => SchemaValidator?.Version ?? "";

        /// <inheritdoc />
        public Guid TargetGuid => Guid.Parse("90365242-b53d-4d39-95b9-5a49b267728f");

        /// <inheritdoc />
        public DataScope DataScope => DataScope.Project;

        /// <inheritdoc />
        public string Content()
        {
            return FileContent;
        }

        /// <inheritdoc />
        public Stream CreateDataStream()
        {
            long start = DateTime.Now.Ticks;
            // When FileContent is null, the writer writes nothing and the returned stream is
            // empty. The timed span covers only this encoding step.
            Stream dataStreamCreated = GenerateStreamFromString(Content());
            TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(start, DateTime.Now.Ticks, $"{nameof(FirmwareDeviceFileData)}.{nameof(CreateDataStream)}(): {Identifier}");
            _messenger?.Send(MessageTypeDefines.SaveProjectTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));
            return dataStreamCreated;
        }

        /// <inheritdoc />
        public bool IsAvailable => FileContent != null;

        private Stream GenerateStreamFromString(string s)
        {
            MemoryStream memoryStream = new MemoryStream();
            // Flush moves buffered text into memoryStream and Position 0 rewinds it for the
            // reader. The writer is not disposed, because that would close the returned stream.
            StreamWriter streamWriter = new StreamWriter(memoryStream);
            streamWriter.Write(s);
            streamWriter.Flush();
            memoryStream.Position = 0;
            return memoryStream;
        }

        /// <summary>
        /// Holds nothing to release; callers dispose the streams they receive.
        /// </summary>
        public void Dispose() { }
    }
}
