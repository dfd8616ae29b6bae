/*
 * Carries IToolViewService2 and IWebWorkspace objects across an add-in pipeline boundary, and
 * converts context-view, custom-workspace and page objects into their pipeline wrappers. On one
 * side, a GeneratedRemoteObject class derives from ContractBase, wraps the real object and
 * forwards the interface members to it. On the other side, a GeneratedAdapter class implements the
 * interface and forwards those members to a remote object, holding a ContractHandle until Destroy
 * or finalization. The ContextCollectionChanged event is carried through two dictionaries: the
 * adapter maps each subscribed EventHandler to an event remote object, and the remote object maps
 * that event remote object to a local event adapter whose Handler is attached to the base event.
 * The static ObjectCreator classes test an object's runtime type against a fixed ordered list and
 * return null for null input, unmatched types, or wrappers that report themselves invalid.
 */
#pragma warning disable 1591

namespace Zallevia.SuiteUI.Contract.ToolView
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Hosting.HelperClasses;
    
    
    /// <summary>
    /// Implements IToolViewService2 over an IToolViewService2GeneratedRemoteObject, so each
    /// interface call here becomes a call on that remote object. After Destroy, the properties and
    /// the ContextChanged, LostContext and Dispose calls throw NullReferenceException, while
    /// InitializeAsync returns a faulted task instead.
    /// </summary>
    public class IToolViewService2GeneratedAdapter : Zallevia.SuiteUI.Contract.ToolView.IToolViewService2, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        /// <summary>
        /// Holds a lifetime token on the remote contract so it stays alive across the boundary
        /// while this adapter lives. It is null when the adapter was built over a null remote
        /// object, and only Destroy disposes it.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        /// <summary>
        /// Shared with every completion source, event remote object and element converter that this
        /// adapter creates.
        /// </summary>
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        /// <summary>
        /// Cleared by Destroy; IsGeneratedPipeElementValid reports whether it is still set.
        /// </summary>
        private Zallevia.SuiteUI.Contract.ToolView.IToolViewService2GeneratedRemoteObject _remoteObject;
        
        /// <summary>
        /// Maps each subscribed delegate to the event remote object registered for it on the remote
        /// side, so that remove can find and unregister that same object. Keys compare by delegate
        /// equality, so a separate delegate instance built from the same target and method matches
        /// an earlier subscription.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.EventHandler, Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject> _ContextCollectionChangedIToolViewService2Dictionary = new System.Collections.Generic.Dictionary<System.EventHandler, Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject>();
        
        /// <summary>
        /// A null remote object is accepted: the adapter is then built without a handle, and
        /// IsGeneratedPipeElementValid returns false, which lets callers discard it.
        /// </summary>
        public IToolViewService2GeneratedAdapter(Zallevia.SuiteUI.Contract.ToolView.IToolViewService2GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            if ((remoteObject != null))
            {
                this._handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
            }
            else
            {
                this._handle = null;
            }
        }
        
        /// <summary>
        /// The boolean result comes back through a completion source that the remote side
        /// completes. If the remote object has been released by Destroy, the resulting
        /// NullReferenceException is caught and callers get a Task faulted with it.
        /// </summary>
        public System.Threading.Tasks.Task InitializeAsync()
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> result = null;
                // A fresh completion source is created on each call, so two initializations never
                // share a task.
                result = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(this._serviceLibrary);
                // The remote side receives the source and is responsible for completing it; the
                // returned task finishes only when that happens.
                this._remoteObject.InitializeAsync(result);
                return result.Task;
            }
            catch (System.NullReferenceException ex)
            {
                // Only NullReferenceException is turned into a faulted task; any other exception
                // from the remote call reaches the caller synchronously.
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }
        
        /// <summary>
        /// Passes the URL unchanged to the remote object's suffixed method, which hands it straight
        /// to the base object.
        /// </summary>
        public void ContextChanged(string navigationUrl)
        {
            this._remoteObject.ContextChanged_19113316(navigationUrl);
        }
        
        /// <summary>
        /// Same forwarding as ContextChanged, with no argument.
        /// </summary>
        public void LostContext()
        {
            this._remoteObject.LostContext_1113979202();
        }
        
        /// <summary>
        /// Disposes the object behind the remote side, not this adapter's pipeline handle; Destroy
        /// is what releases the handle. The remote base object must implement IDisposable, or the
        /// remote cast throws InvalidCastException.
        /// </summary>
        public void Dispose()
        {
            this._remoteObject.Dispose_56182074();
        }
        
        /// <summary>
        /// Subscriptions are tracked per delegate, so each distinct handler is registered on the
        /// remote side once and can be unregistered later.
        /// </summary>
        public event System.EventHandler ContextCollectionChanged
        {
            add
            {
                if (this._ContextCollectionChangedIToolViewService2Dictionary.ContainsKey(value))
                {
                    return;
                }
                // The event remote object captures this adapter as the sender it uses when
                // invoking the handler.
                Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject generatedRemoteObject = new Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject(this, value, this._serviceLibrary);
                // A handler that is already subscribed is ignored. This happens
                // before any remote registration, so a second subscription of the same delegate
                // does not register twice.
                this._ContextCollectionChangedIToolViewService2Dictionary.Add(value, generatedRemoteObject);
                // The dictionary entry is added before this remote call, so it remains whatever
                // the outcome of the call, and a later remove will find it.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(delegate
                        {
                            this._remoteObject.RegisterContextCollectionChangedIToolViewService2Event(generatedRemoteObject);
                        });
            }
            remove
            {
                Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject generatedRemoteObject;
                // TryGetValue leaves generatedRemoteObject null for an unknown delegate. Removing
                // a handler that was never added, or removing it a second time, therefore returns
                // without any remote call.
                this._ContextCollectionChangedIToolViewService2Dictionary.TryGetValue(value, out generatedRemoteObject);
                if ((generatedRemoteObject == null))
                {
                    return;
                }
                // The remote side is told to detach first, and only then is the local entry
                // dropped and the event remote object disposed. Disposal clears its handler, so an
                // invocation that arrives late finds a null handler and does nothing.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(delegate
                        {
                            this._remoteObject.UnregisterContextCollectionChangedIToolViewService2Event(generatedRemoteObject);
                        });
                this._ContextCollectionChangedIToolViewService2Dictionary.Remove(value);
                System.IDisposable toDispose = generatedRemoteObject;
                if ((toDispose != null))
                {
                    toDispose.Dispose();
                }
            }
        }
        
        /// <summary>
        /// ErrorCount, WarningCount and InfoCount are not cached: each get and each set is a
        /// separate call to the remote object.
        /// </summary>
        public int ErrorCount
        {
            get
            {
                return this._remoteObject.ErrorCount;
            }
            set
            {
                this._remoteObject.ErrorCount = value;
            }
        }
        
        public int WarningCount
        {
            get
            {
                return this._remoteObject.WarningCount;
            }
            set
            {
                this._remoteObject.WarningCount = value;
            }
        }
        
        public int InfoCount
        {
            get
            {
                return this._remoteObject.InfoCount;
            }
            set
            {
                this._remoteObject.InfoCount = value;
            }
        }
        
        /// <summary>
        /// Each get builds a new IList view over the remote IListContract. The first converter
        /// turns each remote element into an IContextView adapter through the service library. The
        /// second turns an IContextView back into a remote object whenever a value is passed toward
        /// the contract, for example by a search or an insert.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Zallevia.SuiteUI.Contract.ToolView.IContextView> Contexts
        {
            get
            {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList(this._remoteObject.Contexts, ((System.Converter<object, Zallevia.SuiteUI.Contract.ToolView.IContextView>)((object generatedRemoteObject) => this._serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.IContextView>(generatedRemoteObject))), ((System.Converter<Zallevia.SuiteUI.Contract.ToolView.IContextView, object>)((Zallevia.SuiteUI.Contract.ToolView.IContextView adapter) => ((object)(this._serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.IContextView>(adapter))))));
            }
        }
        
        /// <summary>
        /// Becomes false after Destroy, or from the start when the adapter was built over null.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return (this._remoteObject != null);
        }
        
        /// <summary>
        /// Releases the lifetime token and detaches from the remote object. Any exception from
        /// disposing the handle, including the NullReferenceException for a null handle, is
        /// swallowed, so the remote reference is cleared in every case.
        /// </summary>
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (System.Exception )
            {
            }
            this._remoteObject = null;
        }
        
        /// <summary>
        /// Finalization runs Destroy, so the lifetime token is released even if Destroy is never
        /// called. It does not call Dispose, so collecting the adapter does not dispose the
        /// underlying object.
        /// </summary>
        ~IToolViewService2GeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    /// <summary>
    /// Carries one subscriber's EventHandler across the boundary as a ContractBase; Invoke runs
    /// that handler with the tool-view adapter as sender.
    /// </summary>
    public class ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        
        /// <summary>
        /// Used as the event sender, and cleared by Dispose together with the handler.
        /// </summary>
        private Zallevia.SuiteUI.Contract.ToolView.IToolViewService2GeneratedAdapter _wrappedObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private System.EventHandler _eventHandler;
        
        /// <summary>
        /// No arguments are checked; a null handler simply makes Invoke do nothing.
        /// </summary>
        public ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject(Zallevia.SuiteUI.Contract.ToolView.IToolViewService2GeneratedAdapter wrappedObject, System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }
        
        /// <summary>
        /// After Dispose has cleared the handler, any further call returns without doing anything.
        /// </summary>
        public void Invoke(System.EventArgs args)
        {
            if ((this._eventHandler != null))
            {
                this._eventHandler(this._wrappedObject, args);
            }
        }
        
        /// <summary>
        /// Called by the tool-view adapter's remove accessor right after the remote side has been
        /// told to unregister.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Only the disposing path does work; with false, nothing is released. The object removes
        /// itself from its own remoting lease's sponsor list, and any failure of that call is
        /// ignored, so the lease step never makes disposal throw.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._eventHandler = null;
                this._wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((lease != null))
                {
                    try
                    {
                        lease.Unregister(this);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Wraps a real IToolViewService2 as a ContractBase so it can be referenced across the
    /// boundary, forwarding each member to the base object. The methods with numeric suffixes are
    /// the counterparts the adapter calls for ContextChanged, LostContext and Dispose.
    /// </summary>
    public class IToolViewService2GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        /// <summary>
        /// Assigned only in the constructor, so IsGeneratedPipeElementValid is false only when this
        /// object was constructed with null.
        /// </summary>
        private Zallevia.SuiteUI.Contract.ToolView.IToolViewService2 _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        /// <summary>
        /// Maps each registered event remote object to the local event adapter whose Handler is
        /// attached to the base event, so that unregistration can detach exactly that handler.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedAdapter> _ContextCollectionChangedIToolViewService2Dictionary = new System.Collections.Generic.Dictionary<Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject, Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedAdapter>();
        
        /// <summary>
        /// DispatcherService is read from the library here, so a null library throws
        /// NullReferenceException at construction.
        /// </summary>
        public IToolViewService2GeneratedRemoteObject(Zallevia.SuiteUI.Contract.ToolView.IToolViewService2 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// Both the delegate that starts the base object's initialization and the caller's
        /// completion source are handed to CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask,
        /// together with the library. This method itself does not await the base task.
        /// </summary>
        public void InitializeAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(delegate
                    {
                        return this._baseObject.InitializeAsync();
                    }, completionSource, this._serviceLibrary);
        }
        
        public void ContextChanged_19113316(string navigationUrl)
        {
            this._baseObject.ContextChanged(navigationUrl);
        }
        
        public void LostContext_1113979202()
        {
            this._baseObject.LostContext();
        }
        
        /// <summary>
        /// The cast happens on every call; a null base object makes the Dispose call throw
        /// NullReferenceException.
        /// </summary>
        public void Dispose_56182074()
        {
            ((System.IDisposable)(this._baseObject)).Dispose();
        }
        
        /// <summary>
        /// A new local event adapter is built for each registration and attached to the base event.
        /// Dictionary.Add throws ArgumentException if the same event remote object is registered
        /// twice; the tool-view adapter's own per-delegate check is what keeps that from happening
        /// in normal use.
        /// </summary>
        public void RegisterContextCollectionChangedIToolViewService2Event(Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedAdapter adapter = new Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedAdapter(eventGeneratedRemoteObject, this._serviceLibrary);
            this._ContextCollectionChangedIToolViewService2Dictionary.Add(eventGeneratedRemoteObject, adapter);
            this._baseObject.ContextCollectionChanged += adapter.Handler;
        }
        
        /// <summary>
        /// An unknown event remote object leaves adapter null, and the method returns without
        /// touching the base event. The handler is detached using the same adapter instance that
        /// was attached, because a Handler from a different adapter instance has a different target
        /// and would not match.
        /// </summary>
        public void UnregisterContextCollectionChangedIToolViewService2Event(Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            Zallevia.SuiteUI.Contract.ToolView.ContextCollectionChangedIToolViewService2EventGeneratedAdapter adapter;
            this._ContextCollectionChangedIToolViewService2Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if ((adapter == null))
            {
                return;
            }
            this._baseObject.ContextCollectionChanged -= adapter.Handler;
            this._ContextCollectionChangedIToolViewService2Dictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public int ErrorCount
        {
            get
            {
                return this._baseObject.ErrorCount;
            }
            set
            {
                this._baseObject.ErrorCount = value;
            }
        }
        
        public int WarningCount
        {
            get
            {
                return this._baseObject.WarningCount;
            }
            set
            {
                this._baseObject.WarningCount = value;
            }
        }
        
        public int InfoCount
        {
            get
            {
                return this._baseObject.InfoCount;
            }
            set
            {
                this._baseObject.InfoCount = value;
            }
        }
        
        /// <summary>
        /// ToList takes a snapshot of the base sequence on each get, so the returned IListContract
        /// does not follow later additions or removals in the base collection. Elements leave as
        /// remote objects through the first converter, and incoming remote objects come back as
        /// adapters through the second.
        /// </summary>
        public System.AddIn.Contract.IListContract<object> Contexts
        {
            get
            {
                return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(this._baseObject.Contexts.ToList(), ((System.Converter<Zallevia.SuiteUI.Contract.ToolView.IContextView, object>)((Zallevia.SuiteUI.Contract.ToolView.IContextView realValue) => ((object)(this._serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.IContextView>(realValue))))), ((System.Converter<object, Zallevia.SuiteUI.Contract.ToolView.IContextView>)((object generatedRemoteObject) => this._serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.IContextView>(generatedRemoteObject))));
            }
        }
        
        /// <summary>
        /// True while a base object is present.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return (this._baseObject != null);
        }
        
        /// <summary>
        /// Runs when the last lifetime token on this contract is revoked, after the ContractBase
        /// handling. The object first removes itself as a sponsor of its lease, ignoring any
        /// failure. It then looks up a non-public instance method named Cancel on the runtime lease
        /// type by reflection and invokes it with no arguments; if no such method exists, the lease
        /// is left alone.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease != null))
            {
                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                }
                // FirstOrDefault takes the first method with that name in the order GetMethods
                // returns them. An exception from invoking it is not caught here.
                System.Reflection.MethodInfo cancelMethod = lease.GetType().GetMethods(((System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))).FirstOrDefault(((System.Func<System.Reflection.MethodInfo, bool>)((System.Reflection.MethodInfo info) => (info.Name == "Cancel"))));
                if ((cancelMethod != null))
                {
                    cancelMethod.Invoke(lease, null);
                }
            }
        }
    }
    
    /// <summary>
    /// Read-only adapter: the three properties and Dispose forward to the remote object, with the
    /// same handle and Destroy lifetime rules as the tool-view adapter.
    /// </summary>
    public class IWebWorkspaceGeneratedAdapter : Zallevia.SuiteUI.Contract.ToolView.IWebWorkspace, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        /// <summary>
        /// Keeps the remote workspace contract alive; it is null when the adapter was built over a
        /// null remote object.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private Zallevia.SuiteUI.Contract.ToolView.IWebWorkspaceGeneratedRemoteObject _remoteObject;
        
        public IWebWorkspaceGeneratedAdapter(Zallevia.SuiteUI.Contract.ToolView.IWebWorkspaceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            if ((remoteObject != null))
            {
                this._handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
            }
            else
            {
                this._handle = null;
            }
        }
        
        /// <summary>
        /// Disposes the workspace behind the remote side; Destroy is still needed to release the
        /// handle.
        /// </summary>
        public void Dispose()
        {
            this._remoteObject.Dispose_56182074();
        }
        
        /// <summary>
        /// BrowserId, StartUrl and StartHtml are fetched from the remote object on every get, with
        /// nothing cached here.
        /// </summary>
        public System.Guid BrowserId
        {
            get
            {
                return this._remoteObject.BrowserId;
            }
        }
        
        public string StartUrl
        {
            get
            {
                return this._remoteObject.StartUrl;
            }
        }
        
        public string StartHtml
        {
            get
            {
                return this._remoteObject.StartHtml;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._remoteObject != null);
        }
        
        /// <summary>
        /// As in the tool-view adapter, errors from disposing the handle are swallowed, and the
        /// remote reference is cleared regardless.
        /// </summary>
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (System.Exception )
            {
            }
            this._remoteObject = null;
        }
        
        /// <summary>
        /// Releases the handle when the adapter is collected, without disposing the workspace.
        /// </summary>
        ~IWebWorkspaceGeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    /// <summary>
    /// Exposes a real IWebWorkspace across the boundary as read-only properties plus Dispose; no
    /// events are carried.
    /// </summary>
    public class IWebWorkspaceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private Zallevia.SuiteUI.Contract.ToolView.IWebWorkspace _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        /// <summary>
        /// As in the tool-view remote object, a null library fails here when DispatcherService is
        /// read.
        /// </summary>
        public IWebWorkspaceGeneratedRemoteObject(Zallevia.SuiteUI.Contract.ToolView.IWebWorkspace baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// The base workspace must implement IDisposable at call time, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public void Dispose_56182074()
        {
            ((System.IDisposable)(this._baseObject)).Dispose();
        }
        
        public System.Guid BrowserId
        {
            get
            {
                return this._baseObject.BrowserId;
            }
        }
        
        public string StartUrl
        {
            get
            {
                return this._baseObject.StartUrl;
            }
        }
        
        public string StartHtml
        {
            get
            {
                return this._baseObject.StartHtml;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._baseObject != null);
        }
        
        /// <summary>
        /// Same lease cleanup as the tool-view remote object: sponsor removal with failures
        /// ignored, followed by the reflective Cancel call, whose exceptions are not caught.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease != null))
            {
                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                }
                System.Reflection.MethodInfo cancelMethod = lease.GetType().GetMethods(((System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))).FirstOrDefault(((System.Func<System.Reflection.MethodInfo, bool>)((System.Reflection.MethodInfo info) => (info.Name == "Cancel"))));
                if ((cancelMethod != null))
                {
                    cancelMethod.Invoke(lease, null);
                }
            }
        }
    }
    
    /// <summary>
    /// Converts between IContextView objects and their pipeline wrappers in both directions. Tests
    /// run from IContextView3 down to IContextView and the first match wins, so an object
    /// implementing IContextView3 is wrapped at that version even when it also implements the other
    /// two.
    /// </summary>
    public static class IContextViewObjectCreator0
    {
        
        /// <summary>
        /// Builds the remote wrapper for a real object. Example: an object implementing
        /// IContextView2 and IContextView but not IContextView3 fails the first cast, passes the
        /// second, and is returned as an IContextView2GeneratedRemoteObject; the IContextView test
        /// is never reached.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // The as operator yields null instead of throwing on a type mismatch, and that null
            // drives the else chain.
            Zallevia.SuiteUI.Contract.ToolView.IContextView3 object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView3);
            Zallevia.SuiteUI.Contract.ToolView.IContextView2 object1;
            Zallevia.SuiteUI.Contract.ToolView.IContextView object2;
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject(object0, serviceTypeLibrary);
                // A wrapper that reports itself invalid is discarded and null is returned; the
                // next, less specific type is not tried.
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            else
            {
                object1 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView2);
                if ((object1 != null))
                {
                    Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedRemoteObject generatedRemoteObject1 = new Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedRemoteObject(object1, serviceTypeLibrary);
                    if (!generatedRemoteObject1.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    return generatedRemoteObject1;
                }
                else
                {
                    object2 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView);
                    if ((object2 != null))
                    {
                        Zallevia.SuiteUI.Contract.ToolView.IContextViewGeneratedRemoteObject generatedRemoteObject2 = new Zallevia.SuiteUI.Contract.ToolView.IContextViewGeneratedRemoteObject(object2, serviceTypeLibrary);
                        if (!generatedRemoteObject2.IsGeneratedPipeElementValid())
                        {
                            return null;
                        }
                        return generatedRemoteObject2;
                    }
                    // An object matching none of the three interfaces gives null, not an
                    // exception.
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Reverse direction: the input must already be one of the three remote wrapper types, and
        /// the adapter of the same version is built around it. A real IContextView object passed
        /// here gives null, because only remote wrapper types are tested.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject);
            Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedRemoteObject object1;
            Zallevia.SuiteUI.Contract.ToolView.IContextViewGeneratedRemoteObject object2;
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedAdapter generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedAdapter(object0, serviceTypeLibrary);
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            else
            {
                object1 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedRemoteObject);
                if ((object1 != null))
                {
                    Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedAdapter generatedRemoteObject1 = new Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedAdapter(object1, serviceTypeLibrary);
                    if (!generatedRemoteObject1.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    return generatedRemoteObject1;
                }
                else
                {
                    object2 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextViewGeneratedRemoteObject);
                    if ((object2 != null))
                    {
                        Zallevia.SuiteUI.Contract.ToolView.IContextViewGeneratedAdapter generatedRemoteObject2 = new Zallevia.SuiteUI.Contract.ToolView.IContextViewGeneratedAdapter(object2, serviceTypeLibrary);
                        if (!generatedRemoteObject2.IsGeneratedPipeElementValid())
                        {
                            return null;
                        }
                        return generatedRemoteObject2;
                    }
                    // Any other object, including a remote wrapper of an unrelated type, gives
                    // null.
                    return null;
                }
            }
        }
    }
    
    /// <summary>
    /// Works in the same two directions as the IContextView creator but is limited to IContextView3
    /// and IContextView2. An object implementing only IContextView, or an
    /// IContextViewGeneratedRemoteObject, yields null here.
    /// </summary>
    public static class IContextView2ObjectCreator0
    {
        
        /// <summary>
        /// IContextView3 is tested before IContextView2, so an object with both interfaces is
        /// wrapped at version 3.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.IContextView3 object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView3);
            Zallevia.SuiteUI.Contract.ToolView.IContextView2 object1;
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject(object0, serviceTypeLibrary);
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            else
            {
                object1 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView2);
                if ((object1 != null))
                {
                    Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedRemoteObject generatedRemoteObject1 = new Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedRemoteObject(object1, serviceTypeLibrary);
                    if (!generatedRemoteObject1.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    return generatedRemoteObject1;
                }
                // There is no IContextView fallback, so an object that implements only
                // IContextView ends here with null.
                return null;
            }
        }
        
        /// <summary>
        /// Mirrors CreateGeneratedRemoteObject over the remote wrapper types, checking version 3
        /// before version 2.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject);
            Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedRemoteObject object1;
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedAdapter generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedAdapter(object0, serviceTypeLibrary);
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            else
            {
                object1 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedRemoteObject);
                if ((object1 != null))
                {
                    Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedAdapter generatedRemoteObject1 = new Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedAdapter(object1, serviceTypeLibrary);
                    if (!generatedRemoteObject1.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    return generatedRemoteObject1;
                }
                return null;
            }
        }
    }
    
    /// <summary>
    /// Single-type creator: only IContextView3 objects and IContextView3GeneratedRemoteObject
    /// wrappers are converted; everything else gives null.
    /// </summary>
    public static class IContextView3ObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.IContextView3 object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView3);
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject(object0, serviceTypeLibrary);
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            // An object of any other type, even one implementing IContextView2, returns null.
            return null;
        }
        
        /// <summary>
        /// Builds an IContextView3GeneratedAdapter only when the input is an
        /// IContextView3GeneratedRemoteObject.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject);
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedAdapter generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedAdapter(object0, serviceTypeLibrary);
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            return null;
        }
    }
    
    /// <summary>
    /// Converts ICustomWorkspace objects to ICustomWorkspaceGeneratedRemoteObject, and such remote
    /// objects back to ICustomWorkspaceGeneratedAdapter, with one type test per direction.
    /// </summary>
    public static class ICustomWorkspaceObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspace object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspace);
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspaceGeneratedRemoteObject generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspaceGeneratedRemoteObject(object0, serviceTypeLibrary);
                // An invalid wrapper gives null just as an unmatched type does, so a caller cannot
                // tell the two cases apart from the result.
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            return null;
        }
        
        /// <summary>
        /// The input must be the remote wrapper itself; a plain ICustomWorkspace passed here
        /// returns null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspaceGeneratedRemoteObject object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspaceGeneratedRemoteObject);
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspaceGeneratedAdapter generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspaceGeneratedAdapter(object0, serviceTypeLibrary);
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            return null;
        }
    }
    
    /// <summary>
    /// Handles six page types, tested in this order: IPage5, IPage4, IPage3, IPage2,
    /// IPageIoMapping, IPage. The first match decides the wrapper, so an object implementing both
    /// IPageIoMapping and IPage2 is wrapped as IPage2. IPageIoMapping is chosen only for objects
    /// that implement none of IPage2 through IPage5.
    /// </summary>
    public static class IPageObjectCreator0
    {
        
        /// <summary>
        /// Example: an object implementing IPage3 and IPage fails the IPage5 and IPage4 casts and
        /// matches IPage3. It is returned as an IPage3GeneratedRemoteObject, or as null if that
        /// wrapper reports itself invalid; IPage is never tried.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.IPage5 object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage5);
            Zallevia.SuiteUI.Contract.ToolView.IPage4 object1;
            Zallevia.SuiteUI.Contract.ToolView.IPage3 object2;
            Zallevia.SuiteUI.Contract.ToolView.IPage2 object3;
            Zallevia.SuiteUI.Contract.ToolView.IPageIoMapping object4;
            Zallevia.SuiteUI.Contract.ToolView.IPage object5;
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedRemoteObject generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedRemoteObject(object0, serviceTypeLibrary);
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            else
            {
                object1 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage4);
                if ((object1 != null))
                {
                    Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedRemoteObject generatedRemoteObject1 = new Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedRemoteObject(object1, serviceTypeLibrary);
                    if (!generatedRemoteObject1.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    return generatedRemoteObject1;
                }
                else
                {
                    object2 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage3);
                    if ((object2 != null))
                    {
                        Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedRemoteObject generatedRemoteObject2 = new Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedRemoteObject(object2, serviceTypeLibrary);
                        if (!generatedRemoteObject2.IsGeneratedPipeElementValid())
                        {
                            return null;
                        }
                        return generatedRemoteObject2;
                    }
                    else
                    {
                        object3 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage2);
                        if ((object3 != null))
                        {
                            Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedRemoteObject generatedRemoteObject3 = new Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedRemoteObject(object3, serviceTypeLibrary);
                            if (!generatedRemoteObject3.IsGeneratedPipeElementValid())
                            {
                                return null;
                            }
                            return generatedRemoteObject3;
                        }
                        else
                        {
                            // IPageIoMapping sits between IPage2 and IPage in the order, so it
                            // outranks plain IPage but not any of the numbered versions.
                            object4 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPageIoMapping);
                            if ((object4 != null))
                            {
                                Zallevia.SuiteUI.Contract.ToolView.IPageIoMappingGeneratedRemoteObject generatedRemoteObject4 = new Zallevia.SuiteUI.Contract.ToolView.IPageIoMappingGeneratedRemoteObject(object4, serviceTypeLibrary);
                                if (!generatedRemoteObject4.IsGeneratedPipeElementValid())
                                {
                                    return null;
                                }
                                return generatedRemoteObject4;
                            }
                            else
                            {
                                object5 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage);
                                if ((object5 != null))
                                {
                                    Zallevia.SuiteUI.Contract.ToolView.IPageGeneratedRemoteObject generatedRemoteObject5 = new Zallevia.SuiteUI.Contract.ToolView.IPageGeneratedRemoteObject(object5, serviceTypeLibrary);
                                    if (!generatedRemoteObject5.IsGeneratedPipeElementValid())
                                    {
                                        return null;
                                    }
                                    return generatedRemoteObject5;
                                }
                                // Null when the object implements none of the six interfaces.
                                return null;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Reverse direction over the six remote wrapper types, in the same order, producing the
        /// adapter of the matching kind.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedRemoteObject object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedRemoteObject);
            Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedRemoteObject object1;
            Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedRemoteObject object2;
            Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedRemoteObject object3;
            Zallevia.SuiteUI.Contract.ToolView.IPageIoMappingGeneratedRemoteObject object4;
            Zallevia.SuiteUI.Contract.ToolView.IPageGeneratedRemoteObject object5;
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedAdapter generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedAdapter(object0, serviceTypeLibrary);
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            else
            {
                object1 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedRemoteObject);
                if ((object1 != null))
                {
                    Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedAdapter generatedRemoteObject1 = new Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedAdapter(object1, serviceTypeLibrary);
                    if (!generatedRemoteObject1.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    return generatedRemoteObject1;
                }
                else
                {
                    object2 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedRemoteObject);
                    if ((object2 != null))
                    {
                        Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedAdapter generatedRemoteObject2 = new Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedAdapter(object2, serviceTypeLibrary);
                        if (!generatedRemoteObject2.IsGeneratedPipeElementValid())
                        {
                            return null;
                        }
                        return generatedRemoteObject2;
                    }
                    else
                    {
                        object3 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedRemoteObject);
                        if ((object3 != null))
                        {
                            Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedAdapter generatedRemoteObject3 = new Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedAdapter(object3, serviceTypeLibrary);
                            if (!generatedRemoteObject3.IsGeneratedPipeElementValid())
                            {
                                return null;
                            }
                            return generatedRemoteObject3;
                        }
                        else
                        {
                            // IPageIoMappingGeneratedRemoteObject is recognized here, unlike in
                            // the IPage2 creator.
                            object4 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPageIoMappingGeneratedRemoteObject);
                            if ((object4 != null))
                            {
                                Zallevia.SuiteUI.Contract.ToolView.IPageIoMappingGeneratedAdapter generatedRemoteObject4 = new Zallevia.SuiteUI.Contract.ToolView.IPageIoMappingGeneratedAdapter(object4, serviceTypeLibrary);
                                if (!generatedRemoteObject4.IsGeneratedPipeElementValid())
                                {
                                    return null;
                                }
                                return generatedRemoteObject4;
                            }
                            else
                            {
                                object5 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPageGeneratedRemoteObject);
                                if ((object5 != null))
                                {
                                    Zallevia.SuiteUI.Contract.ToolView.IPageGeneratedAdapter generatedRemoteObject5 = new Zallevia.SuiteUI.Contract.ToolView.IPageGeneratedAdapter(object5, serviceTypeLibrary);
                                    if (!generatedRemoteObject5.IsGeneratedPipeElementValid())
                                    {
                                        return null;
                                    }
                                    return generatedRemoteObject5;
                                }
                                // Any other object, including a real page object that has not been
                                // wrapped yet, gives null.
                                return null;
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Covers IPage5 down to IPage2 only. Unlike in the IPage creator, IPageIoMapping and plain
    /// IPage objects, and their remote wrappers, yield null here.
    /// </summary>
    public static class IPage2ObjectCreator0
    {
        
        /// <summary>
        /// Tests run from IPage5 downward, so an object implementing IPage4 and IPage2 is wrapped
        /// as IPage4.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.IPage5 object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage5);
            Zallevia.SuiteUI.Contract.ToolView.IPage4 object1;
            Zallevia.SuiteUI.Contract.ToolView.IPage3 object2;
            Zallevia.SuiteUI.Contract.ToolView.IPage2 object3;
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedRemoteObject generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedRemoteObject(object0, serviceTypeLibrary);
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            else
            {
                object1 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage4);
                if ((object1 != null))
                {
                    Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedRemoteObject generatedRemoteObject1 = new Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedRemoteObject(object1, serviceTypeLibrary);
                    if (!generatedRemoteObject1.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    return generatedRemoteObject1;
                }
                else
                {
                    object2 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage3);
                    if ((object2 != null))
                    {
                        Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedRemoteObject generatedRemoteObject2 = new Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedRemoteObject(object2, serviceTypeLibrary);
                        if (!generatedRemoteObject2.IsGeneratedPipeElementValid())
                        {
                            return null;
                        }
                        return generatedRemoteObject2;
                    }
                    else
                    {
                        object3 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage2);
                        if ((object3 != null))
                        {
                            Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedRemoteObject generatedRemoteObject3 = new Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedRemoteObject(object3, serviceTypeLibrary);
                            if (!generatedRemoteObject3.IsGeneratedPipeElementValid())
                            {
                                return null;
                            }
                            return generatedRemoteObject3;
                        }
                        // An object implementing only IPage or IPageIoMapping ends here with null.
                        return null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Accepts only the remote wrappers for IPage5 through IPage2, and builds the adapter of
        /// the same version.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedRemoteObject object0 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedRemoteObject);
            Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedRemoteObject object1;
            Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedRemoteObject object2;
            Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedRemoteObject object3;
            if ((object0 != null))
            {
                Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedAdapter generatedRemoteObject0 = new Zallevia.SuiteUI.Contract.ToolView.IPage5GeneratedAdapter(object0, serviceTypeLibrary);
                if (!generatedRemoteObject0.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject0;
            }
            else
            {
                object1 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedRemoteObject);
                if ((object1 != null))
                {
                    Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedAdapter generatedRemoteObject1 = new Zallevia.SuiteUI.Contract.ToolView.IPage4GeneratedAdapter(object1, serviceTypeLibrary);
                    if (!generatedRemoteObject1.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    return generatedRemoteObject1;
                }
                else
                {
                    object2 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedRemoteObject);
                    if ((object2 != null))
                    {
                        Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedAdapter generatedRemoteObject2 = new Zallevia.SuiteUI.Contract.ToolView.IPage3GeneratedAdapter(object2, serviceTypeLibrary);
                        if (!generatedRemoteObject2.IsGeneratedPipeElementValid())
                        {
                            return null;
                        }
                        return generatedRemoteObject2;
                    }
                    else
                    {
                        object3 = (originalObject as Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedRemoteObject);
                        if ((object3 != null))
                        {
                            Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedAdapter generatedRemoteObject3 = new Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedAdapter(object3, serviceTypeLibrary);
                            if (!generatedRemoteObject3.IsGeneratedPipeElementValid())
                            {
                                return null;
                            }
                            return generatedRemoteObject3;
                        }
                        // Null for any other input, including IPageGeneratedRemoteObject and
                        // IPageIoMappingGeneratedRemoteObject.
                        return null;
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
