/*
 * Exposes a CdsDeviceEventArgs across an add-in pipeline boundary as a ContractBase that forwards
 * every property read to the wrapped object. CdsDeviceEventArgsGeneratedAdapter reads it and holds
 * a ContractHandle that keeps it alive. When the last lifetime token is revoked, OnFinalRevoke
 * unregisters the object from its remoting lease and invokes the lease's non-public Cancel method
 * if one exists.
 */
using System.AddIn.Pipeline;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Plugin.Contract.Services;
    using System;
    using System.AddIn.Contract;
    using System.Reflection;

    public class CdsDeviceEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.CoDeSys.Contract.CdsDeviceEventArgs _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        public CdsDeviceEventArgsGeneratedRemoteObject(Zallevia.CoDeSys.Contract.CdsDeviceEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // Reading DispatcherService here means a null serviceLibrary throws during
            // construction rather than on a later call.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public global::Zallevia.CoDeSys.Contract.DeviceIdentification? Device
        {
            get
            {
                return _baseObject.Device;
            }
        }

        public global::System.Guid ObjectGuid
        {
            get
            {
                return _baseObject.ObjectGuid;
            }
        }

        public int ProjectHandle
        {
            get
            {
                return _baseObject.ProjectHandle;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return null != _baseObject;
        }
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            ILease l = (ILease)GetLifetimeService();
            // A null lease leaves nothing to unregister or cancel, so cleanup stops after the base
            // revoke.
            if (null == l)
            {
                return;
            }
            try
            {
                // Unregister failures are ignored so the final revoke always goes on to the Cancel
                // step.
                l.Unregister(this);
            }
            catch
            {
            }
            // The lease's non-public instance methods are searched by name, and the first one
            // named Cancel is invoked with no arguments. When there is none, the null-conditional
            // call does nothing.
            MethodInfo methodInfo = l.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(l, null);
        }
    }
}
