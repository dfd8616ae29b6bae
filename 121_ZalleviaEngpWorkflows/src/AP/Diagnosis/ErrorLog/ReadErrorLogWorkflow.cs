/*
 * Reads the device error log from parameter 20192 through ReadParameterValueBytesWorkflow. Index 0
 * holds the entry count, and each index from 1 up to the count holds one entry. InnerRunAsync
 * reads the count first, then reads the entries one after another, and turns each into an
 * ApErrorLogEntry with a frame and optional trailing argument bytes. The result's success and
 * message come from the count read alone. OnFinishWorkflow wraps the base result and logs a debug
 * line on success.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using Zallevia.Engp.Workflows.ParameterOperations;

namespace Zallevia.Engp.Workflows.AP.Diagnosis.ErrorLog
{
    public class ReadErrorLogWorkflow : EngpWorkflowBase<IReadOnlyList<ApErrorLogEntry>>
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(ReadErrorLogWorkflow));

        /// <summary>
        /// Parameter that holds both the entry count at index 0 and the entries at index 1 upward.
        /// </summary>
        private const uint ErrorLogParameterId = 20192;
        /// <summary>
        /// Bytes of the fixed frame at the start of each entry; any bytes beyond it are that
        /// entry's arguments.
        /// </summary>
        private const int ErrorLogFrameSize = 32;
        private readonly ReadParameterValueBytesWorkflow _readParameterValueBytesWorkflow;

        public ReadErrorLogWorkflow(IEngpPackageIdProvider packageIdProvider) : base(packageIdProvider)
        {
            // Fixed reader for index 0, the entry count; it is built once and reused on every run.
            _readParameterValueBytesWorkflow = new ReadParameterValueBytesWorkflow(packageIdProvider, ErrorLogParameterId, 0);
        }

        public override string Description => "Read Error log";

        /// <summary>
        /// Only the count reader's categories are reported; the per-entry readers are the same
        /// workflow type with other indexes.
        /// </summary>
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => _readParameterValueBytesWorkflow.NeededMethodCategories;

        public override async Task<Result<IReadOnlyList<ApErrorLogEntry>>> InnerRunAsync(IEngpDevice engpDevice,
            List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null,
            CancellationToken ct = default)
        {
            IEngpWorkflowResult<byte[]> readParameterValueBytesResult = await _readParameterValueBytesWorkflow.ExecuteAsync(engpDevice, target, ct);
            IList<ApErrorLogEntry> diagnosisEntries = new List<ApErrorLogEntry>();
            innerMethodResults.AddRange(readParameterValueBytesResult.InnerResults);
            if (readParameterValueBytesResult.Successful)
            {
                // The first two bytes hold the count in the machine's byte order; a count of 0
                // skips the loop and yields an empty list.
                ushort errorLogEntriesCount = System.BitConverter.ToUInt16(readParameterValueBytesResult.Data, 0);
                for (int i = 1; i <= errorLogEntriesCount; i++)
                {
                    // Each entry needs its own reader because the index is fixed at construction;
                    // only the count read's inner results reach innerMethodResults.
                    var readParameterValueBytesWorkflow = new ReadParameterValueBytesWorkflow(PackageIdProvider, ErrorLogParameterId, (ushort)i);
                    var readDiagnosticTraceEntryValueBytesResult = await readParameterValueBytesWorkflow.ExecuteAsync(engpDevice, target, ct);
                    byte[] errorLogEntryData = readDiagnosticTraceEntryValueBytesResult.Data;
                    // An entry shorter than a frame becomes a default ApErrorLogEntry, so the list
                    // still has one item per index.
                    if (errorLogEntryData.Length < ErrorLogFrameSize)
                    {
                        diagnosisEntries.Add(new ApErrorLogEntry());
                        continue;
                    }

                    byte[] arguments = null;
                    // Example: a 40-byte entry gives an 8-byte arguments array copied from offset
                    // 32, while exactly 32 bytes leaves arguments null.
                    if (errorLogEntryData.Length - ErrorLogFrameSize > 0)
                    {
                        arguments = new byte[errorLogEntryData.Length - ErrorLogFrameSize];
                        System.Array.Copy(errorLogEntryData, ErrorLogFrameSize, arguments, 0, errorLogEntryData.Length - ErrorLogFrameSize);
                    }

                    // The frame receives the whole entry array, argument bytes included.
                    ApErrorLogFrame frame = new ApErrorLogFrame(errorLogEntryData);
                    // Entries are numbered from 0, so index 1 becomes entry 0.
                    diagnosisEntries.Add(new ApErrorLogEntry(i - 1, frame, arguments));
                }
            }

            return new Result<IReadOnlyList<ApErrorLogEntry>>()
            {
                Successful = readParameterValueBytesResult.Successful,
                Message = readParameterValueBytesResult.Message,
                Data = (IReadOnlyList<ApErrorLogEntry>)diagnosisEntries
            };
        }

        protected override IEngpWorkflowResult<IReadOnlyList<ApErrorLogEntry>> OnFinishWorkflow(Result<IReadOnlyList<ApErrorLogEntry>> innerWorkflowResult, IEnumerable<IEngpMethodResult> innerMethodResults)
        {
            var readApErrorLogWorkflowResult = base.OnFinishWorkflow(innerWorkflowResult, innerMethodResults);
            if (readApErrorLogWorkflowResult.Successful)
            {
                _logger.Debug("Error Log successfully read.");
            }

            return readApErrorLogWorkflowResult;
        }
    }
}
