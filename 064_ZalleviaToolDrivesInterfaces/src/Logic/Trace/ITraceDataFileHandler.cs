using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.Trace
{
    /// <summary>
    /// Contract for trace file handling, both binary and CSV.
    /// </summary>
    public interface ITraceDataFileHandler
    {
        void Initialise(IMessenger messenger, ILogic logic);

        byte[] Serialise(ITraceResult traceResult);

        /// <summary>
        /// When fullExport is false, the output holds less than a full export.
        /// </summary>
        string SerialiseCsvData(ITraceResult traceResult, bool fullExport);

        /// <summary>
        /// Reverses Serialise, taking the bytes it produced.
        /// </summary>
        ITraceResult Deserialise(byte[] dataBytes);

        ITraceResult DeserialiseCsvData(IEnumerable<string> lines, string fileName, IMessenger messenger, ILogic logic);

    }

    /// <summary>
    /// Full, Copy and Raw are the content variants a trace export can take.
    /// </summary>
    public enum TraceExportType
    {
        Full,
        Copy,
        Raw,
        // Export kinds the trace CSV handler (066) writes: Standard is the full export, Generic the raw one (the signals line
        // the trace file reads its columns by); legacy and one-byte cyclic value files besides
        Standard = Full,
        Generic = Raw,
        Legacy = Raw + 2,
        OneByteCyclicValues = Raw + 3,
    }
}
