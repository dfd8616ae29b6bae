/*
 * Wraps a WPF Dispatcher behind IDispatcherService and forwards every access check and synchronous
 * or asynchronous invocation directly to it, so callers can run work on the dispatcher's thread.
 */
using System;
using System.Windows.Threading;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ToolSuite;

public class DispatcherService : IDispatcherService
{
    private readonly Dispatcher _dispatcher;

    public DispatcherService(Dispatcher dispatcher)
    {
        _dispatcher = dispatcher;
    }

    public bool CheckAccess() => _dispatcher.CheckAccess();
    public void Invoke(Action action) => _dispatcher.Invoke(action);
    public TResult Invoke<TResult>(Func<TResult> callback) => _dispatcher.Invoke(callback);
    /// <summary>
    /// The DispatcherOperation is returned typed as object, so callers must cast it to await it or
    /// read its result.
    /// </summary>
    public object InvokeAsync<TResult>(Func<TResult> callback) => _dispatcher.InvokeAsync(callback);
}
