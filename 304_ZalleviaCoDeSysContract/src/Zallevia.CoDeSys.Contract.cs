/*
 * Carries CoDeSys device-description, device-event, device-installer and installer-session
 * interfaces across an add-in boundary using pairs of classes. On the providing side, a
 * GeneratedRemoteObject derived from ContractBase wraps the real object and exposes its members
 * with contract-friendly types such as object and IListContract. On the consuming side, a
 * GeneratedAdapter implements the original interface again and forwards each member to that remote
 * object. Interface-typed values are rewrapped on every call through the ServiceTypeLibrary, the
 * ObjectCreator helpers or CollectionAdapters, while plain values pass through unchanged. Adapters
 * hold a ContractHandle that keeps their remote object alive until Destroy, and remote objects
 * tear down their remoting lease in OnFinalRevoke.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common.Contract;
    using Zallevia.Common.Contract.IO;
    using Zallevia.CoDeSys.Contract;
    using Zallevia.CoDeSys.Contract.Parameter;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Lifetime;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Consumer-side view of a device description that forwards every member to an
    /// ICdsDeviceDescription2GeneratedRemoteObject and converts its contract-typed results back
    /// into the interface types callers expect.
    /// </summary>
    public class ICdsDeviceDescription2GeneratedAdapter : ICdsDeviceDescription2, ICdsDeviceDescription, IGeneratedTypesBase
    {
        /// <summary>
        /// Lifetime handle on _remoteObject; it stays null when the constructor receives a null
        /// remote object.
        /// </summary>
        private ContractHandle _handle;
        /// <summary>
        /// Used to turn remote elements into adapters, and adapters back into remote objects, when
        /// collections and nested interfaces cross the boundary.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Target of every forwarded call; Destroy sets it to null, after which member access
        /// throws NullReferenceException.
        /// </summary>
        private ICdsDeviceDescription2GeneratedRemoteObject _remoteObject;

        public ICdsDeviceDescription2GeneratedAdapter(ICdsDeviceDescription2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            // Creating the ContractHandle acquires a lifetime token on the remote object, so it is
            // not revoked while this adapter holds the handle.
            this._handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }
        public IEnumerable<ICdsConnector> GetConnectors(string interfaceRegex, CdsConnectorRole? role, int? moduleType)
        {
            // The remote IListContract is exposed as an IList through CollectionAdapters.ToIList.
            // Elements read from it become ICdsConnector adapters via CreateAdapterObject, and
            // adapters written into it are turned back into remote objects via CreateRemoteObject.
            return CollectionAdapters.ToIList<object, ICdsConnector>(this._remoteObject.GetConnectors_1159702574(interfaceRegex, role, moduleType), generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<ICdsConnector>(generatedRemoteObject), (Converter<ICdsConnector, object>)(adapter => (object)this._serviceLibrary.CreateRemoteObject<ICdsConnector>(adapter)));
        }
        public bool HasConnector(string interfaceRegex, CdsConnectorRole? role, int? moduleType)
        {
            // The nullable role and module type filters are passed through unchanged, so null
            // reaches the remote side as null.
            return this._remoteObject.HasConnector_365102423(interfaceRegex, role, moduleType);
        }
        public ICdsParameterSet DeviceParameterSet
        {
            get
            {
                // The remote side returns the parameter set as a plain object, and
                // ICdsParameterSetObjectCreator0 wraps it again as an ICdsParameterSet adapter on
                // each read.
                return (ICdsParameterSet)ICdsParameterSetObjectCreator0.CreateGeneratedAdapter(this._remoteObject.DeviceParameterSet, this._serviceLibrary);
            }
        }
        public IEnumerable<ICdsConnector> Connectors
        {
            get
            {
                // Converts in both directions in the same way as GetConnectors, but over the
                // unfiltered connector list.
                return CollectionAdapters.ToIList<object, ICdsConnector>(this._remoteObject.Connectors, generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<ICdsConnector>(generatedRemoteObject), (Converter<ICdsConnector, object>)(adapter => (object)this._serviceLibrary.CreateRemoteObject<ICdsConnector>(adapter)));
            }
        }
        public IEnumerable<ICdsCustomItem> CustomItems
        {
            get
            {
                // Custom items use the same two-way conversion, with ICdsCustomItem as the element
                // type.
                return CollectionAdapters.ToIList<object, ICdsCustomItem>(this._remoteObject.CustomItems, generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<ICdsCustomItem>(generatedRemoteObject), (Converter<ICdsCustomItem, object>)(adapter => (object)this._serviceLibrary.CreateRemoteObject<ICdsCustomItem>(adapter)));
            }
        }
        public bool HideInCatalogue
        {
            get
            {
                // Boolean flags are read straight from the remote object with no wrapping.
                return this._remoteObject.HideInCatalogue;
            }
        }
        public bool AllowTopLevel
        {
            get
            {
                return this._remoteObject.AllowTopLevel;
            }
        }
        public DeviceIdentification DeviceIdentification
        {
            get
            {
                // DeviceIdentification and DeviceInfo are returned exactly as the remote object
                // gives them, without the adapter wrapping used for interface-typed members.
                return this._remoteObject.DeviceIdentification;
            }
        }
        public DeviceInfo DeviceInfo
        {
            get
            {
                return this._remoteObject.DeviceInfo;
            }
        }

        /// <summary>
        /// Returns true until Destroy clears _remoteObject, or false from the start if construction
        /// received null.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return this._remoteObject != null;
        }

        /// <summary>
        /// Releases the lifetime handle and detaches from the remote object. Both explicit calls
        /// and the finalizer use it.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // Any exception from disposing the handle is swallowed, including the
                // NullReferenceException raised when no handle was created.
                this._handle.Dispose();
            }
            catch (Exception)
            {
            }
            // Runs even if disposing the handle failed, so the adapter always ends up invalid.
            this._remoteObject = null;
        }

        /// <summary>
        /// Makes sure the lifetime token is given back even when no one calls Destroy explicitly.
        /// </summary>
        ~ICdsDeviceDescription2GeneratedAdapter()
        {
            this.Destroy();
        }
    }

    /// <summary>
    /// Provider-side wrapper around a real ICdsDeviceDescription2. It translates results into
    /// contract-safe forms: interface values become remote objects and sequences become
    /// IListContract.
    /// </summary>
    public class ICdsDeviceDescription2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsDeviceDescription2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public ICdsDeviceDescription2GeneratedRemoteObject(ICdsDeviceDescription2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            // Reads DispatcherService at construction, so serviceLibrary must not be null here,
            // unlike the adapter constructor, which only stores it.
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        public IListContract<object> GetConnectors_1159702574(string interfaceRegex, CdsConnectorRole? role, int? moduleType)
        {
            // ToList evaluates the base object's sequence once, when this call runs. The returned
            // contract list wraps that copy, so later changes to the source are not seen through
            // it.
            return CollectionAdapters.ToIListContract<ICdsConnector, object>(this._baseObject.GetConnectors(interfaceRegex, role, moduleType).ToList<ICdsConnector>(), realValue => this._serviceLibrary.CreateRemoteObject<ICdsConnector>(realValue), (Converter<object, ICdsConnector>)(generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<ICdsConnector>(generatedRemoteObject)));
        }
        public bool HasConnector_365102423(string interfaceRegex, CdsConnectorRole? role, int? moduleType)
        {
            // Forwards the filters unchanged and returns the base object's answer directly.
            return this._baseObject.HasConnector(interfaceRegex, role, moduleType);
        }
        public object DeviceParameterSet
        {
            get
            {
                // Wraps the base parameter set as a generated remote object, which the adapter
                // side unwraps through the matching creator.
                return ICdsParameterSetObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.DeviceParameterSet, this._serviceLibrary);
            }
        }
        public IListContract<object> Connectors
        {
            get
            {
                // The full connector list is materialized and wrapped in the same way as the
                // filtered result of GetConnectors_1159702574.
                return CollectionAdapters.ToIListContract<ICdsConnector, object>(this._baseObject.Connectors.ToList<ICdsConnector>(), realValue => this._serviceLibrary.CreateRemoteObject<ICdsConnector>(realValue), (Converter<object, ICdsConnector>)(generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<ICdsConnector>(generatedRemoteObject)));
            }
        }
        public IListContract<object> CustomItems
        {
            get
            {
                // Custom items are materialized and wrapped with ICdsCustomItem as the element
                // type.
                return CollectionAdapters.ToIListContract<ICdsCustomItem, object>(this._baseObject.CustomItems.ToList<ICdsCustomItem>(), realValue => this._serviceLibrary.CreateRemoteObject<ICdsCustomItem>(realValue), (Converter<object, ICdsCustomItem>)(generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<ICdsCustomItem>(generatedRemoteObject)));
            }
        }
        public bool HideInCatalogue
        {
            get
            {
                return this._baseObject.HideInCatalogue;
            }
        }
        public bool AllowTopLevel
        {
            get
            {
                // Reads these members through the ICdsDeviceDescription base interface, where they
                // are declared.
                return ((ICdsDeviceDescription)this._baseObject).AllowTopLevel;
            }
        }
        public DeviceIdentification DeviceIdentification
        {
            get
            {
                return ((ICdsDeviceDescription)this._baseObject).DeviceIdentification;
            }
        }
        public DeviceInfo DeviceInfo
        {
            get
            {
                return ((ICdsDeviceDescription)this._baseObject).DeviceInfo;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // Returns false only when the object was constructed with a null base object.
            return (object)this._baseObject != null;
        }

        /// <summary>
        /// ContractBase calls this once the last lifetime token is revoked. After the base
        /// handling, it also detaches the remoting lease that belongs to this object.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            ILease lifetimeService = (ILease)this.GetLifetimeService();
            // Without a lease, for example when the object was never marshalled with a lifetime,
            // there is nothing more to do.
            if (lifetimeService == null)
                return;
            try
            {
                // Removes this object as a sponsor of its own lease. Failures are ignored so that
                // the next step still runs.
                lifetimeService.Unregister((ISponsor)this);
            }
            catch
            {
            }
            // Uses reflection to find the first non-public instance method named Cancel on the
            // lease's runtime type and invokes it with no arguments. If no such method exists, the
            // null-conditional skips the call.
            lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault<System.Reflection.MethodInfo>((Func<System.Reflection.MethodInfo, bool>)(info => info.Name == "Cancel"))?.Invoke((object)lifetimeService, (object[])null);
        }
    }

    /// <summary>
    /// Consumer-side view of device event data. Its three values are read from an
    /// ICdsDeviceEventArgsGeneratedRemoteObject without conversion.
    /// </summary>
    public class ICdsDeviceEventArgsGeneratedAdapter : ICdsDeviceEventArgs, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceEventArgsGeneratedRemoteObject _remoteObject;

        public ICdsDeviceEventArgsGeneratedAdapter(ICdsDeviceEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            // As in the other adapters, a handle is only created for a non-null remote object.
            this._handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }
        public int ProjectHandle
        {
            get
            {
                // Project handle and object Guid are plain values that cross the boundary as they
                // are.
                return this._remoteObject.ProjectHandle;
            }
        }
        public Guid ObjectGuid
        {
            get
            {
                return this._remoteObject.ObjectGuid;
            }
        }
        public DeviceIdentification? Device
        {
            get
            {
                // Device is nullable, so an event without an identification delivers null here.
                return this._remoteObject.Device;
            }
        }

        /// <summary>
        /// Becomes false after Destroy, from which point the property getters throw
        /// NullReferenceException.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return this._remoteObject != null;
        }

        /// <summary>
        /// Releases the handle while ignoring any exception, then detaches, in the same sequence as
        /// the description adapter.
        /// </summary>
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (Exception)
            {
            }
            this._remoteObject = null;
        }

        /// <summary>
        /// Gives back the lifetime token if Destroy was not called explicitly.
        /// </summary>
        ~ICdsDeviceEventArgsGeneratedAdapter()
        {
            this.Destroy();
        }
    }

    /// <summary>
    /// Provider-side wrapper that exposes a real ICdsDeviceEventArgs through the contract,
    /// returning its values unchanged.
    /// </summary>
    public class ICdsDeviceEventArgsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsDeviceEventArgs _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public ICdsDeviceEventArgsGeneratedRemoteObject(ICdsDeviceEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        public int ProjectHandle
        {
            get
            {
                // Each getter reads the base object at call time, so the adapter sees the current
                // value rather than a copy made at construction.
                return this._baseObject.ProjectHandle;
            }
        }
        public Guid ObjectGuid
        {
            get
            {
                return this._baseObject.ObjectGuid;
            }
        }
        public DeviceIdentification? Device
        {
            get
            {
                return this._baseObject.Device;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // Returns false only for a null base object.
            return (object)this._baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            // Performs the same lease cleanup as in the description remote object: unregister as
            // sponsor while ignoring errors, then invoke the lease's non-public Cancel method if
            // one is found.
            base.OnFinalRevoke();
            ILease lifetimeService = (ILease)this.GetLifetimeService();
            if (lifetimeService == null)
                return;
            try
            {
                lifetimeService.Unregister((ISponsor)this);
            }
            catch
            {
            }
            lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault<System.Reflection.MethodInfo>((Func<System.Reflection.MethodInfo, bool>)(info => info.Name == "Cancel"))?.Invoke((object)lifetimeService, (object[])null);
        }
    }

    /// <summary>
    /// Consumer-side view of the device event sources. Each source comes from the remote object as
    /// an opaque object and is wrapped back into an IEventSource adapter.
    /// </summary>
    public class ICdsDeviceEventsGeneratedAdapter : ICdsDeviceEvents, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceEventsGeneratedRemoteObject _remoteObject;

        public ICdsDeviceEventsGeneratedAdapter(ICdsDeviceEventsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }
        public IEventSource<ICdsDeviceEvents, ICdsDeviceCancelEventArgs> DeviceUpdating
        {
            get
            {
                // IEventSourceObjectCreator2 performs the wrapping on every read. Updating and
                // Plugging carry ICdsDeviceCancelEventArgs, while Updated and Plugged carry
                // ICdsDeviceEventArgs.
                return (IEventSource<ICdsDeviceEvents, ICdsDeviceCancelEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsDeviceEvents, ICdsDeviceCancelEventArgs>(this._remoteObject.DeviceUpdating, this._serviceLibrary);
            }
        }
        public IEventSource<ICdsDeviceEvents, ICdsDeviceEventArgs> DeviceUpdated
        {
            get
            {
                return (IEventSource<ICdsDeviceEvents, ICdsDeviceEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsDeviceEvents, ICdsDeviceEventArgs>(this._remoteObject.DeviceUpdated, this._serviceLibrary);
            }
        }
        public IEventSource<ICdsDeviceEvents, ICdsDeviceCancelEventArgs> DevicePlugging
        {
            get
            {
                // The Plugging source uses cancel-style arguments, matching Updating.
                return (IEventSource<ICdsDeviceEvents, ICdsDeviceCancelEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsDeviceEvents, ICdsDeviceCancelEventArgs>(this._remoteObject.DevicePlugging, this._serviceLibrary);
            }
        }
        public IEventSource<ICdsDeviceEvents, ICdsDeviceEventArgs> DevicePlugged
        {
            get
            {
                // The Plugged source uses plain event arguments, matching Updated.
                return (IEventSource<ICdsDeviceEvents, ICdsDeviceEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsDeviceEvents, ICdsDeviceEventArgs>(this._remoteObject.DevicePlugged, this._serviceLibrary);
            }
        }

        /// <summary>
        /// Returns false after Destroy or when constructed with a null remote object.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return this._remoteObject != null;
        }

        /// <summary>
        /// Releases the handle while swallowing errors, then drops the remote reference.
        /// </summary>
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (Exception)
            {
            }
            this._remoteObject = null;
        }

        /// <summary>
        /// The finalizer fallback ensures the lifetime handle is released.
        /// </summary>
        ~ICdsDeviceEventsGeneratedAdapter()
        {
            this.Destroy();
        }
    }

    /// <summary>
    /// Provider-side wrapper that turns each event source of a real ICdsDeviceEvents into a
    /// generated remote object for the contract.
    /// </summary>
    public class ICdsDeviceEventsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsDeviceEvents _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public ICdsDeviceEventsGeneratedRemoteObject(ICdsDeviceEvents baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        public object DeviceUpdating
        {
            get
            {
                // The creator takes the event source as an object. The type arguments choose which
                // wrapper is built.
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceEvents, ICdsDeviceCancelEventArgs>((object)this._baseObject.DeviceUpdating, this._serviceLibrary);
            }
        }
        public object DeviceUpdated
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceEvents, ICdsDeviceEventArgs>(this._baseObject.DeviceUpdated, this._serviceLibrary);
            }
        }
        public object DevicePlugging
        {
            get
            {
                // Plugging pairs with cancel arguments, in the same way as the Updating source
                // above.
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceEvents, ICdsDeviceCancelEventArgs>(this._baseObject.DevicePlugging, this._serviceLibrary);
            }
        }
        public object DevicePlugged
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceEvents, ICdsDeviceEventArgs>(this._baseObject.DevicePlugged, this._serviceLibrary);
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // Returns false only when constructed with a null base object.
            return (object)this._baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            // Performs the same lease teardown as the other remote objects once the last token is
            // revoked.
            base.OnFinalRevoke();
            ILease lifetimeService = (ILease)this.GetLifetimeService();
            if (lifetimeService == null)
                return;
            try
            {
                lifetimeService.Unregister((ISponsor)this);
            }
            catch
            {
            }
            lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault<System.Reflection.MethodInfo>((Func<System.Reflection.MethodInfo, bool>)(info => info.Name == "Cancel"))?.Invoke((object)lifetimeService, (object[])null);
        }
    }

    /// <summary>
    /// Consumer-side device installer. It sends session creation to the remote installer and wraps
    /// the returned session.
    /// </summary>
    public class ICdsDeviceInstallerGeneratedAdapter : ICdsDeviceInstaller, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceInstallerGeneratedRemoteObject _remoteObject;

        public ICdsDeviceInstallerGeneratedAdapter(ICdsDeviceInstallerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }
        /// <summary>
        /// The progress callback is passed to the remote side as well as the session, so progress
        /// reports flow back across the boundary.
        /// </summary>
        public ICdsDeviceInstallerSession CreateSession(Action<CdsDeviceInstallerProgress> installProgress)
        {
            // installProgress is wrapped in an installProgress remote object before the call. The
            // opaque session result is then turned into an ICdsDeviceInstallerSession adapter by
            // ICdsDeviceInstallerSessionObjectCreator0.
            return (ICdsDeviceInstallerSession)ICdsDeviceInstallerSessionObjectCreator0.CreateGeneratedAdapter(this._remoteObject.CreateSession_246376757(new Zallevia.CoDeSys.Contract.ICdsDeviceInstallerinstallProgressGeneratedRemoteObject0(installProgress, this._serviceLibrary)), this._serviceLibrary);
        }

        /// <summary>
        /// Returns false after Destroy, after which CreateSession throws NullReferenceException.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return this._remoteObject != null;
        }

        /// <summary>
        /// Disposes the handle while ignoring any exception, then clears the remote reference.
        /// </summary>
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (Exception)
            {
            }
            this._remoteObject = null;
        }

        /// <summary>
        /// Releases the handle during finalization if Destroy was not called explicitly.
        /// </summary>
        ~ICdsDeviceInstallerGeneratedAdapter()
        {
            this.Destroy();
        }
    }

    /// <summary>
    /// Contract-side carrier for the consumer's progress Action. Calls that arrive through Invoke
    /// are forwarded to the Action held in _wrappedObject.
    /// </summary>
    public class ICdsDeviceInstallerinstallProgressGeneratedRemoteObject0 : ContractBase
    {
        private readonly Action<CdsDeviceInstallerProgress> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ICdsDeviceInstallerinstallProgressGeneratedRemoteObject0(Action<CdsDeviceInstallerProgress> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
        }
        public void Invoke(CdsDeviceInstallerProgress p0)
        {
            // A null Action turns each progress report into a no-op instead of an exception.
            this._wrappedObject?.Invoke(p0);
        }
    }

    public class ICdsDeviceInstallerinstallProgressGeneratedAdapter0
    {
        private ContractHandle _handle;
        private readonly Zallevia.CoDeSys.Contract.ICdsDeviceInstallerinstallProgressGeneratedRemoteObject0 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public ICdsDeviceInstallerinstallProgressGeneratedAdapter0(Zallevia.CoDeSys.Contract.ICdsDeviceInstallerinstallProgressGeneratedRemoteObject0 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            // The handle keeps the installProgress remote object alive for as long as this adapter
            // exists. With a null wrapped object, no handle is taken and Invoke does nothing.
            if (wrappedObject != null)
            {
                this._handle = new ContractHandle(wrappedObject);
            }
        }
        public void Invoke(CdsDeviceInstallerProgress p0)
        {
            // Each progress report travels on to the installProgress remote object and from there
            // to the consumer's original Action.
            this._wrappedObject?.Invoke(p0);
        }
    }

    /// <summary>
    /// Provider-side wrapper around a real ICdsDeviceInstaller.
    /// </summary>
    public class ICdsDeviceInstallerGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsDeviceInstaller _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public ICdsDeviceInstallerGeneratedRemoteObject(ICdsDeviceInstaller baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        public object CreateSession_246376757(Zallevia.CoDeSys.Contract.ICdsDeviceInstallerinstallProgressGeneratedRemoteObject0 installProgress)
        {
            // Wraps the incoming progress carrier in an installProgress adapter and passes its
            // Invoke method group to CreateSession as the Action. The real session returned is
            // then wrapped as a generated remote object for the consumer side.
            return ICdsDeviceInstallerSessionObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.CreateSession(new Zallevia.CoDeSys.Contract.ICdsDeviceInstallerinstallProgressGeneratedAdapter0(installProgress, this._serviceLibrary).Invoke), this._serviceLibrary);
        }

        public bool IsGeneratedPipeElementValid()
        {
            // Returns false only for a null base installer.
            return (object)this._baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            // Performs the same lease teardown as the other remote objects: unregister as sponsor,
            // then invoke a non-public Cancel method if it exists.
            base.OnFinalRevoke();
            ILease lifetimeService = (ILease)this.GetLifetimeService();
            if (lifetimeService == null)
                return;
            try
            {
                lifetimeService.Unregister((ISponsor)this);
            }
            catch
            {
            }
            lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault<System.Reflection.MethodInfo>((Func<System.Reflection.MethodInfo, bool>)(info => info.Name == "Cancel"))?.Invoke((object)lifetimeService, (object[])null);
        }
    }

    /// <summary>
    /// Consumer-side installer session. It starts installs on the remote session, maps
    /// CancellationToken cancellation onto a Guid-based remote Cancel call, and forwards Dispose.
    /// </summary>
    public class ICdsDeviceInstallerSessionGeneratedAdapter : ICdsDeviceInstallerSession, IDisposable, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceInstallerSessionGeneratedRemoteObject _remoteObject;

        public ICdsDeviceInstallerSessionGeneratedAdapter(ICdsDeviceInstallerSessionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }
        /// <summary>
        /// Returns a task driven by a completion source that is handed to the remote side, rather
        /// than a task that crosses the boundary itself.
        /// </summary>
        public Task<IResult<DeviceIdentification[]>> InstallAsync(IFileInfo deviceDescriptionFile, CancellationToken ct)
        {
            try
            {
                // A fresh Guid identifies this one install call, so a later Cancel stops only this
                // call.
                Guid cancellationTokenGuid = Guid.NewGuid();
                // Cancellation is captured once. If the token is already cancelled, the remote
                // side learns this from this flag rather than from a callback.
                bool isCancellationRequested = ct.IsCancellationRequested;
                RemoteCompletionSource<IResult<DeviceIdentification[]>> remoteTaskCompletionSource = (RemoteCompletionSource<IResult<DeviceIdentification[]>>)null;
                // GeneratedTypesCompletionSource is created with the service library, so the
                // remote side can complete it across the boundary.
                remoteTaskCompletionSource = (RemoteCompletionSource<IResult<DeviceIdentification[]>>)new GeneratedTypesCompletionSource<IResult<DeviceIdentification[]>>(this._serviceLibrary);
                // A null file is sent as null. Otherwise the file is wrapped as a generated remote
                // object by IFileInfoObjectCreator0.
                this._remoteObject.InstallAsync(deviceDescriptionFile == null ? null : (object)IFileInfoObjectCreator0.CreateGeneratedRemoteObject((object)deviceDescriptionFile, this._serviceLibrary), remoteTaskCompletionSource, cancellationTokenGuid, isCancellationRequested);
                // A callback is registered only when the token was not already cancelled.
                // Otherwise the flag passed above already signals cancellation.
                if (!isCancellationRequested)
                {
                    // If cancellation happens later, the remote Cancel is called with this call's
                    // Guid. If the token becomes cancelled between the snapshot and Register,
                    // Register invokes the callback immediately.
                    CancellationTokenRegistration registration = ct.Register((Action)(() => this._remoteObject.Cancel(cancellationTokenGuid)));
                    // When the task finishes in any state, the continuation disposes the
                    // registration, so a later cancellation no longer calls Cancel for a finished
                    // install.
                    remoteTaskCompletionSource.Task.ContinueWith((Action<Task<IResult<DeviceIdentification[]>>>)(t =>
                    {
                        CancellationTokenRegistration tokenRegistration = registration;
                        tokenRegistration.Dispose();
                    }));
                }
                // This task finishes when the completion source that was passed to the remote
                // InstallAsync is completed.
                return remoteTaskCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<IResult<DeviceIdentification[]>>(ex);
            }
        }
        /// <summary>
        /// Works like the overload above, but also sends deviceDescriptionConverterId to the remote
        /// session, which receives it just before the completion source.
        /// </summary>
        public Task<IResult<DeviceIdentification[]>> InstallAsync(IFileInfo deviceDescriptionFile, Guid deviceDescriptionConverterId, CancellationToken ct)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancellationRequested = ct.IsCancellationRequested;
                RemoteCompletionSource<IResult<DeviceIdentification[]>> remoteTaskCompletionSource = (RemoteCompletionSource<IResult<DeviceIdentification[]>>)null;
                remoteTaskCompletionSource = (RemoteCompletionSource<IResult<DeviceIdentification[]>>)new GeneratedTypesCompletionSource<IResult<DeviceIdentification[]>>(this._serviceLibrary);
                this._remoteObject.InstallAsync(deviceDescriptionFile == null ? null : (object)IFileInfoObjectCreator0.CreateGeneratedRemoteObject((object)deviceDescriptionFile, this._serviceLibrary), deviceDescriptionConverterId, remoteTaskCompletionSource, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    // The cancellation flow matches the first overload: a later cancel calls the
                    // remote Cancel with this call's Guid.
                    CancellationTokenRegistration registration = ct.Register((Action)(() => this._remoteObject.Cancel(cancellationTokenGuid)));
                    remoteTaskCompletionSource.Task.ContinueWith((Action<Task<IResult<DeviceIdentification[]>>>)(t =>
                    {
                        CancellationTokenRegistration tokenRegistration = registration;
                        tokenRegistration.Dispose();
                    }));
                }
                return remoteTaskCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                // As above, a missing remote object surfaces as a faulted task instead of a thrown
                // exception.
                return Task.FromException<IResult<DeviceIdentification[]>>(ex);
            }
        }
        /// <summary>
        /// Disposes the remote session itself. Destroy, by contrast, only releases this adapter's
        /// lifetime handle.
        /// </summary>
        public void Dispose()
        {
            this._remoteObject.Dispose_56182074();
        }

        /// <summary>
        /// Returns false after Destroy, when InstallAsync yields faulted tasks and Dispose throws.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return this._remoteObject != null;
        }

        /// <summary>
        /// Releases the handle while ignoring any exception, then detaches from the remote session.
        /// </summary>
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (Exception)
            {
            }
            this._remoteObject = null;
        }

        /// <summary>
        /// The finalizer calls Destroy, which releases the handle but does not dispose the remote
        /// session.
        /// </summary>
        ~ICdsDeviceInstallerSessionGeneratedAdapter()
        {
            this.Destroy();
        }
    }
}
