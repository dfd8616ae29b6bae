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
    /// Generated remote object base class for the ICtrParameter-class.
    /// This class keeps track of a contracts lifetime and forwards calls after revoking connection to the associated
    /// base object. If the lifetime of all contracts expuire this object is automatically revoked.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("contracteditor", "1.23.5")]
    public class ICtrParameterGeneratedRemoteObject
        : ContractBase
        ,  Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        #region fields

        /// <summary>
        /// The wrapped value.
        /// </summary>
        private ICtrParameter _baseObject;

        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// The ui dispatcher.
        /// </summary>
        private readonly IDispatcherService _uiDispatcher;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ICtrParameterGeneratedRemoteObject"/> class.
        /// </summary>
        /// <param name="baseObject">
        /// The value.
        /// </param>
        /// <param name="serviceLibrary">
        /// The service library.
        /// </param>
        public ICtrParameterGeneratedRemoteObject(ICtrParameter baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
              _baseObject = baseObject;
              _serviceLibrary = serviceLibrary;
              _uiDispatcher = serviceLibrary.DispatcherService;
        }
        #endregion
        #region interface methods
        public   object   Element
        {
            get
            {
                // The element is wrapped in a new remote object on each read. A null element gives
                // null.
                return ICtrApplicationElementObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Element, _serviceLibrary);
            }
        }
  
        public   string   Id
        {
            get
            {
                return _baseObject.Id;
            }
        }
  
        public   object   Value
        {
            get
            {
                // Value is passed through as is, with no wrapping, so it must be able to cross the
                // boundary on its own.
                return _baseObject.Value;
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
        /// Runs after the last contract handle is released. It ends the remoting lease so this
        /// object can be collected.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            if (GetLifetimeService() is ILease lease)
            {
                try
                {
                    // Exceptions from Unregister are ignored on purpose, so that the cancel step
                    // still runs.
                    lease.Unregister(this);
                }
                catch { }
                // Cancel is non-public, so it is looked up by name. If it is missing, the lease is
                // left as it is.
                var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethod?.Invoke(lease, null);
            }
        }
        #region events
        #endregion
    }
}
