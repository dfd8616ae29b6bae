/*
 * Exposes a topology function object across an add-in pipeline boundary and builds matching
 * wrappers for a set of device interfaces. ITopologyFunctionGeneratedRemoteObject holds the
 * wrapped object and forwards method calls and property reads and writes to it. Its asynchronous
 * call is handed to a shared task executer together with a completion source. CanExecuteChanged
 * subscriptions are bridged through one adapter per remote event object, kept in a dictionary so
 * they can be detached later, and when the pipeline revokes its last reference the wrapper drops
 * its remoting lease. Each static creator class maps an incoming object to a wrapper by runtime
 * type tests ordered from the highest-numbered interface down, and returns null for null input,
 * for no matching branch, or for a wrapper that reports itself invalid.
 */
using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;
using System.Reflection;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

#pragma warning disable 1591

namespace Zallevia.Connection.Contract.Device.DeviceFunctions{
    /// <summary>
    /// Remote-side wrapper that derives from ContractBase, so it can be handed across the add-in
    /// boundary, and forwards each member to the ITopologyFunction it was built with. Its only
    /// state is the wrapped object, the service library, the dispatcher read from that library and
    /// the event adapter map.
    /// </summary>
    public class ITopologyFunctionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// Target of all forwarded calls. The constructor stores it as given, so it may be null;
        /// IsGeneratedPipeElementValid reports that case.
        /// </summary>
        private ITopologyFunction _baseObject;
        /// <summary>
        /// Passed on to the task executer and to each event adapter, so they work with the same
        /// services as this wrapper.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Read from the service library once, when the wrapper is built.
        /// </summary>
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps each registered remote event object to the adapter whose Handler is attached to the
        /// wrapped object's CanExecuteChanged. Keeping the adapter is what lets unregistering
        /// remove the same delegate; a fresh adapter would be a different delegate target, so
        /// removing its Handler would detach nothing.
        /// </summary>
        readonly Dictionary<CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject, CanExecuteChangedITopologyFunctionEventGeneratedAdapter> _CanExecuteChangedITopologyFunctionDictionary = new Dictionary<CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject, CanExecuteChangedITopologyFunctionEventGeneratedAdapter>();

        /// <summary>
        /// DispatcherService is read from serviceLibrary immediately, so serviceLibrary must not be
        /// null or construction throws. baseObject may be null and is only judged later by
        /// IsGeneratedPipeElementValid.
        /// </summary>
        public ITopologyFunctionGeneratedRemoteObject(ITopologyFunction baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// The call is wrapped in a lambda, so the wrapped object's GetTopologyAsync runs only when
        /// the executer invokes it, not here. The method returns nothing, so any outcome can reach
        /// the caller only through completionSource; the type argument T is passed through
        /// unchanged.
        /// </summary>
        public void GetTopologyAsync<T>(RemoteCompletionSource<T> completionSource)
        { 
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<T>(() => _baseObject.GetTopologyAsync<T>(), completionSource, _serviceLibrary);
        }

        /// <summary>
        /// Returns the wrapped object's array itself, with no copy made here.
        /// </summary>
        public String[] GetSupportedTopologyTypes_1578155915()
        { 
            return _baseObject.GetSupportedTopologyTypes();
        }

        /// <summary>
        /// Creates the adapter, records it and only then subscribes its Handler. Dictionary.Add
        /// throws if the same remote object is already registered, and because that happens before
        /// the subscription, a second registration of one object leaves a single handler attached.
        /// </summary>
        public void RegisterCanExecuteChangedITopologyFunctionEvent(CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // Each registration gets its own adapter, even when other remote objects are already
            // registered.
            CanExecuteChangedITopologyFunctionEventGeneratedAdapter bridge = new CanExecuteChangedITopologyFunctionEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedITopologyFunctionDictionary.Add(eventGeneratedRemoteObject, bridge);
            _baseObject.CanExecuteChanged += bridge.Handler;
        }

        /// <summary>
        /// Undoes a registration by looking up the stored adapter, detaching its Handler from the
        /// wrapped object and then forgetting the mapping.
        /// </summary>
        public void UnregisterCanExecuteChangedITopologyFunctionEvent(CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedITopologyFunctionEventGeneratedAdapter bridge;
            // TryGetValue leaves bridge null when the object was never registered or was already
            // unregistered.
            _CanExecuteChangedITopologyFunctionDictionary.TryGetValue(eventGeneratedRemoteObject, out bridge);
            
            // An unknown remote object is ignored rather than reported, so a second call for the
            // same object returns here without effect.
            if (bridge == null)
                return;
                    
            // Detaching uses the same adapter instance that was attached, which is why the
            // delegate matches and is removed.
            _baseObject.CanExecuteChanged -= bridge.Handler;
            // Removal comes after detaching, so if detaching throws, the mapping stays in place
            // and the adapter can still be found.
            _CanExecuteChangedITopologyFunctionDictionary.Remove(eventGeneratedRemoteObject);
        }

        /// <summary>
        /// Returns an additional set of key value pairs to help execute the command.
        /// </summary>
         public KeyValuePair<String,String>[] Headers
        {
            get
            {
                   
                // Returns the wrapped object's array without copying it.
                return _baseObject.Headers;
            }
            set
            {
                   
                // ToArray makes a new array, so later changes to the caller's array do not reach
                // the wrapped object. Null is passed on as null instead of calling ToArray on it,
                // which would throw.
                _baseObject.Headers = value != null ? value.ToArray() : null;
            }
        }

        /// <summary>
        /// Returns true if the function can be executed. Otherwise false.
        /// </summary>
         public Boolean CanExecute
        {
            get
            {
                   
                // Read from the wrapped object on every access; nothing is cached here.
                return _baseObject.CanExecute;
            }
        }

        /// <summary>
        /// Returns the name of the function.
        /// </summary>
         public String Name
        {
            get
            {
                   
                return _baseObject.Name;
            }
        }

        /// <summary>
        /// Determines whether the element used to create the generated type is valid based on the original object
        /// </summary>
        /// <returns>True, if the element used to create the generated type is valid.</returns>
        public bool IsGeneratedPipeElementValid()
        {
            // Only the presence of the wrapped object is checked. A wrapper built over null still
            // exists but reports false, which lets whoever built it discard it.
            return _baseObject != null;
        }

        /// <summary>
        /// Override of ContractBase.OnFinalRevoke
        /// Cancels the lifetime service instance for remoting, so the host remote reference can be disconnected 
        /// </summary>
        protected override void OnFinalRevoke()
        {
            // Base handling runs first; the lease steps below follow it.
            base.OnFinalRevoke();
            // GetLifetimeService returns this MarshalByRefObject's lease, or null when it has
            // none, in which case there is nothing to unregister or cancel.
            ILease lease = (ILease)GetLifetimeService();
            if (lease == null) return;

            try
            {
                // ContractBase implements ISponsor, so this removes the wrapper as a sponsor of
                // its own lease. Any exception is swallowed so the cancel step below still runs.
                lease.Unregister(this);
            }
            catch { /*probably it doesn't exist such sponser. doesn't matter*/ }

            // ILease exposes no cancel operation, so reflection searches the lease's runtime type
            // for a non-public instance method named Cancel and takes the first match.
            var cancelMethod = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            // When no such method is found, the null-conditional call skips it and nothing further
            // happens; when found, it is invoked with no arguments.
            cancelMethod?.Invoke(lease, null);
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IAppInstallObjectCreator0
    {
        /// <summary>
        /// Turns a plugin-side object into its remote wrapper. IAppInstall2 is tested before
        /// IAppInstall, so an object implementing both gets the IAppInstall2 wrapper. The caller
        /// cannot tell null input, an object of neither type and an invalid wrapper apart, because
        /// each returns null.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            // Null is rejected first, so no wrapper is built around nothing.
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IAppInstall2)
            {
                var generatedRemoteObjectInstance = new IAppInstall2GeneratedRemoteObject((IAppInstall2)originalObject, serviceTypeLibrary);
                // A wrapper that fails its validity check is dropped and null is returned; the
                // IAppInstall branch is not tried as a fallback.
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
            else if (originalObject is IAppInstall)
            {
                var generatedRemoteObjectInstance = new IAppInstallGeneratedRemoteObject((IAppInstall)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            // Reached only for a non-null object that implements neither interface.
            return null;
        }
        
        /// <summary>
        /// Works in the reverse direction: takes a remote wrapper and builds the adapter for it.
        /// Tests run on the wrapper's runtime class, in the same order as
        /// CreateGeneratedRemoteObject, IAppInstall2GeneratedRemoteObject first. An object that is
        /// not one of these two wrapper classes, or a subclass of one, returns null.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IAppInstall2GeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IAppInstall2GeneratedAdapter((IAppInstall2GeneratedRemoteObject)originalObject, serviceTypeLibrary);
                // An invalid adapter becomes null, just as an invalid wrapper does.
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
            else if (originalObject is IAppInstallGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IAppInstallGeneratedAdapter((IAppInstallGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IAppInstall2ObjectCreator0
    {
        /// <summary>
        /// Handles IAppInstall2 only. An object implementing just IAppInstall returns null here,
        /// while IAppInstallObjectCreator0 would wrap it.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IAppInstall2)
            {
                var generatedRemoteObjectInstance = new IAppInstall2GeneratedRemoteObject((IAppInstall2)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Accepts only IAppInstall2GeneratedRemoteObject or a subclass of it; any other wrapper
        /// returns null.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IAppInstall2GeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IAppInstall2GeneratedAdapter((IAppInstall2GeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IBackupRestoreObjectCreator0
    {
        /// <summary>
        /// Single-interface creator. Null, a non-IBackupRestore object and an invalid wrapper each
        /// give null. A valid wrapper is returned typed as Object, so callers must cast it.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IBackupRestore)
            {
                var generatedRemoteObjectInstance = new IBackupRestoreGeneratedRemoteObject((IBackupRestore)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Mirrors the remote-object step: the argument must already be an
        /// IBackupRestoreGeneratedRemoteObject, not the original IBackupRestore.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IBackupRestoreGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IBackupRestoreGeneratedAdapter((IBackupRestoreGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IChangeCommunicationSettingsObjectCreator0
    {
        /// <summary>
        /// Follows the same single-branch pattern as the other creators, for
        /// IChangeCommunicationSettings: wrap, validate, then return the wrapper or null.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IChangeCommunicationSettings)
            {
                var generatedRemoteObjectInstance = new IChangeCommunicationSettingsGeneratedRemoteObject((IChangeCommunicationSettings)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Builds the adapter from an IChangeCommunicationSettingsGeneratedRemoteObject; any other
        /// object, including null, yields null.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IChangeCommunicationSettingsGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IChangeCommunicationSettingsGeneratedAdapter((IChangeCommunicationSettingsGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IDataLoaderObjectCreator0
    {
        /// <summary>
        /// Recognises only IDataLoader. There is no numbered variant to prefer, so a single is-test
        /// decides.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IDataLoader)
            {
                var generatedRemoteObjectInstance = new IDataLoaderGeneratedRemoteObject((IDataLoader)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Adapter step for IDataLoader wrappers; the constructed adapter is returned only if its
        /// validity check passes.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IDataLoaderGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IDataLoaderGeneratedAdapter((IDataLoaderGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IDeviceDiagnosisObjectCreator0
    {
        /// <summary>
        /// The is-test and the cast name the same interface, so the cast cannot fail once the
        /// branch is entered.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IDeviceDiagnosis)
            {
                var generatedRemoteObjectInstance = new IDeviceDiagnosisGeneratedRemoteObject((IDeviceDiagnosis)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// The null check up front only short-circuits, because an is-test on null is also false
        /// and would reach the final return null.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IDeviceDiagnosisGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IDeviceDiagnosisGeneratedAdapter((IDeviceDiagnosisGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IDeviceFilterFunctionObjectCreator0
    {
        /// <summary>
        /// A new wrapper is created on each call, so wrapping the same IDeviceFilterFunction twice
        /// gives two distinct wrappers.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IDeviceFilterFunction)
            {
                var generatedRemoteObjectInstance = new IDeviceFilterFunctionGeneratedRemoteObject((IDeviceFilterFunction)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Likewise creates a fresh IDeviceFilterFunctionGeneratedAdapter per call over the given
        /// wrapper.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IDeviceFilterFunctionGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IDeviceFilterFunctionGeneratedAdapter((IDeviceFilterFunctionGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IDeviceVersionObjectCreator0
    {
        /// <summary>
        /// Returns null in three cases: null input, an object that is not an IDeviceVersion, and a
        /// wrapper whose IsGeneratedPipeElementValid is false.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IDeviceVersion)
            {
                var generatedRemoteObjectInstance = new IDeviceVersionGeneratedRemoteObject((IDeviceVersion)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Adapter step for IDeviceVersionGeneratedRemoteObject, with the same three null cases.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IDeviceVersionGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IDeviceVersionGeneratedAdapter((IDeviceVersionGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IEnrichDataSourceObjectCreator0
    {
        /// <summary>
        /// IEnrichDataSource2 is tested before IEnrichDataSource, so an object implementing both is
        /// exposed through the IEnrichDataSource2 wrapper. With the branches swapped, such objects
        /// would get the IEnrichDataSource wrapper instead.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IEnrichDataSource2)
            {
                var generatedRemoteObjectInstance = new IEnrichDataSource2GeneratedRemoteObject((IEnrichDataSource2)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    // An invalid IEnrichDataSource2 wrapper ends the call with null; it does not
                    // drop through to the IEnrichDataSource branch.
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
            else if (originalObject is IEnrichDataSource)
            {
                var generatedRemoteObjectInstance = new IEnrichDataSourceGeneratedRemoteObject((IEnrichDataSource)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Selects the adapter in the same order, IEnrichDataSource2GeneratedRemoteObject first,
        /// and the first match wins.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IEnrichDataSource2GeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IEnrichDataSource2GeneratedAdapter((IEnrichDataSource2GeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
            else if (originalObject is IEnrichDataSourceGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IEnrichDataSourceGeneratedAdapter((IEnrichDataSourceGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IEnrichDataSource2ObjectCreator0
    {
        /// <summary>
        /// A narrower creator: an object that implements only IEnrichDataSource is not wrapped here
        /// and yields null.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IEnrichDataSource2)
            {
                var generatedRemoteObjectInstance = new IEnrichDataSource2GeneratedRemoteObject((IEnrichDataSource2)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Accepts only IEnrichDataSource2GeneratedRemoteObject, so a wrapper not of that class
        /// yields null.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IEnrichDataSource2GeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IEnrichDataSource2GeneratedAdapter((IEnrichDataSource2GeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IFirmwareCheckObjectCreator0
    {
        /// <summary>
        /// Single-interface creator for IFirmwareCheck. The serviceTypeLibrary is handed to the
        /// wrapper unchanged and is not checked here.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareCheck)
            {
                var generatedRemoteObjectInstance = new IFirmwareCheckGeneratedRemoteObject((IFirmwareCheck)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Adapter for IFirmwareCheckGeneratedRemoteObject, with serviceTypeLibrary passed through
        /// as on the remote side.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareCheckGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareCheckGeneratedAdapter((IFirmwareCheckGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IFirmwareCheckChannelObjectCreator0
    {
        /// <summary>
        /// The creator class the caller picks decides which interfaces are considered; this one
        /// considers only IFirmwareCheckChannel.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareCheckChannel)
            {
                var generatedRemoteObjectInstance = new IFirmwareCheckChannelGeneratedRemoteObject((IFirmwareCheckChannel)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Adapter step for IFirmwareCheckChannelGeneratedRemoteObject; null, any other object and
        /// an invalid adapter all give null.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareCheckChannelGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareCheckChannelGeneratedAdapter((IFirmwareCheckChannelGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IFirmwareCheckFunctionObjectCreator0
    {
        /// <summary>
        /// Recognises only IFirmwareCheckFunction; the result is the valid wrapper or null.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareCheckFunction)
            {
                var generatedRemoteObjectInstance = new IFirmwareCheckFunctionGeneratedRemoteObject((IFirmwareCheckFunction)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Adapter step for IFirmwareCheckFunctionGeneratedRemoteObject; an invalid adapter is
        /// discarded and null is returned.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareCheckFunctionGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareCheckFunctionGeneratedAdapter((IFirmwareCheckFunctionGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IFirmwareTopologyUpdateObjectCreator0
    {
        /// <summary>
        /// Two-level creator: IFirmwareTopologyUpdate2 is tested first, then
        /// IFirmwareTopologyUpdate, so the higher-numbered interface wins when an object implements
        /// both.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareTopologyUpdate2)
            {
                var generatedRemoteObjectInstance = new IFirmwareTopologyUpdate2GeneratedRemoteObject((IFirmwareTopologyUpdate2)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
            else if (originalObject is IFirmwareTopologyUpdate)
            {
                var generatedRemoteObjectInstance = new IFirmwareTopologyUpdateGeneratedRemoteObject((IFirmwareTopologyUpdate)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Chooses the adapter by wrapper class in the same order, the IFirmwareTopologyUpdate2
        /// wrapper first.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareTopologyUpdate2GeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareTopologyUpdate2GeneratedAdapter((IFirmwareTopologyUpdate2GeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
            else if (originalObject is IFirmwareTopologyUpdateGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareTopologyUpdateGeneratedAdapter((IFirmwareTopologyUpdateGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IFirmwareTopologyUpdate2ObjectCreator0
    {
        /// <summary>
        /// Handles IFirmwareTopologyUpdate2 only; an object implementing only
        /// IFirmwareTopologyUpdate returns null.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareTopologyUpdate2)
            {
                var generatedRemoteObjectInstance = new IFirmwareTopologyUpdate2GeneratedRemoteObject((IFirmwareTopologyUpdate2)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            return null;
        }
        
        /// <summary>
        /// Adapter counterpart that accepts only IFirmwareTopologyUpdate2GeneratedRemoteObject.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareTopologyUpdate2GeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareTopologyUpdate2GeneratedAdapter((IFirmwareTopologyUpdate2GeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            return null;
        }
    }



    /// <summary>
    /// The static type creator for ObjectCreator
    /// </summary>
    public static class IFirmwareUpdateObjectCreator0
    {
        /// <summary>
        /// Tests five interfaces, from IFirmwareUpdate5 down to IFirmwareUpdate, and stops at the
        /// first match. For example, an object implementing IFirmwareUpdate3 and IFirmwareUpdate
        /// but neither 4 nor 5 fails the first two tests and gets the IFirmwareUpdate3 wrapper.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareUpdate5)
            {
                var generatedRemoteObjectInstance = new IFirmwareUpdate5GeneratedRemoteObject((IFirmwareUpdate5)originalObject, serviceTypeLibrary);
                // Each branch returns from the method whether its wrapper is valid or not, so at
                // most one wrapper is built per call, and lower-numbered interfaces are never
                // tried after a match.
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
            else if (originalObject is IFirmwareUpdate4)
            {
                var generatedRemoteObjectInstance = new IFirmwareUpdate4GeneratedRemoteObject((IFirmwareUpdate4)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
            else if (originalObject is IFirmwareUpdate3)
            {
                var generatedRemoteObjectInstance = new IFirmwareUpdate3GeneratedRemoteObject((IFirmwareUpdate3)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
            else if (originalObject is IFirmwareUpdate2)
            {
                var generatedRemoteObjectInstance = new IFirmwareUpdate2GeneratedRemoteObject((IFirmwareUpdate2)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
            else if (originalObject is IFirmwareUpdate)
            {
                var generatedRemoteObjectInstance = new IFirmwareUpdateGeneratedRemoteObject((IFirmwareUpdate)originalObject, serviceTypeLibrary);
                if (!generatedRemoteObjectInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedRemoteObjectInstance;
            }
 
            // Reached only when a non-null object matches none of the five interfaces.
            return null;
        }
        
        /// <summary>
        /// Tests the wrapper classes in the same five-step order,
        /// IFirmwareUpdate5GeneratedRemoteObject first, and the first match wins.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else if (originalObject is IFirmwareUpdate5GeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareUpdate5GeneratedAdapter((IFirmwareUpdate5GeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
            else if (originalObject is IFirmwareUpdate4GeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareUpdate4GeneratedAdapter((IFirmwareUpdate4GeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
            else if (originalObject is IFirmwareUpdate3GeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareUpdate3GeneratedAdapter((IFirmwareUpdate3GeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
            else if (originalObject is IFirmwareUpdate2GeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareUpdate2GeneratedAdapter((IFirmwareUpdate2GeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
            else if (originalObject is IFirmwareUpdateGeneratedRemoteObject)
            {
                var generatedAdapterInstance = new IFirmwareUpdateGeneratedAdapter((IFirmwareUpdateGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!generatedAdapterInstance.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return generatedAdapterInstance;
            }
 
            // Null here means the argument was not one of the five wrapper classes or a subclass
            // of one.
            return null;
        }
    }
    #pragma warning restore 1591
}
