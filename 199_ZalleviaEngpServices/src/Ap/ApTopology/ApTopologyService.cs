/*
 * Reads the AP topology file from a device and turns it into a topology model. ScanTopologyAsync
 * reads the file through the file service in blocks no larger than the device buffer or 65535
 * bytes. It then passes the bytes to an interpreter from the factory, and the interpreter's
 * GetTopology result becomes the data. The file read's results are kept as inner results, and the
 * finally block sets them and updates the success flag with the token, so early returns and caught
 * exceptions also produce a fully built result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services;
using Zallevia.Engp.Contract.Services.Ap.ApTopology.ApTopologyService;
using Zallevia.Engp.Contract.Services.Ap.ApTopology.Interpreter;
using Zallevia.Engp.Contract.Services.File;
using Zallevia.Engp.Services.Ap.ApTopology.Interpreter;
using Zallevia.Engp.Services.File;
using Zallevia.ToolSuite.SDK.Threading;
using ApTopologyModel = Zallevia.Engp.Contract.Services.Ap.ApTopology.ApTopologyService.ApTopology;

namespace Zallevia.Engp.Services.Ap.ApTopology
{
    public class ApTopologyService : IApTopologyService
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(ApTopologyService));

        private const string ApTopologyFilename = "/config/aptopology";

        public ApTopologyService(IEngpPackageIdProvider packageIdProvider)
        {
            if (packageIdProvider == null)
            {
                throw new ArgumentNullException(nameof(packageIdProvider));
            }

            // Both collaborators are created here but have public setters, so they can be replaced
            // before a scan. If one is set to null, the scan fails inside the try and the error
            // ends up in the result message.
            FileService = new FileService(packageIdProvider);
            ApTopologyFileInterpreterFactory = new ApTopologyFileInterpreterFactory();
        }

        public IApTopologyFileInterpreterFactory ApTopologyFileInterpreterFactory { get; set; }

        public IFileService FileService { get; set; }

        public async Task<IEngpServiceResultExt<ApTopologyModel>> ScanTopologyAsync(IEngpDevice engpDevice,
            EngpMethodTarget target = null,
            IProgress<BasicProgressData> scanProgress = null,
            CancellationToken ct = default)
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }
            await TaskContext.ToThreadPool();

            var scanInfoMsg = "AP topology";
            _logger?.Info($"Scanning {scanInfoMsg} ...");

            var innerServiceResults = new List<IEngpServiceResult>();
            var getTopologyResult = new EngpServiceResultExt<ApTopologyModel>();
            try
            {
                // The block size is clamped to ushort: a device buffer of 100000 gives 65535,
                // while one of 1024 stays 1024.
                var engpDeviceSupportedBufferSize = engpDevice.SupportedBufferSize;
                ushort readRequestBlockSize;
                if (engpDeviceSupportedBufferSize > ushort.MaxValue)
                {
                    readRequestBlockSize = ushort.MaxValue;
                }
                else
                {
                    readRequestBlockSize = (ushort)engpDeviceSupportedBufferSize;
                }

                // Progress<byte> posts this handler through the synchronization context captured
                // when it is created, or to the thread pool when there is none, so percentage logs
                // may appear after the read's await has returned.
                void ProgressAction(byte progress)
                {
                    _logger?.Info($"{progress}%");
                }

                var readNetworkConfigFileResult = await FileService.ReadFileAsync(engpDevice,
                    ApTopologyFilename,
                    readRequestBlockSize,
                    target,
                    new Progress<byte>(ProgressAction),
                    ct);

                innerServiceResults.AddRange(readNetworkConfigFileResult.AggregateResults());

                // Cancellation or a failed read returns the result without Data. The finally block
                // still fills InnerResults and updates the flag before the caller gets the result.
                if (ct.IsCancellationRequested || !readNetworkConfigFileResult.Successful)
                {
                    return getTopologyResult;
                }

                var topology = ApTopologyFileInterpreterFactory.CreateInterpreter(readNetworkConfigFileResult.Data)
                    .GetTopology();

                getTopologyResult.Data = topology;
            }
            catch (Exception ex)
            {
                // Every exception, cancellation included, is caught and stored in the message
                // instead of being rethrown, so callers must check Successful and Message rather
                // than catch exceptions.
                getTopologyResult.Message = ex.ToString();
                _logger?.Error($"Failed to scan {scanInfoMsg}.\n{ex}");
            }
            finally
            {
                getTopologyResult.InnerResults = innerServiceResults.ToArray();
                getTopologyResult.UpdateExtServiceResultSuccessfulFlag(ct);

                if (getTopologyResult.Successful)
                {
                    _logger?.Info($"Successfully scanned {scanInfoMsg}");
                }
            }

            return getTopologyResult;
        }
    }
}
