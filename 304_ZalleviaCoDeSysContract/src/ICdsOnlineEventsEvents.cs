/*
 * Hooks local CdsOnlineEventArgs events to their pipeline remote objects, with one adapter class
 * for each combination of After or Before, Application or Device, and Login or Logout. Each
 * adapter's Handler is the method subscribed to the local event. It converts the args into a
 * CdsOnlineEventArgsGeneratedRemoteObject with
 * CdsOnlineEventArgsObjectCreator0.CreateGeneratedRemoteObject and passes that to the matching
 * remote object's Invoke, where the args are turned back into an adapter and raised again. The
 * ContractHandle field takes a lifetime token on the remote object at construction and stays
 * referenced with the adapter.
 */
#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract {
    
    
    /// <summary>
    /// Paired with AfterApplicationLoginICdsOnlineEventsEventGeneratedRemoteObject, whose Invoke
    /// rebuilds the args and calls the stored handler with its own sender.
    /// </summary>
    public class AfterApplicationLoginICdsOnlineEventsEventGeneratedAdapter {
        
        private readonly global::Zallevia.CoDeSys.Contract.AfterApplicationLoginICdsOnlineEventsEventGeneratedRemoteObject _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Unlike the two readonly fields, this one is not readonly, but only the constructor
        /// assigns it. It stays null when the wrapped object is null.
        /// </summary>
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public AfterApplicationLoginICdsOnlineEventsEventGeneratedAdapter(global::Zallevia.CoDeSys.Contract.AfterApplicationLoginICdsOnlineEventsEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                // The handle is taken before any Handler call can happen, so the remote object's
                // lifetime token is already held when the first event arrives.
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        /// <summary>
        /// sender is not forwarded. A null wrapped object makes this throw NullReferenceException
        /// on the first event.
        /// </summary>
        public void Handler(object sender, global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgs args) {
            // The creator's result is cast to the parameter type Invoke requires. A result of any
            // other type throws InvalidCastException before Invoke runs.
            this._wrappedObject.Invoke((global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsGeneratedRemoteObject)global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary));
        }
    }
    
    /// <summary>
    /// Same pattern for AfterApplicationLogout. Its remote object's Invoke rebuilds the args
    /// through CreateGeneratedAdapter before calling its handler.
    /// </summary>
    public class AfterApplicationLogoutICdsOnlineEventsEventGeneratedAdapter {
        
        private readonly global::Zallevia.CoDeSys.Contract.AfterApplicationLogoutICdsOnlineEventsEventGeneratedRemoteObject _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public AfterApplicationLogoutICdsOnlineEventsEventGeneratedAdapter(global::Zallevia.CoDeSys.Contract.AfterApplicationLogoutICdsOnlineEventsEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(object sender, global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgs args) {
            // Conversion happens on the raising side, so Invoke receives only the remote object
            // and never the CdsOnlineEventArgs itself.
            this._wrappedObject.Invoke((global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsGeneratedRemoteObject)global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary));
        }
    }
    
    /// <summary>
    /// Device-level login uses the same args type as the application events, so the same creator
    /// and cast apply.
    /// </summary>
    public class AfterDeviceLoginICdsOnlineEventsEventGeneratedAdapter {
        
        private readonly global::Zallevia.CoDeSys.Contract.AfterDeviceLoginICdsOnlineEventsEventGeneratedRemoteObject _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public AfterDeviceLoginICdsOnlineEventsEventGeneratedAdapter(global::Zallevia.CoDeSys.Contract.AfterDeviceLoginICdsOnlineEventsEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                // With a null wrapped object, _handle keeps its default null and no lifetime token
                // is taken.
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(object sender, global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgs args) {
            // Nothing in this method switches threads, so the remote call runs on whatever thread
            // raised the local event.
            this._wrappedObject.Invoke((global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsGeneratedRemoteObject)global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary));
        }
    }
    
    /// <summary>
    /// Mirrors AfterDeviceLogin for logout. Keep the two classes in step when editing either one.
    /// </summary>
    public class AfterDeviceLogoutICdsOnlineEventsEventGeneratedAdapter {
        
        private readonly global::Zallevia.CoDeSys.Contract.AfterDeviceLogoutICdsOnlineEventsEventGeneratedRemoteObject _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public AfterDeviceLogoutICdsOnlineEventsEventGeneratedAdapter(global::Zallevia.CoDeSys.Contract.AfterDeviceLogoutICdsOnlineEventsEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(object sender, global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgs args) {
            // Exceptions from the creator or from the remote Invoke propagate to whoever raised
            // the local event.
            this._wrappedObject.Invoke((global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsGeneratedRemoteObject)global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary));
        }
    }
    
    /// <summary>
    /// The Before adapters differ from the After ones only in the remote object type they hold and
    /// call.
    /// </summary>
    public class BeforeApplicationLoginICdsOnlineEventsEventGeneratedAdapter {
        
        private readonly global::Zallevia.CoDeSys.Contract.BeforeApplicationLoginICdsOnlineEventsEventGeneratedRemoteObject _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public BeforeApplicationLoginICdsOnlineEventsEventGeneratedAdapter(global::Zallevia.CoDeSys.Contract.BeforeApplicationLoginICdsOnlineEventsEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(object sender, global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgs args) {
            // The args are converted and passed on in the same way as for the After events.
            this._wrappedObject.Invoke((global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsGeneratedRemoteObject)global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary));
        }
    }
    
    /// <summary>
    /// Application-logout counterpart of BeforeApplicationLogin, with an identical constructor and
    /// Handler.
    /// </summary>
    public class BeforeApplicationLogoutICdsOnlineEventsEventGeneratedAdapter {
        
        private readonly global::Zallevia.CoDeSys.Contract.BeforeApplicationLogoutICdsOnlineEventsEventGeneratedRemoteObject _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public BeforeApplicationLogoutICdsOnlineEventsEventGeneratedAdapter(global::Zallevia.CoDeSys.Contract.BeforeApplicationLogoutICdsOnlineEventsEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(object sender, global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgs args) {
            // A failing conversion throws here, before the remote object is reached.
            this._wrappedObject.Invoke((global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsGeneratedRemoteObject)global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary));
        }
    }
    
    /// <summary>
    /// Device-level login counterpart of BeforeApplicationLogin.
    /// </summary>
    public class BeforeDeviceLoginICdsOnlineEventsEventGeneratedAdapter {
        
        private readonly global::Zallevia.CoDeSys.Contract.BeforeDeviceLoginICdsOnlineEventsEventGeneratedRemoteObject _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public BeforeDeviceLoginICdsOnlineEventsEventGeneratedAdapter(global::Zallevia.CoDeSys.Contract.BeforeDeviceLoginICdsOnlineEventsEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                // The handle exists only when a wrapped object was supplied.
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(object sender, global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgs args) {
            // sender is ignored here as well, and the remote object raises its handler with its
            // own wrapped adapter as sender.
            this._wrappedObject.Invoke((global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsGeneratedRemoteObject)global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary));
        }
    }
    
    /// <summary>
    /// Device-level logout counterpart of BeforeApplicationLogout, built with the same constructor
    /// and Handler shape.
    /// </summary>
    public class BeforeDeviceLogoutICdsOnlineEventsEventGeneratedAdapter {
        
        private readonly global::Zallevia.CoDeSys.Contract.BeforeDeviceLogoutICdsOnlineEventsEventGeneratedRemoteObject _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public BeforeDeviceLogoutICdsOnlineEventsEventGeneratedAdapter(global::Zallevia.CoDeSys.Contract.BeforeDeviceLogoutICdsOnlineEventsEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(object sender, global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgs args) {
            // Each event produces one CreateGeneratedRemoteObject call followed by one Invoke call
            // on the held remote object.
            this._wrappedObject.Invoke((global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsGeneratedRemoteObject)global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary));
        }
    }
}
#pragma warning restore 1591
