/*
 * Exposes an IParameterObserverService that hands each call, event subscription and disposal to a
 * wrapped service through the SafeInvoke and SafeInvokeAsync helpers from LoggingWrapper. The
 * asynchronous methods return the Task that SafeInvokeAsync produces, so callers await the wrapped
 * service's work through it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Zallevia.ParameterObserver.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    public class ParameterObserverServiceWrapper : LoggingWrapper<IParameterObserverService>, IParameterObserverService
    {
        public ParameterObserverServiceWrapper(IParameterObserverService service, WrapperContext context) :
            base(service, context)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            SafeInvoke(service => service.Dispose());
        }

        public Task<ObservableParameter[]> GetObservableParametersAsync()
        {
            return SafeInvokeAsync(service => service.GetObservableParametersAsync());
        }

        /// <summary>
        /// The caller's array reaches the wrapped service as the same reference, not a copy.
        /// </summary>
        public Task WatchTheseAsync(string[] parameterIdentifiers)
        {
            return SafeInvokeAsync(service => service.WatchTheseAsync(parameterIdentifiers));
        }

        public Task StopWatchingAsync()
        {
            return SafeInvokeAsync(service => service.StopWatchingAsync());
        }

        /// <summary>
        /// Both events forward add and remove to the wrapped service, so handlers live on that
        /// service and unsubscribing needs the delegate instance that was subscribed.
        /// </summary>
        public event EventHandler<ObservedParametersChangedEventArgs> ObservedParametersChanged
        {
            add {SafeInvoke(service => service.ObservedParametersChanged += value);}
            remove {SafeInvoke(service => service.ObservedParametersChanged -= value);}
        }

        public event EventHandler ObservableParametersChanged
        {
            add {SafeInvoke(service => service.ObservableParametersChanged += value);}
            remove {SafeInvoke(service => service.ObservableParametersChanged -= value);}
        }
    }
}
