/*
 * Names used for trace files: extensions that include their leading dot, and prefixes for single
 * and multi trace record names.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization
{
    public static class TraceSerializationDefines
    {
        public const string FmdExtension = ".fmd";
        public const string MfmdExtension = ".mfmd";
        public const string CsvExtension = ".csv";

        public const string TraceRecordPrefix = "TR_";
        public const string MultiTraceRecordPrefix = "MTR_";
    }
}
