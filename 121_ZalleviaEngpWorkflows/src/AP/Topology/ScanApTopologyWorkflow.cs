/*
 * Reads the topology file "/apfile/4" from the device and returns both the parsed ApTopology and
 * the raw bytes. The read goes through a workflow from the overridable ReadFileWorkflowFactory,
 * and its inner method results are appended before success is checked. On a failed read, the
 * read's message is passed on. Otherwise the interpreter factory picks a schema-specific
 * interpreter and the Topology property is read at once, so JSON parsing happens inside this call.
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
using Zallevia.Engp.Workflows.AP.Topology.Interpreter;
using Zallevia.Engp.Workflows.FileOperations;

namespace Zallevia.Engp.Workflows.AP.Topology
{
    public class ScanApTopologyWorkflow : EngpWorkflowBase<(ApTopology ApTopology, byte[] Raw)>
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("ScanApTopologyWorkflow");
        private const string ApTopologyFilename = "/apfile/4";
        private const ushort MaxBlockSize = 392;

        public override string Description => "Scan AP Topology";
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => Array.Empty<MethodCategory>();

        /// <summary>
        /// Public and settable so another interpreter factory can be used; the constructor sets the
        /// default.
        /// </summary>
        public IApTopologyFileInterpreterFactory ApTopologyFileInterpreterFactory { get; set; }

        protected internal virtual ReadFileWorkflowFactory ReadFileWorkflowFactory { get; set; } = new ReadFileWorkflowFactory();

        public ScanApTopologyWorkflow(IEngpPackageIdProvider packageIdProvider)
            : base(packageIdProvider)
        {
            ApTopologyFileInterpreterFactory = new ApTopologyFileInterpreterFactory();
        }

        public override async Task<Result<(ApTopology ApTopology, byte[] Raw)>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults,
            EngpMethodTarget? target = null, CancellationToken ct = default)
        {
            var readApTopologyFileWf = ReadFileWorkflowFactory.CreateReadFileWorkflow(PackageIdProvider, ApTopologyFilename, MaxBlockSize);
            var readTopologyFileResponseResult = await readApTopologyFileWf.ExecuteAsync(engpDevice, target, ct);
            innerMethodResults.AddRange(readTopologyFileResponseResult.InnerResults);

            if (!readTopologyFileResponseResult.Successful)
                return new Result<(ApTopology, byte[])> { Successful = false, Message = readTopologyFileResponseResult.Message };

            _logger.Info("Parsing AP topology file ...");
            // Errors from schema detection or parsing, such as an unsupported version or invalid
            // JSON, are thrown here rather than turned into a failed result.
            var apTopologyInterpreter = ApTopologyFileInterpreterFactory.CreateInterpreter(readTopologyFileResponseResult.Data);

            return new Result<(ApTopology ApTopology, byte[] Raw)>
            {
                Successful = true,
                Data = (apTopologyInterpreter.Topology, readTopologyFileResponseResult.Data)
            };
        }
    }
}
