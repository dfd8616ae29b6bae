/*
 * Serves an IBaseObject through the add-in pipeline as a ContractBase, returning the wrapped
 * object's InstanceGuid on each read. IBaseObjectGeneratedAdapter holds a ContractHandle on it.
 * When the last token is revoked, OnFinalRevoke first lets ContractBase finish, then unregisters
 * the object from its remoting lease and invokes the lease's non-public Cancel method if one
 * exists.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using Zallevia.Plugin.Contract.Services;

#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract
{
    public class IBaseObjectGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IBaseObject _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IBaseObjectGeneratedRemoteObject(IBaseObject baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public global::System.Guid InstanceGuid
        {
            get
            {
                return _baseObject.InstanceGuid;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return null != _baseObject;
        }
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            // A missing lease means there is no remoting registration to undo, so the method
            // returns early.
            if (null == lease)
            {
                return;
            }
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            // Reflection is needed because Cancel is non-public. If the lease type has no such
            // method, methodInfo is null and nothing is invoked.
            System.Reflection.MethodInfo methodInfo = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(lease, null);
        }
    }
}
#pragma warning restore 1591
