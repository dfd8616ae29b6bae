namespace Zallevia.Connection.Contract.Scan
{
    using System.Windows;
    using System.Windows.Controls;
    using System.AddIn;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    
    /// <summary>
    /// A generated adapter to enable remoting between the service interface
    /// of the called service, and the pipeline framework.
    /// </summary>
    public class NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedAdapter
    {
        private readonly NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;
    
        /// <summary>
        /// Constructor of the NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedAdapter type.
        /// </summary>
        public NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedAdapter(NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject= wrappedObject;
            this._serviceLibrary= serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
    
        /// <summary>
        /// Handler for the event.
        /// </summary>
        public void Handler(object sender, Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs args)
        {
            _wrappedObject.Invoke((Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgsGeneratedRemoteObject) NetworkInterfaceEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
        }
    }

}
