namespace Zallevia.ApplicationModel.Contract
{
    #region namespaces

    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting.Lifetime;
    using Zallevia.Plugin.Contract.Services;
    using Common.Contract;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.Animation;
    using Zallevia.Common.Contract;
    using Zallevia.ApplicationModel.Contract;

    #endregion

    /// <summary>
    /// Generated remote object base class for the ICtrApplicationNotificationManager-class.
    /// This class keeps track of a contracts lifetime and forwards calls after revoking connection to the associated
    /// base object. If the lifetime of all contracts expuire this object is automatically revoked.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("contracteditor", "1.23.5")]
    public class ICtrApplicationNotificationManagerGeneratedRemoteObject
        : ContractBase
        ,  Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        #region fields

        /// <summary>
        /// The wrapped value.
        /// </summary>
        private ICtrApplicationNotificationManager _baseObject;

        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// The ui dispatcher.
        /// </summary>
        private readonly IDispatcherService _uiDispatcher;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ICtrApplicationNotificationManagerGeneratedRemoteObject"/> class.
        /// </summary>
        /// <param name="baseObject">
        /// The value.
        /// </param>
        /// <param name="serviceLibrary">
        /// The service library.
        /// </param>
        public ICtrApplicationNotificationManagerGeneratedRemoteObject(ICtrApplicationNotificationManager baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
              _baseObject = baseObject;
              _serviceLibrary = serviceLibrary;
              // The dispatcher is read from the service library here, so a null service library
              // throws at construction.
              _uiDispatcher = serviceLibrary.DispatcherService;
        }
        #endregion
        #region interface methods
        public   object  CtrElementUpdatedAsync
        {
            get
            {
                // Each read builds a new remote wrapper around the current async event source, so
                // two reads never return the same object.
                return Zallevia.Common.Contract.IAsyncEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICtrApplicationElement, CtrApplicationElementEventArgs>(_baseObject.CtrElementUpdatedAsync, _serviceLibrary);
            }
        }
        public   object  CtrApplicationEventsAsync
        {
            get
            {
                // The context event source is wrapped per read, in the same way as the element
                // event source above.
                return Zallevia.Common.Contract.IAsyncEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICtrApplicationContext, CtrApplicationEventArgs>(_baseObject.CtrApplicationEventsAsync, _serviceLibrary);
            }
        }
  
        #endregion
        /// <summary>
        /// Determines whether [is generated pipe element valid].
        /// 
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        /// <!-- <springaop-ignore> -->
        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }

        /// <summary>
        /// Runs after every contract handle on this object has been released. The base revoke goes
        /// first so the contract is torn down before the remoting lease is released.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // There is only a lease to release when the object is living under remoting lifetime
            // services; otherwise nothing more happens here.
            if (GetLifetimeService() is ILease lease)
            {
                try
                {
                    // Unregister can throw if this object was never registered as a sponsor, or if
                    // the lease has already ended. That failure is ignored so the cancel step
                    // below still runs.
                    lease.Unregister(this);
                }
                catch { }
                // The non-public Cancel method is looked up by name, because no public API ends a
                // lease at once. If no method has that name, the lookup yields null and the cancel
                // is skipped.
                var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethod?.Invoke(lease, null);
            }
        }
        #region events
        #endregion
    }
}
