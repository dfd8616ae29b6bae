/*
 * Lets a consumer use an IItemDetailService4, including every member of versions 1 to 3, by
 * forwarding calls to an IItemDetailService4GeneratedRemoteObject. List members are wrapped by
 * CollectionAdapters, and the ServiceTypeLibrary converts each element in both directions.
 * ItemChanged handlers are paired one to one with
 * ItemChangedIItemDetailService4EventGeneratedRemoteObject subscribers, which are registered
 * remotely when added and unregistered and disposed when removed. The ContractHandle holds the
 * remote object's lifetime token until Destroy, called explicitly or by the finalizer, disposes it
 * and clears the remote reference. After that the forwarding members can no longer reach the
 * service.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Documents.Contract.ToolService
{
    public class IItemDetailService4GeneratedAdapter : IItemDetailService4, IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on _remoteObject until Destroy disposes it. It is null when no
        /// remote object was given.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IItemDetailService4GeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Maps each local handler to its remote subscriber object for removal; adding the same
        /// handler twice is ignored.
        /// </summary>
        private Dictionary<EventHandler, ItemChangedIItemDetailService4EventGeneratedRemoteObject> _ItemChangedIItemDetailService4Dictionary = new Dictionary<EventHandler, ItemChangedIItemDetailService4EventGeneratedRemoteObject>();

        public IItemDetailService4GeneratedAdapter(IItemDetailService4GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) 
        { 
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object is accepted without a handle, and IsGeneratedPipeElementValid
            // then returns false.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }


        public  IEnumerable<ImageContainer> PreLoadImageContainer()
        {
            // Elements come back as ImageContainer adapters built by the service library, and
            // ImageContainers passed into the list are converted back to contract objects.
            return CollectionAdapters.ToIList<object, ImageContainer>(_remoteObject.PreLoadImageContainer_219506017(), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ImageContainer>(generatedRemoteObject)
                                                                                                               ,(ImageContainer adapter) => ((object)_serviceLibrary.CreateRemoteObject<ImageContainer>(adapter)));
        }
		
        public event EventHandler ItemChanged
        {
            add
            {
                if (_ItemChangedIItemDetailService4Dictionary.ContainsKey(value))
                {
                    return;
                }
                // This adapter is stored in the subscriber so it can be passed as the sender when
                // the event is delivered.
                ItemChangedIItemDetailService4EventGeneratedRemoteObject eventGeneratedRemoteObject = new ItemChangedIItemDetailService4EventGeneratedRemoteObject(this, value, _serviceLibrary);
                // A duplicate handler is ignored above, before anything is registered remotely.
                _ItemChangedIItemDetailService4Dictionary.Add(value, eventGeneratedRemoteObject);
                // The remote side attaches a listener for this subscriber to the real ItemChanged
                // event.
                Env.SafeInvoke(() => _remoteObject.RegisterItemChangedIItemDetailService4Event(eventGeneratedRemoteObject));
            }
            remove
            {
                ItemChangedIItemDetailService4EventGeneratedRemoteObject eventGeneratedRemoteObject = null;
                // A handler that was never added or is already removed finds no entry, and the
                // removal stops here.
                _ItemChangedIItemDetailService4Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                {
                    return;
                }

                // The service side is detached first. Then the entry is dropped, and the
                // subscriber is disposed so that it ignores any late callback.
                Env.SafeInvoke(() => _remoteObject.UnregisterItemChangedIItemDetailService4Event(eventGeneratedRemoteObject));
                _ItemChangedIItemDetailService4Dictionary.Remove(value);
                IDisposable dispose = eventGeneratedRemoteObject;
                if (dispose != null)
                {
                    dispose.Dispose();
                }
            }
        }

        
        public IEnumerable<IBaseContentEntry> CurrentContentEntries3
        {
            get
            {  
                // Version 4 entries arrive as objects, and each one is rebuilt through the
                // IBaseContentEntry interface type rather than a concrete class.
                return CollectionAdapters.ToIList<object, IBaseContentEntry>(_remoteObject.CurrentContentEntries3, (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IBaseContentEntry>(generatedRemoteObject)
                                                                                                               ,(IBaseContentEntry adapter) => ((object)_serviceLibrary.CreateRemoteObject<IBaseContentEntry>(adapter)));
            }
        }
		
        public IEnumerable<ContentEntry2> CurrentContentEntries2
        {
            get
            {  
                // ContentEntry2 items are converted element by element by the service library.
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
                // Part numbers cross as objects, and each one is converted back to a String.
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
            // False after Destroy, and also when the constructor received no remote object.
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                // Disposing the handle revokes its lifetime token. Any exception is swallowed,
                // including the NullReferenceException raised when _handle is null.
                _handle.Dispose();
            }
            catch (Exception) {}
            // Once this is cleared, forwarding members throw NullReferenceException and
            // IsGeneratedPipeElementValid returns false.
            _remoteObject = null;
        }

        /// <summary>
        /// Runs Destroy when the adapter is collected, so the token is released even if Destroy was
        /// never called.
        /// </summary>
        ~IItemDetailService4GeneratedAdapter()
        {
            Destroy();
        }
    }
}
