using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Workflows
{
    /// <summary>
    /// A pattern for specifying handlers for common workflow infrastructure features like validations data conversions,
    /// or notifications.
    /// </summary>
    public interface IWorkflowHandler
    {
        /// <summary>
        /// Called before the main routine of the workflow is executed.
        /// </summary>
        /// <param name="workflow">Specifies the workflow that requests the notification.</param>
        /// <param name="ct">Specifies a cancellation token to terminate the wait for the completion of the main routine.</param>
        /// <returns>A task representing the method's execution lifetime.</returns>
        Task OnPreExecuteAsync(object workflow, CancellationToken ct);

        /// <summary>
        /// Called when the main routine of the workflow needs to run.
        /// </summary>
        /// <param name="workflow">Specifies the workflow that requests the notification.</param>
        /// <param name="ct">Specifies a cancellation token to terminate the wait for the completion of the main routine.</param>
        /// <returns>A task representing the method's execution lifetime.</returns>
        Task OnMainExecuteAsync(object workflow, CancellationToken ct);

        /// <summary>
        /// Called after the main routine of the workflow was executed without triggered exceptions.
        /// </summary>
        /// <param name="workflow">Specifies the workflow that requests the notification.</param>
        /// <param name="ct">Specifies a cancellation token to terminate the wait for the completion of the main routine.</param>
        /// <returns>A task representing the method's execution lifetime.</returns>
        Task OnPostExecuteAsync(object workflow, CancellationToken ct);

        /// <summary>
        /// Called when an exception was triggered while executing the workflow.
        /// </summary>
        /// <param name="workflow">Specifies the workflow that requests the notification.</param>
        /// <param name="ex">Specifies the exception that was triggered while executing the workflow.</param>
        /// <param name="ct">Specifies a cancellation token to terminate the wait for the completion of the main routine.</param>
        /// <returns>A task representing the method's execution lifetime with a value of <c>true</c> if the exception was
        /// handled, otherwise <c>false</c> and the exception is published to the caller of <see cref="Workflow.Execute"/>.</returns>
        Task<bool> OnExecuteExceptionAsync(object workflow, Exception ex, CancellationToken ct);

        /// <summary>
        /// Called after the workflow was executed without an exception until the caller of <see  cref="Workflow.Execute"/>
        /// gets the result or the exception.
        /// </summary>
        /// <param name="workflow">Specifies the workflow that requests the notification.</param>
        /// <param name="result">Specifies <c>true</c> if the workflow was executed successfully, otherwise <c>false</c> if the workflow didn't
        /// run the main routine because of a validation failure or a handler of the exception caused the exception to remain as failure inside the workflow.</param>
        /// <returns>A task representing the method's execution lifetime.</returns>
        Task OnFinalizeAsync(object workflow, bool result);
    }
}
