/*
 * Wraps a CdsOnlineEventArgs as a pipeline contract whose only data member, ObjectGuid, is read
 * from the wrapped object on each call. The AfterApplicationLogin and AfterApplicationLogout
 * remote objects receive instances of this type in Invoke and turn them back into event args
 * through CdsOnlineEventArgsObjectCreator0. OnFinalRevoke runs once the last lifetime token is
 * released and detaches the object from its remoting lease.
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

    public class CdsOnlineEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.CoDeSys.Contract.CdsOnlineEventArgs _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        public CdsOnlineEventArgsGeneratedRemoteObject(Zallevia.CoDeSys.Contract.CdsOnlineEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public global::System.Guid ObjectGuid
        {
            get
            {
                return _baseObject.ObjectGuid;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // Only the constructor assigns _baseObject, so this result shows whether a non-null
            // base object was supplied.
            return null != _baseObject;
        }
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            ILease l = (ILease)GetLifetimeService();
            if (null == l)
            {
                return;
            }
            try
            {
                l.Unregister(this);
            }
            catch
            {
            }
            // Cancel is not a member of ILease, so it is looked up by name among the lease's
            // non-public instance methods. If the method is missing, this step is skipped.
            MethodInfo methodInfo = l.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(l, null);
        }
    }
}
