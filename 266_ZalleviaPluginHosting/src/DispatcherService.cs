namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Threading;
    using Zallevia.Plugin.Contract.Services;

    internal class DispatcherService : IDispatcherService
    {
        private readonly Dispatcher _dispatcher;

        public DispatcherService(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        public Thread Thread => _dispatcher?.Thread;

        public bool CheckAccess()
        {
            return _dispatcher?.CheckAccess() ?? true;
        }

        public void Invoke(Action action)
        {
            if (_dispatcher != null && !_dispatcher.CheckAccess())
            {
                _dispatcher.Invoke(action);
            }

            else
            {
                action.Invoke();
            }
        }

        public TResult Invoke<TResult>(Func<TResult> callback)
        {
            return _dispatcher == null ? callback.Invoke() : _dispatcher.Invoke(callback);
        }

        public object InvokeAsync<TResult>(Func<TResult> callback)
        {
            return _dispatcher == null
                ? Task<TResult>.FromResult(callback.Invoke())
                : _dispatcher.InvokeAsync(callback).Task;
        }
    }
}
