namespace Zallevia.CoDeSys.Contract.View
{
    using System;
    using System.Collections.Generic;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;

    /// <summary>
    /// Generated adapter for the host-side <seealso cref="Zallevia.CoDeSys.Contract.View.ICdsBaseDeviceEditor"/> contract.
    /// </summary>
    public class ICdsBaseDeviceEditorGeneratedAdapter : Zallevia.CoDeSys.Contract.View.ICdsBaseDeviceEditor, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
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
        private ICdsBaseDeviceEditorGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="ICdsBaseDeviceEditorGeneratedAdapter"/> class.
        /// </summary>
        /// <param name="remoteObject">A generated AddIn side remote object which communicates with the <seealso cref="ICdsBaseDeviceEditorGeneratedAdapter"/>.</param>
        /// <param name="serviceLibrary">A corresponding <seealso cref="ServiceTypeLibrary"/> which is used as service resource.</param>
        public ICdsBaseDeviceEditorGeneratedAdapter(ICdsBaseDeviceEditorGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        /// <summary>
        /// Generated adapter property <seealso cref="Zallevia.CoDeSys.Contract.View.ICdsBaseDeviceEditor.Pages"/>.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.View.ICdsEditorPage> Pages
        {
            get
            {
                return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.View.ICdsEditorPage>(_remoteObject.Pages,
                        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.View.ICdsEditorPage>(generatedRemoteObject),
                        adapter => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.View.ICdsEditorPage>(adapter));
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
        /// Finalizes an instance of the <see cref="ICdsBaseDeviceEditorGeneratedAdapter"/> class.
        /// </summary>
        ~ICdsBaseDeviceEditorGeneratedAdapter()
        {
            Destroy();
        }
    }
}
