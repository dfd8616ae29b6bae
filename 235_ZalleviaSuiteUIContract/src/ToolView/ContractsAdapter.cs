/*
 * Bridges page objects across an add-in pipeline in both directions with paired wrappers. On the
 * side that owns a real page, the ...GeneratedRemoteObject classes derive from ContractBase and
 * forward each property, method and event subscription to the wrapped IPage2 or IPage3 object. On
 * the consuming side, IPage3GeneratedAdapter implements the page interfaces again by forwarding
 * every member to such a remote object. A subscription travels as a chain: the adapter wraps the
 * subscriber's delegate in a per-delegate event remote object and passes it to the remote object's
 * Register method, which hooks an event adapter onto the real page's event, so raising it calls
 * back through Invoke to the original delegate. Dictionaries on both sides map each registration
 * to its counterpart so the matching Unregister call can detach exactly that hook, and
 * ContractHandle instances plus lease handling govern how long the far objects stay alive.
 */
using System;
using System.Linq;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Owner-side contract for an IPage2: property reads and writes go straight to the wrapped
    /// page, and event registrations arrive as event remote objects that are turned into local
    /// handlers on that page.
    /// </summary>
    public class  IPage2GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// The real page every member forwards to; nothing here replaces it after construction, so
        /// IsGeneratedPipeElementValid reports whether it was supplied non-null.
        /// </summary>
        private Zallevia.SuiteUI.Contract.ToolView.IPage2 _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; 
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher; 
        /// <summary>
        /// Maps each registered event remote object to the adapter whose Handler was attached to
        /// the page, so Unregister can rebuild an equal delegate from the same adapter and detach
        /// it.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedAdapter> _ContentHeaderRefreshIPage2Dictionary = new System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedAdapter>(); 
		private readonly System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedAdapter> _PropertyChangedIPage2Dictionary = new System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedAdapter>(); 
  
        
        /// <summary>
        /// The service library is read immediately for its DispatcherService, so a null
        /// serviceLibrary throws here rather than on first use.
        /// </summary>
        public IPage2GeneratedRemoteObject(Zallevia.SuiteUI.Contract.ToolView.IPage2 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary; 
			_uiDispatcher = serviceLibrary.DispatcherService; 
        }
        /// <summary>
        /// Disposes the wrapped page through an IDisposable cast; a page that does not implement
        /// IDisposable makes this throw InvalidCastException.
        /// </summary>
        public void Dispose_56182074()
        {
            ((System.IDisposable)(_baseObject)).Dispose();
        }
        /// <summary>
        /// Wraps the incoming event remote object in a fresh adapter, records the pair, then
        /// subscribes the adapter's Handler so the page's ContentHeaderRefresh reaches the other
        /// side.
        /// </summary>
        public void RegisterContentHeaderRefreshIPage2Event(Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedAdapter generatedAdapter = new Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary); 
			// Dictionary.Add throws for a key already present, so registering the same event
			// remote object twice fails here before a second handler is attached.
			_ContentHeaderRefreshIPage2Dictionary.Add(eventGeneratedRemoteObject, generatedAdapter);
            // The delegate is built on the stored adapter instance; Unregister relies on that,
            // because a new delegate over the same target and method compares equal and removes
            // this one.
            _baseObject.ContentHeaderRefresh += new  System.EventHandler(generatedAdapter.Handler);
        }
        
        /// <summary>
        /// Detaches the handler belonging to a previously registered event remote object; an
        /// unknown or already removed one is silently ignored.
        /// </summary>
        public void UnregisterContentHeaderRefreshIPage2Event(Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        { 
            Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedAdapter eventAdapter; 
			
            // The result of TryGetValue is not checked; a missing key leaves eventAdapter null,
            // which the next test turns into an early return.
            _ContentHeaderRefreshIPage2Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventAdapter); 
            if (eventAdapter == null)
            { 
                return; 
            }
            
            // Detaching comes before dropping the dictionary entry, so the adapter is still
            // reachable while it is removed from the page's event.
            _baseObject.ContentHeaderRefresh -= new  System.EventHandler(eventAdapter.Handler);
            _ContentHeaderRefreshIPage2Dictionary.Remove(eventGeneratedRemoteObject);
        
		}  
        /// <summary>
        /// Same flow as the ContentHeaderRefresh registration, but the subscription goes through
        /// INotifyPropertyChanged, so the wrapped page must implement that interface or the cast
        /// throws.
        /// </summary>
        public void RegisterPropertyChangedIPage2Event(Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedAdapter generatedAdapter = new Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary); 
			// A duplicate key throws from Add before the PropertyChanged handler is attached,
			// leaving the page's subscriptions unchanged.
			_PropertyChangedIPage2Dictionary.Add(eventGeneratedRemoteObject, generatedAdapter);
            ((System.ComponentModel.INotifyPropertyChanged)(_baseObject)).PropertyChanged += new  System.ComponentModel.PropertyChangedEventHandler(generatedAdapter.Handler);
        }
        
        /// <summary>
        /// Mirrors the ContentHeaderRefresh unregistration for PropertyChanged; unknown keys return
        /// without touching the page.
        /// </summary>
        public void UnregisterPropertyChangedIPage2Event(Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        { 
            Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedAdapter eventAdapter; 
			
            _PropertyChangedIPage2Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventAdapter); 
            if (eventAdapter == null)
            { 
                return; 
            }
            
            ((System.ComponentModel.INotifyPropertyChanged)(_baseObject)).PropertyChanged -= new  System.ComponentModel.PropertyChangedEventHandler(eventAdapter.Handler);
            // Removing the entry drops the last reference this object holds to the adapter and,
            // through it, to its ContractHandle on the event remote object.
            _PropertyChangedIPage2Dictionary.Remove(eventGeneratedRemoteObject);
        
		} 
		/// <summary>
		/// The four counters and IsUndocked are read and written straight through the IPage2
		/// interface with no caching, so every access crosses to the real page.
		/// </summary>
		public bool IsUndocked
        {
			get
            { 
				return _baseObject.IsUndocked; 
			} 
			set
            { 
				_baseObject.IsUndocked = value; 
			} 
		} 
		public int ErrorCount
        {
			get
            { 
				return _baseObject.ErrorCount; 
			} 
			set
            { 
				_baseObject.ErrorCount = value; 
			} 
		} 
		public int WarningCount
        {
			get
            { 
				return _baseObject.WarningCount; 
			} 
			set
            { 
				_baseObject.WarningCount = value; 
			} 
		} 
		public int InfoCount
        {
			get
            { 
				return _baseObject.InfoCount; 
			} 
			set
            { 
				_baseObject.InfoCount = value; 
			} 
		} 
		/// <summary>
		/// These read-only members are reached through an explicit cast to IPage, the base
		/// interface that declares them, and are forwarded unchanged.
		/// </summary>
		public System.Guid Id
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).Id; 
			} 
		} 
		public string Name
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).Name; 
			} 
		} 
		public string IconKey
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).IconKey; 
			} 
		} 
		public bool IsUndockAllowed
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).IsUndockAllowed; 
			} 
		} 
		public Zallevia.SuiteUI.Contract.ViewReference ContentHeader
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).ContentHeader; 
			} 
		} 
		public Zallevia.SuiteUI.Contract.ViewReference Content
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).Content; 
			} 
		} 
		public Zallevia.SuiteUI.Contract.ToolView.PageStatus Status
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).Status; 
			} 
		} 
		public string StatusMessage
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).StatusMessage; 
			} 
		} 
		public int IssueCount
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).IssueCount; 
			} 
		} 
		
		/// <summary>
		/// True only while a base page was supplied; the value is fixed at construction.
		/// </summary>
		public bool IsGeneratedPipeElementValid() 
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Runs when ContractBase has seen its last lifetime token revoked; the override first lets
        /// the base class finish, then tears down the remoting lease so the object stops being kept
        /// alive.
        /// </summary>
        protected override void OnFinalRevoke() 
        {
            base.OnFinalRevoke();
            //
            // in case of an early revoke (i.e. a host suddenly disappear) all objects must be disposed. That is triggered
            // by stopping the object's life time service (what's started in the destructor)
            // sometimes there is an exception coming up if the app is closed and the lease is revoked
            //
            System.Runtime.Remoting.Lifetime.ILease lease = (ILease)GetLifetimeService(); 
            // Without a lease there is nothing to unregister or cancel, so the method ends before
            // the reflection lookup.
            if(lease == null) return;
            try
            {
                // Removes this object as a sponsor of its own lease; any exception is swallowed so
                // the cancel step still runs.
                lease.Unregister(this); 
            }
            catch
            {
                //ignore
            }
            //there is no interface for the lease where the function Cancel() is public, so we need to call it by 
            //reflection
            System.Reflection.MethodInfo cancelFkt = (from info in lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) where info.Name == "Cancel" select info).FirstOrDefault();
            // When no non-public instance method named Cancel exists on the lease type, the lease
            // is left to expire on its own.
            if(cancelFkt != null)
                    cancelFkt.Invoke(lease, null);
        } 
} 
    /// <summary>
    /// Owner-side bridge for one ContentHeaderRefresh subscription: its Handler is attached to the
    /// real page and relays each raise to the event remote object created by the subscriber.
    /// </summary>
    public class ContentHeaderRefreshIPage3EventGeneratedAdapter
    {
        private readonly Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Holding a ContractHandle acquires a lifetime token on the event remote object, keeping
        /// it alive for as long as this adapter is referenced from the registration dictionary.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;

        public ContentHeaderRefreshIPage3EventGeneratedAdapter(Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            // A null wrapped object gets no handle; Handler would then fail on its first call
            // because it dereferences _wrappedObject unconditionally.
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        /// <summary>
        /// The sender is dropped, and only the EventArgs travel back; the receiving Invoke supplies
        /// its own sender.
        /// </summary>
        public void Handler(
					System.Object sender, 
					System.EventArgs args)
        {
            // This call crosses the pipeline back to the subscriber's side and runs the delegate
            // stored there.
            _wrappedObject.Invoke( args);
        }
    }
    /// <summary>
    /// Owner-side bridge for one PropertyChanged subscription, built and used like the
    /// ContentHeaderRefresh adapter above.
    /// </summary>
    public class PropertyChangedIPage3EventGeneratedAdapter
    {
        private readonly Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;

        public PropertyChangedIPage3EventGeneratedAdapter(Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        /// <summary>
        /// The page's PropertyChangedEventArgs is not forwarded as is; it is rewrapped before
        /// crossing the pipeline.
        /// </summary>
        public void Handler(
					System.Object sender, 
					System.ComponentModel.PropertyChangedEventArgs args)
        {
            // SerializeablePropertyChangedEventArgs is accepted where PropertyChangedEventArgs is
            // expected, so it derives from it and carries the property name built from args.
            _wrappedObject.Invoke( new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    } 
    /// <summary>
    /// Consumer-side view of a remote IPage3 that also satisfies IPage2, IPage,
    /// INotifyPropertyChanged and IDisposable, forwarding every member to the
    /// IPage3GeneratedRemoteObject it wraps.
    /// </summary>
    public class IPage3GeneratedAdapter : Zallevia.SuiteUI.Contract.ToolView.IPage3, Zallevia.SuiteUI.Contract.ToolView.IPage2, Zallevia.SuiteUI.Contract.ToolView.IPage, System.ComponentModel.INotifyPropertyChanged, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Keeps a lifetime token on the remote object so it is not collected while this adapter
        /// lives; released only in Destroy.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Set to null by Destroy, after which every forwarding member throws
        /// NullReferenceException and IsGeneratedPipeElementValid returns false.
        /// </summary>
        private Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedRemoteObject _remoteObject;
 
        /// <summary>
        /// Keyed by the subscriber's delegate; delegates with the same target and method compare
        /// equal, so a handler added as page.ContentHeaderRefresh += OnRefresh is found again by a
        /// later -= OnRefresh built from a new delegate instance.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.EventHandler, Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject> _ContentHeaderRefreshIPage3Dictionary = new System.Collections.Generic.Dictionary<System.EventHandler, Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject>(); 
		/// <summary>
		/// Same delegate-keyed bookkeeping for PropertyChanged subscriptions, mapping each delegate
		/// to the event remote object registered for it.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject> _PropertyChangedIPage3Dictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject>(); 

        public IPage3GeneratedAdapter(Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves the handle null instead of throwing, so construction
            // succeeds and the failure appears on first use.
            _handle = (remoteObject != null) ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        /// <summary>
        /// Forwarded to the remote object's SetAttribute_872121901, which passes key and value
        /// unchanged to the real page's SetAttribute.
        /// </summary>
        public void SetAttribute(System.String  key, System.String  value)
        {
            _remoteObject.SetAttribute_872121901(key, value); 
        } 
        /// <summary>
        /// Disposes the real page on the other side; it does not release _handle or clear
        /// _remoteObject, which only Destroy does.
        /// </summary>
        public void Dispose()
        {
            _remoteObject.Dispose_56182074(); 
        } 
        
        /// <summary>
        /// Each distinct delegate added here becomes one event remote object registered on the
        /// owner side; the dictionary is what connects a later remove to that registration.
        /// </summary>
        public event System.EventHandler ContentHeaderRefresh
        {
            // A delegate that was never added, or was already removed, finds no entry and leaves
            // without any remote call.
            remove 
            {
                Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject proxyCollectionEntryForRegisteredEvent;
                _ContentHeaderRefreshIPage3Dictionary.TryGetValue(value, out proxyCollectionEntryForRegisteredEvent);
                //we seem to have problems somewhere with this method getting called, but the ContentHeaderRefreshIPage3EventGeneratedRemoteObject no longer exists
                if (proxyCollectionEntryForRegisteredEvent == null)
                {
                    return;
                }
                // Remote unregistration runs first so the owner side stops raising into the event
                // remote object before it is disposed below.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(delegate
                
                {
                    _remoteObject.UnregisterContentHeaderRefreshIPage3Event(proxyCollectionEntryForRegisteredEvent); 
                }); 
				// Dropping the local entry means a repeated remove of the same delegate takes the
				// early return above.
				_ContentHeaderRefreshIPage3Dictionary.Remove(value);
                // Disposing clears the stored delegate, so an event already in flight reaches
                // Invoke and does nothing.
                ContentHeaderRefreshIPage3EventGeneratedRemoteObject disposable = proxyCollectionEntryForRegisteredEvent;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // For a new delegate, the event remote object is created with this adapter as the
            // sender it will report, then recorded and registered remotely.
            add
            {
                // ContainsKey throws ArgumentNullException for a null delegate, so adding null
                // fails here.
                if (_ContentHeaderRefreshIPage3Dictionary.ContainsKey(value))
                {
                    return;
                }
                // The dictionary is keyed by the caller's delegate, so adding the same delegate
                // twice is ignored. This happens before any remote registration.
                Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject remoteObjectForRegisteredEvent = new Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject(this, value, _serviceLibrary);
                // The entry is recorded before the remote call, so a concurrent remove on the same
                // thread order can already find it.
                _ContentHeaderRefreshIPage3Dictionary.Add(value, remoteObjectForRegisteredEvent);
                // Register is called on the remote object, which builds the owner-side adapter and
                // hooks it onto the real page's ContentHeaderRefresh.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(delegate
                
                {
                    _remoteObject.RegisterContentHeaderRefreshIPage3Event(remoteObjectForRegisteredEvent); 
                }); 
				
            }
        } 
		
		/// <summary>
		/// PropertyChanged subscriptions follow the same delegate-to-event-remote-object scheme as
		/// ContentHeaderRefresh.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Order mirrors the ContentHeaderRefresh remove: unregister remotely, drop the entry,
            // then dispose the event remote object.
            remove 
            {
                Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject proxyCollectionEntryForRegisteredEvent;
                _PropertyChangedIPage3Dictionary.TryGetValue(value, out proxyCollectionEntryForRegisteredEvent);
                //we seem to have problems somewhere with this method getting called, but the PropertyChangedIPage3EventGeneratedRemoteObject no longer exists
                if (proxyCollectionEntryForRegisteredEvent == null)
                {
                    return;
                }
                // Remote unregistration is done before disposal so no further property changes are
                // relayed into a cleared handler.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(delegate
                
                {
                    _remoteObject.UnregisterPropertyChangedIPage3Event(proxyCollectionEntryForRegisteredEvent); 
                }); 
				_PropertyChangedIPage3Dictionary.Remove(value);
                PropertyChangedIPage3EventGeneratedRemoteObject disposable = proxyCollectionEntryForRegisteredEvent;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            add
            {
                // A repeated add of an equal delegate returns here, so it is not subscribed a
                // second time and one remove detaches it.
                if (_PropertyChangedIPage3Dictionary.ContainsKey(value))
                {
                    return;
                }
                // The event remote object keeps this adapter as the sender passed to the delegate
                // when the property change arrives.
                Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject remoteObjectForRegisteredEvent = new Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject(this, value, _serviceLibrary);
                // Adding the same delegate twice is ignored, before anything is registered
                // remotely.
                _PropertyChangedIPage3Dictionary.Add(value, remoteObjectForRegisteredEvent);
                // The owner side wraps this event remote object in a PropertyChanged adapter and
                // attaches it to the page through INotifyPropertyChanged.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(delegate
                
                {
                    _remoteObject.RegisterPropertyChangedIPage3Event(remoteObjectForRegisteredEvent); 
                }); 
				
            }
        } 
        /// <summary>
        /// MinHeight and MinWidth are read-only and fetched from the remote object on every access.
        /// </summary>
        public System.Int32 MinHeight
        {
            get
            { 
				return _remoteObject.MinHeight; 
			} 
        } 
        public System.Int32 MinWidth
        {
            get
            { 
				return _remoteObject.MinWidth; 
			} 
        } 
        /// <summary>
        /// Returns a list view over the remote IListContract, converting elements on demand rather
        /// than copying them into a local collection.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<System.String , System.String >> Attributes
        {
            get
            { 
				// Each element read is turned from its remote form into a KeyValuePair by
				// CreateAdapterObject, and each element written goes back through
				// CreateRemoteObject, so both directions use the service library's conversions.
				return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, System.Collections.Generic.KeyValuePair<System.String , System.String >>(_remoteObject.Attributes, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<System.String , System.String >>(generatedRemoteObject), adapter => (object)_serviceLibrary.CreateRemoteObject<System.Collections.Generic.KeyValuePair<System.String , System.String >>(adapter)); 
			} 
        } 
		/// <summary>
		/// Read-write page state is forwarded in both directions without local caching; a value
		/// just set is read back from the remote side.
		/// </summary>
		public bool IsUndocked
        {
			get
            { 
				return _remoteObject.IsUndocked; 
			} 
			set
            { 
				_remoteObject.IsUndocked = value; 
			} 
		} 
		public int ErrorCount
        {
			get
            { 
				return _remoteObject.ErrorCount; 
			} 
			set
            { 
				_remoteObject.ErrorCount = value; 
			} 
		} 
		public int WarningCount
        {
			get
            { 
				return _remoteObject.WarningCount; 
			} 
			set
            { 
				_remoteObject.WarningCount = value; 
			} 
		} 
		public int InfoCount
        {
			get
            { 
				return _remoteObject.InfoCount; 
			} 
			set
            { 
				_remoteObject.InfoCount = value; 
			} 
		} 
		/// <summary>
		/// The remaining read-only IPage members are simple pass-throughs to the remote object.
		/// </summary>
		public System.Guid Id
        {
			get
            { 
				return _remoteObject.Id; 
			} 
		} 
		public string Name
        {
			get
            { 
				return _remoteObject.Name; 
			} 
		} 
		public string IconKey
        {
			get
            { 
				return _remoteObject.IconKey; 
			} 
		} 
		public bool IsUndockAllowed
        {
			get
            { 
				return _remoteObject.IsUndockAllowed; 
			} 
		} 
		public Zallevia.SuiteUI.Contract.ViewReference ContentHeader
        {
			get
            { 
				return _remoteObject.ContentHeader; 
			} 
		} 
		public Zallevia.SuiteUI.Contract.ViewReference Content
        {
			get
            { 
				return _remoteObject.Content; 
			} 
		} 
		public Zallevia.SuiteUI.Contract.ToolView.PageStatus Status
        {
			get
            { 
				return _remoteObject.Status; 
			} 
		} 
		public string StatusMessage
        {
			get
            { 
				return _remoteObject.StatusMessage; 
			} 
		} 
		public int IssueCount
        {
			get
            { 
				return _remoteObject.IssueCount; 
			} 
		} 

        /// <summary>
        /// Stays true until Destroy clears _remoteObject, or is false from the start when
        /// constructed with a null remote object.
        /// </summary>
        public bool IsGeneratedPipeElementValid() 
        {
            return _remoteObject != null;
        }
        /// <summary>
        /// Releases the pipeline handle, which revokes this adapter's lifetime token on the remote
        /// object, and then drops the reference so nothing else forwards to it.
        /// </summary>
        public void Destroy()
        {
            //we have to remove the local user connection on the addin pipe
            try
            {
                // A null handle from a null remote object also throws here and is absorbed by the
                // same catch.
                _handle.Dispose();
            }
            catch (Exception)
            {
                //by the time we want to remove the contract handle, we can't access the DispatcherUnhandledExceptionEventHandler of the entry assembly anymore so we get an access exception
                //in this case just ignore it
            }
            // Cleared even when releasing the handle failed, so the adapter is unusable after
            // Destroy either way.
            _remoteObject = null;
        }

        /// <summary>
        /// Finalization calls Destroy so the lifetime token is still released when no one called
        /// Destroy explicitly; event registrations are not undone here.
        /// </summary>
        ~IPage3GeneratedAdapter()
        {
            Destroy();
        }
    } 
    /// <summary>
    /// Subscriber-side target for one ContentHeaderRefresh delegate: the owner side calls Invoke on
    /// it across the pipeline, and it runs the stored delegate locally.
    /// </summary>
    public class ContentHeaderRefreshIPage3EventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		/// <summary>
		/// Cleared by Dispose; while null, Invoke quietly does nothing.
		/// </summary>
		private System.EventHandler _eventHandler;

        /// <summary>
        /// wrappedObject is the consumer-side page adapter and becomes the sender seen by the
        /// subscriber.
        /// </summary>
        public ContentHeaderRefreshIPage3EventGeneratedRemoteObject(Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedAdapter wrappedObject, System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
			 _eventHandler = eventHandler; 
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }
        /// <summary>
        /// Runs the subscriber's delegate with the local page adapter as sender, not the real page
        /// from the other side.
        /// </summary>
        public void Invoke(System.EventArgs args)
        {
			_eventHandler?.Invoke(_wrappedObject, args);
        }

        /// <summary>
        /// Clears state and lease sponsorship, then suppresses finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does work; clearing the handler and the page reference first
        /// means later Invoke calls have no effect even if the lease steps fail.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null; 
                _wrappedObject = null;
                //
                // in case of an early revoke (i.e. a host suddenly disappear) all objects must be disposed. That is triggered
                // by stopping the object's life time service (what's started in the destructor)
                // sometimes there is an exception coming up if the app is closed and the lease is revoked
                //
                System.Runtime.Remoting.Lifetime.ILease lease = (ILease)GetLifetimeService();

                // A missing lease ends disposal after the fields are cleared.
                if (lease == null) return;
                try
                {
                    // Unlike OnFinalRevoke, disposal only unregisters the sponsor and does not
                    // cancel the lease; exceptions from Unregister are ignored.
                    lease.Unregister(this);
                }
                catch
                {
                    //ignore
                }
            }
        }
    }
    /// <summary>
    /// Subscriber-side target for one PropertyChanged delegate, with the same Invoke and Dispose
    /// behaviour as the ContentHeaderRefresh version.
    /// </summary>
    public class PropertyChangedIPage3EventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedIPage3EventGeneratedRemoteObject(Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
			 _eventHandler = eventHandler; 
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }
        /// <summary>
        /// Receives the rewrapped arguments from the owner side and passes them to the delegate
        /// with the local page adapter as sender.
        /// </summary>
        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
			_eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clears the delegate and page reference, then unregisters from the lease, ignoring errors
        /// from that last step.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null; 
                _wrappedObject = null;
                //
                // in case of an early revoke (i.e. a host suddenly disappear) all objects must be disposed. That is triggered
                // by stopping the object's life time service (what's started in the destructor)
                // sometimes there is an exception coming up if the app is closed and the lease is revoked
                //
                System.Runtime.Remoting.Lifetime.ILease lease = (ILease)GetLifetimeService();

                if (lease == null) return;
                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                    //ignore
                }
            }
        }
    }
    /// <summary>
    /// Owner-side contract for an IPage3: extends the IPage2 surface with SetAttribute, minimum
    /// sizes and an attribute list, and handles event registrations the same way.
    /// </summary>
    public class IPage3GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.SuiteUI.Contract.ToolView.IPage3 _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; 
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher; 
        private readonly System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedAdapter> _ContentHeaderRefreshIPage3Dictionary = new System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedAdapter>(); 
		private readonly System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedAdapter> _PropertyChangedIPage3Dictionary = new System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedAdapter>(); 
  
        
        /// <summary>
        /// DispatcherService is read here, so a null service library throws during construction.
        /// </summary>
        public IPage3GeneratedRemoteObject(Zallevia.SuiteUI.Contract.ToolView.IPage3 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary; 
			_uiDispatcher = serviceLibrary.DispatcherService; 
        }
        /// <summary>
        /// Forwards key and value unchanged to the real page's SetAttribute.
        /// </summary>
        public void SetAttribute_872121901(System.String  key, System.String  value)
        {
            _baseObject.SetAttribute(key, value);
        }
        
        /// <summary>
        /// Disposes the real page through an IDisposable cast, throwing InvalidCastException if the
        /// page does not implement it.
        /// </summary>
        public void Dispose_56182074()
        {
            ((System.IDisposable)(_baseObject)).Dispose();
        }
        /// <summary>
        /// Builds an owner-side adapter around the incoming event remote object, records it, and
        /// attaches its Handler through the IPage2 interface that declares ContentHeaderRefresh.
        /// </summary>
        public void RegisterContentHeaderRefreshIPage3Event(Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedAdapter generatedAdapter = new Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary); 
			// A second registration of the same event remote object throws from Add before a
			// duplicate handler is attached.
			_ContentHeaderRefreshIPage3Dictionary.Add(eventGeneratedRemoteObject, generatedAdapter);
            ((Zallevia.SuiteUI.Contract.ToolView.IPage2)(_baseObject)).ContentHeaderRefresh += new  System.EventHandler(generatedAdapter.Handler);
        }
        
        /// <summary>
        /// Unknown event remote objects return early; otherwise an equal delegate is rebuilt from
        /// the stored adapter, detached, and the entry removed.
        /// </summary>
        public void UnregisterContentHeaderRefreshIPage3Event(Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        { 
            Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage3EventGeneratedAdapter eventAdapter; 
			
            _ContentHeaderRefreshIPage3Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventAdapter); 
            if (eventAdapter == null)
            { 
                return; 
            }
            
            ((Zallevia.SuiteUI.Contract.ToolView.IPage2)(_baseObject)).ContentHeaderRefresh -= new  System.EventHandler(eventAdapter.Handler);
            _ContentHeaderRefreshIPage3Dictionary.Remove(eventGeneratedRemoteObject);
        
		}  
        /// <summary>
        /// Attaches the adapter's Handler through INotifyPropertyChanged, which the page must
        /// implement or the cast throws.
        /// </summary>
        public void RegisterPropertyChangedIPage3Event(Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedAdapter generatedAdapter = new Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary); 
			_PropertyChangedIPage3Dictionary.Add(eventGeneratedRemoteObject, generatedAdapter);
            ((System.ComponentModel.INotifyPropertyChanged)(_baseObject)).PropertyChanged += new  System.ComponentModel.PropertyChangedEventHandler(generatedAdapter.Handler);
        }
        
        /// <summary>
        /// Detaches and forgets the PropertyChanged hook for a registered event remote object;
        /// unknown ones are ignored.
        /// </summary>
        public void UnregisterPropertyChangedIPage3Event(Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        { 
            Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage3EventGeneratedAdapter eventAdapter; 
			
            _PropertyChangedIPage3Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventAdapter); 
            if (eventAdapter == null)
            { 
                return; 
            }
            
            ((System.ComponentModel.INotifyPropertyChanged)(_baseObject)).PropertyChanged -= new  System.ComponentModel.PropertyChangedEventHandler(eventAdapter.Handler);
            _PropertyChangedIPage3Dictionary.Remove(eventGeneratedRemoteObject);
        
		} 
		/// <summary>
		/// MinHeight and MinWidth are read-only pass-throughs to the page.
		/// </summary>
		public System.Int32 MinHeight
        {
			get
            { 
				return _baseObject.MinHeight; 
			} 
		} 
		public System.Int32 MinWidth
        {
			get
            { 
				return _baseObject.MinWidth; 
			} 
		} 
		/// <summary>
		/// Exposes the page's attributes as an IListContract of objects so they can cross the
		/// pipeline.
		/// </summary>
		public System.AddIn.Contract.IListContract<object> Attributes
        {
			get
            { 
                // ToList takes a snapshot of the page's attributes on each read, so edits made
                // through the returned contract change that copy, not the page; elements are
                // converted to remote form with CreateRemoteObject and back with
                // CreateAdapterObject.
                return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<System.Collections.Generic.KeyValuePair<System.String , System.String >, object>(_baseObject.Attributes.ToList(), realValue => (object)_serviceLibrary.CreateRemoteObject<System.Collections.Generic.KeyValuePair<System.String , System.String >>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<System.String , System.String >>(generatedRemoteObject)); 
			} 
		} 
		/// <summary>
		/// IsUndocked and the three counters are forwarded through an explicit IPage2 cast, in both
		/// read and write directions.
		/// </summary>
		public bool IsUndocked
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage2)(_baseObject)).IsUndocked; 
			} 
			set
            { 
				((Zallevia.SuiteUI.Contract.ToolView.IPage2)(_baseObject)).IsUndocked = value; 
			} 
		} 
		public int ErrorCount
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage2)(_baseObject)).ErrorCount; 
			} 
			set
            { 
				((Zallevia.SuiteUI.Contract.ToolView.IPage2)(_baseObject)).ErrorCount = value; 
			} 
		} 
		public int WarningCount
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage2)(_baseObject)).WarningCount; 
			} 
			set
            { 
				((Zallevia.SuiteUI.Contract.ToolView.IPage2)(_baseObject)).WarningCount = value; 
			} 
		} 
		public int InfoCount
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage2)(_baseObject)).InfoCount; 
			} 
			set
            { 
				((Zallevia.SuiteUI.Contract.ToolView.IPage2)(_baseObject)).InfoCount = value; 
			} 
		} 
		/// <summary>
		/// Identity, display and status members come from the IPage interface and are forwarded
		/// unchanged.
		/// </summary>
		public System.Guid Id
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).Id; 
			} 
		} 
		public string Name
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).Name; 
			} 
		} 
		public string IconKey
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).IconKey; 
			} 
		} 
		public bool IsUndockAllowed
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).IsUndockAllowed; 
			} 
		} 
		public Zallevia.SuiteUI.Contract.ViewReference ContentHeader
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).ContentHeader; 
			} 
		} 
		public Zallevia.SuiteUI.Contract.ViewReference Content
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).Content; 
			} 
		} 
		public Zallevia.SuiteUI.Contract.ToolView.PageStatus Status
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).Status; 
			} 
		} 
		public string StatusMessage
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).StatusMessage; 
			} 
		} 
		public int IssueCount
        {
			get
            { 
				return ((Zallevia.SuiteUI.Contract.ToolView.IPage)(_baseObject)).IssueCount; 
			} 
		} 
		
		/// <summary>
		/// Reflects only whether a page was supplied at construction.
		/// </summary>
		public bool IsGeneratedPipeElementValid() 
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Same teardown as the IPage2 remote object: after the base revoke, stop sponsoring the
        /// lease and cancel it so it ends at once.
        /// </summary>
        protected override void OnFinalRevoke() 
        {
            base.OnFinalRevoke();
            //
            // in case of an early revoke (i.e. a host suddenly disappear) all objects must be disposed. That is triggered
            // by stopping the object's life time service (what's started in the destructor)
            // sometimes there is an exception coming up if the app is closed and the lease is revoked
            //
            System.Runtime.Remoting.Lifetime.ILease lease = (ILease)GetLifetimeService(); 
            // No lease means neither Unregister nor the reflective Cancel is attempted.
            if(lease == null) return;
            try
            {
                lease.Unregister(this); 
            }
            catch
            {
                //ignore
            }
            //there is no interface for the lease where the function Cancel() is public, so we need to call it by 
            //reflection
            System.Reflection.MethodInfo cancelFkt = (from info in lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) where info.Name == "Cancel" select info).FirstOrDefault();
            // If the lease type has no non-public Cancel method, the lease is left to expire by
            // its normal timeout.
            if(cancelFkt != null)
                    cancelFkt.Invoke(lease, null);
        } 
} 
    /// <summary>
    /// Owner-side bridge for one ContentHeaderRefresh subscription on an IPage4, built like the
    /// IPage3 version.
    /// </summary>
    public class ContentHeaderRefreshIPage4EventGeneratedAdapter
    {
        private readonly Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage4EventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;

        public ContentHeaderRefreshIPage4EventGeneratedAdapter(Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage4EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // The handle holds a lifetime token on the event remote object; no handle is taken
                // for a null one.
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        /// <summary>
        /// Drops the sender and relays only the EventArgs to the subscriber's side.
        /// </summary>
        public void Handler(
					System.Object sender, 
					System.EventArgs args)
        {
            _wrappedObject.Invoke( args);
        }
    }
    /// <summary>
    /// Owner-side bridge for one PropertyChanged subscription on an IPage4.
    /// </summary>
    public class PropertyChangedIPage4EventGeneratedAdapter
    {
        private readonly Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage4EventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;

        public PropertyChangedIPage4EventGeneratedAdapter(Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage4EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        /// <summary>
        /// Receives the page's property change and forwards it in wrapped form.
        /// </summary>
        public void Handler(
					System.Object sender, 
					System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The arguments are rewrapped in SerializeablePropertyChangedEventArgs, keeping the
            // property name, before the call crosses the pipeline.
            _wrappedObject.Invoke( new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    } 
}
