using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Documents.Contract.ToolService
{
    /// <summary>
    /// Remote-side wrapper for one ItemChanged subscriber of the version 4 service; the service
    /// side calls Invoke to reach the subscriber's handler.
    /// </summary>
    public class ItemChangedIItemDetailService4EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IItemDetailService4GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public ItemChangedIItemDetailService4EventGeneratedRemoteObject(IItemDetailService4GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;            
        }

        /// <summary>
        /// Notifications that arrive after Dispose are dropped because the handler has been
        /// cleared.
        /// </summary>
        public void Invoke(EventArgs args)
        {
            EventHandler handler = _eventHandler;
            if (handler != null)
            {
                // The sender is the adapter the subscriber attached to.
                handler(_wrappedObject, args);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // References are cleared before the lease work so they are released whatever
                // Unregister does.
                _eventHandler = null;
                _wrappedObject = null;
                // End the lease of the generated adapter and the remote object.
                System.Runtime.Remoting.Lifetime.ILease l = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();

                            
                if (l != null)
                {

                    try
                    {
                        // Ends the lease sponsorship of this object once it is no longer
                        // subscribed.
                        l.Unregister(this);
                    }
                    catch
                    {
                        // Eat all exceptions for the call to Unregister.  
                        // It will happend when the object is still alive but the remote side has been shutdown -> ignore this in that case.
                    }
                }
            }
        }
    }

#if false // repeat of the class in ItemDetailServiceWrappers.cs, which is built
    /// <summary>
    /// Service-side contract for IItemDetailService4; it exposes all content entry versions and the
    /// members of earlier versions through casts on one base object.
    /// </summary>
    public class IItemDetailService4GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IItemDetailService4 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps each remote subscriber to its local adapter so the handler removed on unsubscribe
        /// belongs to the same target as the one added.
        /// </summary>
        private readonly Dictionary<ItemChangedIItemDetailService4EventGeneratedRemoteObject, ItemChangedIItemDetailService4EventGeneratedAdapter> _ItemChangedIItemDetailService4Dictionary = new Dictionary<ItemChangedIItemDetailService4EventGeneratedRemoteObject, ItemChangedIItemDetailService4EventGeneratedAdapter>();

        public IItemDetailService4GeneratedRemoteObject(IItemDetailService4 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = _serviceLibrary.DispatcherService;
        }


        /// <summary>
        /// The preloaded containers are copied with ToList, so later changes on the service side
        /// are not seen by the caller.
        /// </summary>
        public IListContract<object> PreLoadImageContainer_219506017()
        {
            return CollectionAdapters.ToIListContract<ImageContainer,object>(((IItemDetailService)_baseObject).PreLoadImageContainer().ToList<ImageContainer>(), (ImageContainer realValue) => ((object)_serviceLibrary.CreateRemoteObject<ImageContainer>(realValue))
                                                                                                             ,(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ImageContainer>(generatedRemoteObject));	
		}
        
        public void RegisterItemChangedIItemDetailService4Event(ItemChangedIItemDetailService4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ItemChangedIItemDetailService4EventGeneratedAdapter eventGeneratedAdapter = new ItemChangedIItemDetailService4EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Adding the same subscriber twice throws here, before a second handler is attached.
            _ItemChangedIItemDetailService4Dictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            ((IItemDetailService)_baseObject).ItemChanged += new EventHandler(eventGeneratedAdapter.Handler);
        }
        
        public void UnregisterItemChangedIItemDetailService4Event(ItemChangedIItemDetailService4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ItemChangedIItemDetailService4EventGeneratedAdapter eventGeneratedAdapter = null;
            _ItemChangedIItemDetailService4Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            // A subscriber that was never registered, or was already removed, is ignored.
            if (eventGeneratedAdapter == null)
            {
                return;
            }

            ((IItemDetailService)_baseObject).ItemChanged -= new EventHandler(eventGeneratedAdapter.Handler);
            _ItemChangedIItemDetailService4Dictionary.Remove(eventGeneratedRemoteObject);
        }

        
        /// <summary>
        /// Version 4 entries are exposed through the base entry interface type; each get returns a
        /// new copy.
        /// </summary>
        public IListContract<object> CurrentContentEntries3
        {
            get
            {	
                return CollectionAdapters.ToIListContract<IBaseContentEntry,object>(((IItemDetailService4)_baseObject).CurrentContentEntries3.ToList<IBaseContentEntry>(), (IBaseContentEntry realValue) => ((object)_serviceLibrary.CreateRemoteObject<IBaseContentEntry>(realValue))
                                                                                                             ,(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IBaseContentEntry>(generatedRemoteObject));
    
            }
        }
		
        public IListContract<object> CurrentContentEntries2
        {
            get
            {	
                // The cast reaches the version 3 list; it is copied before crossing the boundary,
                // like the others.
                return CollectionAdapters.ToIListContract<ContentEntry2,object>(((IItemDetailService3)_baseObject).CurrentContentEntries2.ToList<ContentEntry2>(), (ContentEntry2 realValue) => ((object)_serviceLibrary.CreateRemoteObject<ContentEntry2>(realValue))
                                                                                                             ,(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ContentEntry2>(generatedRemoteObject));
    
            }
        }
		
        public bool AutoFocus
        {
            get
            {	
                return ((IItemDetailService2)_baseObject).AutoFocus;
            }
        }
		
        public string CurrentItemTitle
        {
            get
            {	
                return ((IItemDetailService)_baseObject).CurrentItemTitle;
            }
        }
		
        public IListContract<object> CurrentPartNumbers
        {
            get
            {	
                return CollectionAdapters.ToIListContract<String,object>(((IItemDetailService)_baseObject).CurrentPartNumbers.ToList<String>(), (String realValue) => ((object)_serviceLibrary.CreateRemoteObject<String>(realValue))
                                                                                                             ,(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<String>(generatedRemoteObject));
    
            }
        }
		
        public Guid CurrentImageContainer
        {
            get
            {	
                return ((IItemDetailService)_baseObject).CurrentImageContainer;
            }
        }
		
        public IListContract<object> CurrentContentEntries
        {
            get
            {	
                return CollectionAdapters.ToIListContract<ContentEntry,object>(((IItemDetailService)_baseObject).CurrentContentEntries.ToList<ContentEntry>(), (ContentEntry realValue) => ((object)_serviceLibrary.CreateRemoteObject<ContentEntry>(realValue))
                                                                                                             ,(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ContentEntry>(generatedRemoteObject));
    
            }
        }
		
        public bool CurrentShowDocumentAcess
        {
            get
            {	
                return ((IItemDetailService)_baseObject).CurrentShowDocumentAcess;
            }
        }

        /// <summary>
        /// Valid while a base object is held.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null ;
        }

        protected override void OnFinalRevoke()
        {
            // The base revoke runs first, then the lease is unregistered and cancelled so the
            // object is not kept alive.
            base.OnFinalRevoke();
            // End the lease of the generated adapter and the remote object.
            System.Runtime.Remoting.Lifetime.ILease l = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
    
            if (l != null)
            {
                try
                {
                    l.Unregister(this);
                }
                catch
                {
                    // Eat all exceptions for the call to Unregister.  
                    // It will happend when the object is still alive but the remote side has been shutdown -> ignore this in that case.
                }
                
                // Cancel is found by reflection because it is not public; if it is missing, only
                // Unregister has run.
                System.Reflection.MethodInfo method = l.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                                                            FirstOrDefault((System.Reflection.MethodInfo info) => info.Name == "Cancel");
                if(method != null)
                {
                    method.Invoke(l, null);
                }
            }
        }
    }
#endif
}
