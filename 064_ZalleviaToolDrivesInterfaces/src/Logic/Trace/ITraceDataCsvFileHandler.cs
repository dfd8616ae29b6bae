/*
 * Converts trace results to and from CSV. Reading takes text lines and a file name, writing takes
 * a TraceExportType, and Initialise takes messenger and logic.
 */
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.Trace
{
    public interface ITraceDataCsvFileHandler
    {
        void Initialise(IMessenger messenger, ILogic logic);

        ITraceResult DeserialiseDataSeriesByCsv(IEnumerable<string> lines, string fileName, IMessenger messenger, ILogic logic);

        string SerialiseCreateCsv(ITraceResult traceResult, TraceExportType exportType);
    }
}
