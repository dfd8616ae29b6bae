/*
 * Wraps a caller-supplied asynchronous delegate as a workflow step. ExecuteAsync passes the
 * optional (step, outOfSteps) progress pair, the previous step's result and the cancellation token
 * straight to that delegate and returns its task. The description and the optional progress value
 * after execution are fixed at construction.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Modules;


namespace Zallevia.Commissioning.Common.Modules
{
    public class DelegateWorkflowStep : IWorkflowStep
    {
        private readonly Func<(uint step, uint outOfSteps)?, IResult, CancellationToken, Task<IResult>> _onExecute;

        public DelegateWorkflowStep(Func<(uint step, uint outOfSteps)?, IResult, CancellationToken, Task<IResult>>
                onExecute,
            string description,
            uint? progressAfterExecution = null)
        {
            // A null delegate is rejected here, so ExecuteAsync can call it without a check.
            _onExecute = onExecute ?? throw new ArgumentNullException(nameof(onExecute));
            Description = description;
            ProgressAfterExecution = progressAfterExecution;
        }


        public Task<IResult> ExecuteAsync((uint step, uint outOfSteps)? progressInfo, IResult previousStepResult,
            CancellationToken ct = default) =>
            _onExecute(progressInfo, previousStepResult, ct);

        public string Description { get; }
        public uint? ProgressAfterExecution { get; }
    }
}
