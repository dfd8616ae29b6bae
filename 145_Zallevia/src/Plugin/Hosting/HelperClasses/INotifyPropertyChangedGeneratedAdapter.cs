/*
 * Presents a remote INotifyPropertyChangedGeneratedRemoteObject as a local INotifyPropertyChanged.
 * Subscribing wraps the local handler in a
 * PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject and registers that wrapper with
 * the remote object, which hooks it to the real PropertyChanged event. Raised events come back
 * through the wrapper's Invoke with this adapter as the sender. Unsubscribing finds the same
 * wrapper in the dictionary and unregisters it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class INotifyPropertyChangedGeneratedAdapter : System.ComponentModel.INotifyPropertyChanged
    {

		private System.AddIn.Pipeline.ContractHandle _handle;

        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;

		/// <summary>
		/// Maps each local handler to its wrapper so that remove can find the same wrapper that was
		/// registered. Because it is keyed by delegate, subscribing an equal handler twice is
		/// ignored.
		/// </summary>
		private Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
		

        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
        }
        
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Dictionary keys cannot be null, so subscribing a null handler throws
                // ArgumentNullException here.
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                {
                    return;
                }
                // The wrapper holds this adapter so that it can pass the adapter to the handler as
                // the sender.
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject gro = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // The local entry is recorded only after the remote call succeeds.
                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(gro);
                _PropertyChangedINotifyPropertyChangedDictionary.Add(value, gro);
            }
            
            remove
            {
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject gro;
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out gro);
                // A handler that was never added, or was already removed, is ignored.
                if (gro == null)
                {
            
                    return;
                }
                // The remote side is unregistered before the local entry is dropped. If that call
                // throws, the entry stays and a later remove can try again.
                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(gro);
                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
                var disp = gro as IDisposable;
                if (disp != null)
                {
                    disp.Dispose();
                }
            }
            
        }
        
	}
    
}
