/*
 * Presents an ICtrParameter on the caller's side by forwarding every member to an
 * ICtrParameterGeneratedRemoteObject. The constructor takes a ContractHandle on the remote object,
 * so a lifetime token on it stays held while this adapter is alive. Destroy releases that handle
 * and drops the reference, and it runs either when called directly or from the finalizer. After
 * Destroy, member calls throw NullReferenceException.
 */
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
    
    #endregion

    /// <summary>
    /// Generated adapter class for the ICtrParameter-class.
    /// This class keeps track of a contracts lifetime and forwards calls after revoking connection to the associated
    /// base object. If the lifetime of all contracts expuire this object is automatically revoked.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("contracteditor", "1.23.5")]
    public class ICtrParameterGeneratedAdapter
    : Zallevia.ApplicationModel.Contract.ICtrParameter,  Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        #region fields

        /// <summary>
        /// The handle.
        /// </summary>
        private ContractHandle _handle;

        private ServiceTypeLibrary _serviceLibrary;

        private ICtrParameterGeneratedRemoteObject _remoteObject;
        #endregion

        #region constructors

        public ICtrParameterGeneratedAdapter(ICtrParameterGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves the handle null, so Destroy later gets a
            // NullReferenceException from Dispose, which its catch swallows.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        #endregion
        #region interface methods
        #region Element
        public   Zallevia.ApplicationModel.Contract.ICtrApplicationElement   Element
        {
            get
            {
                // The remote side already returns a wrapped element as an object, and
                // CreateGeneratedAdapter turns it back into an ICtrApplicationElement. The result
                // is null when that value is null or is not an
                // ICtrApplicationElementGeneratedRemoteObject, and the cast of null then also
                // gives null.
                return (ICtrApplicationElement)ICtrApplicationElementObjectCreator0.CreateGeneratedAdapter(_remoteObject.Element,  _serviceLibrary);
            }
        }
        #endregion
        #region Id
        public   string   Id
        {
            get
            {
                return _remoteObject.Id;
            }
        }
        #endregion
        #region Value
        public   object   Value
        {
            get
            {
                return _remoteObject.Value;
            }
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
                // Disposing the handle releases the lifetime token. Any exception here is ignored
                // so that the reference below is still cleared.
                _handle.Dispose();
            }
            catch (Exception) { }
            _remoteObject = null;
        }

        ~ICtrParameterGeneratedAdapter()
        {
            Destroy();
        }

        #region events
        #endregion
    }
}
