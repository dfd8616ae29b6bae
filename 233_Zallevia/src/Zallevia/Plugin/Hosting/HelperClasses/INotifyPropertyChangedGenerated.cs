/*
 * Carries PropertyChanged notifications across an add-in contract boundary. On the subscribing
 * side, INotifyPropertyChangedGeneratedAdapter wraps each local handler in a
 * PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject and keeps it keyed by that
 * handler. It then passes the wrapper to INotifyPropertyChangedGeneratedRemoteObject, which wraps
 * it again in an event adapter and hooks that adapter's Handler onto the real object's
 * PropertyChanged. Both sides keep dictionaries keyed by the wrappers, so unsubscribing finds the
 * same instances that were registered and removes the exact delegates.
 * SerializeablePropertyChangedEventArgs carries only the property name and stores it under the key
 * "props".
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.Plugin.Hosting.HelperClasses
{
	/// <summary>
	/// need this adapter for deregistration to work.
	/// </summary>
	public class INotifyPropertyChangedGeneratedAdapter : INotifyPropertyChanged
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;

		//2dictionaries for mapping real event handlers and dispatcher objects
		private Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
		
		public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			
			//handle to destroy remote object on interface disposal
			_handle = new ContractHandle(remoteObject);
		}

		
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// A null handler makes ContainsKey throw ArgumentNullException before anything is
				// created or registered.
				if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
				{
					return;
				}
				//initializing services
				//local object
				var eventGeneratedRemoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
				// A handler that is already subscribed is not added a second time.
				_PropertyChangedINotifyPropertyChangedDictionary.Add(value, eventGeneratedRemoteObject);

				//do without env.safeinvoke, because this method does not have to be called in the "environment" thread...
				_remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
			}
			remove
			{
				PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject;
				// TryGetValue leaves the wrapper null for a handler that was never added or was
				// already removed, so removing such a handler does nothing.
				_PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out eventGeneratedRemoteObject);

				if (eventGeneratedRemoteObject == null)
				{
					//already removed...
				}
				else
				{
					// The remote side is told first, using the same wrapper instance it stored as
					// its key, so it can find its event adapter and unhook that adapter's Handler
					// before the local entry is dropped.
					_remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);

					//finally assignments
					_PropertyChangedINotifyPropertyChangedDictionary.Remove(value);

					// Disposal happens only when the wrapper's runtime type implements
					// IDisposable; otherwise the cast yields null and the step is skipped.
					var disposableObject = eventGeneratedRemoteObject as IDisposable;
					if (disposableObject != null)
					{
						disposableObject.Dispose();
					}
				}
			}
		}
	}

	public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : ContractBase
	{
		private ContractHandle _handle;

		private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;

		private readonly PropertyChangedEventHandler _eventHandler;
		/// <summary>
		/// Holds the adapter as well as the handler so that Invoke can report the adapter as
		/// sender.
		/// </summary>
		public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// Passes the adapter as sender, so subscribers see the object they subscribed on and not
		/// the real object on the other side.
		/// </summary>
		public void Invoke(PropertyChangedEventArgs args)
		{
			//converter handling
			//args: no converter handling
			
			_eventHandler.Invoke(_wrappedObject, args);
		}
	}

	public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
	{
		private INotifyPropertyChanged _baseObject;
		private ServiceTypeLibrary _serviceLibrary;

		public INotifyPropertyChangedGeneratedRemoteObject(INotifyPropertyChanged baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
		}
		
		
		//2dictionaries for mapping local event handlers and remote objects
		private readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();

		public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var adapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			// Add throws ArgumentException when the same wrapper arrives twice; the adapter's
			// duplicate-handler check keeps the normal subscribe path from doing that.
			_PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapter);

			// The event adapter is kept in the dictionary because unsubscribing must remove this
			// exact Handler delegate, and a newly created adapter would not match it.
			_baseObject.PropertyChanged += adapter.Handler;
		}

		public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventGeneratedAdapter;
			// A wrapper that was never registered leaves the adapter null, so the call changes
			// nothing.
			_PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);

			if (eventGeneratedAdapter == null)
			{
				//already removed...
			}
			else
			{
				_baseObject.PropertyChanged -= eventGeneratedAdapter.Handler;

				//finally assignment
				_PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
			}
		}

	}
	#region
	/// <summary>
	/// The base class is given null as the name; PropertyName is overridden to return the private
	/// field instead, and that field is the only state written out.
	/// </summary>
	[Serializable]
	public class SerializeablePropertyChangedEventArgs : PropertyChangedEventArgs, ISerializable
	{
		private readonly string _propertyName;

		/// <summary>
		/// Deserialization constructor: it chains to the parameterless constructor, then restores
		/// the name from the "props" entry that GetObjectData writes.
		/// </summary>
		public SerializeablePropertyChangedEventArgs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			:this()
		{
		   _propertyName = (string)info.GetValue("props", typeof(string));
		}
		public SerializeablePropertyChangedEventArgs() 
            : base(null)
		{}

		public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs) 
            : base(null)
		{
			// Only the name is copied, so any further data on a derived args type is lost.
			_propertyName = wrappedEventArgs.PropertyName;
		}

		public override string PropertyName 
        {
			get { return _propertyName; }
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
		   info.AddValue("props", PropertyName, typeof(string));
		}
	}
	#endregion
}
