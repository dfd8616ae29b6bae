/*
 * Lets a consumer use an IItemDetailService2 by forwarding the service members to an
 * IItemDetailService2GeneratedRemoteObject. Scalar properties come back as the remote object
 * returns them. List members are wrapped by CollectionAdapters, with one ServiceTypeLibrary
 * converter for each direction. An ItemChanged subscription creates one
 * ItemChangedIItemDetailService2EventGeneratedRemoteObject per handler and registers it with the
 * remote object. Removing the handler unregisters that object, drops it from the dictionary and
 * disposes it, so the dictionary is the only record of which subscriber belongs to which delegate.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Documents.Contract.ToolService
{
    public class IItemDetailService2GeneratedAdapter : IItemDetailService2, IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on the remote object for as long as this adapter keeps the
        /// handle. It stays null when the constructor is given no remote object.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IItemDetailService2GeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Keyed by the subscriber's delegate, so removal finds the subscriber object made for that
        /// handler. Delegates compare equal by target and method, so passing the same method group
        /// again matches the stored key.
        /// </summary>
        private Dictionary<EventHandler, ItemChangedIItemDetailService2EventGeneratedRemoteObject> _ItemChangedIItemDetailService2Dictionary = new Dictionary<EventHandler, ItemChangedIItemDetailService2EventGeneratedRemoteObject>();

        public IItemDetailService2GeneratedAdapter(IItemDetailService2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) 
        { 
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object is accepted. No handle is made, and IsGeneratedPipeElementValid
            // then reports false.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }


        public  IEnumerable<ImageContainer> PreLoadImageContainer()
        {
            // Each element that comes back is rebuilt as an ImageContainer adapter by the service
            // library. The second converter turns an ImageContainer back into its contract object
            // when one is handed to the list.
            return CollectionAdapters.ToIList<object, ImageContainer>(_remoteObject.PreLoadImageContainer_219506017(), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ImageContainer>(generatedRemoteObject)
                                                                                                               ,(ImageContainer adapter) => ((object)_serviceLibrary.CreateRemoteObject<ImageContainer>(adapter)));
        }
		
        public event EventHandler ItemChanged
        {
            add
            {
                if (_ItemChangedIItemDetailService2Dictionary.ContainsKey(value))
                {
                    return;
                }
                // The subscriber object carries both the handler and this adapter, so a callback
                // from the service side arrives with this adapter as its sender.
                ItemChangedIItemDetailService2EventGeneratedRemoteObject eventGeneratedRemoteObject = new ItemChangedIItemDetailService2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                // A handler that is already subscribed is not added a second time.
                _ItemChangedIItemDetailService2Dictionary.Add(value, eventGeneratedRemoteObject);
                // On the remote side, a listener for this subscriber is attached to the real
                // ItemChanged event.
                Env.SafeInvoke(() => _remoteObject.RegisterItemChangedIItemDetailService2Event(eventGeneratedRemoteObject));
            }
            remove
            {
                ItemChangedIItemDetailService2EventGeneratedRemoteObject eventGeneratedRemoteObject = null;
                // A handler that was never added, or was already removed, finds no entry, and the
                // removal does nothing.
                _ItemChangedIItemDetailService2Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                {
                    return;
                }

                // The steps run in order: the service side is detached first, then the local entry
                // is dropped, then the subscriber is disposed. Disposal clears its handler, so a
                // late Invoke is ignored.
                Env.SafeInvoke(() => _remoteObject.UnregisterItemChangedIItemDetailService2Event(eventGeneratedRemoteObject));
                _ItemChangedIItemDetailService2Dictionary.Remove(value);
                IDisposable dispose = eventGeneratedRemoteObject;
                if (dispose != null)
                {
                    dispose.Dispose();
                }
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
                // Part numbers cross the boundary as a list of objects, and each element is
                // converted back to a String by the service library.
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

        /// <summary>
        /// True whenever the constructor received a remote object, because this class never clears
        /// the field.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
    }
}
