using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Linq.Expressions;
using System.Security.Permissions;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;


namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    ///   Adapter for a remotely serializeable 
    ///   <see cref = "System.ComponentModel.INotifyPropertyChanged" />
    ///   object.
    /// </summary>
    public class INotifyPropertyChangedGeneratedAdapter : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="INotifyPropertyChangedGeneratedAdapter" 
        ///   />
        ///   </summary>
        /// <param name = "remoteObject">The remote object instance.</param>
        /// <param name = "serviceLibrary">
        ///   The service library to use when depending 
        ///   on services.
        /// </param>
        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            // Stored before the handle is created, so the field is set even if wrapping the
            // contract throws.
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The cast throws if the remote object does not implement IContract, and a null remote
            // object fails here too; unlike the tool data adapters there is no null guard.
            _handle = new ContractHandle((IContract) remoteObject);
        }
        
        
        /// <summary>
        ///   <para>The originally remote event occured.</para>
        /// <para>Raised when a property value has changed.</para>
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                {
                    return;
                }
                // One remote handler per local delegate, holding this adapter as the sender it
                // will report.
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject remoteHandler = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // A delegate that is already subscribed is not added a second time.
                _PropertyChangedINotifyPropertyChangedDictionary.Add(value, remoteHandler);
                // Registered only after the map entry exists, so a later remove can always find
                // the remote handler.
                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(remoteHandler);
            }
            remove
            {
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject remoteHandler;
                // An unknown delegate leaves remoteHandler null, making removal of a never-added
                // handler a silent no-op.
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out remoteHandler);
                if (remoteHandler == null)
                {
                    return;
                }
                else
                {
                    // Unregistered remotely before the local entry is dropped, so the remote side
                    // stops calling into a handler that is being released.
                    _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(remoteHandler);
                    _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
                    // The handler type here is not declared IDisposable, so this branch only runs
                    // for a subclass that adds it.
                    if (remoteHandler is IDisposable)
                    {
                        ((IDisposable)remoteHandler).Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        ///   The dictionary owning the local handlers/remote handler map
        /// </summary>
        private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
        
        /// <summary>
        ///   Connection contract handle of the generated remote object 
        ///   owned by this generated adapter. Please do never delete 
        ///   this member or change line sequence. This may lead to 
        ///   inconsistent behaviour that is very hard to trace.
        /// </summary>
        private ContractHandle _handle = null;
        
        /// <summary>
        ///   Member holding the serviceTypeLibrary instance 
        ///   to use for service access at runtime.
        /// </summary>
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
    
        /// <summary>
        ///   Member holding the attached generated remote object 
        ///   target instance.
        /// </summary>
        private INotifyPropertyChangedGeneratedRemoteObject _remoteObject = null;

    }
}
