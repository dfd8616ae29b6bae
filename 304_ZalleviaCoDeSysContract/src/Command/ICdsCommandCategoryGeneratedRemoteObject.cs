/*
 * Serves an ICdsCommandCategory across the add-in boundary, and every read of Description or Text
 * from the far side goes to the wrapped object. When the last lifetime token on it is revoked,
 * OnFinalRevoke detaches the object from its remoting lease so that sponsorship no longer keeps it
 * alive.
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
    public class ICdsCommandCategoryGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsCommandCategory _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here.
        /// </summary>
        public ICdsCommandCategoryGeneratedRemoteObject(ICdsCommandCategory baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public string Description
        {
            get
            {
                return _baseObject.Description;
            }
        }

        public string Text
        {
            get
            {
                return _baseObject.Text;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// The base class handles the final revoke first. The lease is only touched if the object
        /// actually has an ILease.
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
                    // Removes this object from the sponsors of its own lease, so the lease is no
                    // longer renewed on its behalf.
                    lease.Unregister(this);
                }
                catch
                {
                    //Do nothing if it's not possible to unregister due to non-initialized lease object.
                }

                // Finds, by reflection, the first non-public instance method named Cancel on the
                // lease's runtime type and invokes it without arguments. If the type has no such
                // method, nothing further happens.
                var cancel = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                  .FirstOrDefault(info => info.Name == "Cancel");

                if (cancel != null)
                    cancel.Invoke(lease, null);
            }


        }
    }
}
