using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Class that implements the <see cref="IAsyncProgress{T}" /> interface by using functions.
    /// </summary>
    /// <typeparam name="T">Type of the progress measure</typeparam>
    /// <seealso cref="IAsyncProgress{T}" />
    public class AsyncProgress<T> : IAsyncProgress<T>
    {
        private readonly Func<Task> _resumeFunc;
        private readonly Func<T, Task> _reportFunc;
        private readonly Func<Task> _suspendFunc;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncProgress{T}"/> class.
        /// </summary>
        /// <param name="reportFunc">Function that implements <see cref="IProgress{T}"/> interface.</param>
        /// <param name="suspendFunc">Function that suspends progress.</param>
        /// <param name="resumeFunc">Function that resumes progress.</param>
        public AsyncProgress(Func<T, Task> reportFunc, Func<Task> suspendFunc = null, Func<Task> resumeFunc = null)
        {
            _reportFunc = reportFunc;
            _suspendFunc = suspendFunc;
            _resumeFunc = resumeFunc;
        }

        /// <inheritdoc />
        public Task ReportAsync(T value)
        {
            // No null check is made here, so a null report function fails only when progress is
            // first reported.
            return _reportFunc.Invoke(value);
        }

        /// <inheritdoc />
        public Task SupendAsync()
        {
            // Suspend is optional; without a function it completes at once and does nothing.
            return _suspendFunc == null ? Task.CompletedTask : _suspendFunc();
        }

        /// <inheritdoc />
        public Task ResumeAsync()
        {
            // Resume is optional in the same way as suspend and completes at once when no function
            // was given.
            return _resumeFunc == null ? Task.CompletedTask : _resumeFunc();
        }
    }
}
