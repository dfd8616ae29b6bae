/*
 * Adapts delegates to the IAsyncProgress contract. Reports go straight to the report delegate,
 * while suspend and resume are optional and finish at once when no delegate was supplied.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract;



namespace Zallevia.FunctionTool.IOLinkServices.Workflows
{
    public class AsyncProgress<T> : IAsyncProgress<T>
    {
        private readonly Func<T, Task> _reportFunc;
        private readonly Func<Task> _suspendFunc;
        private readonly Func<Task> _resumeFunc;

        public AsyncProgress(Func<T, Task> reportFunc, Func<Task> suspendFunc = null, Func<Task> resumeFunc = null)
        {
            _reportFunc = reportFunc;
            _suspendFunc = suspendFunc;
            _resumeFunc = resumeFunc;   
        }

        /// <summary>
        /// Unlike suspend and resume, there is no fallback here; the report delegate is invoked as
        /// given.
        /// </summary>
        public Task ReportAsync(T value)
        {
            return _reportFunc(value);
        }

        public Task SupendAsync()
        {
            // A missing delegate yields an already completed task, so callers can always await the
            // result.
            if (_suspendFunc == null)
            {
                return Task.CompletedTask;
            }

            return _suspendFunc();
        }
        
        public Task ResumeAsync()
        {
            if (_resumeFunc == null)
            {
                return Task.CompletedTask;
            }

            return _resumeFunc();
        }
    }
}
