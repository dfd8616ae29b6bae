namespace Zallevia.ApplicationModel.Contract
{
    #region namespaces

    using System;
    using System.AddIn.Pipeline;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.Animation;
    using Zallevia.ApplicationModel.Contract;
    using System.Threading.Tasks;
    
    #endregion

    /// <summary>
    /// Generated adapter class for the ICtrCatalog-class.
    /// This class keeps track of a contracts lifetime and forwards calls after revoking connection to the associated
    /// base object. If the lifetime of all contracts expuire this object is automatically revoked.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("contracteditor", "1.23.5")]
    public class ICtrCatalogGeneratedAdapter
    : Zallevia.ApplicationModel.Contract.ICtrCatalog,  Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        #region fields

        /// <summary>
        /// The handle.
        /// </summary>
        private ContractHandle _handle;

        private ServiceTypeLibrary _serviceLibrary;

        private ICtrCatalogGeneratedRemoteObject _remoteObject;
        #endregion

        #region constructors

        public ICtrCatalogGeneratedAdapter(ICtrCatalogGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // No ContractHandle is made for a null remote object. Destroy then hits a null handle,
            // and that exception is swallowed there.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        #endregion
        #region interface methods
        #region GetElementDefinitionsAsync
        public   System.Threading.Tasks.Task<Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]>   GetElementDefinitionsAsync()
        {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]> asyncObject;
                // The generated template checks whether the result type is FrameworkElement. For
                // an array result this is always false, so the generated-types completion source
                // is used.
                if (typeof(Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]) == typeof(System.Windows.FrameworkElement))
                {
                    asyncObject = new Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]>(_serviceLibrary);
                }
                else
                {
                    asyncObject = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]>(_serviceLibrary);
                }
                // The remote side fills the completion source when it finishes, and the returned
                // task completes from that.
                _remoteObject.GetElementDefinitionsAsync(asyncObject);
                return asyncObject.Task;
            }
            catch(System.NullReferenceException ex) {
                var failed = new TaskCompletionSource<Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]>();
                failed.SetException(ex);
                return failed.Task;
            }
            // A NullReferenceException from the call above, for example after Destroy has
            // cleared the remote object, gives callers a failed task, so this line is not reached.
            return null;
        }
        #endregion
        #endregion
        public bool IsGeneratedPipeElementValid()
        {
            return (_remoteObject != null);
        }
        public void Destroy()
        {
            try {
                // Disposing the handle releases this side's hold on the contract's lifetime. Any
                // failure, including a null handle, is swallowed so the finalizer never throws.
                _handle.Dispose();
            }
            catch (Exception) { }
            // Clearing the reference makes IsGeneratedPipeElementValid report false from now on.
            _remoteObject = null;
        }

        ~ICtrCatalogGeneratedAdapter()
        {
            // The finalizer releases the handle when no one has called Destroy. Destroy may
            // therefore run twice, and the second run only swallows the repeated dispose.
            Destroy();
        }

        #region events
        #endregion
    }
}
