/*
 * Runs a gateway device topology scan in three steps and returns the scanned device. First it asks
 * the device to start a scan, which yields a topology file name. Then a read-file workflow reads
 * that file from the same device. Finally an interpreter built from the file data produces the
 * device object. Progress reports, when a sink is given, climb from 33 to 95 percent across these
 * steps. Every method result collected along the way ends up in the workflow result's inner
 * results.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Services.Methods;
using Zallevia.Engp.Services.Methods.Engt;
using Zallevia.Engp.Services.Workflows.FileOperations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Zallevia.Engp.Services.ExceptionMessages;

namespace Zallevia.Engp.Services.Workflows.Engt
{
    /// <summary>
    /// Required method:
    /// - StartEngtTopologyScan method: One method implementation is needed from this list:
    ///   - 20100 Start Engt Topology Scan
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class ScanEngtGatewayDeviceWorkflow : EngpWorkflowBase<Zallevia.Engt.Contract.EngtTopology.EngtDevice>
    {
        /// <summary>
        /// Optional progress sink; when it is null no progress is reported, so every use goes
        /// through a null check.
        /// </summary>
        private readonly IProgress<Zallevia.Engt.Contract.EngtTopology.EngtScanProgress> _scanProgress;

        public ScanEngtGatewayDeviceWorkflow(IEngpPackageIdProvider packageIdProvider,
            IProgress<Zallevia.Engt.Contract.EngtTopology.EngtScanProgress> scanProgress = null)
               : base(packageIdProvider)
        {
            _scanProgress = scanProgress;
            // Default factories are created here, and their public setters let them be replaced
            // before RunAsync is called.
            EngtTopologyFileInterpreterFactory = new Services.Engt.Interpreter.EngtTopologyFileInterpreterFactory();
            ReadFileWorkflowFactory = new ReadFileWorkflowFactory();
        }

        /// <summary>
        /// For easier mock injection
        /// </summary>
        public virtual ReadFileWorkflowFactory ReadFileWorkflowFactory { get; set; }

        public Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreterFactory EngtTopologyFileInterpreterFactory { get; set; }

        public override string Description => "Scan ENGT Gateway Device";

        /// <summary>
        /// A single group that holds only method 20100, so the device must list that method.
        /// </summary>
        protected override IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> NeededMethods =>
            new List<List<EngpMethodDescription>>
            {
                new List<EngpMethodDescription>
                {
                    StartEngtTopologyScanMethod20100.MethodDescription
                }
            };

        internal override async Task<EngpWorkflowResult<Zallevia.Engt.Contract.EngtTopology.EngtDevice>> RunAsync(Contract.IEngpDevice engpDevice, Contract.EngpMethodTarget target = null,
            CancellationToken ct = default)
        {
            var workflowResult = new EngpWorkflowResult<Zallevia.Engt.Contract.EngtTopology.EngtDevice>();
            var innerMethodResults = new List<IEngpMethodResult>();
            Zallevia.Engt.Contract.EngtTopology.EngtDevice scannedDevice = null;
            try
            {
                // The start step's Data carries the topology file name that the read step needs.
                var startTopologyScanMethodResult = await StartEngtTopologyScanAsync(
                    engpDevice.SupportedMethods,
                    engpDevice.SupportedEngpVersion,
                    engpDevice.ComChannel,
                    target, ct);
                innerMethodResults.Add(startTopologyScanMethodResult);

                // Cancellation or a failed start stops the run before any file is read, and the
                // start step's message is kept; the finally block still runs on this early return.
                if (ct.IsCancellationRequested || !startTopologyScanMethodResult.Successful)
                {
                    workflowResult.Message = startTopologyScanMethodResult.Message;
                    return workflowResult;
                }

                var topologyFileName = startTopologyScanMethodResult.Data;
                // This exception is caught below, so a missing file name ends up as the workflow
                // message rather than escaping.
                if (string.IsNullOrEmpty(topologyFileName))
                {
                    throw new Exception("Unable to read topology filename!");
                }

                _scanProgress?.Report(new Zallevia.Engt.Contract.EngtTopology.EngtScanProgress
                {
                    Percentage = 33,
                    Message = "Reading ENGT topology file ..."
                });

                // The file-read sink is only built when an outer sink exists. Progress<T> runs
                // each callback through the synchronization context captured here, or the thread
                // pool if there is none.
                var fileReadProgress = (_scanProgress == null)
                    ? null
                    : new Progress<byte>(progress =>
                    {
                        // 0..100% progress of reading the topology file equates to 33..65% progress of this workflow.
                        var percentage = 33f + 0.32f * progress; 
                        // Example: file progress 50 gives 33 + 16 = 49, and 100 gives 65. The byte
                        // cast truncates, so progress 1 (33.32) reports 33. These reports carry no
                        // message.
                        _scanProgress.Report(new Zallevia.Engt.Contract.EngtTopology.EngtScanProgress
                        {
                            Percentage = (byte)percentage,
                        });
                    });
                // The read workflow gets this workflow's package id provider and the file name,
                // and it runs against the same device, target and token.
                var readFileWorkflow = ReadFileWorkflowFactory.CreateReadFileWorkflow(
                    PackageIdProvider, topologyFileName, null,
                    fileReadProgress);
                var readFileWorkflowResult = await readFileWorkflow.ExecuteAsync(engpDevice, target, ct);
                // The read workflow's inner results are added flat, so the final list holds the
                // start step followed by every read step.
                innerMethodResults.AddRange(readFileWorkflowResult.InnerResults);

                if (ct.IsCancellationRequested || !readFileWorkflowResult.Successful)
                {
                    workflowResult.Message = readFileWorkflowResult.Message;
                    return workflowResult;
                }

                _scanProgress?.Report(new Zallevia.Engt.Contract.EngtTopology.EngtScanProgress
                {
                    Percentage = 95,
                    Message = "Parsing ENGT topology file ..."
                });
                _logger?.Info("Parsing ENGT topology file ...");
                // The interpreter is built from the read workflow's Data, and the device it
                // returns is held back until the success flag has been decided.
                var topologyFileInterpreter = EngtTopologyFileInterpreterFactory.CreateInterpreter(readFileWorkflowResult.Data);
                scannedDevice = topologyFileInterpreter.GetDevice();
            }
            catch (Exception e)
            {
                // Any exception, including one from the interpreter, is stored as its full text,
                // stack trace included.
                workflowResult.Message = e.ToString();
            }
            finally
            {
                // The finally block runs on every path (success, early return or exception), so
                // inner results and the success flag are always filled in.
                workflowResult.InnerResults = innerMethodResults.ToArray();
                workflowResult.UpdateEngpWorkflowResultSuccessfulFlag(ct);

                // Data is set only when the updated flag is true; otherwise it stays at its
                // default.
                if (workflowResult.Successful)
                {
                    workflowResult.Data = scannedDevice;
                }
            }
            return workflowResult;
        }

        /// <summary>
        /// Runs method 20100 when the device lists it and repackages its output as a string result
        /// that carries the topology file name.
        /// </summary>
        private async Task<IEngpMethodResult<string>> StartEngtTopologyScanAsync(
            uint[] deviceSupportedMethods,
            EngpVersion version,
            Common.Contract.Net.IComChannel comChannel,
            EngpMethodTarget target,
            CancellationToken ct = default)
        {
            // method 20100
            if (deviceSupportedMethods.Contains(StartEngtTopologyScanMethod20100.MethodDescription.MethodId))
            {
                var start20100ScanMethodResult = await new StartEngtTopologyScanMethod20100(PackageIdProvider, version)
                    .ExecuteAsync(comChannel, target, ct);
                var result = new EngpMethodResult<string>();
                result.InitFrom(start20100ScanMethodResult);

                // Both the file name and the return code used for the success check come from the
                // method's own Data.
                result.Data = start20100ScanMethodResult.Data.TopologyFilename;
                var expectedReturnCode = start20100ScanMethodResult.Data.ReturnCode;
                // Success is judged again against the method's own return code, and a cancelled
                // token forces it to false.
                result.Successful = result.IsMethodSuccessful(expectedReturnCode) && !ct.IsCancellationRequested;

                return result;
            }

            // This branch is reached when the device's supported methods lack 20100; only a
            // message is set.
            return new EngpMethodResult<string>()
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        /// <summary>
        /// A static logger shared by all instances; calls to it use ?. and are skipped when it is
        /// null.
        /// </summary>
        private static readonly Common.Contract.Log.ILogAdapter _logger = Common.Contract.Log.LogInstances.Manager.GetLogger(nameof(ScanEngtGatewayDeviceWorkflow));
    }
}
