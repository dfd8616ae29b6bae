/*
 * Carries the optional device XML text as a project-scoped data set saved under the fixed name
 * OptionalDeviceFile.xml. The constructor fetches the text once from the logic. When text comes
 * back, it asks the architecture's schema validator factory for a validator matching that XML, and
 * the validator's Version is reported as DataType. Content hands back the stored text, and
 * CreateDataStream encodes it into a rewound memory stream and sends the elapsed time as a debug
 * SaveProjectTime message. IsAvailable reports whether any text was obtained.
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
    public class OptionalDeviceFileData : IToolDataSet, IDisposable
    {
        private readonly IMessenger _messenger;

        public const string OptionalDeviceFile = "OptionalDeviceFile.xml";

        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// None of the arguments is checked, and every access is guarded, so nulls just leave
        /// FileContent or SchemaValidator unset.
        /// </summary>
        public OptionalDeviceFileData(ILogic logic, IMessenger messenger, IArchitectureSpecific architectureSpecific)
        {
            _messenger = messenger;
            Logic = logic;
            ArchitectureSpecific = architectureSpecific;

            // Get content of the file.
            FileContent = Logic?.GetOptionalDeviceXmlText();
            // A validator is only requested for real text; otherwise DataType is an empty string.
            if (FileContent != null)
            {
                SchemaValidator = ArchitectureSpecific?.SchemaValidatorFactory?.GetSchemaValidatorFor(FileContent);
            }
        }

        /// <summary>
        /// Chosen in the constructor only. Replacing FileContent afterwards keeps this validator,
        /// so DataType may still refer to the first text.
        /// </summary>
        public ISchemaValidator SchemaValidator { get; set; }

        public string FileContent { get; set; }

        public ILogic Logic { get; }

        public IArchitectureSpecific ArchitectureSpecific { get; set; }

        /// <inheritdoc />
        public string Identifier => OptionalDeviceFile;

        /// <inheritdoc />
        public string DataType => SchemaValidator?.Version ?? "";

        /// <inheritdoc />
        public Guid TargetGuid => Guid.Parse("e5402400-17fb-49a8-937c-2b278e5800ed");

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
            // A null FileContent makes the writer write nothing, giving an empty stream; the
            // timing covers only this encoding.
            Stream dataStreamCreated = GenerateStreamFromString(Content());
            TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(start, DateTime.Now.Ticks, $"{nameof(OptionalDeviceFileData)}.{nameof(CreateDataStream)}(): {Identifier}");
            _messenger?.Send(MessageTypeDefines.SaveProjectTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));
            return dataStreamCreated;
        }

        /// <inheritdoc />
        public bool IsAvailable => FileContent != null;

        private Stream GenerateStreamFromString(string s)
        {
            MemoryStream memoryStream = new MemoryStream();
            // Flush transfers the buffered characters into memoryStream and Position 0 rewinds it.
            // Leaving the writer undisposed keeps the returned stream open.
            StreamWriter streamWriter = new StreamWriter(memoryStream);
            streamWriter.Write(s);
            streamWriter.Flush();
            memoryStream.Position = 0;
            return memoryStream;
        }

        /// <summary>
        /// No resources are held; the caller disposes each returned stream.
        /// </summary>
        public void Dispose() { }
    }
}
