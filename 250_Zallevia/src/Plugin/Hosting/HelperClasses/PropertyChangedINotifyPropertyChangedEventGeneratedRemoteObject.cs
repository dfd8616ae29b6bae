using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;


namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    ///   Remote adapter implementation of type 
    ///   <see 
    ///     cref = "System.ComponentModel.PropertyChangedEventHandler" 
    ///   />
    ///   </summary>
    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : ContractBase
    {
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject" 
        ///   />
        ///   </summary>
        /// <param name = "wrappedObject">The local wrapped object instance.</param>
        /// <param name = "eventHandler">The local handler to delegate to.</param>
        /// <param name = "serviceLibrary">
        ///   The service library to use when depending 
        ///   on services.
        /// </param>
        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            // Keeps the adapter so the local handler sees it, not the remote object, as the event
            // sender.
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        
        
        /// <summary>
        ///   Invokes the 
        ///   <see cref = "System.ComponentModel.PropertyChangedEventArgs" />
        ///   delegate.
        ///   <para />
        ///   Actual summary:
        ///   <para>
        ///   Raised when a property value has changed.
        /// </para>
        /// </summary>
        /// <param name = "args">
        ///   An event argument object holding the data as 
        ///   <see cref="System.ComponentModel.PropertyChangedEventArgs" />
        ///   .
        ///   <para />
        ///   Actual summary:
        ///   <para>
        ///   Event data for the 
        ///   <see 
        ///     cref="System.ComponentModel.INotifyPropertyChanged.PropertyChanged" 
        ///   />
        ///   event.
        /// </para>
        /// </param>
        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Throws NullReferenceException if constructed with a null handler; there is no null
            // check on this path.
            this._eventHandler.Invoke(this._wrappedObject, args);
        }
        
        /// <summary>
        ///   Connection contract handle of the local 
        ///   target object instance. Please do never 
        ///   delete this member or change line sequence. 
        ///   This may lead to inconsistent behaviour 
        ///   that is very hard to trace.
        /// </summary>
        private ContractHandle _handle = null;
        
        /// <summary>
        ///   Member holding the local wrapped target instance.
        /// </summary>
        private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject = null;
        
        /// <summary>
        ///   Member holding the serviceTypeLibrary instance 
        ///   to use for service access at runtime.
        /// </summary>
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
        
        /// <summary>
        ///   Member holding the local target instance.
        /// </summary>
        private readonly System.ComponentModel.PropertyChangedEventHandler _eventHandler = null;
    }
}
