/*
 * Lets a consumer use an IItemDetailService3, including the members it shares with earlier
 * versions, by forwarding them to an IItemDetailService3GeneratedRemoteObject. List results are
 * wrapped by CollectionAdapters with converters from the ServiceTypeLibrary. Each ItemChanged
 * handler is paired with its own ItemChangedIItemDetailService3EventGeneratedRemoteObject, which
 * is registered remotely on add and unregistered and disposed on remove. A ContractHandle keeps
 * the remote object alive until Destroy, called directly or from the finalizer, disposes the
 * handle and clears the remote reference.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Documents.Contract.ToolService
{
    public class IItemDetailService3GeneratedAdapter : IItemDetailService3, IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on _remoteObject until Destroy disposes it.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IItemDetailService3GeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Keyed by delegate, so the matching subscriber object can be unregistered and disposed
        /// when the same handler is removed.
        /// </summary>
        private Dictionary<EventHandler, ItemChangedIItemDetailService3EventGeneratedRemoteObject> _ItemChangedIItemDetailService3Dictionary = new Dictionary<EventHandler, ItemChangedIItemDetailService3EventGeneratedRemoteObject>();

        public IItemDetailService3GeneratedAdapter(IItemDetailService3GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) 
        { 
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // No handle is made for a null remote object.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }


        public  IEnumerable<ImageContainer> PreLoadImageContainer()
        {
            // Elements are rebuilt as ImageContainer adapters; the reverse converter handles
            // ImageContainers passed into the list.
            return CollectionAdapters.ToIList<object, ImageContainer>(_remoteObject.PreLoadImageContainer_219506017(), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ImageContainer>(generatedRemoteObject)
                                                                                                               ,(ImageContainer adapter) => ((object)_serviceLibrary.CreateRemoteObject<ImageContainer>(adapter)));
        }
		
        public event EventHandler ItemChanged
        {
            add
            {
                if (_ItemChangedIItemDetailService3Dictionary.ContainsKey(value))
                {
                    return;
                }
                // The subscriber holds this adapter as the sender that its handler will later
                // receive.
                ItemChangedIItemDetailService3EventGeneratedRemoteObject eventGeneratedRemoteObject = new ItemChangedIItemDetailService3EventGeneratedRemoteObject(this, value, _serviceLibrary);
                // A duplicate handler is ignored above, before the remote registration.
                _ItemChangedIItemDetailService3Dictionary.Add(value, eventGeneratedRemoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterItemChangedIItemDetailService3Event(eventGeneratedRemoteObject));
            }
            remove
            {
                ItemChangedIItemDetailService3EventGeneratedRemoteObject eventGeneratedRemoteObject = null;
                // Removing a handler that has no entry does nothing.
                _ItemChangedIItemDetailService3Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                {
                    return;
                }

                // The service side is detached before the entry is dropped and the subscriber
                // disposed. Disposal clears the handler, so a callback already under way is
                // ignored.
                Env.SafeInvoke(() => _remoteObject.UnregisterItemChangedIItemDetailService3Event(eventGeneratedRemoteObject));
                _ItemChangedIItemDetailService3Dictionary.Remove(value);
                IDisposable dispose = eventGeneratedRemoteObject;
                if (dispose != null)
                {
                    dispose.Dispose();
                }
            }
        }

        
        public IEnumerable<ContentEntry2> CurrentContentEntries2
        {
            get
            {  
                // ContentEntry2 items cross as objects, and the service library rebuilds each one
                // as a ContentEntry2 adapter.
                return CollectionAdapters.ToIList<object, ContentEntry2>(_remoteObject.CurrentContentEntries2, (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ContentEntry2>(generatedRemoteObject)
                                                                                                               ,(ContentEntry2 adapter) => ((object)_serviceLibrary.CreateRemoteObject<ContentEntry2>(adapter)));
            }
        }
		
        public bool AutoFocus
        {
            get
            {	
                return _remoteObject.AutoFocus;
            }
        }
		
        public string CurrentItemTitle
        {
            get
            {	
                return _remoteObject.CurrentItemTitle;
            }
        }
		
        public IEnumerable<String> CurrentPartNumbers
        {
            get
            {	
                // Each element is converted back to a String by the service library.
                return CollectionAdapters.ToIList<object, String>(_remoteObject.CurrentPartNumbers, (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<String>(generatedRemoteObject)
                                                                                                               ,(String adapter) => ((object)_serviceLibrary.CreateRemoteObject<String>(adapter)));
            }
        }
		
        public Guid CurrentImageContainer
        {
            get
            {	
                return _remoteObject.CurrentImageContainer;
            }
        }
		
        public IEnumerable<ContentEntry> CurrentContentEntries
        {
            get
            {	
                return CollectionAdapters.ToIList<object, ContentEntry>(_remoteObject.CurrentContentEntries, (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ContentEntry>(generatedRemoteObject)
                                                                                                               ,(ContentEntry adapter) => ((object)_serviceLibrary.CreateRemoteObject<ContentEntry>(adapter)));
    
            }
        }
		
        public bool CurrentShowDocumentAcess
        {
            get
            {	
                return _remoteObject.CurrentShowDocumentAcess;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // False once Destroy has run, and also when no remote object was given.
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                // Disposing the handle revokes its lifetime token. Any exception is swallowed,
                // including the NullReferenceException raised when _handle is null because the
                // constructor received no remote object.
                _handle.Dispose();
            }
            catch (Exception) {}
            // From here on, members that forward to the remote object throw
            // NullReferenceException, and IsGeneratedPipeElementValid returns false.
            _remoteObject = null;
        }

        /// <summary>
        /// Runs Destroy when the adapter is collected, so the lifetime token is released even if
        /// Destroy was never called.
        /// </summary>
        ~IItemDetailService3GeneratedAdapter()
        {
            Destroy();
        }
    }
}
