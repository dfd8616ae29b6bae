/*
 * Carries PropertyChanged subscriptions across the add-in boundary. The adapter exposes the event.
 * For each handler added, it builds an event object and passes it to the remote object. The remote
 * object wraps that event object in an event adapter and attaches the event adapter's Handler to
 * the wrapped INotifyPropertyChanged. Removal goes back along the same path: find the event object
 * by its handler, unregister it, then drop it and dispose it.
 * SerializeablePropertyChangedEventArgs carries a property name through serialization under the
 * key "props".
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Serialization;

namespace Zallevia.Plugin.Hosting.HelperClasses {
public class INotifyPropertyChangedGeneratedAdapter : System.ComponentModel.INotifyPropertyChanged {
			
			private System.AddIn.Pipeline.ContractHandle _handle;
			private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
			private Zallevia.Plugin.Hosting.HelperClasses.INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
	/// <summary>
	/// Keyed by the handler delegate so remove can find the event remote object created for it;
	/// adding the same handler twice is ignored.
	/// </summary>
	private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
			public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
				_remoteObject = remoteObject;
				_serviceLibrary = serviceLibrary;
				// Creating the handle takes a lifetime token on the remote object, which keeps it
				// alive while this adapter holds the handle.
				_handle = new ContractHandle(remoteObject);
			}
			
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
			add {
				// This check keeps one event object per handler; without it Dictionary.Add would
				// throw on the duplicate key.
				if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
				{
					return;
				}
				var eventRemoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
				// The event object is stored before it is registered, so the remove accessor can
				// find it later from the same handler delegate.
				_PropertyChangedINotifyPropertyChangedDictionary.Add(value, eventRemoteObject);
			    
				_remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(eventRemoteObject);
			}
			remove {
				PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject remoteEventObject = null;
				_PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out remoteEventObject);
				// TryGetValue leaves the variable null for a handler that was never added or was
				// already removed, so removing such a handler does nothing.
				if (remoteEventObject == null)
				{
					return;
				}
				
				// The base object's subscription is detached while the event object is still known
				// here; only then is the local entry dropped.
				_remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(remoteEventObject);
			    _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
				
				var remoteRemoteObjectDisposable = remoteEventObject as IDisposable;
                if(remoteRemoteObjectDisposable!=null)
                {
                    remoteRemoteObjectDisposable.Dispose();
                }
			}
		}
	}
public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase {
	private System.AddIn.Pipeline.ContractHandle _handle;
	private readonly Zallevia.Plugin.Hosting.HelperClasses.INotifyPropertyChangedGeneratedAdapter _wrappedObject;
	private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	private readonly System.ComponentModel.PropertyChangedEventHandler _eventHandler;
	public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary) {
		_wrappedObject = wrappedObject;
		_eventHandler = eventHandler;
		_serviceLibrary = serviceLibrary;
	}
	
		
		public void Invoke(System.ComponentModel.PropertyChangedEventArgs args){
			// The adapter is passed as sender instead of the host-side object, so subscribers see
			// the object they attached to.
			_eventHandler.Invoke(_wrappedObject, args);		
		
	}
	

	
	
}
public class INotifyPropertyChangedGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase {
	private INotifyPropertyChanged _baseObject;
	private ServiceTypeLibrary _serviceLibrary;
	/// <summary>
	/// Maps each registered event object to the event adapter whose Handler went onto the base
	/// object, so unregistering detaches that exact delegate; registering the same event object
	/// twice makes Add throw.
	/// </summary>
	private readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject,PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();
	public INotifyPropertyChangedGeneratedRemoteObject(INotifyPropertyChanged baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
		_baseObject = baseObject;
		_serviceLibrary = serviceLibrary;
	}
	
		
		public void RegisterPropertyChangedINotifyPropertyChangedEvent(Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject) {
			var eventAdapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			_PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, eventAdapter);
			_baseObject.PropertyChanged += eventAdapter.Handler;
		}

		public void UnregisterPropertyChangedINotifyPropertyChangedEvent(Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject) {
			PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventAdapter = null;
			_PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out eventAdapter);
			// Unknown event objects are ignored, in the same way as the adapter's remove accessor.
			if (eventAdapter == null)
			{
				return;
			}
			_baseObject.PropertyChanged -= eventAdapter.Handler;
			_PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
		}

	
	
}
[Serializable]
public class SerializeablePropertyChangedEventArgs : PropertyChangedEventArgs, ISerializable {
	private readonly string _propertyName;
    
    /// <summary>
    /// Chains to the parameterless constructor for the null base name, then restores the field from
    /// "props".
    /// </summary>
    public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context) : this()
	{
		_propertyName = (string) info.GetValue("props", typeof (string));
	}
    
	public SerializeablePropertyChangedEventArgs() : base(null){}

    public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs)
        : base(null)
	{
		_propertyName = wrappedEventArgs.PropertyName;
    }
    
	public override string PropertyName {
		get { return _propertyName; }
	}

	public void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		info.AddValue("props", PropertyName, typeof (string));
	}
}
}
