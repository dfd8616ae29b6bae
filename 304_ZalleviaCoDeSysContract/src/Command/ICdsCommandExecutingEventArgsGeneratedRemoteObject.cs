/*
 * Exposes an ICdsCommandExecutingEventArgs across the add-in boundary. Reads of CommandGuid,
 * Canceled and CancelReason, and calls to Cancel_1752456435, all go directly to the wrapped
 * arguments object, so a cancel from the far side reaches the local object. Once the last lifetime
 * token is revoked, OnFinalRevoke unregisters the object from its remoting lease and tries to end
 * the lease through reflection.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using System.Linq;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.CoDeSys.Contract.Command
{
    public class ICdsCommandExecutingEventArgsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsCommandExecutingEventArgs _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here.
        /// </summary>
        public ICdsCommandExecutingEventArgsGeneratedRemoteObject(ICdsCommandExecutingEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        /// <summary>
        /// The suffixed name is the one the matching adapter calls from its Cancel. The reason
        /// reaches the wrapped object's Cancel unchanged.
        /// </summary>
        public void Cancel_1752456435(string reason)
        {
            _baseObject.Cancel(reason);
        }

        public Guid CommandGuid
        {
            get { return _baseObject.CommandGuid; }
        }

        public bool Canceled
        {
            get { return _baseObject.Canceled; }
        }

        public string CancelReason
        {
            get { return _baseObject.CancelReason; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Runs after the base revoke handling, and only when a lease exists.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            var lease = GetLifetimeService() as ILease;

            if (lease != null)
            {
                // Try to unregister only. In case not initialized, this throw an exception
                try
                {
                    // Takes this object out of its lease's sponsor list so it no longer renews the
                    // lease.
                    lease.Unregister(this);
                }
                catch
                {
                    //Do nothing if it's not possible to unregister due to non-initialized lease object.
                }

                // Finds, by reflection, the first non-public instance method named Cancel on the
                // lease's runtime type and invokes it without arguments when present. Otherwise
                // the lease stays until it expires normally.
                var cancel = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                  .FirstOrDefault(info => info.Name == "Cancel");

                if (cancel != null)
                    cancel.Invoke(lease, null);
            }


        }
    }
}
