/*
 * Reads three settings, a base Uri, a timeout in seconds and a token string, from a generated
 * remote object on every access, with no caching or conversion. A ContractHandle taken in the
 * constructor keeps the remote object alive until Destroy disposes it and clears the reference;
 * Destroy runs when called directly or from the finalizer.
 */
using System;
using System.AddIn.Pipeline;

namespace Zallevia.ComponentData.Contract
{
    public class IIntelligentDeploymentOptionsServiceGeneratedAdapter :
    // IIntelligentDeploymentOptionsService interface
        IIntelligentDeploymentOptionsService, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IIntelligentDeploymentOptionsServiceGeneratedRemoteObject _remoteObject;

        public IIntelligentDeploymentOptionsServiceGeneratedAdapter(IIntelligentDeploymentOptionsServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            // Store remote object
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // No handle is created for a null remote object. Destroy then hits the null handle,
            // and that exception is swallowed.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// IIntelligentDeploymentOptionsService.BaseUri.Get
        /// </summary>
        public Uri BaseUri
        {
            get
            {
                return _remoteObject.BaseUri;
            }

        }
        /// <summary>
        /// IIntelligentDeploymentOptionsService.TimeoutInSeconds.Get
        /// </summary>
        public Int32 TimeoutInSeconds
        {
            get
            {
                return _remoteObject.TimeoutInSeconds;
            }

        }
        /// <summary>
        /// IIntelligentDeploymentOptionsService.ApiToken.Get
        /// </summary>
        public String ApiToken
        {
            get
            {
                return _remoteObject.ApiToken;
            }

        }

        public bool IsGeneratedPipeElementValid()
        {
            // Becomes false once Destroy has cleared the remote object. After that, the three
            // properties throw NullReferenceException.
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
                // ignore
            }
            _remoteObject = null;
        }

        ~IIntelligentDeploymentOptionsServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
}
