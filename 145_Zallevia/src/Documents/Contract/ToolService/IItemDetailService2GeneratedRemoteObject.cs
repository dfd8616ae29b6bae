/*
 * Holds the two objects that carry IItemDetailService2 calls and ItemChanged notifications.
 * IItemDetailService2GeneratedRemoteObject wraps the real service and answers the calls the
 * adapter forwards. ItemChangedIItemDetailService2EventGeneratedRemoteObject stands for one
 * consumer handler and is passed by reference, since ContractBase is a MarshalByRefObject. On
 * registration the remote object pairs each subscriber with an
 * ItemChangedIItemDetailService2EventGeneratedAdapter whose Handler is attached to the service's
 * ItemChanged, so a raised event reaches Invoke and then the consumer's delegate. Both classes end
 * their remoting lease when disposed or finally revoked.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Documents.Contract.ToolService
{
    public class ItemChangedIItemDetailService2EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IItemDetailService2GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// The consumer's delegate. Dispose clears it, so any Invoke after disposal does nothing.
        /// </summary>
        private EventHandler _eventHandler;

        public ItemChangedIItemDetailService2EventGeneratedRemoteObject(IItemDetailService2GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;            
        }

        /// <summary>
        /// The field is copied to a local before the null check, so a Dispose on another thread
        /// between the check and the call cannot make the call go to null.
        /// </summary>
        public void Invoke(EventArgs args)
        {
            EventHandler handler = _eventHandler;
            if (handler != null)
            {
                // The sender passed on is the consumer-side adapter, not the service's own sender,
                // because Handler does not forward the sender.
                handler(_wrappedObject, args);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false nothing is released. Only the explicit Dispose path clears the
        /// references and the lease.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                // End the lease of the generated adapter and the remote object.
                System.Runtime.Remoting.Lifetime.ILease l = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();

                            
                if (l != null)
                {

                    try
                    {
                        // Removes this object from the sponsors of its own lease, since
                        // ContractBase serves as the sponsor passed here.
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

    public class IItemDetailService2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// The real service. Every property reads from it again on each call, and nothing here
        /// clears it.
        /// </summary>
        private IItemDetailService2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Keyed by subscriber, so Unregister can find the listener whose Handler was attached for
        /// that subscriber.
        /// </summary>
        private readonly Dictionary<ItemChangedIItemDetailService2EventGeneratedRemoteObject, ItemChangedIItemDetailService2EventGeneratedAdapter> _ItemChangedIItemDetailService2Dictionary = new Dictionary<ItemChangedIItemDetailService2EventGeneratedRemoteObject, ItemChangedIItemDetailService2EventGeneratedAdapter>();

        public IItemDetailService2GeneratedRemoteObject(IItemDetailService2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // The service library must be non-null, because it is dereferenced here during
            // construction.
            _uiDispatcher = _serviceLibrary.DispatcherService;
        }


        public IListContract<object> PreLoadImageContainer_219506017()
        {
            // ToList copies the service's sequence, so the caller gets a snapshot taken at this
            // call. A null sequence makes ToList throw ArgumentNullException.
            return CollectionAdapters.ToIListContract<ImageContainer,object>(((IItemDetailService)_baseObject).PreLoadImageContainer().ToList<ImageContainer>(), (ImageContainer realValue) => ((object)_serviceLibrary.CreateRemoteObject<ImageContainer>(realValue))
                                                                                                             ,(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ImageContainer>(generatedRemoteObject));	
		}
        
        public void RegisterItemChangedIItemDetailService2Event(ItemChangedIItemDetailService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // A new listener is made for each registration, and its ContractHandle holds a
            // lifetime token on the subscriber.
            ItemChangedIItemDetailService2EventGeneratedAdapter eventGeneratedAdapter = new ItemChangedIItemDetailService2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws for a subscriber that is already registered, and it does so
            // before a second Handler could be attached.
            _ItemChangedIItemDetailService2Dictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            ((IItemDetailService)_baseObject).ItemChanged += new EventHandler(eventGeneratedAdapter.Handler);
        }
        
        public void UnregisterItemChangedIItemDetailService2Event(ItemChangedIItemDetailService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ItemChangedIItemDetailService2EventGeneratedAdapter eventGeneratedAdapter = null;
            // An unknown subscriber yields null, and the call returns without touching the event.
            _ItemChangedIItemDetailService2Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if (eventGeneratedAdapter == null)
            {
                return;
            }

            ((IItemDetailService)_baseObject).ItemChanged -= new EventHandler(eventGeneratedAdapter.Handler);
            // The delegate detached just above is a fresh one. It still matches the one attached
            // in Register, because both have the same target listener and method. The entry is
            // dropped only after the detach.
            _ItemChangedIItemDetailService2Dictionary.Remove(eventGeneratedRemoteObject);
        }

        
        public bool AutoFocus
        {
            get
            {	
                return _baseObject.AutoFocus;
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
                // Each get enumerates the service's part numbers again and wraps a new copy.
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

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null ;
        }

        /// <summary>
        /// Runs when the last lifetime token on this contract is revoked. After the base handling,
        /// the lease sponsorship is removed, then the lease itself is cancelled.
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
                
                // Looks up the first non-public instance method named Cancel on the lease's
                // runtime type and calls it with no arguments when found. Unregister has already
                // run in either case.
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
