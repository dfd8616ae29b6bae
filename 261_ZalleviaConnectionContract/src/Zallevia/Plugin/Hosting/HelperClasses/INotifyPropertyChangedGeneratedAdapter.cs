/*
 * Bridges PropertyChanged of an INotifyPropertyChanged object across the pipeline. The adapter, on
 * the subscriber side, creates one event remote object per distinct handler and registers it with
 * the remote object; the remote object, next to the real object, wraps it in an event adapter and
 * subscribes that adapter's Handler to the real event. Unregistering reverses both steps, keyed on
 * the same event remote object. SerializeablePropertyChangedEventArgs is the serializable args
 * type that carries only a property name, written and read under the "props" key.
 */
#pragma warning disable 1591

namespace Zallevia.Plugin.Hosting.HelperClasses {

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.ComponentModel;
    using global::System.Threading.Tasks;
    using global::Zallevia.Plugin.Contract;
    using global::Zallevia.Plugin.Contract.Services;
    using global::System.AddIn.Pipeline;
    using global::Zallevia.Plugin.Annotations;


    public class INotifyPropertyChangedGeneratedAdapter : global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Lifetime token on the remote object; the constructor creates it with no null check on
        /// the remote object.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Keyed by the delegate instance. A delegate that is already subscribed is not added a
        /// second time.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary =  new global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();

        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            _handle = new global::System.AddIn.Pipeline.ContractHandle(remoteObject);
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // There is no null check here; a null handler makes ContainsKey throw
                // ArgumentNullException.
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                    return;
                var eventGeneratedRemoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value,  _serviceLibrary);
                _PropertyChangedINotifyPropertyChangedDictionary.Add(value, eventGeneratedRemoteObject);
                // Called directly, so an exception from the remote registration reaches the
                // subscriber, with the dictionary entry already added.
                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
            }
            remove
            {  
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject;
                // An unknown handler leaves the lookup null, and remove does nothing.
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;

                // Detached on the remote side before the local entry is dropped.
                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject );

                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);

                // The event remote object is disposed only if its type implements IDisposable.
                var disposable = eventGeneratedRemoteObject as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// Subscriber-side receiver: Invoke raises the stored handler with the adapter as sender.
    /// </summary>
    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly global::System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, global::System.ComponentModel.PropertyChangedEventHandler eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The handler is readonly and set from a non-null delegate by the adapter's add, so
            // each call reaches it while the object lives.
            _eventHandler.Invoke(_wrappedObject, args);
        }
    }

    /// <summary>
    /// Lives beside the real object and keeps, for each registered event remote object, the event
    /// adapter it subscribed.
    /// </summary>
    public class INotifyPropertyChangedGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase
    {

        private global::System.ComponentModel.INotifyPropertyChanged _baseObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private  readonly global::System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new global::System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();
        
        public INotifyPropertyChangedGeneratedRemoteObject(global::System.ComponentModel.INotifyPropertyChanged baseObject,global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
        }

        public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var propertyChangedINotifyPropertyChangedEventHandler = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject,_serviceLibrary);
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, propertyChangedINotifyPropertyChangedEventHandler);
            // The base object's event gets a delegate over the event adapter's Handler; unregister
            // later builds an equal delegate to remove it.
            _baseObject.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(propertyChangedINotifyPropertyChangedEventHandler.Handler);
        }

        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter callerAddInView;
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out callerAddInView);
            if (callerAddInView == null)
                return;
            // A new delegate over the same Handler compares equal to the one added earlier, so
            // this removes that subscription.
            _baseObject.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(callerAddInView.Handler);
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
        }
    }

    /// <summary>
    ///     This event argument class is serializable and thus can be serialized and transferred.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class SerializeablePropertyChangedEventArgs : global::System.ComponentModel.PropertyChangedEventArgs, global::System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Holds the name because the base constructor is given null; PropertyName is overridden to
        /// return this field.
        /// </summary>
        private readonly global::System.String _propertyName;

        /// <summary>
        /// Initializes a new instance. Used for serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public SerializeablePropertyChangedEventArgs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Reads the name that GetObjectData writes under the same "props" key; both places
            // must use the same key.
            this._propertyName = (global::System.String)info.GetValue("props", typeof(global::System.String));
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public SerializeablePropertyChangedEventArgs() : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance with the property name of <paramref name="wrappedEventArgs"/>.
        /// </summary>
        /// <param name="wrappedEventArgs">The args to wrap.</param>
        public SerializeablePropertyChangedEventArgs(global::System.ComponentModel.PropertyChangedEventArgs wrappedEventArgs) : base(null)
        {
            // Copies only the name; wrappedEventArgs must be non-null.
            this._propertyName = wrappedEventArgs.PropertyName;
        }

        /// <summary>
        ///     Represents the propertyName of the object.
        /// </summary>
        public override string PropertyName
        {
            get { return this._propertyName; }
        }

        /// <summary>
        /// Serializes the object for transfer
        /// </summary>
        /// <param name="info">
        /// Info
        /// </param>
        /// <param name="context">
        /// Context
        /// </param>
        public void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            // Writes the name as a String under "props", the key the deserializing constructor
            // reads.
            info.AddValue("props", this.PropertyName, typeof(global::System.String));
        }
    }

}
