namespace Zallevia.Connection.Contract.Scan
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.AddIn;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    
    /// <summary>
    /// A generated adapter to enable remoting between the service interface
    /// of the called service, and the pipeline framework.
    /// </summary>
    public class IDhcpServiceGeneratedAdapter : IDhcpService, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IDhcpServiceGeneratedRemoteObject _remoteObject;
    
        /// <summary>
        /// An adapter between a generated type and its corresponding generated structural
        /// type which allows interprocess remoting. This type should not be used directly
        /// in a plugin project.
        /// </summary>
        public IDhcpServiceGeneratedAdapter(IDhcpServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
    
        /// <summary>
        /// Gets the listener of the dhcp server.
        /// </summary>
        public Zallevia.Connection.Contract.Scan.IDeviceDataListener Listener
        {
            get
            {
                return (Zallevia.Connection.Contract.Scan.IDeviceDataListener)IDeviceDataListenerObjectCreator0.CreateGeneratedAdapter(_remoteObject.Listener, _serviceLibrary);
            }
        }
    
        /// <summary>
        /// Checks whether the generated pipe element is valid.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
    
        /// <summary>
        /// Destroys and disposes the referenced contract.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception) {}
            _remoteObject = null;
        }
    
        /// <summary>
        /// Destructor of the class.
        /// </summary>
        ~IDhcpServiceGeneratedAdapter()
        {
            Destroy();
        }
    }

}
