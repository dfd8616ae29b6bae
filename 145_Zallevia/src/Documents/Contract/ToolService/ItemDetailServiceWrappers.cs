/*
 * Bridges item-detail and content-entry objects across an add-in pipeline boundary.
 * IItemDetailService4GeneratedRemoteObject wraps a host-side IItemDetailService4 as a
 * ContractBase. Its scalar properties read straight through. Its list properties copy the source
 * into a snapshot and expose it as an IListContract whose elements the ServiceTypeLibrary
 * converts. Its ItemChanged subscriptions are tracked per remote event object so they can be
 * undone. The static ObjectCreator classes pick, by runtime type, which wrapper to build for an
 * object going out (CreateGeneratedRemoteObject) and which adapter to build for a wrapper coming
 * back (CreateGeneratedAdapter); every creator returns null for null input, for an unmatched type,
 * or when the built wrapper reports itself invalid.
 */
using System.Linq;

namespace Zallevia.Documents.Contract.ToolService {


    /// <summary>
    /// Contract-side wrapper around an IItemDetailService4. Members declared on the older
    /// interfaces are reached by casting _baseObject to IItemDetailService, IItemDetailService2 or
    /// IItemDetailService3, and such a cast throws InvalidCastException at call time if the wrapped
    /// object does not implement that interface.
    /// </summary>
    public class IItemDetailService4GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        /// <summary>
        /// Object, for whitch this adapter was created
        /// </summary>
        private IItemDetailService4 _baseObject;
        /// <summary>
        /// Callings to remote objects would be done via UI thread, so we need instance of UI-dispatcher
        /// </summary>
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps each registered remote event object to the adapter whose Handler was attached to
        /// ItemChanged, so that Unregister can detach that same delegate; keys compare by the
        /// remote object's Equals and GetHashCode, and there is at most one entry per remote
        /// object.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<ItemChangedIItemDetailService4EventGeneratedRemoteObject, ItemChangedIItemDetailService4EventGeneratedAdapter> _ItemChangedIItemDetailService4Dictionary = new System.Collections.Generic.Dictionary<ItemChangedIItemDetailService4EventGeneratedRemoteObject, ItemChangedIItemDetailService4EventGeneratedAdapter>();

        /// <summary>
        /// Converts list elements in both directions, CreateRemoteObject outward and
        /// CreateAdapterObject inward, and is also handed to every event adapter this wrapper
        /// creates.
        /// </summary>
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// Create Instance
        /// </summary>
        /// <param name="baseObject">Object for whitch this adapter was created</param>
        /// <param name="serviceLibrary">Service library, also providing the dispatcher service used to call UI-Thread</param>
        public IItemDetailService4GeneratedRemoteObject(IItemDetailService4 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            // A null baseObject is accepted here; IsGeneratedPipeElementValid then reports false
            // and the creators discard the wrapper instead of returning it.
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // The dispatcher is read from the library once, at construction; a null serviceLibrary
            // throws NullReferenceException on this line.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// <copydoc cref="IItemDetailService.PreLoadImageContainer" />
        /// </summary>
        public System.AddIn.Contract.IListContract<object> PreLoadImageContainer_219506017() {
            // Calls PreLoadImageContainer once, copies its result into a List and wraps that list;
            // each ImageContainer goes outward through CreateRemoteObject, and values coming back
            // through the contract become ImageContainer via CreateAdapterObject. A null result
            // from the service makes ToList throw ArgumentNullException.
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<ImageContainer, object>((System.Collections.Generic.IList<ImageContainer>)System.Linq.Enumerable.ToList<ImageContainer>(((IItemDetailService)_baseObject).PreLoadImageContainer()), (System.Converter<ImageContainer, object>)((ImageContainer realValue) => (object)_serviceLibrary.CreateRemoteObject<ImageContainer>(realValue)), (System.Converter<object, ImageContainer>)((object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ImageContainer>(generatedRemoteObject)));
        }

        /// <summary>
        /// <copydoc cref="IItemDetailService.ItemChanged" />
        /// </summary>
        public void RegisterItemChangedIItemDetailService4Event(ItemChangedIItemDetailService4EventGeneratedRemoteObject eventGeneratedRemoteObject) {
            // A fresh adapter is built for every registration, and its Handler is the exact
            // delegate that Unregister must later remove.
            ItemChangedIItemDetailService4EventGeneratedAdapter eventGeneratedAdapter = new ItemChangedIItemDetailService4EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Add runs before the subscription, so registering the same remote object twice throws
            // ArgumentException here and leaves ItemChanged with only the first handler for it.
            _ItemChangedIItemDetailService4Dictionary.Add(eventGeneratedRemoteObject,eventGeneratedAdapter);
            ((IItemDetailService)_baseObject).ItemChanged += eventGeneratedAdapter.Handler;
        }
        /// <summary>
        /// <copydoc cref="IItemDetailService.ItemChanged" />
        /// </summary>
        public void UnregisterItemChangedIItemDetailService4Event(ItemChangedIItemDetailService4EventGeneratedRemoteObject eventGeneratedRemoteObject) {

            ItemChangedIItemDetailService4EventGeneratedAdapter eventGeneratedAdapter;
            // TryGetValue leaves the adapter null when the remote object was never registered or
            // was already unregistered, and the check below turns that into a silent no-op.
            _ItemChangedIItemDetailService4Dictionary.TryGetValue(eventGeneratedRemoteObject,out eventGeneratedAdapter);
            if (eventGeneratedAdapter == null) {
                return;
            }

            ((IItemDetailService)_baseObject).ItemChanged -= eventGeneratedAdapter.Handler;
            // The entry is removed only after the handler is detached, so an exception while
            // detaching leaves the mapping in place.
            _ItemChangedIItemDetailService4Dictionary.Remove(eventGeneratedRemoteObject);

        }

        /// <summary>
        /// <copydoc cref="IItemDetailService4.CurrentContentEntries3" />
        /// </summary>
        public System.AddIn.Contract.IListContract<object> CurrentContentEntries3 {
            get {
                // The snapshot is taken on every get, so two reads return independent lists, and
                // later changes to the source are not seen through a contract already handed out.
                return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<IBaseContentEntry, object>((System.Collections.Generic.IList<IBaseContentEntry>)System.Linq.Enumerable.ToList<IBaseContentEntry>(_baseObject.CurrentContentEntries3), (System.Converter<IBaseContentEntry, object>)((IBaseContentEntry realValue) => (object)_serviceLibrary.CreateRemoteObject<IBaseContentEntry>(realValue)), (System.Converter<object, IBaseContentEntry>)((object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IBaseContentEntry>(generatedRemoteObject)));
            }
        }

        /// <summary>
        /// <copydoc cref="IItemDetailService3.CurrentContentEntries2" />
        /// </summary>
        public System.AddIn.Contract.IListContract<object> CurrentContentEntries2 {
            get {
                // Same snapshot-and-convert scheme as CurrentContentEntries3, here typed as
                // ContentEntry2 and reached through the IItemDetailService3 cast.
                return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<ContentEntry2, object>((System.Collections.Generic.IList<ContentEntry2>)System.Linq.Enumerable.ToList<ContentEntry2>(((IItemDetailService3)_baseObject).CurrentContentEntries2), (System.Converter<ContentEntry2, object>)((ContentEntry2 realValue) => (object)_serviceLibrary.CreateRemoteObject<ContentEntry2>(realValue)), (System.Converter<object, ContentEntry2>)((object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ContentEntry2>(generatedRemoteObject)));
            }
        }

        /// <summary>
        /// <copydoc cref="IItemDetailService2.AutoFocus" />
        /// </summary>
        public bool AutoFocus {
            get {
                // A plain value, returned as is without passing through the service library.
                return ((IItemDetailService2)_baseObject).AutoFocus;
            }
        }

        /// <summary>
        /// <copydoc cref="IItemDetailService.CurrentItemTitle" />
        /// </summary>
        public string CurrentItemTitle {
            get {
                // The title string is returned directly, unlike the strings in CurrentPartNumbers,
                // which each pass through the service library.
                return ((IItemDetailService)_baseObject).CurrentItemTitle;
            }
        }

        /// <summary>
        /// <copydoc cref="IItemDetailService.CurrentPartNumbers" />
        /// </summary>
        public System.AddIn.Contract.IListContract<object> CurrentPartNumbers {
            get {
                // Even string elements are routed through CreateRemoteObject and
                // CreateAdapterObject, so how each part number crosses the boundary is decided by
                // the service library.
                return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<string, object>((System.Collections.Generic.IList<string>)System.Linq.Enumerable.ToList<string>(((IItemDetailService)_baseObject).CurrentPartNumbers), (System.Converter<string, object>)((string realValue) => (object)_serviceLibrary.CreateRemoteObject<string>(realValue)), (System.Converter<object, string>)((object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject)));
            }
        }

        /// <summary>
        /// <copydoc cref="IItemDetailService.CurrentImageContainer" />
        /// </summary>
        public System.Guid CurrentImageContainer {
            get {
                // A Guid value crosses as is, with no conversion.
                return ((IItemDetailService)_baseObject).CurrentImageContainer;
            }
        }

        /// <summary>
        /// <copydoc cref="IItemDetailService.CurrentContentEntries" />
        /// </summary>
        public System.AddIn.Contract.IListContract<object> CurrentContentEntries {
            get {
                // Example: a source holding three ContentEntry items yields a three-element
                // contract whose elements are the three objects returned by
                // CreateRemoteObject<ContentEntry>, in source order.
                return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<ContentEntry, object>((System.Collections.Generic.IList<ContentEntry>)System.Linq.Enumerable.ToList<ContentEntry>(((IItemDetailService)_baseObject).CurrentContentEntries), (System.Converter<ContentEntry, object>)((ContentEntry realValue) => (object)_serviceLibrary.CreateRemoteObject<ContentEntry>(realValue)), (System.Converter<object, ContentEntry>)((object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ContentEntry>(generatedRemoteObject)));
            }
        }

        /// <summary>
        /// <copydoc cref="IItemDetailService.CurrentShowDocumentAcess" />
        /// </summary>
        public bool CurrentShowDocumentAcess {
            get {
                // Plain bool, passed through unchanged from the wrapped service.
                return ((IItemDetailService)_baseObject).CurrentShowDocumentAcess;
            }
        }

        /// <summary>
        /// Every ObjectCreator checks this right after construction; false, meaning a null wrapped
        /// service, makes the creator return null instead of this wrapper.
        /// </summary>
        public bool IsGeneratedPipeElementValid() {
            return _baseObject != null;
        }

        /// <summary>
        /// Runs when the last contract reference is revoked; after the base class finishes, the
        /// remoting lease of this object is released in two steps, unregistering and then
        /// cancelling.
        /// </summary>
        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            // A null lease means there is nothing to unregister or cancel, so the method ends
            // early.
            System.Runtime.Remoting.Lifetime.ILease lifetimeService = (System.Runtime.Remoting.Lifetime.ILease) GetLifetimeService();

            if (lifetimeService == null)
                return;

            try {
                // Removes this object as a sponsor of its own lease; any exception is swallowed so
                // that the cancel step below still runs.
                lifetimeService.Unregister(this);
            } catch {
                // avoiding logging of exceptions here, since the connection is already broken
            }

            // HACK necessary until the following issue is fixed in 4.0 SDK: https://connect.microsoft.com/VisualStudio/feedback/details/561950/unregister-of-transparent-proxy-fails-on-paused-thread
            // the remoting pipe gets torn down, but unregister fails and stack is paused, preventing it for getting unregistered from appdomain
            var cancelMethod = lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            // Cancel is looked up by name among the non-public instance methods of the lease's
            // runtime type; when no such method exists the null-conditional call does nothing,
            // otherwise the first match is invoked with no arguments.
            cancelMethod?.Invoke(lifetimeService, null);
        }
    }


    /// <summary>
    /// Chooses the content-entry wrapper by testing IDefaultContentEntry, IToggleButtonContentEntry
    /// and IActionContentEntry first; IBaseContentEntryGeneratedRemoteObject is built only when
    /// none of those three match and the object still implements IBaseContentEntry.
    /// </summary>
    public static class IBaseContentEntryObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IDefaultContentEntry originalObjectOfCorrectType = originalObject as IDefaultContentEntry;
            if (originalObjectOfCorrectType != null) {
                IDefaultContentEntryGeneratedRemoteObject remotedObject = new IDefaultContentEntryGeneratedRemoteObject(originalObjectOfCorrectType, serviceTypeLibrary);
                // A wrapper that fails validation ends the search with null; the remaining type
                // checks are not tried as a fallback.
                if (!remotedObject.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject;
            }
            // Order matters: an object implementing both IDefaultContentEntry and
            // IToggleButtonContentEntry has already been handled above as a default entry and
            // never reaches this check.
            IToggleButtonContentEntry originalObjectOfCorrectType0 = originalObject as IToggleButtonContentEntry;
            if (originalObjectOfCorrectType0 != null) {
                IToggleButtonContentEntryGeneratedRemoteObject remotedObject0 = new IToggleButtonContentEntryGeneratedRemoteObject(originalObjectOfCorrectType0, serviceTypeLibrary);
                if (!remotedObject0.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject0;
            }
            IActionContentEntry originalObjectOfCorrectType1 = originalObject as IActionContentEntry;
            if (originalObjectOfCorrectType1 != null) {
                IActionContentEntryGeneratedRemoteObject remotedObject1 = new IActionContentEntryGeneratedRemoteObject(originalObjectOfCorrectType1, serviceTypeLibrary);
                if (!remotedObject1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject1;
            }
            // Fallback for entries that implement only the base interface among the four tested
            // here.
            IBaseContentEntry originalObjectOfCorrectType2 = originalObject as IBaseContentEntry;
            if (originalObjectOfCorrectType2 != null) {
                IBaseContentEntryGeneratedRemoteObject remotedObject2 = new IBaseContentEntryGeneratedRemoteObject(originalObjectOfCorrectType2, serviceTypeLibrary);
                if (!remotedObject2.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject2;
            }




            // Reached for non-null objects that match none of the four interfaces.
            return null;
        }
        /// <summary>
        /// Inverse direction: recognises the concrete remote wrapper class built by
        /// CreateGeneratedRemoteObject and wraps it in the matching adapter; since matching is by
        /// the object's class, any other type, including a raw entry, yields null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IDefaultContentEntryGeneratedRemoteObject adapterObject = originalObject as IDefaultContentEntryGeneratedRemoteObject;
            if (adapterObject != null) {
                IDefaultContentEntryGeneratedAdapter generatedAdapter = new IDefaultContentEntryGeneratedAdapter(adapterObject, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter;
            }
            IToggleButtonContentEntryGeneratedRemoteObject adapterObject0 = originalObject as IToggleButtonContentEntryGeneratedRemoteObject;
            if (adapterObject0 != null) {
                IToggleButtonContentEntryGeneratedAdapter generatedAdapter0 = new IToggleButtonContentEntryGeneratedAdapter(adapterObject0, serviceTypeLibrary);
                if (!generatedAdapter0.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter0;
            }
            IActionContentEntryGeneratedRemoteObject adapterObject1 = originalObject as IActionContentEntryGeneratedRemoteObject;
            if (adapterObject1 != null) {
                IActionContentEntryGeneratedAdapter generatedAdapter1 = new IActionContentEntryGeneratedAdapter(adapterObject1, serviceTypeLibrary);
                if (!generatedAdapter1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter1;
            }
            // The base wrapper class is checked last, mirroring the order used on the outbound
            // side.
            IBaseContentEntryGeneratedRemoteObject adapterObject2 = originalObject as IBaseContentEntryGeneratedRemoteObject;
            if (adapterObject2 != null) {
                IBaseContentEntryGeneratedAdapter generatedAdapter2 = new IBaseContentEntryGeneratedAdapter(adapterObject2, serviceTypeLibrary);
                if (!generatedAdapter2.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter2;
            }




            return null;
        }
    }


    /// <summary>
    /// Narrow creator for IDefaultContentEntry alone: any other entry, even one implementing
    /// IBaseContentEntry, yields null in both directions.
    /// </summary>
    public static class IDefaultContentEntryObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IDefaultContentEntry originalObjectOfCorrectType = originalObject as IDefaultContentEntry;
            if (originalObjectOfCorrectType != null) {
                IDefaultContentEntryGeneratedRemoteObject remotedObject = new IDefaultContentEntryGeneratedRemoteObject(originalObjectOfCorrectType, serviceTypeLibrary);
                if (!remotedObject.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject;
            }
            
            
            return null;
        }
        /// <summary>
        /// Accepts only an IDefaultContentEntryGeneratedRemoteObject; a wrapper of another entry
        /// kind returns null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IDefaultContentEntryGeneratedRemoteObject adapterObject = originalObject as IDefaultContentEntryGeneratedRemoteObject;
            if (adapterObject != null) {
                IDefaultContentEntryGeneratedAdapter generatedAdapter = new IDefaultContentEntryGeneratedAdapter(adapterObject, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter;
            }
            
            
            return null;
        }
    }


    /// <summary>
    /// Narrow creator for IToggleButtonContentEntry alone; objects of any other entry kind return
    /// null rather than a base-entry wrapper.
    /// </summary>
    public static class IToggleButtonContentEntryObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IToggleButtonContentEntry originalObjectOfCorrectType = originalObject as IToggleButtonContentEntry;
            if (originalObjectOfCorrectType != null) {
                IToggleButtonContentEntryGeneratedRemoteObject remotedObject = new IToggleButtonContentEntryGeneratedRemoteObject(originalObjectOfCorrectType, serviceTypeLibrary);
                if (!remotedObject.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject;
            }
            
            
            return null;
        }
        /// <summary>
        /// Accepts only an IToggleButtonContentEntryGeneratedRemoteObject and turns it into its
        /// adapter.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IToggleButtonContentEntryGeneratedRemoteObject adapterObject = originalObject as IToggleButtonContentEntryGeneratedRemoteObject;
            if (adapterObject != null) {
                IToggleButtonContentEntryGeneratedAdapter generatedAdapter = new IToggleButtonContentEntryGeneratedAdapter(adapterObject, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter;
            }
            
            
            return null;
        }
    }


    /// <summary>
    /// Narrow creator for IActionContentEntry alone; there is no fallback to the base-entry
    /// wrapper.
    /// </summary>
    public static class IActionContentEntryObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IActionContentEntry originalObjectOfCorrectType = originalObject as IActionContentEntry;
            if (originalObjectOfCorrectType != null) {
                IActionContentEntryGeneratedRemoteObject remotedObject = new IActionContentEntryGeneratedRemoteObject(originalObjectOfCorrectType, serviceTypeLibrary);
                if (!remotedObject.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject;
            }
            
            
            return null;
        }
        /// <summary>
        /// Accepts only an IActionContentEntryGeneratedRemoteObject; anything else, including null,
        /// returns null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IActionContentEntryGeneratedRemoteObject adapterObject = originalObject as IActionContentEntryGeneratedRemoteObject;
            if (adapterObject != null) {
                IActionContentEntryGeneratedAdapter generatedAdapter = new IActionContentEntryGeneratedAdapter(adapterObject, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter;
            }
            
            
            return null;
        }
    }


    /// <summary>
    /// Tests the item-detail interfaces from IItemDetailService4 down to IItemDetailService, so the
    /// object gets the wrapper of the highest-numbered interface it implements; for example, an
    /// object implementing IItemDetailService2 and IItemDetailService but not 3 or 4 gets
    /// IItemDetailService2GeneratedRemoteObject.
    /// </summary>
    public static class IItemDetailServiceObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            // If the IItemDetailService4 wrapper turns out invalid, the method returns null
            // instead of falling back to an older wrapper.
            IItemDetailService4 originalObjectOfCorrectType = originalObject as IItemDetailService4;
            if (originalObjectOfCorrectType != null) {
                IItemDetailService4GeneratedRemoteObject remotedObject = new IItemDetailService4GeneratedRemoteObject(originalObjectOfCorrectType, serviceTypeLibrary);
                if (!remotedObject.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject;
            }
            IItemDetailService3 originalObjectOfCorrectType0 = originalObject as IItemDetailService3;
            if (originalObjectOfCorrectType0 != null) {
                IItemDetailService3GeneratedRemoteObject remotedObject0 = new IItemDetailService3GeneratedRemoteObject(originalObjectOfCorrectType0, serviceTypeLibrary);
                if (!remotedObject0.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject0;
            }
            IItemDetailService2 originalObjectOfCorrectType1 = originalObject as IItemDetailService2;
            if (originalObjectOfCorrectType1 != null) {
                IItemDetailService2GeneratedRemoteObject remotedObject1 = new IItemDetailService2GeneratedRemoteObject(originalObjectOfCorrectType1, serviceTypeLibrary);
                if (!remotedObject1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject1;
            }
            IItemDetailService originalObjectOfCorrectType2 = originalObject as IItemDetailService;
            if (originalObjectOfCorrectType2 != null) {
                IItemDetailServiceGeneratedRemoteObject remotedObject2 = new IItemDetailServiceGeneratedRemoteObject(originalObjectOfCorrectType2, serviceTypeLibrary);
                if (!remotedObject2.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject2;
            }




            return null;
        }
        /// <summary>
        /// Inverse direction over the four remote wrapper classes, tested newest first, each turned
        /// into the adapter of the same version.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IItemDetailService4GeneratedRemoteObject adapterObject = originalObject as IItemDetailService4GeneratedRemoteObject;
            if (adapterObject != null) {
                IItemDetailService4GeneratedAdapter generatedAdapter = new IItemDetailService4GeneratedAdapter(adapterObject, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter;
            }
            IItemDetailService3GeneratedRemoteObject adapterObject0 = originalObject as IItemDetailService3GeneratedRemoteObject;
            if (adapterObject0 != null) {
                IItemDetailService3GeneratedAdapter generatedAdapter0 = new IItemDetailService3GeneratedAdapter(adapterObject0, serviceTypeLibrary);
                if (!generatedAdapter0.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter0;
            }
            IItemDetailService2GeneratedRemoteObject adapterObject1 = originalObject as IItemDetailService2GeneratedRemoteObject;
            if (adapterObject1 != null) {
                IItemDetailService2GeneratedAdapter generatedAdapter1 = new IItemDetailService2GeneratedAdapter(adapterObject1, serviceTypeLibrary);
                if (!generatedAdapter1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter1;
            }
            // The oldest wrapper class is checked last and is reached only when all three newer
            // class checks have failed.
            IItemDetailServiceGeneratedRemoteObject adapterObject2 = originalObject as IItemDetailServiceGeneratedRemoteObject;
            if (adapterObject2 != null) {
                IItemDetailServiceGeneratedAdapter generatedAdapter2 = new IItemDetailServiceGeneratedAdapter(adapterObject2, serviceTypeLibrary);
                if (!generatedAdapter2.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter2;
            }




            return null;
        }
    }


    /// <summary>
    /// Same descending search but stopping at IItemDetailService2: an object that implements only
    /// IItemDetailService returns null here.
    /// </summary>
    public static class IItemDetailService2ObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IItemDetailService4 originalObjectOfCorrectType = originalObject as IItemDetailService4;
            if (originalObjectOfCorrectType != null) {
                IItemDetailService4GeneratedRemoteObject remotedObject = new IItemDetailService4GeneratedRemoteObject(originalObjectOfCorrectType, serviceTypeLibrary);
                if (!remotedObject.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject;
            }
            IItemDetailService3 originalObjectOfCorrectType0 = originalObject as IItemDetailService3;
            if (originalObjectOfCorrectType0 != null) {
                IItemDetailService3GeneratedRemoteObject remotedObject0 = new IItemDetailService3GeneratedRemoteObject(originalObjectOfCorrectType0, serviceTypeLibrary);
                if (!remotedObject0.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject0;
            }
            IItemDetailService2 originalObjectOfCorrectType1 = originalObject as IItemDetailService2;
            if (originalObjectOfCorrectType1 != null) {
                IItemDetailService2GeneratedRemoteObject remotedObject1 = new IItemDetailService2GeneratedRemoteObject(originalObjectOfCorrectType1, serviceTypeLibrary);
                if (!remotedObject1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject1;
            }
            
            
            return null;
        }
        /// <summary>
        /// Recognises the wrappers for versions 4, 3 and 2 only; an
        /// IItemDetailServiceGeneratedRemoteObject is not matched and yields null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IItemDetailService4GeneratedRemoteObject adapterObject = originalObject as IItemDetailService4GeneratedRemoteObject;
            if (adapterObject != null) {
                IItemDetailService4GeneratedAdapter generatedAdapter = new IItemDetailService4GeneratedAdapter(adapterObject, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter;
            }
            IItemDetailService3GeneratedRemoteObject adapterObject0 = originalObject as IItemDetailService3GeneratedRemoteObject;
            if (adapterObject0 != null) {
                IItemDetailService3GeneratedAdapter generatedAdapter0 = new IItemDetailService3GeneratedAdapter(adapterObject0, serviceTypeLibrary);
                if (!generatedAdapter0.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter0;
            }
            IItemDetailService2GeneratedRemoteObject adapterObject1 = originalObject as IItemDetailService2GeneratedRemoteObject;
            if (adapterObject1 != null) {
                IItemDetailService2GeneratedAdapter generatedAdapter1 = new IItemDetailService2GeneratedAdapter(adapterObject1, serviceTypeLibrary);
                if (!generatedAdapter1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter1;
            }
            
            
            return null;
        }
    }


    /// <summary>
    /// Accepts only IItemDetailService4 and IItemDetailService3 objects, newest first; an object
    /// implementing only version 2 or 1 returns null.
    /// </summary>
    public static class IItemDetailService3ObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IItemDetailService4 originalObjectOfCorrectType = originalObject as IItemDetailService4;
            if (originalObjectOfCorrectType != null) {
                IItemDetailService4GeneratedRemoteObject remotedObject = new IItemDetailService4GeneratedRemoteObject(originalObjectOfCorrectType, serviceTypeLibrary);
                if (!remotedObject.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject;
            }
            IItemDetailService3 originalObjectOfCorrectType0 = originalObject as IItemDetailService3;
            if (originalObjectOfCorrectType0 != null) {
                IItemDetailService3GeneratedRemoteObject remotedObject0 = new IItemDetailService3GeneratedRemoteObject(originalObjectOfCorrectType0, serviceTypeLibrary);
                if (!remotedObject0.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject0;
            }
            
            
            return null;
        }
        /// <summary>
        /// Converts only the version 4 and version 3 remote wrappers back into adapters; older
        /// wrapper classes return null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IItemDetailService4GeneratedRemoteObject adapterObject = originalObject as IItemDetailService4GeneratedRemoteObject;
            if (adapterObject != null) {
                IItemDetailService4GeneratedAdapter generatedAdapter = new IItemDetailService4GeneratedAdapter(adapterObject, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter;
            }
            IItemDetailService3GeneratedRemoteObject adapterObject0 = originalObject as IItemDetailService3GeneratedRemoteObject;
            if (adapterObject0 != null) {
                IItemDetailService3GeneratedAdapter generatedAdapter0 = new IItemDetailService3GeneratedAdapter(adapterObject0, serviceTypeLibrary);
                if (!generatedAdapter0.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter0;
            }
            
            
            return null;
        }
    }


    /// <summary>
    /// Exact-version creator: only IItemDetailService4 objects and
    /// IItemDetailService4GeneratedRemoteObject wrappers are converted, and everything else returns
    /// null.
    /// </summary>
    public static class IItemDetailService4ObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IItemDetailService4 originalObjectOfCorrectType = originalObject as IItemDetailService4;
            if (originalObjectOfCorrectType != null) {
                IItemDetailService4GeneratedRemoteObject remotedObject = new IItemDetailService4GeneratedRemoteObject(originalObjectOfCorrectType, serviceTypeLibrary);
                if (!remotedObject.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return remotedObject;
            }
            
            
            return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            // The IItemDetailService4 remote wrapper is the only class recognised here, so a
            // wrapper of any older version falls through to null.
            IItemDetailService4GeneratedRemoteObject adapterObject = originalObject as IItemDetailService4GeneratedRemoteObject;
            if (adapterObject != null) {
                IItemDetailService4GeneratedAdapter generatedAdapter = new IItemDetailService4GeneratedAdapter(adapterObject, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return generatedAdapter;
            }
            
            
            return null;
        }
    }

    
}
