namespace Zallevia.Connection.Contract.Scan
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.AddIn;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    
    /// <summary>
    /// A generated remote object to enable remoting between the main process
    /// and the service add-in. This type should not be used in a plugin project.
    /// </summary>
    public class DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IDeviceScanServiceGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler<DeviceEventArgs> _eventHandler;
    
        /// <summary>
        /// Constructor of the DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject type.
        /// </summary>
        public DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject(IDeviceScanServiceGeneratedAdapter wrappedObject, EventHandler<DeviceEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }
    
        /// <summary>
        /// Invoke the event.
        /// </summary>
        /// <param name="eventArgsRemoteObject">The event arguments.</param>
        public void Invoke(Zallevia.Connection.Contract.Scan.DeviceEventArgsGeneratedRemoteObject eventArgsRemoteObject)
        {
            DeviceEventArgs eventArgs = (DeviceEventArgs)DeviceEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
            if (_eventHandler != null)
            {
                _eventHandler(_wrappedObject, eventArgs);
            }
        }
    
        /// <summary>
        /// Dispose the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    
        /// <summary>
        /// The dispose method with a disposing flag to dispose only managed or also unmanaged resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                var lease = (System.Runtime.Remoting.Lifetime.ILease) GetLifetimeService();
                if (lease == null)
                    return;
                try
                {
                    lease.Unregister(this);
                }
                catch{}
            }
        }
    }

}
