/*
 * Invokes a task-returning delegate and hands its outcome back synchronously through the WaitEx
 * and ResultEx extensions, so callers need not await.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using Zallevia.ToolSuite.SDK.Portable.Threading;

namespace Zallevia.ToolSuite.SDK.Threading {
    public class AsyncHelper : IAsyncHelper {

        public void RunSync (Func<Task> taskFunc) {
            taskFunc.Invoke().WaitEx ();
        }

        /// <summary>
        /// The delegate is invoked once, and ResultEx turns the task into a plain TResult.
        /// </summary>
        public TResult RunSync<TResult> (Func<Task<TResult>> taskFunc) {
            return taskFunc.Invoke ().ResultEx ();
        }

    }
}
