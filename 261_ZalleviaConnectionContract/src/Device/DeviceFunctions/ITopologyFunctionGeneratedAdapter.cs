/*
 * Bridges ITopologyFunction across the add-in boundary from the host side and carries its
 * CanExecuteChanged event back the other way. ITopologyFunctionGeneratedAdapter forwards calls and
 * properties to an ITopologyFunctionGeneratedRemoteObject, and GetTopologyAsync hands a completion
 * source to that object and returns its task. Subscribing a host handler creates a
 * CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject. It can be wrapped in a
 * CanExecuteChangedITopologyFunctionEventGeneratedAdapter, whose Handler calls the proxy's Invoke,
 * and Invoke calls the host handler with the host adapter as sender. Removing the handler
 * unregisters and disposes the proxy, after which late calls are dropped.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.AddIn.Contract;
    using System.AddIn.Contract.Automation;
    using System.AddIn.Pipeline;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Windows;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;

    /// <summary>
    /// Used on the side that raises the event. Handler has the EventHandler signature, so it can be
    /// subscribed directly; it drops the sender and forwards only the args to the proxy.
    /// </summary>
    [CLSCompliant(false)]
    public class CanExecuteChangedITopologyFunctionEventGeneratedAdapter
    {
        private readonly CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;

        private ContractHandle _handle;
    
        public CanExecuteChangedITopologyFunctionEventGeneratedAdapter(CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // The handle holds a lifetime claim on the proxy contract for as long as this
                // adapter exists, and it is taken only when a proxy was given.
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, EventArgs args)
        {
            // The local sender is not passed across; the proxy supplies the host adapter as sender
            // instead.
            _wrappedObject.Invoke(args);
        }
    }

    [CLSCompliant(false)]
    public class ITopologyFunctionGeneratedAdapter : Zallevia.Connection.Contract.Device.IDeviceFunction, IGeneratedTypesBase, Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyFunction
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ITopologyFunctionGeneratedRemoteObject _remoteObject;
    
        public ITopologyFunctionGeneratedAdapter(ITopologyFunctionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        public Task<T> GetTopologyAsync<T>()
        {
            try
            {
                RemoteCompletionSource<T> remoteCompletionSource = null;
                // The check is for exactly FrameworkElement. T = FrameworkElement takes
                // FrameworkElementCompletionSource, while a subclass such as Grid, or any other
                // type, takes GeneratedTypesCompletionSource.
                if (typeof (T) == typeof (FrameworkElement))
                {
                    remoteCompletionSource = new FrameworkElementCompletionSource<T>(_serviceLibrary);
                }
                else
                {
                    remoteCompletionSource = new GeneratedTypesCompletionSource<T>(_serviceLibrary);
                }

                // If the remote object is already destroyed, this throws NullReferenceException.
                // The catch below then returns a faulted task carrying that exception.
                _remoteObject.GetTopologyAsync(remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                // No implementing class
                var failedCompletionSource = new TaskCompletionSource<T>();
                // The task is faulted through SetException, so awaiting it rethrows the
                // NullReferenceException to the caller.
                failedCompletionSource.SetException(ex);
                return failedCompletionSource.Task;
            }
        }

        public string[] GetSupportedTopologyTypes()
        {
            // After Destroy this throws NullReferenceException directly, unlike GetTopologyAsync,
            // which turns the exception into a faulted task.
            return _remoteObject.GetSupportedTopologyTypes_1578155915();
        }

        /// <summary>
        /// One remote proxy per host handler. A duplicate add is ignored, and removing an
        /// unknown one does nothing.
        /// </summary>
        private Dictionary<EventHandler, CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject> _CanExecuteChangedITopologyFunctionDictionary = 
            new Dictionary<EventHandler, CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject>();

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                // Keys compare by delegate equality, so the same method on the same instance,
                // subscribed twice, maps to one proxy.
                if (_CanExecuteChangedITopologyFunctionDictionary.ContainsKey(value))
                {
                    return;
                }
                var generatedRemoteObject = new CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // The proxy is stored before the remote registration, so the entry exists even if
                // Env.SafeInvoke lets the call throw.
                _CanExecuteChangedITopologyFunctionDictionary.Add(value, generatedRemoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedITopologyFunctionEvent(generatedRemoteObject));
            }
            remove
            {
                CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject generatedRemoteObject;
                _CanExecuteChangedITopologyFunctionDictionary.TryGetValue(value, out generatedRemoteObject);
                if (generatedRemoteObject == null)
                {
                    return;
                }
                // The order is: unregister remotely, drop the entry, then dispose. Disposal clears
                // the handler, so a call still in flight finds nothing to invoke.
                Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedITopologyFunctionEvent(generatedRemoteObject));
                _CanExecuteChangedITopologyFunctionDictionary.Remove(value);
                (generatedRemoteObject as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Reads and writes go straight to the remote object and throw NullReferenceException after
        /// Destroy.
        /// </summary>
        public System.Collections.Generic.KeyValuePair<System.String,System.String>[] Headers
        {
            get
            {
                return _remoteObject.Headers;
            }
            set
            {
                _remoteObject.Headers = value;
            }
        }

        public bool CanExecute
        {
            get
            {
                return _remoteObject.CanExecute;
            }
        }

        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                // _handle is null when the constructor got a null remote object; the empty catch
                // absorbs that.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }

            // From here IsGeneratedPipeElementValid returns false and forwarding members throw.
            _remoteObject = null;
        }

        ~ITopologyFunctionGeneratedAdapter()
        {
            // Releases the handle when the host never called Destroy.
            Destroy();
        }
    }
    
    /// <summary>
    /// Host-side callback target for one subscribed handler. It keeps the adapter and the handler
    /// so that Invoke can raise the event as though the host adapter fired it.
    /// </summary>
    [CLSCompliant(false)]
    public class CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject : ContractBase, IDisposable
    {

        private ITopologyFunctionGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedITopologyFunctionEventGeneratedRemoteObject(ITopologyFunctionGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(EventArgs args)
        {
            // The handler is null after Dispose, so a late remote call is dropped.
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                // Takes this object off its remoting lease as a sponsor; a missing lease ends
                // disposal here.
                var lifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (lifetime == null) { return; }
                try { lifetime.Unregister(this); }
                    // This exception is thrown if the lifetime was not null but the object
                    // wasn't registered for lifetime service. Just ignore it in this case
                    // because the registration is only needed to terminate it.
                catch { }
            }
        }
    }
}
