/*
 * Receives property-change notifications and raises them on the handler it wraps, on the
 * synchronization context that was current when the object was created. Invoke uses
 * SynchronizationContext.Send, so the caller waits until the handler has run.
 */
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.Threading;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Windows;
using Zallevia.SuiteUI.Contract.MainView;
using System.Windows.Threading;

// ReSharper disable once CheckNamespace
namespace Zallevia.SuiteUI.Contract.MainView
{
    public class PropertyChangedIMainViewServiceEventGeneratedRemoteObject : ContractBase
    {
        private readonly IExceptionLoggerService _exceptionLoggerService;
        /// <summary>
        /// This is captured at construction, so the object must be created on the thread whose
        /// context should run the handler, such as a UI thread.
        /// </summary>
        private readonly SynchronizationContext _synchronizeContext = SynchronizationContext.Current;


        private readonly PropertyChangedEventHandler _wrappedHandler;

        public PropertyChangedIMainViewServiceEventGeneratedRemoteObject(PropertyChangedEventHandler handler, ServiceTypeLibrary serviceTypeLibrary)
        {
            _exceptionLoggerService = serviceTypeLibrary.ExceptionLoggerService;
            _wrappedHandler = handler;
        }


        public void Invoke(SerializeablePropertyChangedEventArgs args)
        {
            _synchronizeContext.Send(SynchronizationContextCallback_Invoke, args);
        }

        private void SynchronizationContextCallback_Invoke(object state)
        {
            
            // The state is always the args given to Invoke, so this cast matches what Send was
            // handed.
            var args = (SerializeablePropertyChangedEventArgs)state;
            // The handler receives a null sender, with the serializable args as its event args.
            _wrappedHandler.Invoke(null, args);
        }
    }
}
