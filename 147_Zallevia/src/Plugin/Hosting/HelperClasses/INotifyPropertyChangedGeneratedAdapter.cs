/*
 * Presents a remote INotifyPropertyChangedGeneratedRemoteObject as a local INotifyPropertyChanged.
 * Each handler added to PropertyChanged is wrapped, together with this adapter, in a
 * PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject and registered with the remote
 * object, which subscribes a matching handler on the real source. A dictionary keyed by the local
 * delegate keeps that wrapper, so removal unregisters the same instance. The ContractHandle taken
 * in the constructor holds a lifetime token on the remote object while this adapter lives.
 */
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.AddIn.Contract;
using System;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
	public class INotifyPropertyChangedGeneratedAdapter : INotifyPropertyChanged
	{
		private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
		private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
		/// <summary>
		/// Keys use delegate equality, so two delegates for the same method and target count as one
		/// subscription. A null handler makes the lookup throw ArgumentNullException.
		/// </summary>
		private Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();

		public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
			_handle = new ContractHandle((IContract)remoteObject);
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
		  add
		  {
		    // A delegate that is already subscribed is ignored.
		    if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
		        return;
		    var eventGeneratedRemoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
		    // The local entry is recorded only after the remote registration succeeds.
		    _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
		    _PropertyChangedINotifyPropertyChangedDictionary.Add(value, eventGeneratedRemoteObject);
		  }
		  remove
		  {
		    PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject;
		    _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
		    if (eventGeneratedRemoteObject == null)
		        return;
		
		    // The remote call comes before the entry is removed, so if it throws the entry stays
		    // and a later remove can try again.
		    _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
		    _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
		    var disposable = eventGeneratedRemoteObject as IDisposable;
		    if (disposable != null)
		      disposable.Dispose();
		  }
		}
	}
}
