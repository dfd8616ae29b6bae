/*
 * Runs an asynchronous task function synchronously, with or without a result value.
 */
using System;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK
{
    public interface IAsyncHelper
    {
        void RunSync(Func<Task> taskFunc);
        TResult RunSync<TResult>(Func<Task<TResult>> taskFunc);
    }
}
