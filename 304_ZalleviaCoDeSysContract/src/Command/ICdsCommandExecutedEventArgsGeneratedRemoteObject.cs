/*
 * Makes an ICdsCommandExecutedEventArgs available across the add-in boundary. The far side reads
 * CommandGuid, Canceled and CancelReason, and each read goes straight to the wrapped arguments
 * object. When its last lifetime token is revoked, OnFinalRevoke removes it as a sponsor of its
 * remoting lease and tries to end that lease through reflection.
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
    public class ICdsCommandExecutedEventArgsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsCommandExecutedEventArgs _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here.
        /// </summary>
        public ICdsCommandExecutedEventArgsGeneratedRemoteObject(ICdsCommandExecutedEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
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
        /// Runs after the base revoke logic, and only when the object has an ILease.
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
                    // Stops this object from sponsoring its own lease, so the lease is not renewed
                    // for it again.
                    lease.Unregister(this);
                }
                catch
                {
                    //Do nothing if it's not possible to unregister due to non-initialized lease object.
                }

                // Looks up the first non-public instance method named Cancel on the lease's
                // concrete type and, if one exists, calls it with no arguments. If none exists,
                // the lease is left to run out on its own.
                var cancel = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                  .FirstOrDefault(info => info.Name == "Cancel");

                if (cancel != null)
                    cancel.Invoke(lease, null);
            }


        }
    }
}
