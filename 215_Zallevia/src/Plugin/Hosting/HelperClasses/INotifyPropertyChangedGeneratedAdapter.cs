using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.AddIn.Pipeline;
using System.AddIn.Contract;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
	public class INotifyPropertyChangedGeneratedAdapter : System.ComponentModel.INotifyPropertyChanged
	{

		ContractHandle _handle;
		Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

		INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
		/// <summary>
		/// Keyed by the handler delegate so remove can find the same hookup object. Adding one
		/// delegate twice is ignored, because the key already exists.
		/// </summary>
		private Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
		public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// The ContractHandle keeps the remote contract alive for as long as this adapter
			// lives.
			_handle = new ContractHandle(remoteObject);
		}
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
				{
					return;
				}
				PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject hookupObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
				// The map entry is stored before the remote registration. If registration throws,
				// the entry stays and a later add of the same handler is ignored.
				_PropertyChangedINotifyPropertyChangedDictionary.Add(value, hookupObject);
				_remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(hookupObject);
			}
			remove
			{
				PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject hookupObject;
				// A handler that was never added yields null here and the remove is a silent
				// no-op.
				_PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out hookupObject);
				if (hookupObject == null) return;
				// Unregister remotely first so no more callbacks arrive for a handler that is no
				// longer in the map.
				_remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(hookupObject);
				_PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
				var disposable = hookupObject as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
	}
}
