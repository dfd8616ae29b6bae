namespace Zallevia.Connection.Contract.Scan
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.AddIn;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    
    /// <summary>
    /// A generated remote object to enable remoting between the main process
    /// and the service add-in. This type should not be used in a plugin project.
    /// </summary>
    public class IDhcpServiceGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IDhcpService _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        /// <summary>
        /// Constructor of the IDhcpServiceGeneratedRemoteObject type.
        /// </summary>
        public IDhcpServiceGeneratedRemoteObject(IDhcpService baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
    
        /// <summary>
        /// Gets the listener of the dhcp server.
        /// </summary>
        public object Listener 
        {
            get
            {
                return IDeviceDataListenerObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Listener, _serviceLibrary);
            }
        }
    
        /// <summary>
        /// Checks whether the generated pipe element is valid.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
    
        /// <summary>
        /// Handler to tidy up if the client does not properly dispose its objects.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease) GetLifetimeService();
                if (lease == null)
                    return;
                try
                {
                    lease.Unregister(this);
                }
                catch{}
            var cancelMethodInfo = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            if(cancelMethodInfo != null)
                cancelMethodInfo.Invoke(lease, null);
        }
    }

}
