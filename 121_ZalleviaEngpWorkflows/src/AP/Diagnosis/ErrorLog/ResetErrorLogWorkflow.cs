/*
 * Resets the device error log with one WriteParameterValueWorkflow that targets parameter 20192,
 * the same parameter ReadErrorLogWorkflow reads. InnerRunAsync runs that write once, forwards its
 * inner results, and copies its success and message into a ResultVoid result. OnFinishWorkflow
 * logs a debug line when the finished result is successful.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using Zallevia.Engp.Workflows.ParameterOperations;

namespace Zallevia.Engp.Workflows.AP.Diagnosis.ErrorLog
{
    public class ResetErrorLogWorkflow : EngpWorkflowBase<ResultVoid>
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(ResetErrorLogWorkflow));

        private readonly WriteParameterValueWorkflow _writeParameterBytesWorkflow;
        public ResetErrorLogWorkflow(IEngpPackageIdProvider packageIdProvider) : base(packageIdProvider)
        {
            uint errorLogParameterId = 20192;
            // The write is configured once, with the arguments 0 and (ushort)1, and reused on
            // every run.
            _writeParameterBytesWorkflow = new WriteParameterValueWorkflow(packageIdProvider, errorLogParameterId, 0, (ushort)1);
        }

        public override string Description => "Reset Error log";

        /// <summary>
        /// Categories come from the write workflow, the only operation this workflow performs.
        /// </summary>
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => _writeParameterBytesWorkflow.NeededMethodCategories;

        public override async Task<Result<ResultVoid>> InnerRunAsync(IEngpDevice engpDevice,
            List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null,
            CancellationToken ct = default)
        {
            IEngpWorkflowResult<ResultVoid> writeParameterValueResult = await _writeParameterBytesWorkflow.ExecuteAsync(engpDevice, target, ct);
            // The write's method results are added so they travel with this workflow's own
            // results.
            innerMethodResults.AddRange(writeParameterValueResult.InnerResults);

            return new Result<ResultVoid>()
            {
                Successful = writeParameterValueResult.Successful,
                Message = writeParameterValueResult.Message,
                Data = new ResultVoid()
            };
        }


        protected override IEngpWorkflowResult<ResultVoid> OnFinishWorkflow(Result<ResultVoid> innerWorkflowResult, IEnumerable<IEngpMethodResult> innerMethodResults)
        {
            var resetApErrorLogWorkflowResult = base.OnFinishWorkflow(innerWorkflowResult, innerMethodResults);
            if (resetApErrorLogWorkflowResult.Successful)
            {
                _logger.Debug(() => "Error Log successfully deleted.");
            }

            return resetApErrorLogWorkflowResult;
        }
    }
}
