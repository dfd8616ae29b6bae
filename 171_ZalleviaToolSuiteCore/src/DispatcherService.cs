/*
 * Wraps an optional WPF Dispatcher behind IDispatcherService; with no dispatcher, every call runs
 * the delegate inline on the caller's thread. Invoke(Action) marshals only when called off the
 * dispatcher's thread, while the generic Invoke and InvokeAsync always go through the dispatcher
 * when one is set.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ToolSuite.Core
{
    public class DispatcherService : IDispatcherService
    {
        private readonly Dispatcher _dispatcher;

        public DispatcherService(Dispatcher dispatcher = null)
        {
            _dispatcher = dispatcher;
        }

        public bool CheckAccess()
        {
            // No dispatcher means no thread affinity, so access is always reported.
            return _dispatcher == null || _dispatcher.CheckAccess();
        }

        public void Invoke(Action action)
        {
            if (_dispatcher != null && !_dispatcher.CheckAccess())
            {
                // Blocks until the action has run on the dispatcher's thread.
                _dispatcher.Invoke(action);
            }
            else
            {
                action();
            }
        }

        public TResult Invoke<TResult>(Func<TResult> callback)
        {
            if (_dispatcher != null)
            {
                return _dispatcher.Invoke(callback);
            }

            return callback();
        }

        public object InvokeAsync<TResult>(Func<TResult> callback)
        {
            if (_dispatcher != null)
            {
                // Returns a Task<TResult> typed as object, completed once the callback runs on the
                // dispatcher.
                return _dispatcher.InvokeAsync(callback).Task;
            }

            // The callback runs before returning, so its exceptions are thrown here rather than
            // stored in the task.
            return Task.FromResult(callback());
        }
    }
}
