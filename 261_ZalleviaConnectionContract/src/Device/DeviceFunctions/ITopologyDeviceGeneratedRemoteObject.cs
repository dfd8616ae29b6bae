namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.Linq;
    using System.AddIn.Contract;
    using System.AddIn.Contract.Automation;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    
    /// <summary>
    /// Plug-in-side contract for one topology member. It exposes the member's id and its device
    /// converted for crossing.
    /// </summary>
    [CLSCompliant(false)]
    public class ITopologyDeviceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ITopologyDevice _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
    
        public ITopologyDeviceGeneratedRemoteObject(ITopologyDevice baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
    
        public System.Guid ComponentId
        {
            get
            {
                // Return type ComponentId is readonly, therefore there is no need to send the response back to remote
                return this._baseObject.ComponentId;
            }
        }

        /// <summary>
        /// Typed as object because the device goes out as a contract built by the object creator
        /// and not as IDevice.
        /// </summary>
        public object Device
        {
            get
            {
                // Return type Device is readonly, therefore there is no need to send the response back to remote
                return Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Device, _serviceLibrary);
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        /// <summary>
        /// Removes this object from its lease and cancels the lease through reflection, so the
        /// remoting object is released at once after the final revoke.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lifetime == null) { return; }
            try { lifetime.Unregister(this); }
            // This exception is thrown if the lifetime was not null but the object wasn't 
            // registered for lifetime service. Just ignore it in this case because 
            // the registration is only needed to terminate it.
            catch { }
            var getLeaseMethodInfo = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .FirstOrDefault(info => info.Name == "Cancel");
            getLeaseMethodInfo?.Invoke(lifetime, null);
        }
    }
}
