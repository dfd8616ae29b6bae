/*
 * Packs a trace result into a zip archive with two entries, a raw CSV and a JSON metadata
 * document, and unpacks such an archive back into a trace result. Initialise passes the messenger
 * and logic on to the CSV and JSON helpers, then asks the messenger for data type, physical
 * quantity and diagnosis definitions and stores them on the JSON helper. Serialise builds both
 * entries on concurrent tasks, waits for them, and zips them with the handler returned by the
 * architecture-specific delegate; each stage reports its duration as a SaveProjectTime message.
 * Deserialise reads the metadata first and lets the CSV helper fill that result with data.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.LogicBase.TraceRecord;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
 using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Zallevia.Tool.Drives.LogicBase.Exceptions;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace
{
    public abstract class TraceDataFileHandler : ITraceDataFileHandler
    {
        private readonly ArchitectureSpecificRequestDelegate _architectureSpecificRequestDelegate;
        /// <summary>
        /// Serialise writes exactly these two entry names and Deserialise requires both, so
        /// changing either breaks reading archives written with the old name.
        /// </summary>
        private readonly String _rawCsvKey = "raw.csv";
        private readonly String _metainfoJsonKey = "metainfo.json";

        public TraceDataFileHandler(TraceDataCsvFileHandler? csvHandler, ITraceDataJsonFileHandler? jsonHandler, ArchitectureSpecificRequestDelegate? architectureSpecificRequestDelegate)
        {
            _architectureSpecificRequestDelegate = architectureSpecificRequestDelegate;
            CsvFileHandler = csvHandler;
            JsonFileHandler = jsonHandler;
        }
        public ILogic? Logic { get; set; }
        public IMessenger? Messenger { get; set; }
        public ITraceDataJsonFileHandler? JsonFileHandler { get; }
        
        public TraceDataCsvFileHandler? CsvFileHandler { get; }

        public void Initialise(IMessenger? messenger, ILogic? logic)
        {
            Messenger = messenger;
            Logic = logic;
            CsvFileHandler?.Initialise(messenger, logic);
            JsonFileHandler?.Initialise(messenger, logic);

            // These locals are set only inside the request callbacks and read right after
            // SendRequest returns, so a list reaches the JSON handler only if its callback has
            // already run by then.
            IEnumerable<IDataTypeDefinition>? availableDataTypes = null;
            Messenger?.SendRequest(MessageTypeDefines.DataTypeDefinitionsRequest, new RequestMessageArgs<IEnumerable<IDataTypeDefinition>>(result =>
            {
                availableDataTypes = result?.ToList();
            }));
            IEnumerable<IPhysicalQuantity>? quantities = null;
            Messenger?.SendRequest(MessageTypeDefines.PhysicalQuantitiesRequest, new RequestMessageArgs<IEnumerable<IPhysicalQuantity>>(result =>
            {
                quantities = result?.ToList();
            }));
            IEnumerable<IDiagnosisDefinition>? diagDefinitions = null;
            Messenger?.SendRequest(MessageTypeDefines.DiagnosisDefinitionsRequest, new RequestMessageArgs<IEnumerable<IDiagnosisDefinition>>(result =>
            {
                diagDefinitions = result?.ToList();
            }));

            // Each list is assigned only when non-null, so a request that yields nothing leaves
            // the handler's previously stored definitions in place.
            if (JsonFileHandler is not null)
            {
                if (availableDataTypes is not null)
                {
                    JsonFileHandler.AvailableDataTypes = availableDataTypes?.ToList();
                }

                if (quantities is not null)
                {
                    JsonFileHandler.AvailableQuantities = quantities?.ToList();
                }

                if (diagDefinitions is not null)
                {
                    JsonFileHandler.AvailableDiagnosisDefinitions = diagDefinitions?.ToList();
                }
            }
        }

        public byte[]? Serialise(ITraceResult traceResult)
        {
            // Tasks built with the constructor are cold; they begin only at the explicit Start
            // calls below, after both have been created.
            var rawCsvTask = new Task<byte[]?>(() =>
            {
                // The two DateTime.Now tick readings bracket the CSV work, and the message text
                // names the stage and the trace so timings can be told apart.
                var sw1 = DateTime.Now.Ticks;
                var data = CsvFileHandler.SerialiseCreateCsv(traceResult, TraceExportType.Raw);
                var bytes = Encoding.UTF8.GetBytes(data);
                var timeMeasureInformation = new TimeMeasureInformation(sw1, DateTime.Now.Ticks,
                    typeof(TraceDataFileHandler).Name + "." + nameof(Serialise) + "() - " + $"RawData:{traceResult.Name}");
                Messenger?.Send(MessageTypeDefines.SaveProjectTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Information, loggingMessage: timeMeasureInformation.DisplayText));
                return bytes;
            });

            var metadataTask = new Task<byte[]?>(() =>
            {
                var sw2 = DateTime.Now.Ticks;
                var data = JsonFileHandler.Serialise(traceResult);
                var bytes = Encoding.UTF8.GetBytes(data);
                var timeMeasureInformation = new TimeMeasureInformation(sw2, DateTime.Now.Ticks,
                    typeof(TraceDataFileHandler).Name + "." + nameof(Serialise) + "() - " + $"MetaData:{traceResult.Name}");
                Messenger?.Send(MessageTypeDefines.SaveProjectTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Information, loggingMessage: timeMeasureInformation.DisplayText));
                return bytes;
            });

            rawCsvTask.Start();
            metadataTask.Start();

            // Blocks the calling thread until both entries exist; an exception in either task is
            // rethrown here as an AggregateException, before any zipping.
            Task.WhenAll(rawCsvTask, metadataTask).Wait();

            var files = new Dictionary<string, byte[]?>()
            {
                {_rawCsvKey, rawCsvTask.Result },
                {_metainfoJsonKey, metadataTask.Result },
            };

            var sw = DateTime.Now.Ticks;
            // If the delegate is null or returns null, resultBytes is null and Serialise returns
            // null even though both entries were already built.
            var resultBytes = _architectureSpecificRequestDelegate?.  Invoke()?.ZipContainerHandler.ZipDeflateCompress(files);
            var timeMeasureInformation3 = new TimeMeasureInformation(sw, DateTime.Now.Ticks,
                typeof(TraceDataFileHandler).Name + "." + nameof(Serialise) + "() - " + $"Zipping: {traceResult.Name}");
            Messenger?.Send(MessageTypeDefines.SaveProjectTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation3, LoggingLevel.Information, loggingMessage: timeMeasureInformation3.DisplayText));

            return resultBytes;
        }

        /// <summary>
        /// True selects the Full export and false the OneByteCyclicValues export; the Raw type is
        /// used only inside the archive written by Serialise.
        /// </summary>
        public string SerialiseCsvData(ITraceResult traceResult, bool fullExport)
        {
            return CsvFileHandler.SerialiseCreateCsv(traceResult, fullExport ? TraceExportType.Full : TraceExportType.OneByteCyclicValues);
        }

        public ITraceResult? Deserialise(byte[] dataBytes)
        {
            // Re-runs Initialise with the current messenger and logic when definitions are
            // missing; diagnosis definitions are not part of this check.
            if (JsonFileHandler.AvailableDataTypes is null || JsonFileHandler.AvailableQuantities is null)
            {
                Initialise(Messenger, Logic);
            }

            var files = _architectureSpecificRequestDelegate?.Invoke()?.ZipContainerHandler.Uncompress(dataBytes);
            // The archive must hold exactly two entries: one with a third entry returns null even
            // when both expected names are present.
            if (files is null || files.Keys.Count != 2)
            {
                return null;
            }

            byte[]? csvData = null;
            byte[]? metaData = null;

            if (!files.TryGetValue(_rawCsvKey, out csvData))
            {
                return null;
            }

            if (!files.TryGetValue(_metainfoJsonKey, out metaData))
            {
                return null;
            }

            // Splitting on both separators accepts LF and CRLF line endings, and
            // RemoveEmptyEntries drops blank lines, including a trailing one.
            var lines = Encoding.UTF8.GetString(csvData).Split(new[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var metaDataJson = Encoding.UTF8.GetString(metaData);

            // The metadata result is handed to the CSV deserialiser, which returns the result to
            // use; only a null at this stage throws, whereas archive-structure problems above
            // return null.
            var result = JsonFileHandler.Deserialise(metaDataJson);

            result = CsvFileHandler.Deserialise(lines, result);

            if (result is null)
            {
                throw new TraceResultParseException();
            }

            // Attaches this handler's messenger so the restored trace can send messages.
            result.Messenger = Messenger;

            return result;
        }

        /// <summary>
        /// Uses the caller's messenger and logic rather than the ones stored by Initialise.
        /// </summary>
        public ITraceResult? DeserialiseCsvData(IEnumerable<string> lines, string? fileName, IMessenger? messenger, ILogic? logic)
        {
            return CsvFileHandler.DeserialiseDataSeriesByCsv(lines, fileName, messenger, logic);
        }
    }
}
