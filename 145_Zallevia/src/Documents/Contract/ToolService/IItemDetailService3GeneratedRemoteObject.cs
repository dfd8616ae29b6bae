/*
 * Holds the two objects that serve IItemDetailService3 across the boundary.
 * IItemDetailService3GeneratedRemoteObject wraps the real service and reads version 1 members
 * through the IItemDetailService view, AutoFocus through IItemDetailService2, and
 * CurrentContentEntries2 directly. ItemChangedIItemDetailService3EventGeneratedRemoteObject
 * represents one consumer handler. Register pairs it with an
 * ItemChangedIItemDetailService3EventGeneratedAdapter whose Handler is attached to the service
 * event, so a raised ItemChanged flows through Handler and Invoke to the consumer's delegate.
 * Lists are snapshotted with ToList and wrapped as IListContract<object>. Disposal and final
 * revocation both end the remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Documents.Contract.ToolService
{
    public class ItemChangedIItemDetailService3EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IItemDetailService3GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// The consumer's delegate, which Dispose clears so that later callbacks are dropped.
        /// </summary>
        private EventHandler _eventHandler;

        public ItemChangedIItemDetailService3EventGeneratedRemoteObject(IItemDetailService3GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;            
        }

        public void Invoke(EventArgs args)
        {
            // Copied to a local first, so a concurrent Dispose cannot null it between the check
            // and the call.
            EventHandler handler = _eventHandler;
            if (handler != null)
            {
                // The sender becomes the consumer-side adapter, whatever object raised the event
                // on the service side.
                handler(_wrappedObject, args);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit Dispose path, with disposing true, clears references and touches the
        /// lease. With false the method does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both references are dropped before the lease call, so they are released even if
                // Unregister throws.
                _eventHandler = null;
                _wrappedObject = null;
                // End the lease of the generated adapter and the remote object.
                System.Runtime.Remoting.Lifetime.ILease l = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();

                            
                if (l != null)
                {

                    try
                    {
                        // Removes this object as a sponsor of its own lease.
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

    public class IItemDetailService3GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// The real service. Nothing in this class clears it, so IsGeneratedPipeElementValid
        /// depends only on the constructor argument.
        /// </summary>
        private IItemDetailService3 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Lets Unregister find the listener that was attached for a given subscriber.
        /// </summary>
        private readonly Dictionary<ItemChangedIItemDetailService3EventGeneratedRemoteObject, ItemChangedIItemDetailService3EventGeneratedAdapter> _ItemChangedIItemDetailService3Dictionary = new Dictionary<ItemChangedIItemDetailService3EventGeneratedRemoteObject, ItemChangedIItemDetailService3EventGeneratedAdapter>();

        public IItemDetailService3GeneratedRemoteObject(IItemDetailService3 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // A null service library throws here, because its DispatcherService is read during
            // construction.
            _uiDispatcher = _serviceLibrary.DispatcherService;
        }


        public IListContract<object> PreLoadImageContainer_219506017()
        {
            // ToList takes a snapshot at the moment of the call, and a null sequence from the
            // service makes it throw ArgumentNullException.
            return CollectionAdapters.ToIListContract<ImageContainer,object>(((IItemDetailService)_baseObject).PreLoadImageContainer().ToList<ImageContainer>(), (ImageContainer realValue) => ((object)_serviceLibrary.CreateRemoteObject<ImageContainer>(realValue))
                                                                                                             ,(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ImageContainer>(generatedRemoteObject));	
		}
        
        public void RegisterItemChangedIItemDetailService3Event(ItemChangedIItemDetailService3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // Each registration gets its own listener, whose ContractHandle keeps a lifetime token
            // on the subscriber.
            ItemChangedIItemDetailService3EventGeneratedAdapter eventGeneratedAdapter = new ItemChangedIItemDetailService3EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Registering the same subscriber twice throws from Dictionary.Add before a second
            // Handler is attached.
            _ItemChangedIItemDetailService3Dictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            ((IItemDetailService)_baseObject).ItemChanged += new EventHandler(eventGeneratedAdapter.Handler);
        }
        
        public void UnregisterItemChangedIItemDetailService3Event(ItemChangedIItemDetailService3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ItemChangedIItemDetailService3EventGeneratedAdapter eventGeneratedAdapter = null;
            // A subscriber that has no entry yields null and is ignored.
            _ItemChangedIItemDetailService3Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if (eventGeneratedAdapter == null)
            {
                return;
            }

            ((IItemDetailService)_baseObject).ItemChanged -= new EventHandler(eventGeneratedAdapter.Handler);
            // The newly built delegate detached just before this removed the original one, because
            // delegate equality compares target and method.
            _ItemChangedIItemDetailService3Dictionary.Remove(eventGeneratedRemoteObject);
        }

        
        public IListContract<object> CurrentContentEntries2
        {
            get
            {	
                // Read from IItemDetailService3 without a cast, then copied with ToList like the
                // other lists. Each get makes a new copy.
                return CollectionAdapters.ToIListContract<ContentEntry2,object>(_baseObject.CurrentContentEntries2.ToList<ContentEntry2>(), (ContentEntry2 realValue) => ((object)_serviceLibrary.CreateRemoteObject<ContentEntry2>(realValue))
                                                                                                             ,(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ContentEntry2>(generatedRemoteObject));
    
            }
        }
		
        public bool AutoFocus
        {
            get
            {	
                // AutoFocus comes from the IItemDetailService2 view, while the first-version
                // members below go through IItemDetailService.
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
                // Each get enumerates the part numbers again and wraps a new copy.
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
                // The service's ContentEntry sequence is copied and wrapped, with each element
                // converted by the service library.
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

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null ;
        }

        /// <summary>
        /// Called when the last lifetime token on this contract is revoked. The base handling runs
        /// first, then the lease is unregistered and cancelled.
        /// </summary>
        protected override void OnFinalRevoke()
        {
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
                
                // Finds the first non-public instance method named Cancel on the lease's runtime
                // type and invokes it with no arguments if present. Otherwise only Unregister has
                // run.
                System.Reflection.MethodInfo method = l.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                                                            FirstOrDefault((System.Reflection.MethodInfo info) => info.Name == "Cancel");
                if(method != null)
                {
                    method.Invoke(l, null);
                }
            }
        }
    }
}
