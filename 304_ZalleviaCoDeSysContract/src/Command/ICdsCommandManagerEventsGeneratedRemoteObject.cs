/*
 * Makes an ICdsCommandManagerEvents available across the add-in boundary. Each event source on the
 * wrapped object is turned, on every read, into a remote object by IEventSourceObjectCreator2 and
 * returned as a plain object. The matching adapter turns that object back into a typed event
 * source. When the last lifetime token is revoked, OnFinalRevoke detaches this object from its
 * remoting lease.
 */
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
    public class ICdsCommandManagerEventsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsCommandManagerEvents _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here.
        /// </summary>
        public ICdsCommandManagerEventsGeneratedRemoteObject(ICdsCommandManagerEvents baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        /// <summary>
        /// The return type is object, so the property itself names no generic event-source type.
        /// The creator wraps the wrapped object's CommandExecuted source, with sender
        /// ICdsCommandManager and executed arguments, and it is called again on every read.
        /// </summary>
        public object CommandExecuted
        {
            get { return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsCommandManager, ICdsCommandExecutedEventArgs>(_baseObject.CommandExecuted, _serviceLibrary); }
        }

        /// <summary>
        /// Built the same way for CommandExecuting, with the executing-arguments type, which
        /// carries a cancel operation.
        /// </summary>
        public object CommandExecuting
        {
            get { return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsCommandManager, ICdsCommandExecutingEventArgs>(_baseObject.CommandExecuting, _serviceLibrary); }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Runs after the base revoke handling, and only when an ILease is present.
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
                    // Removes this object from the lease's sponsors, so it no longer renews its
                    // own lease.
                    lease.Unregister(this);
                }
                catch
                {
                    //Do nothing if it's not possible to unregister due to non-initialized lease object.
                }

                // Uses reflection to find the first non-public instance method named Cancel on the
                // lease's runtime type and invokes it without arguments if found. If none is
                // found, nothing else happens and the lease runs out on its own.
                var cancel = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                  .FirstOrDefault(info => info.Name == "Cancel");

                if (cancel != null)
                    cancel.Invoke(lease, null);
            }


        }
    }
}
