/*
 * Bridges IMainViewService across an add-in boundary in both directions.
 * IMainViewServiceObjectCreator0 wraps a real service in an IMainViewServiceGeneratedRemoteObject,
 * and wraps such a remote object in an IMainViewServiceGeneratedAdapter that implements the
 * interface again on the other side. Property reads travel from the adapter to the remote object
 * to the real service. PropertyChanged subscriptions travel the same way. The adapter wraps each
 * local handler in a PropertyChangedIMainViewServiceEventGeneratedRemoteObject and registers it
 * with the remote object. The remote object keeps its own map from that wrapper to a
 * PropertyChangedIMainViewServiceEventGeneratedAdapter and subscribes that adapter's Handler to
 * the real service, so each add and remove must pair up through these maps.
 */
#pragma warning disable 1591

using System.Linq;

namespace Zallevia.SuiteUI.Contract.MainView
{
    /// <summary>
    /// Client-side view of the service that forwards every member to an
    /// IMainViewServiceGeneratedRemoteObject. It works only until Destroy, which sets the remote
    /// object to null; after that the property getters throw NullReferenceException.
    /// </summary>
    public class IMainViewServiceGeneratedAdapter : Zallevia.SuiteUI.Contract.MainView.IMainViewService, System.ComponentModel.INotifyPropertyChanged, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a System.AddIn lifetime token on the remote object so that it is not revoked while
        /// this adapter lives. It is null when the adapter was built with a null remote object.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.SuiteUI.Contract.MainView.IMainViewServiceGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Maps each subscribed local handler to the remote wrapper created for it, so remove can
        /// find and unregister the same wrapper that add registered. A handler added twice is
        /// not added again, because the dictionary keys must be unique.
        /// </summary>
        System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedRemoteObject> _PropertyChangedIMainViewServiceDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedRemoteObject>();


        /// <summary>
        /// remoteObject may be null; then no handle is created and IsGeneratedPipeElementValid
        /// returns false.
        /// </summary>
        public IMainViewServiceGeneratedAdapter(Zallevia.SuiteUI.Contract.MainView.IMainViewServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// Each local handler gets its own wrapper, built with this adapter as the sender to
        /// report, so subscribers see this adapter rather than the real service as the sender of
        /// each event.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedIMainViewServiceDictionary.ContainsKey(value))
                {
                    return;
                }
                Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedRemoteObject wrapped = new Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIMainViewServiceDictionary.Add(value, wrapped);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedIMainViewServiceEvent(wrapped));
            }
            remove
            {
                Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedRemoteObject wrapped;

                // For a handler that was never added or was already removed, TryGetValue leaves
                // wrapped null and the early return runs.
                _PropertyChangedIMainViewServiceDictionary.TryGetValue(value, out wrapped);
                if (wrapped == null)
                {
                    // this observable has already been disposed. 
                    // This is legal and can happen with asynchronous operations
                    // so we silently ignore this
                    return;
                }

                // The remote side is told first, so its subscription on the real service is
                // dropped before the wrapper is forgotten and disposed here. Disposing last clears
                // the wrapper's handler, so an event that still arrives through it calls nothing.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedIMainViewServiceEvent(wrapped));

                _PropertyChangedIMainViewServiceDictionary.Remove(value);

                (wrapped as System.IDisposable)?.Dispose();
            }
        }



        /// <summary>
        /// Each getter reads through the remote object on every access and nothing is cached here,
        /// so two reads can return different values.
        /// </summary>
        public string NavigationKey
        {
            get { return _remoteObject.NavigationKey; }
        }


        public string Name
        {
            get { return _remoteObject.Name; }
        }

        public string IconKey
        {
            get { return _remoteObject.IconKey; }
        }

        public Zallevia.SuiteUI.Contract.ViewReference View
        {
            get { return _remoteObject.View; }
        }


        /// <summary>
        /// True while a remote object is held; false after Destroy or when the adapter was
        /// constructed with null.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Exceptions from disposing the handle are swallowed, including the NullReferenceException
        /// when _handle is null. Destroy can therefore run more than once, for example explicitly
        /// and then again from the finalizer, without throwing.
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
    
        /// <summary>
        /// The finalizer calls Destroy, so the lifetime token is released even if no caller does
        /// so.
        /// </summary>
        ~IMainViewServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    
    /// <summary>
    /// Remote-callable wrapper for one local PropertyChanged handler. Invoke calls that handler
    /// with the owning adapter as sender. Dispose clears both references and then removes this
    /// object as a sponsor of its own remoting lease.
    /// </summary>
    public class PropertyChangedIMainViewServiceEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private Zallevia.SuiteUI.Contract.MainView.IMainViewServiceGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedIMainViewServiceEventGeneratedRemoteObject(Zallevia.SuiteUI.Contract.MainView.IMainViewServiceGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            // After Dispose the handler is null, so the null-conditional call drops the event
            // instead of throwing.
            _eventHandler?.Invoke(_wrappedObject, args);

        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Only the disposing path does any work. The references are cleared before the lease is
        /// touched, so the handler is already detached even when GetLifetimeService gives no ILease
        /// and the method returns early. Errors from Unregister are ignored.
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
    
    /// <summary>
    /// Server-side wrapper around the real IMainViewService that answers property reads and holds
    /// the event subscriptions sent by adapters. serviceLibrary must not be null, because the
    /// constructor reads its DispatcherService.
    /// </summary>
    public class IMainViewServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.SuiteUI.Contract.MainView.IMainViewService _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        /// <summary>
        /// Maps each registered handler wrapper to the adapter whose Handler is subscribed on the
        /// real service, so Unregister can remove exactly that subscription.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedAdapter> _PropertyChangedIMainViewServiceDictionary = new System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedAdapter>();



        public IMainViewServiceGeneratedRemoteObject(Zallevia.SuiteUI.Contract.MainView.IMainViewService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;

        }



        /// <summary>
        /// Dictionary.Add throws ArgumentException if the same wrapper is registered twice. The
        /// adapter side avoids this by checking its own map and creating a new wrapper for each new
        /// handler.
        /// </summary>
        public void RegisterPropertyChangedIMainViewServiceEvent(Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedAdapter wrapped = new Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedIMainViewServiceDictionary.Add(eventGeneratedRemoteObject, wrapped);
            _baseObject.PropertyChanged += wrapped.Handler;
        }

        public void UnregisterPropertyChangedIMainViewServiceEvent(Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            Zallevia.SuiteUI.Contract.MainView.PropertyChangedIMainViewServiceEventGeneratedAdapter wrapped;
            _PropertyChangedIMainViewServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out wrapped);
            if (wrapped == null)
            {
                // this observable apparently has already been deactivated. 
                // This is legal and can happen with asynchronous operations
                // so we silently ignore this
                return; 
            }

            // The handler is unsubscribed before the entry is removed, so a subscription is never
            // left on the real service without a map entry that points to it.
            _baseObject.PropertyChanged -= wrapped.Handler;
            _PropertyChangedIMainViewServiceDictionary.Remove(eventGeneratedRemoteObject);
        }



        public string NavigationKey
        {
            get { return _baseObject.NavigationKey; }
        }


        public string Name
        {
            get { return _baseObject.Name; }
        }

        public string IconKey
        {
            get { return _baseObject.IconKey; }
        }

        public Zallevia.SuiteUI.Contract.ViewReference View
        {
            get { return _baseObject.View; }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// After the base revoke, this object removes itself as a sponsor of its lease. It then
        /// uses reflection to find the first non-public instance method named Cancel on the lease's
        /// runtime type and, if one is found, calls it with no arguments. FirstOrDefault comes from
        /// the System.Linq import.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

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

            var mi = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");

            mi?.Invoke(lifetime, null);
        }
    }

    /// <summary>
    /// CreateGeneratedRemoteObject turns an IMainViewService into a remote object, and
    /// CreateGeneratedAdapter turns such a remote object into an adapter. Both return object, and
    /// both return null for null input, for an object of the wrong type, or for a result whose
    /// IsGeneratedPipeElementValid is false.
    /// </summary>
    public static class IMainViewServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            Zallevia.SuiteUI.Contract.MainView.IMainViewService interfaceInstance = originalObject as Zallevia.SuiteUI.Contract.MainView.IMainViewService;
            if (interfaceInstance != null)
            {
                var remote = new Zallevia.SuiteUI.Contract.MainView.IMainViewServiceGeneratedRemoteObject(interfaceInstance, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }
    
                return remote;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            Zallevia.SuiteUI.Contract.MainView.IMainViewServiceGeneratedRemoteObject remoteInstance = originalObject as Zallevia.SuiteUI.Contract.MainView.IMainViewServiceGeneratedRemoteObject;
            if (remoteInstance != null)
            {
                var adapter = new Zallevia.SuiteUI.Contract.MainView.IMainViewServiceGeneratedAdapter(remoteInstance, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
    
                return adapter;
            }

            return null;
        }
    }
}
#pragma warning restore 1591
