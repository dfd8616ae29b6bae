/*
 * Dispatcher contract held by ServiceTypeLibrary.DispatcherService; InvokeAsync returns a plain
 * object rather than a task.
 */
using System;

namespace Zallevia.Plugin.Contract.Services
{
    public interface IDispatcherService
    {
        bool CheckAccess();

        void Invoke(Action action);

        TResult Invoke<TResult>(Func<TResult> callback);

        object InvokeAsync<TResult>(Func<TResult> callback);
    }
}
