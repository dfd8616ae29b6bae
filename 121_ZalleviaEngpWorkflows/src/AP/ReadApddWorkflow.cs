/*
 * Reads a compressed file from the device and returns it decompressed, trying the path
 * "/config/apdd" first and "/apfile/6" only when that read fails. Both reads go through read-file
 * workflows built by the overridable ReadFileWorkflowFactory, with the same block size limit,
 * device, target and cancellation token. Inner method results from the reads are appended to the
 * caller's list before the LZ decompression step.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using Zallevia.Engp.Workflows.FileOperations;
using Zallevia.LzCompression;

namespace Zallevia.Engp.Workflows.AP
{
    public class ReadApddWorkflow : EngpWorkflowBase<byte[]>
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("ReadApddWorkflow");
        private const string ApddFilename = "/config/apdd";
        private const string ApddFilenameFallback = "/apfile/6";
        private const ushort MaxBlockSize = 392;

        public override string Description => "Read AP Device Description";
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => Array.Empty<MethodCategory>();

        /// <summary>
        /// Virtual and settable so another factory can replace the one that builds the file-reading
        /// workflows.
        /// </summary>
        protected internal virtual ReadFileWorkflowFactory ReadFileWorkflowFactory { get; set; } = new ReadFileWorkflowFactory();

        public ReadApddWorkflow(IEngpPackageIdProvider packageIdProvider)
            : base(packageIdProvider) { }

        public override async Task<Result<byte[]>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults,
            EngpMethodTarget? target = null, CancellationToken ct = default)
        {
            var readApddWf = ReadFileWorkflowFactory.CreateReadFileWorkflow(PackageIdProvider, ApddFilename, MaxBlockSize);
            var readApddWfResult = await readApddWf.ExecuteAsync(engpDevice, target, ct);

            // Stays null when the primary read failed and is then filled only from a successful
            // fallback read, so the decompress step runs only after one of the reads succeeded.
            var compressedApddBytes = readApddWfResult.Successful ? readApddWfResult.Data : null;

            // Attempt to read from fallback filename on failure
            if (!readApddWfResult.Successful)
            {
                var readApddWfFallback = ReadFileWorkflowFactory.CreateReadFileWorkflow(PackageIdProvider, ApddFilenameFallback, MaxBlockSize);
                var readApddWfFallbackResult = await readApddWfFallback.ExecuteAsync(engpDevice, target, ct);
                innerMethodResults.AddRange(readApddWfFallbackResult.InnerResults);

                if (!readApddWfFallbackResult.Successful)
                {
                    // When both reads fail, the fallback's inner results come first and the
                    // primary's follow, and the returned failure is the fallback's, converted by
                    // ToResult.
                    innerMethodResults.AddRange(readApddWfResult.InnerResults);
                    return readApddWfFallbackResult.ToResult();
                }

                compressedApddBytes = readApddWfFallbackResult.Data;
            }
            else
            {
                innerMethodResults.AddRange(readApddWfResult.InnerResults);
            }

            // Decompress received APDD file
            _logger.Info("Decompressing APDD file ...");

            // Success is set from the read alone, and the decompressed bytes become the data.
            return new Result<byte[]>
            {
                Successful = true,
                Data = LzCompression.LzCompression.DecompressLzX86(compressedApddBytes)
            };
        }
    }
}
