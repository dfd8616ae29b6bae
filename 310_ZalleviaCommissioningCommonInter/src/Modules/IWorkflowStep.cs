namespace Zallevia.Commissioning.Common.Interfaces.Modules
{
    using System.Threading;
    using System.Threading.Tasks;

    // A step of Zallevia.Commissioning.Common.Modules.Workflow (e.g. DelegateWorkflowStep).

    /// <summary>
    /// One step of a workflow; gets the progress range and the result of the step before.
    /// </summary>
    public interface IWorkflowStep
    {
        string Description { get; }

        uint? ProgressAfterExecution { get; }

        Task<IResult> ExecuteAsync((uint step, uint outOfSteps)? progressInfo, IResult previousStepResult, CancellationToken ct = default);
    }
}
