/*
 * Bridges IContextView across an add-in boundary, with PropertyChanged forwarding in both
 * directions. IContextViewGeneratedAdapter forwards reads, Dispose and TryGetWorkspace to an
 * IContextViewGeneratedRemoteObject, and wraps each local PropertyChanged handler in a
 * PropertyChangedIContextViewEventGeneratedRemoteObject that it registers remotely.
 * PropertyChangedIContextViewEventGeneratedAdapter is the other end: its Handler can be subscribed
 * to a PropertyChanged source. It passes each event, wrapped in
 * SerializeablePropertyChangedEventArgs, to such a wrapper's Invoke, which calls the local handler
 * with the adapter as sender.
 */
#pragma warning disable 1591

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Holds a ContractHandle on the remote wrapper so that it stays alive while this object
    /// exists. With a null wrapper no handle is created, and Handler would throw
    /// NullReferenceException.
    /// </summary>
    public class PropertyChangedIContextViewEventGeneratedAdapter
    {
    
        private readonly Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIContextViewEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;



        public PropertyChangedIContextViewEventGeneratedAdapter(Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIContextViewEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }



        /// <summary>
        /// The original sender is dropped, and the receiving wrapper supplies its adapter as sender
        /// instead.
        /// </summary>
        public void Handler(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke( new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }
    
        
    /// <summary>
    /// Client-side IContextView whose property reads go to the remote object on every access.
    /// Dispose forwards to Dispose_56182074 without releasing the handle; only Destroy releases it.
    /// </summary>
    public class IContextViewGeneratedAdapter : Zallevia.SuiteUI.Contract.ToolView.IContextView, System.ComponentModel.INotifyPropertyChanged, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.SuiteUI.Contract.ToolView.IContextViewGeneratedRemoteObject _remoteObject;
        System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIContextViewEventGeneratedRemoteObject> _PropertyChangedIContextViewDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIContextViewEventGeneratedRemoteObject>();


        public IContextViewGeneratedAdapter(Zallevia.SuiteUI.Contract.ToolView.IContextViewGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }



        /// <summary>
        /// The check compares exact types. TryGetWorkspace&lt;System.Windows.FrameworkElement&gt;()
        /// goes through the view cache, while a subclass such as
        /// System.Windows.Controls.UserControl takes the CreateAdapterObject path.
        /// </summary>
        public TWorkspace TryGetWorkspace<TWorkspace>()
        {
        
            if ( typeof(TWorkspace) == typeof(System.Windows.FrameworkElement))
            {
                // The remote result must be an INativeHandleContract, or the cast on the next line
                // throws InvalidCastException. GlobalViewCache then supplies the FrameworkElement
                // view for it, using FrameworkElementAdapters.ContractToViewAdapter.
                var remoteObject = _remoteObject.TryGetWorkspace_10094579<TWorkspace>();
                // The cast goes through object because C# does not convert FrameworkElement
                // directly to an unconstrained type parameter.
                return (TWorkspace)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)remoteObject, System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
            }

            // For any other workspace type, the service library builds a local adapter from what
            // the remote object returns.
            return _serviceLibrary.CreateAdapterObject<TWorkspace>(_remoteObject.TryGetWorkspace_10094579<TWorkspace>());
        }


        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedIContextViewDictionary.ContainsKey(value))
                {
                    return;
                }
                Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIContextViewEventGeneratedRemoteObject wrapped = new Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIContextViewEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // A handler added twice is not added again, because keys must be unique; the
                // entry is stored before the remote registration so that remove can find it.
                _PropertyChangedIContextViewDictionary.Add(value, wrapped);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedIContextViewEvent(wrapped));
            }
            remove
            {
                Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIContextViewEventGeneratedRemoteObject wrapped;

                // An unknown handler leaves wrapped null, and the early return runs.
                _PropertyChangedIContextViewDictionary.TryGetValue(value, out wrapped);
                if (wrapped == null)
                {
                    // this observable has already been disposed. 
                    // This is legal and can happen with asynchronous operations
                    // so we silently ignore this
                    return;
                }

                // The handler is unregistered remotely first, then the entry is dropped, and then
                // the wrapper is disposed. Disposing clears the wrapper's handler, so a late event
                // calls nothing.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedIContextViewEvent(wrapped));

                _PropertyChangedIContextViewDictionary.Remove(value);

                (wrapped as System.IDisposable)?.Dispose();
            }
        }



        public string NavigationKey
        {
            get { return _remoteObject.NavigationKey; }
        }


        public string Name
        {
            get { return _remoteObject.Name; }
        }


        public int IssueCount
        {
            get { return _remoteObject.IssueCount; }
        }


        public bool ShowConnectionDashboard
        {
            get { return _remoteObject.ShowConnectionDashboard; }
        }


        public Zallevia.SuiteUI.Contract.ViewReference Toolbar
        {
            get { return _remoteObject.Toolbar; }
        }


        public System.Type WorkspaceType
        {
            get { return _remoteObject.WorkspaceType; }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Any exception from disposing the handle is discarded, so a null handle, a second call or
        /// the finalizer's call does not throw.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (System.Exception)
            {
            }

            _remoteObject = null;
        }
    
        ~IContextViewGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    /// <summary>
    /// Receives forwarded events for one local handler; Invoke does nothing once Dispose has
    /// cleared the handler.
    /// </summary>
    public class PropertyChangedIContextViewEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private Zallevia.SuiteUI.Contract.ToolView.IContextViewGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedIContextViewEventGeneratedRemoteObject(Zallevia.SuiteUI.Contract.ToolView.IContextViewGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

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
        /// The references are cleared before the lease is touched, so they are released even when
        /// no ILease is available. Errors from removing this object as its lease's sponsor are
        /// ignored.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                
                var lifetime = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
                if (lifetime == null)
                    return; // For some reason we might have only a null reference

                try
                {
                    lifetime.Unregister(this);
                }
                catch
                {
                    // ignore errors here
                }
            }
        }
    }
}
#pragma warning restore 1591
