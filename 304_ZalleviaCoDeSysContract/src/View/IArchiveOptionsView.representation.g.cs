namespace Zallevia.CoDeSys.Contract.View
{
    using System;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;

    /// <summary>
    /// Generated adapter for the host-side <seealso cref="Zallevia.CoDeSys.Contract.View.IArchiveOptionsView"/> contract.
    /// </summary>
    public class IArchiveOptionsViewGeneratedAdapter : Zallevia.CoDeSys.Contract.View.IArchiveOptionsView, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// ContractHandle for AddIn lifetime management.
        /// </summary>
        private ContractHandle _handle;

        /// <summary>
        /// Service library for helper method access.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// Wrapped partner of the remote pipeline.
        /// </summary>
        private IArchiveOptionsViewGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="IArchiveOptionsViewGeneratedAdapter"/> class.
        /// </summary>
        /// <param name="remoteObject">A generated AddIn side remote object which communicates with the <seealso cref="IArchiveOptionsViewGeneratedAdapter"/>.</param>
        /// <param name="serviceLibrary">A corresponding <seealso cref="ServiceTypeLibrary"/> which is used as service resource.</param>
        public IArchiveOptionsViewGeneratedAdapter(IArchiveOptionsViewGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        /// <summary>
        /// Generated adapter method for interface method <seealso cref="Zallevia.CoDeSys.Contract.IBaseObject.Init"/>.
        /// </summary>
        public void Init()
        {
            _remoteObject.Init_1558126521();
        }

        /// <summary>
        /// Generated adapter property <seealso cref="Zallevia.CoDeSys.Contract.IBaseObject.InstanceGuid"/>.
        /// </summary>
        public System.Guid InstanceGuid
        {
            get
            {
                return _remoteObject.InstanceGuid;
            }
        }

        /// <summary>
        /// Generated adapter property <seealso cref="Zallevia.CoDeSys.Contract.View.IContentViewReference.ContentViewGuid"/>.
        /// </summary>
        public System.Guid ContentViewGuid
        {
            get
            {
                return _remoteObject.ContentViewGuid;
            }
        }

        /// <summary>
        /// Implements interface method <seealso cref="Zallevia.Plugin.Contract.Services.IGeneratedTypesBase.IsGeneratedPipeElementValid"/> to indicate whether the generated adapter object provides a valid pipeline.
        /// </summary>
        /// <returns>True, if the pipeline is valid, otherwise False.</returns>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Implements interface method <seealso cref="Zallevia.Plugin.Contract.Services.IGeneratedTypesBase.Destroy"/> to free all resources.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception ex)
            {
                // nothing to do
            }
            _remoteObject = null;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="IArchiveOptionsViewGeneratedAdapter"/> class.
        /// </summary>
        ~IArchiveOptionsViewGeneratedAdapter()
        {
            Destroy();
        }
    }
}
