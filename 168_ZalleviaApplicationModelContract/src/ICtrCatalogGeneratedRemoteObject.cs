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
    /// Generated remote object base class for the ICtrCatalog-class.
    /// This class keeps track of a contracts lifetime and forwards calls after revoking connection to the associated
    /// base object. If the lifetime of all contracts expuire this object is automatically revoked.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("contracteditor", "1.23.5")]
    public class ICtrCatalogGeneratedRemoteObject
        : ContractBase
        ,  Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        #region fields

        /// <summary>
        /// The wrapped value.
        /// </summary>
        private ICtrCatalog _baseObject;

        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// The ui dispatcher.
        /// </summary>
        private readonly IDispatcherService _uiDispatcher;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ICtrCatalogGeneratedRemoteObject"/> class.
        /// </summary>
        /// <param name="baseObject">
        /// The value.
        /// </param>
        /// <param name="serviceLibrary">
        /// The service library.
        /// </param>
        public ICtrCatalogGeneratedRemoteObject(ICtrCatalog baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
              _baseObject = baseObject;
              _serviceLibrary = serviceLibrary;
              // A null service library throws here, as it does in the other remote objects.
              _uiDispatcher = serviceLibrary.DispatcherService;
        }
        #endregion
        #region interface methods
        #region GetElementDefinitionsAsync
        public   void   GetElementDefinitionsAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]> completionSource)
        {
          // The task is started through the cross-boundary executer, which reports its result or
          // fault through the completion source handed over from the adapter. This method itself
          // returns nothing.
          Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<global::Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]>(
              () => _baseObject.GetElementDefinitionsAsync(),
                completionSource, _serviceLibrary);
        }
        #endregion
  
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
        /// Runs once every contract handle is gone. The base revoke is done first, then the lease
        /// is released.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            if (GetLifetimeService() is ILease lease)
            {
                try
                {
                    // Unregister failures are ignored, so the forced cancel below is always
                    // attempted.
                    lease.Unregister(this);
                }
                catch { }
                // The non-public Cancel method is found by reflection so the lease ends at once.
                // If no such method exists, this step does nothing.
                var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethod?.Invoke(lease, null);
            }
        }
        #region events
        #endregion
    }
}
