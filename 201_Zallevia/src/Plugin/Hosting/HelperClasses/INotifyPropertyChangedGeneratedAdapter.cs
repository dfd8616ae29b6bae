/*
 * Exposes a remote INotifyPropertyChanged as a local one. Each handler added gets its own event
 * remote object, which is registered on the remote side and kept in a dictionary under that
 * handler. Remove finds that same object, unregisters it and disposes it; removing a handler that
 * was never added does nothing.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
	public class INotifyPropertyChangedGeneratedAdapter : INotifyPropertyChanged
	{
		
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
		/// <summary>
		/// Keyed by delegate equality, so two delegates that compare equal share one entry and one
		/// registration.
		/// </summary>
		private Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
		
		public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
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
				PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject r = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
				// A handler that is already subscribed is not added a second time.
				_PropertyChangedINotifyPropertyChangedDictionary.Add(value, r);
				_remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(r);
			}
			remove
			{
				PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject r;
				_PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out r);
				if (r == null) return;
				_remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(r);
				_PropertyChangedINotifyPropertyChangedDictionary.Remove(value);

				// The event object is disposed only if it implements IDisposable; otherwise
				// removal ends with unregistering it.
				IDisposable disposableRemoteObject = r as IDisposable; 

				if (disposableRemoteObject != null) 
				{ 
				    disposableRemoteObject.Dispose(); 
				} 
			}
		}
	}
}
