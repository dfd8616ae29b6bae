using System.Collections.Generic;
using System.ComponentModel;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Linq.Expressions;
using System.Security.Permissions;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;


namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    ///   Remote adapter for type 
    ///   <see 
    ///     cref="System.ComponentModel.INotifyPropertyChanged" />
    ///     .
    /// </summary>
    public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
    {
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="INotifyPropertyChangedGeneratedRemoteObject" 
        ///   />
        ///   </summary>
        /// <param name = "baseObject">The wrapper target instance.</param>
        /// <param name = "serviceLibrary">
        ///   The service library to use when depending 
        ///   on services.
        /// </param>
        public INotifyPropertyChangedGeneratedRemoteObject(System.ComponentModel.INotifyPropertyChanged baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            // A null base object is accepted here but fails on the first register or unregister
            // call.
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
        }
        
        
        /// <summary>
        ///   Delegates adding an event handler to this remote object.
        /// </summary>
        /// <param name = "eventGeneratedRemoteObject">
        ///   A generated adapter/remote object for an event handler of event PropertyChanged.
        /// </param>
        public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // Wraps the remote handler in a local adapter whose Handler method can join the base
            // object's event.
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Keyed by the remote handler, so the same adapter is found again for unsubscription;
            // a duplicate registration throws here before subscribing.
            this._PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapter);
            // Subscribed last, so an adapter is never attached without a map entry to remove it
            // by.
            _baseObject.PropertyChanged += adapter.Handler;
        }
        
        /// <summary>
        ///   Delegates removing an event handler from this remote object.
        /// </summary>
        /// <param name = "eventGeneratedRemoteObject">
        ///   A generated adapter/remote object for an event handler of event PropertyChanged.
        /// </param>
        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter;
            // A missing entry leaves adapter null, so unregistering twice or unknown handlers does
            // nothing.
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null)
            {
                return;
            }
            else
            {
                // Must detach the same adapter.Handler delegate that was attached, which is why
                // the adapter is kept in the map.
                _baseObject.PropertyChanged -= adapter.Handler;
                _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
            }
        }
        
        /// <summary>
        ///   The dictionary owning the remote adapter/local handlers map
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();
        
        /// <summary>
        ///   Member holding the base remote object instance.
        /// </summary>
        private System.ComponentModel.INotifyPropertyChanged _baseObject = null;
        
        /// <summary>
        ///   Member holding the serviceTypeLibrary instance 
        ///   to use for service access at runtime.
        /// </summary>
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
    }
}
