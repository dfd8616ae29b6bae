using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Workflows
{
    /// <summary>
    /// Specification for a workflow object that provides a result value.
    /// </summary>
    /// <typeparam name="THandler">Specifies the handler type for optional validations, data conversions, notifications) around the main routine.</typeparam>
    /// <typeparam name="TResult">Specifies the type of the result value.</typeparam>
    public abstract class Workflow<THandler, TResult> : Workflow<TResult>, IWorkflow<TResult> where THandler : class, IWorkflowHandler
    {
        /// <summary>
        /// The handler defaults to null, so a derived workflow may be built without one; how a null
        /// handler is treated is left to the base class.
        /// </summary>
        protected Workflow(THandler handler = null)
        {
            // The base (Workflow<TResult>) holds no handler: it is kept here.
            Handler = handler;
        }

        /// <summary>
        /// Gets the handler given at construction.
        /// </summary>
        protected THandler Handler { get; }

        // The handler's hooks, joined to the run of Workflow:
        // pre and main notifications before the main routine, post after it, the exception hook
        // decides whether an error is handled, and finalize always runs.
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            if (Handler != null)
            {
                await Handler.OnPreExecuteAsync(this, ct);
                await Handler.OnMainExecuteAsync(this, ct);
            }
            return true;
        }

        protected override async Task<bool> PostExecuteAsync(CancellationToken ct)
        {
            if (Handler != null)
                await Handler.OnPostExecuteAsync(this, ct);
            return true;
        }

        protected override Task<bool> OnUnhandledExceptionAsync(Exception ex, CancellationToken ct)
        {
            return Handler != null ? Handler.OnExecuteExceptionAsync(this, ex, ct) : base.OnUnhandledExceptionAsync(ex, ct);
        }

        protected override Task FinalizeAsync(bool result)
        {
            return Handler != null ? Handler.OnFinalizeAsync(this, result) : base.FinalizeAsync(result);
        }

        /// <summary>
        /// Gets or sets the result value.
        /// </summary>
        public TResult Result { get; protected set;}
    }

    /// <summary>
    /// A specification for common handler infrastructure in a workflow.
    /// </summary>
    public class WorkflowHandler : IWorkflowHandler
    {
        /// <summary>
        /// Called before the main routine of the workflow is executed.
        /// </summary>
        /// <param name="workflow">Specifies the workflow that requests the notification.</param>
        /// <param name="ct">Specifies a cancellation token to terminate the wait for the completion of the main routine.</param>
        /// <returns>A task representing the method's execution lifetime.</returns>
        public virtual Task OnPreExecuteAsync(object workflow, CancellationToken ct)
        {
            // The default does no validation or preparation and completes at once, so the main
            // routine proceeds unless an override intervenes.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called when the main routine of the workflow needs to run.
        /// </summary>
        /// <param name="workflow">Specifies the workflow that requests the notification.</param>
        /// <param name="ct">Specifies a cancellation token to terminate the wait for the completion of the main routine.</param>
        /// <returns>A task representing the method's execution lifetime.</returns>
        public virtual Task OnMainExecuteAsync(object workflow, CancellationToken ct)
        {
            // The default main routine does nothing; a handler has to override this for the
            // workflow to do any work through it.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called after the main routine of the workflow was executed without triggered exceptions.
        /// </summary>
        /// <param name="workflow">Specifies the workflow that requests the notification.</param>
        /// <param name="ct">Specifies a cancellation token to terminate the wait for the completion of the main routine.</param>
        /// <returns>A task representing the method's execution lifetime.</returns>
        public virtual Task OnPostExecuteAsync(object workflow, CancellationToken ct)
        {
            // An already completed task lets the workflow continue straight on to finalization
            // when no post step is needed.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called when an exception was triggered while executing the workflow.
        /// </summary>
        /// <param name="workflow">Specifies the workflow that requests the notification.</param>
        /// <param name="ex">Specifies the exception that was triggered while executing the workflow.</param>
        /// <param name="ct">Specifies a cancellation token to terminate the wait for the completion of the main routine.</param>
        /// <returns>A task representing the method's execution lifetime with a value of <c>true</c> if the exception was
        /// handled, otherwise <c>false</c> and the exception is published to the caller of <see cref="Workflow.Execute"/>.</returns>
        public virtual Task<bool> OnExecuteExceptionAsync(object workflow, Exception ex, CancellationToken ct)
        {
            // Returning false reports the exception as unhandled, so by default every failure is
            // published to the caller of Execute rather than swallowed.
            return Task.FromResult(false);
        }

        /// <summary>
        /// Called after the workflow was executed without an exception until the caller of <see  cref="Workflow.Execute"/>
        /// gets the result or the exception.
        /// </summary>
        /// <param name="workflow">Specifies the workflow that requests the notification.</param>
        /// <param name="result">Specifies <c>true</c> if the workflow was executed successfully, otherwise <c>false</c> if the workflow didn't
        /// run the main routine because of a validation failure or the exception was handled.</param>
        /// <returns>A task representing the method's execution lifetime.</returns>
        public virtual Task OnFinalizeAsync(object workflow, bool result)
        {
            // The default ignores the result flag, so a false value from a validation failure or a
            // handled exception goes unnoticed unless overridden.
            return Task.CompletedTask;
        }
    }
}
