/*
 * Carries INotifyPropertyChanged subscriptions across an add-in pipeline boundary. On the
 * subscribing side, INotifyPropertyChangedGeneratedAdapter wraps each PropertyChanged handler in a
 * PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject and registers it with an
 * INotifyPropertyChangedGeneratedRemoteObject. That remote object then attaches a per-registration
 * adapter's Handler to the real object's event. Both sides keep dictionaries, so a later remove
 * can find and detach the exact objects that the matching add created.
 * SerializeablePropertyChangedEventArgs holds the property name in its own field so it can be
 * written and read through ISerializable under the key "props".
 */
#pragma warning disable
using System;
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
namespace Zallevia.Plugin.Hosting.HelperClasses
{
	public class INotifyPropertyChangedGeneratedAdapter : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Holding a ContractHandle on the remote object ties that object's pipeline lifetime to
		/// this adapter.
		/// </summary>
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
		/// <summary>
		/// Maps each subscribed local handler to the wrapper registered for it, so remove
		/// unregisters the same wrapper instance that add created.
		/// </summary>
		System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
		public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			this._handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// The map is keyed by the handler delegate; a delegate already subscribed is ignored.
				if (this._PropertyChangedINotifyPropertyChangedDictionary.ContainsKey((System.ComponentModel.PropertyChangedEventHandler) value))
					return;
				PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, (System.ComponentModel.PropertyChangedEventHandler) value, _serviceLibrary);
				// The local entry is recorded only after the remote registration succeeds.
				_remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
				this._PropertyChangedINotifyPropertyChangedDictionary.Add((System.ComponentModel.PropertyChangedEventHandler) value, eventGeneratedRemoteObject);
			}
			// Removing a handler that was never added, or was already removed, finds no entry and
			// returns without a remote call.
			remove
			{
				PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject;
				this._PropertyChangedINotifyPropertyChangedDictionary.TryGetValue((System.ComponentModel.PropertyChangedEventHandler) value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
				{
					return;
				}
				// The remote side is told first and the local entry is dropped after it; the
				// wrapper is disposed only if it implements IDisposable.
				_remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
				this._PropertyChangedINotifyPropertyChangedDictionary.Remove((System.ComponentModel.PropertyChangedEventHandler) value);
				System.IDisposable toDispose = eventGeneratedRemoteObject as System.IDisposable;
				if (toDispose != null)
				{
					toDispose.Dispose();
				}
			}
		}
	}

	/// <summary>
	/// Registered across the boundary in place of the local handler; Invoke calls that handler with
	/// the adapter as sender rather than the remote source, so subscribers see the object they
	/// subscribed to.
	/// </summary>
	public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase
	{
		private System.AddIn.Pipeline.ContractHandle _handle;
		readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
		readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		readonly System.ComponentModel.PropertyChangedEventHandler _eventHandler;
		public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._wrappedObject = wrappedObject;
			this._eventHandler = eventHandler;
			this._serviceLibrary = serviceLibrary;
		}
		
		public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
		{
			this._eventHandler(this._wrappedObject, args);
		}
	}

	public class INotifyPropertyChangedGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase
	{
		System.ComponentModel.INotifyPropertyChanged _baseObject;
		Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		/// <summary>
		/// Keyed by the wrapper received from the other side, so Unregister can find the adapter
		/// whose Handler was attached to the base object.
		/// </summary>
		readonly System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();
		public INotifyPropertyChangedGeneratedRemoteObject(System.ComponentModel.INotifyPropertyChanged baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
		}
		
		/// <summary>
		/// Registering the same wrapper twice makes Dictionary.Add throw, and this happens before a
		/// second Handler is attached to the base event.
		/// </summary>
		public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			this._PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapter);
			this._baseObject.PropertyChanged += adapter.Handler;
		}
		
		/// <summary>
		/// An unknown wrapper is ignored; otherwise the adapter's Handler is detached from the base
		/// event before its entry is removed.
		/// </summary>
		public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter;
			this._PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
			if (adapter == null)
			{
				return;
			}
			this._baseObject.PropertyChanged -= adapter.Handler;
			this._PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
		}
	}

	/// <summary>
	/// The base constructor receives null and PropertyName is overridden to return a private field,
	/// so the name travels only through that field and the "props" serialization entry.
	/// </summary>
	[System.Serializable()]
	public class SerializeablePropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs, System.Runtime.Serialization.ISerializable
	{
		private readonly string _propertyName;
		/// <summary>
		/// Deserialization constructor: chains to the parameterless one, then restores the name
		/// from "props"; if the entry is missing, SerializationInfo.GetValue throws.
		/// </summary>
		public SerializeablePropertyChangedEventArgs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
		{
			_propertyName = (string)info.GetValue("props", typeof(string));
		}
		/// <summary>
		/// Leaves the property name null.
		/// </summary>
		public SerializeablePropertyChangedEventArgs() : base(null) { }
		/// <summary>
		/// Copies only PropertyName from the wrapped args; a null argument throws
		/// NullReferenceException.
		/// </summary>
		public SerializeablePropertyChangedEventArgs(System.ComponentModel.PropertyChangedEventArgs wrappedEventArgs) : base(null)
		{
			_propertyName = wrappedEventArgs.PropertyName;
		}


		public override string PropertyName
		{
			get { return _propertyName; }
		}

		/// <summary>
		/// Writes the overridden PropertyName as a string under "props", the same key the
		/// deserialization constructor reads.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("props", this.PropertyName, typeof(string));
		}
	}
}
