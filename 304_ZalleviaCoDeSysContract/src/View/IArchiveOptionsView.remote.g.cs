namespace Zallevia.CoDeSys.Contract.View
{
    using System;
    using System.Linq;
    using System.AddIn.Pipeline;
    using System.Reflection;
    using System.Runtime.Remoting.Lifetime;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;

    /// <summary>
    /// Generated remote object for the AddIn-side <seealso cref="Zallevia.CoDeSys.Contract.View.IArchiveOptionsView"/> contract.
    /// </summary>
    public class IArchiveOptionsViewGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Wrapped base object of the AddIn.
        /// </summary>
        private Zallevia.CoDeSys.Contract.View.IArchiveOptionsView _baseObject;

        /// <summary>
        /// Service library for helper method access.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// Wrapped dispatcher service of the service library.
        /// </summary>
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="IArchiveOptionsViewGeneratedRemoteObject"/> class.
        /// </summary>
        /// <param name="baseObject">A wrapped default AddIn side pipeline element. The base object is the communication relevant part.</param>
        /// <param name="serviceLibrary">A corresponding service type library, which gets passed across AddIn-boundaries. It contains AddIn side code, which is part of the application and not of the plugin.</param>
        public IArchiveOptionsViewGeneratedRemoteObject(Zallevia.CoDeSys.Contract.View.IArchiveOptionsView baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// Generated remote method   <seealso cref="Zallevia.CoDeSys.Contract.View.IArchiveOptionsView.Init" />.
        /// </summary>
        public void Init_1558126521()
        {
            _baseObject.Init();
        }

        /// <summary>
        /// Generated property <seealso cref="Zallevia.CoDeSys.Contract.IBaseObject.InstanceGuid"/>.
        /// </summary>
        public System.Guid InstanceGuid
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.IBaseObject)this._baseObject).InstanceGuid;
            }
        }

        /// <summary>
        /// Generated property <seealso cref="Zallevia.CoDeSys.Contract.View.IContentViewReference.ContentViewGuid"/>.
        /// </summary>
        public System.Guid ContentViewGuid
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.View.IContentViewReference)this._baseObject).ContentViewGuid;
            }
        }

        /// <summary>
        /// Implements interface method <seealso cref="Zallevia.Plugin.Contract.Services.IGeneratedTypesBase.IsGeneratedPipeElementValid"/> to indicate whether the generated remote object provides a valid pipeline.
        /// </summary>
        /// <returns>True, if the pipeline is valid, otherwise False.</returns> 
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Implements abstract <seealso cref="System.AddIn.Pipeline.ContractBase"/> method.
        /// Instead of only freeing the proxy's resources, the OnFinalRevoke() method
        /// unregisters all services (and sponsors) at the proxy's <seealso cref="ILease"/> instance.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            // Get ILease instance of Marshal Lifetime <see cref="System.Runtime.Remoting.Lifetime.ILease"/>.
            var lifetimeService = GetLifetimeService() as ILease;

            if (lifetimeService == null)
                return;

            // - unregister sponsor
            try
            {
                lifetimeService.Unregister(this);
            }
            catch
            {
                // might happen that the lease has already expired - doesn't matter.
            }

            // Kill sponsor informations on proxy side.
            // Due to the fact that a proxy only handles one service (unlike the host side), 
            // it can be cleaned up directly without crashing other remote objects.

            // Attention: This calls a non public method (call of private
            // method "Cancel" of ILease instance with reflection). 
            // Workaround, needed for Kill sponsor hack. 
            var leaseMethodInfo = lifetimeService.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).
                FirstOrDefault(info => info.Name == "Cancel");
            if (leaseMethodInfo != null)
                leaseMethodInfo.Invoke(lifetimeService, null);
        }
    }
}
