using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Helper
{
    /// <summary>
    /// Represents an async job that can be awaited.
    /// </summary>
    internal sealed class AwaitableJob<T> : AsyncJob<T>
    {
        /// <summary>
        /// Released once per job outcome (answer, execute failure or answer failure), so a single
        /// waiter resumes after whichever ends the job.
        /// </summary>
        private readonly AsyncAutoResetEvent _autoReset;

        /// <summary>
        /// Creates a new <see cref="AwaitableJob{T}"/> instance.
        /// </summary>
        public AwaitableJob() : base(default(CancellationToken))
        {
            _autoReset = new AsyncAutoResetEvent();

            // The base delegates are bound to private wrappers, while the public "new" properties
            // hide them; callers set the hiding properties, and the wrappers forward to them and
            // then signal completion.
            base.ExecuteMethod = ExecuteMethodInternal;
            base.AnswerMethod = AnswerMethodInternal;
            base.ExecuteExceptionMethod = ExecuteExceptionMethodInternal;
            base.AnswerExceptionMethod = AnswerExceptionMethodInternal;
        }

        private T ExecuteMethodInternal(IAsyncJob asyncJob)
        {
            // No null check here, unlike the other wrappers: an ExecuteMethod must be set before
            // the job runs.
            return ExecuteMethod(asyncJob);
        }

        private void AnswerMethodInternal(IAsyncJob asyncJob, T arg)
        {
            AnswerMethod?.Invoke(asyncJob, arg);
            // Signalled after the user callback, so an awaiting caller sees the callback's
            // effects.
            _autoReset.Set();
        }

        private void ExecuteExceptionMethodInternal(IAsyncJob asyncJob, Exception exception)
        {
            ExecuteExceptionMethod?.Invoke(asyncJob, exception);
            _autoReset.Set();
        }

        private void AnswerExceptionMethodInternal(IAsyncJob asyncJob, Exception exception)
        {
            AnswerExceptionMethod?.Invoke(asyncJob, exception);
            _autoReset.Set();
        }

        /// <summary>
        /// Waits for job completion.
        /// </summary>
        public Task WaitForCompletionAsync()
        {
            // Minus one means wait with no timeout; the method returns only once one of the
            // wrappers has called Set.
            return _autoReset.WaitAsync(default(CancellationToken), -1);
        }

        /// <summary>
        /// Gets or sets the ExecuteMethod.
        /// </summary>
        public new Func<IAsyncJob, T> ExecuteMethod { get; set; }

        /// <summary>
        /// Gets or sets the AnswerMethod.
        /// </summary>
        public new Action<IAsyncJob, T> AnswerMethod { get; set; }

        /// <summary>
        /// Gets or sets the ExecuteExceptionMethod.
        /// </summary>
        public new Action<IAsyncJob, Exception> ExecuteExceptionMethod { get; set; }

        /// <summary>
        /// Gets or sets the AnswerExceptionMethod.
        /// </summary>
        public new Action<IAsyncJob, Exception> AnswerExceptionMethod { get; set; }
    }
}
