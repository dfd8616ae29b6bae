/*
 * Carries command objects across an add-in pipeline boundary as paired wrappers: a remote object
 * derived from ContractBase forwards its calls to a local command, and an adapter on the other
 * side implements the command interface by forwarding to that remote object. Icons requested as
 * FrameworkElement are turned into native-handle contracts and back through a shared view cache,
 * while any other icon type goes through the service library's remote and adapter factories. A
 * PropertyChanged subscription travels as a chain: the adapter wraps the local handler in a
 * subscriber remote object, the remote object wraps that subscriber in an event adapter hooked
 * onto the local command, and a raised event flows back through Invoke to the original handler.
 * The static creator classes choose which wrapper to build by testing the object's type in a fixed
 * order, and return null when no test matches or the new wrapper reports itself invalid.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using System.Runtime.Remoting.Lifetime;
using System.Reflection;
using System.Linq.Expressions;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Windows;

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Remote-side wrapper for a text command: it holds the real command and exposes it as a
    /// contract, so the far side reaches the command only through these forwarding members.
    /// </summary>
    public class ICdsTextCommandGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// The wrapped command; every member below forwards to it, and IsGeneratedPipeElementValid
        /// reports false when it is null.
        /// </summary>
        ICdsTextCommand _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps each subscriber contract passed to Register to the event adapter hooked onto the
        /// command, so Unregister can detach exactly that adapter's Handler.
        /// </summary>
        readonly Dictionary<PropertyChangedICdsTextCommandEventGeneratedRemoteObject, PropertyChangedICdsTextCommandEventGeneratedAdapter> _PropertyChangedICdsTextCommandDictionary = new Dictionary<PropertyChangedICdsTextCommandEventGeneratedRemoteObject, PropertyChangedICdsTextCommandEventGeneratedAdapter>();

        /// <summary>
        /// Reads DispatcherService from the library at once, so a null serviceLibrary throws here
        /// rather than on a later call.
        /// </summary>
        public ICdsTextCommandGeneratedRemoteObject(ICdsTextCommand baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// The two CreateBatchArguments overloads get distinct suffixed names because contract
        /// members are matched by name; the adapter must call these exact names.
        /// </summary>
        public String[] CreateBatchArguments_2000301689(String text)
        {
            return _baseObject.CreateBatchArguments(text);
        }

        public String[] CreateBatchArguments_213089045(String text, bool invokedByContextMenu)
        {
            return _baseObject.CreateBatchArguments(text, invokedByContextMenu);
        }

        public bool IsVisible_468289707(bool contextMenu)
        {
            return _baseObject.IsVisible(contextMenu);
        }

        public Zallevia.CoDeSys.Contract.ResultVoid Execute_1826802018(String[] args)
        {
            return _baseObject.Execute(args);
        }

        /// <summary>
        /// For FrameworkElement the element cannot cross the boundary itself, so it is turned into
        /// a native-handle contract; any other T is wrapped by the service library's generic remote
        /// factory.
        /// </summary>
        public Object GetLargeIcon_190921793<T>()
        {
            if (typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                // The cache looks up the contract for this element and, only when none is stored
                // yet, runs the lambda, which builds the contract on the element's own Dispatcher
                // thread because WPF elements may only be touched there. The result is wrapped in
                // NativeHandleContractWrapper before being stored and returned.
                return ((ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)((object)_baseObject.GetLargeIcon<T>()), (c) => new NativeHandleContractWrapper(Env.InvokeUi<INativeHandleContract>(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetLargeIcon<T>());
            }
        }

        /// <summary>
        /// Same two-way split as GetLargeIcon_190921793, applied to the small icon.
        /// </summary>
        public Object GetSmallIcon_1572116619<T>()
        {
            if (typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                return ((ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)((object)_baseObject.GetSmallIcon<T>()), (c) => new NativeHandleContractWrapper(Env.InvokeUi<INativeHandleContract>(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetSmallIcon<T>());
            }
        }

        /// <summary>
        /// Called from the far side with a subscriber contract; the new event adapter takes a
        /// ContractHandle on that subscriber, so it stays alive for as long as the adapter is
        /// attached to the command.
        /// </summary>
        public void RegisterPropertyChangedICdsTextCommandEvent(PropertyChangedICdsTextCommandEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new PropertyChangedICdsTextCommandEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws ArgumentException if the same subscriber is registered twice;
            // in that case the handler below is never attached.
            this._PropertyChangedICdsTextCommandDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += adapter.Handler;
        }

        /// <summary>
        /// Unknown or already removed subscribers are ignored: TryGetValue leaves adapter null and
        /// the method returns without touching the command.
        /// </summary>
        public void UnregisterPropertyChangedICdsTextCommandEvent(PropertyChangedICdsTextCommandEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedICdsTextCommandEventGeneratedAdapter adapter;
            this._PropertyChangedICdsTextCommandDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null)
                return;
            // The Handler detached here is the same delegate target that Register attached, so -=
            // finds and removes it.
            _baseObject.PropertyChanged -= adapter.Handler;
            this._PropertyChangedICdsTextCommandDictionary.Remove(eventGeneratedRemoteObject);
        }

        public new CdsDropDownListStyle DropDownListStyle
        {
            get
            {
                return _baseObject.DropDownListStyle;
            }
        }

        public new String[] ListItems
        {
            get
            {
                return _baseObject.ListItems;
            }
        }

        public new String CurrentText
        {
            get
            {
                return _baseObject.CurrentText;
            }
        }

        public new String Name
        {
            get
            {
                return _baseObject.Name;
            }
        }

        public new String ToolTipText
        {
            get
            {
                return _baseObject.ToolTipText;
            }
        }

        public new String Description
        {
            get
            {
                return _baseObject.Description;
            }
        }

        public new String[] BatchCommands
        {
            get
            {
                return _baseObject.BatchCommands;
            }
        }

        public new Boolean Enabled
        {
            get
            {
                return _baseObject.Enabled;
            }
        }

        public new Boolean Visible
        {
            get
            {
                return _baseObject.Visible;
            }
        }

        public new System.Guid Category
        {
            get
            {
                return _baseObject.Category;
            }
        }

        /// <summary>
        /// The creator classes call this right after construction and hand out null instead of a
        /// wrapper around a null command.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Once the last lifetime token is revoked, this object is taken off its remoting lease so
        /// it is not kept alive further.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // GetLifetimeService returns null when the object has no lease, for example when it
            // was never marshaled, and then nothing more is done.
            var lease = this.GetLifetimeService() as ILease;
            if (lease == null)
                return;
            try
            {
                // Exceptions from Unregister are swallowed so that the Cancel step below still
                // runs.
                lease.Unregister(this);
            }
            catch { }
            // Looks up, by reflection, a non-public instance method named Cancel on the runtime
            // lease type and calls it with no arguments; if the lease type has no such method,
            // this step is skipped.
            var cancelMethodInfo = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            if (cancelMethodInfo != null)
                cancelMethodInfo.Invoke(lease, null);
        }
    }
}

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Remote-side end of a toggle command subscription: its Handler is attached to the local
    /// command's PropertyChanged and relays each change to the subscriber contract from the other
    /// side.
    /// </summary>
    public class PropertyChangedICdsToggleCommandEventGeneratedAdapter
    {
        readonly PropertyChangedICdsToggleCommandEventGeneratedRemoteObject _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Holding a ContractHandle acquires a lifetime token on the subscriber contract, which
        /// keeps that contract alive while this adapter exists; it stays null when no subscriber
        /// was passed.
        /// </summary>
        private ContractHandle _handle;

        public PropertyChangedICdsToggleCommandEventGeneratedAdapter(PropertyChangedICdsToggleCommandEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        /// <summary>
        /// The sender is dropped and the args are rewrapped in
        /// SerializeablePropertyChangedEventArgs before the call crosses to the subscriber; a null
        /// _wrappedObject throws NullReferenceException here.
        /// </summary>
        public void Handler(object sender, PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new SerializeablePropertyChangedEventArgs(args));
        }
    }
}

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Far-side view of a toggle command: it implements ICdsToggleCommand by forwarding every
    /// member to the remote object, so code on this side can use it like a local command.
    /// </summary>
    public class ICdsToggleCommandGeneratedAdapter : ICdsToggleCommand, IGeneratedTypesBase
    {
        /// <summary>
        /// Lifetime token on the remote object, taken in the constructor and released by Destroy.
        /// </summary>
        private ContractHandle _handle;
        readonly ServiceTypeLibrary _serviceLibrary;
        ICdsToggleCommandGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Maps each local handler to the subscriber object created for it, so remove can find the
        /// same subscriber to unregister and dispose.
        /// </summary>
        readonly Dictionary<PropertyChangedEventHandler, PropertyChangedICdsToggleCommandEventGeneratedRemoteObject> _PropertyChangedICdsToggleCommandDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedICdsToggleCommandEventGeneratedRemoteObject>();

        public ICdsToggleCommandGeneratedAdapter(ICdsToggleCommandGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // With a null remote object no handle is taken, and IsGeneratedPipeElementValid later
            // reports false, so the creator discards this adapter.
            _handle = (remoteObject != null ? new ContractHandle(remoteObject) : null);
        }

        public Zallevia.CoDeSys.Contract.ResultVoid Execute(String[] args)
        {
            return _remoteObject.Execute_1826802018(args);
        }

        /// <summary>
        /// Reverses the remote-side split: a FrameworkElement icon arrives as a native-handle
        /// contract and is turned back into a view, other types go through the library's adapter
        /// factory.
        /// </summary>
        public T GetLargeIcon<T>()
        {
            if (typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                // The cache returns the view already built for this contract when there is one,
                // otherwise it builds it with ContractToViewAdapter, so repeated calls for the
                // same contract share one element.
                return (T)((object)(ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, INativeHandleContract>((INativeHandleContract)_remoteObject.GetLargeIcon_190921793<T>(), FrameworkElementAdapters.ContractToViewAdapter)));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetLargeIcon_190921793<T>());
            }
        }

        /// <summary>
        /// Same two-way handling as GetLargeIcon, for the small icon.
        /// </summary>
        public T GetSmallIcon<T>()
        {
            if (typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                return (T)((object)(ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, INativeHandleContract>((INativeHandleContract)_remoteObject.GetSmallIcon_1572116619<T>(), FrameworkElementAdapters.ContractToViewAdapter)));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetSmallIcon_1572116619<T>());
            }
        }

        /// <summary>
        /// Each local handler gets its own remote subscriber object, which is registered on the
        /// other side. The dictionary is keyed by the delegate, so a second add of the same handler
        /// is ignored.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (this._PropertyChangedICdsToggleCommandDictionary.ContainsKey(value))
                    return;
                // The subscriber is given this adapter as well as the handler, so Invoke can pass
                // the adapter as the event sender.
                var eventGeneratedRemoteObject = new PropertyChangedICdsToggleCommandEventGeneratedRemoteObject(this, value, _serviceLibrary);
                this._PropertyChangedICdsToggleCommandDictionary.Add(value, eventGeneratedRemoteObject);
                // The handler is stored locally before the remote registration runs, so a later
                // remove finds it even if the remote call inside Env.SafeInvoke does not succeed.
                Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedICdsToggleCommandEvent(eventGeneratedRemoteObject));
            }
            remove
            {
                // For a handler that was never added, TryGetValue leaves the subscriber null and
                // the removal returns without a remote call.
                PropertyChangedICdsToggleCommandEventGeneratedRemoteObject eventGeneratedRemoteObject;
                this._PropertyChangedICdsToggleCommandDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;
                // The remote side is told first so it detaches its event adapter; the local entry
                // is removed and the subscriber disposed after that.
                Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedICdsToggleCommandEvent(eventGeneratedRemoteObject));
                this._PropertyChangedICdsToggleCommandDictionary.Remove(value);
                // Disposing clears the subscriber's handler and sender references, so an event
                // already on its way no longer reaches the removed handler.
                var dispose = eventGeneratedRemoteObject as IDisposable;
                if (dispose != null) dispose.Dispose();
            }
        }

        public new Boolean Checked
        {
            get
            {
                return _remoteObject.Checked;
            }
        }

        public new Boolean RadioCheck
        {
            get
            {
                return _remoteObject.RadioCheck;
            }
        }

        /// <summary>
        /// The parameterless and bool overloads map to two differently suffixed remote methods,
        /// which must match the names on ICdsToggleCommandGeneratedRemoteObject.
        /// </summary>
        public new String[] CreateBatchArguments()
        {
            return _remoteObject.CreateBatchArguments_560747549();
        }

        public new String[] CreateBatchArguments(bool invokedByContextMenu)
        {
            return _remoteObject.CreateBatchArguments_1146111449(invokedByContextMenu);
        }

        public new string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }

        public new string ToolTipText
        {
            get
            {
                return _remoteObject.ToolTipText;
            }
        }

        public new string Description
        {
            get
            {
                return _remoteObject.Description;
            }
        }

        public new string[] BatchCommands
        {
            get
            {
                return _remoteObject.BatchCommands;
            }
        }

        public new bool Enabled
        {
            get
            {
                return _remoteObject.Enabled;
            }
        }

        public new bool Visible
        {
            get
            {
                return _remoteObject.Visible;
            }
        }

        public new Guid Category
        {
            get
            {
                return _remoteObject.Category;
            }
        }

        public bool IsVisible(bool contextMenu)
        {
            return _remoteObject.IsVisible_468289707(contextMenu);
        }

        /// <summary>
        /// True until Destroy clears the remote object; after that, every forwarding member would
        /// throw NullReferenceException.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Releases the lifetime token and drops the remote reference; exceptions from Dispose are
        /// swallowed, so Destroy can be called from the finalizer without throwing.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        /// <summary>
        /// Runs Destroy when the adapter is collected without an explicit call, so the remote
        /// object's token is still released.
        /// </summary>
        ~ICdsToggleCommandGeneratedAdapter()
        {
            this.Destroy();
        }
    }
}

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Far-side subscriber contract for one local PropertyChanged handler; the remote object calls
    /// Invoke on it whenever the toggle command raises the event.
    /// </summary>
    public class PropertyChangedICdsToggleCommandEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        /// <summary>
        /// Passed as the event sender, so the handler sees the adapter it subscribed to instead of
        /// the command on the other side.
        /// </summary>
        ICdsToggleCommandGeneratedAdapter _wrappedObject;
        ServiceTypeLibrary _serviceLibrary;
        PropertyChangedEventHandler _eventHandler;

        public PropertyChangedICdsToggleCommandEventGeneratedRemoteObject(ICdsToggleCommandGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        /// <summary>
        /// Does nothing after Dispose has cleared the handler, so a call arriving late is dropped
        /// quietly.
        /// </summary>
        public void Invoke(PropertyChangedEventArgs args)
        {
            if (_eventHandler != null) _eventHandler(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does work; with disposing false nothing is cleared, since this
        /// type has no finalizer of its own.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                // Subscribers that were never marshaled have no lease and return here once the
                // references are cleared.
                var lease = this.GetLifetimeService() as ILease;
                if (lease == null)
                    return;
                try
                {
                    // Exceptions from lease unregistration are swallowed, so removing a handler
                    // from the adapter does not fail because of lease state.
                    lease.Unregister(this);
                }
                catch { }
            }
        }
    }
}

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Remote-side wrapper for a toggle command, built like the text command wrapper, with added
    /// Checked and RadioCheck members.
    /// </summary>
    public class ICdsToggleCommandGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        ICdsToggleCommand _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// One entry per registered subscriber, mapping it to the event adapter attached to the
        /// command; Unregister uses it to detach the right Handler.
        /// </summary>
        readonly Dictionary<PropertyChangedICdsToggleCommandEventGeneratedRemoteObject, PropertyChangedICdsToggleCommandEventGeneratedAdapter> _PropertyChangedICdsToggleCommandDictionary = new Dictionary<PropertyChangedICdsToggleCommandEventGeneratedRemoteObject, PropertyChangedICdsToggleCommandEventGeneratedAdapter>();

        public ICdsToggleCommandGeneratedRemoteObject(ICdsToggleCommand baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public bool Checked
        {
            get
            {
                return _baseObject.Checked;
            }
        }

        public bool RadioCheck
        {
            get
            {
                return _baseObject.RadioCheck;
            }
        }

        /// <summary>
        /// Target of the adapter's parameterless CreateBatchArguments; the suffix keeps it apart
        /// from the bool overload below.
        /// </summary>
        public String[] CreateBatchArguments_560747549()
        {
            return _baseObject.CreateBatchArguments();
        }

        public String[] CreateBatchArguments_1146111449(bool invokedByContextMenu)
        {
            return _baseObject.CreateBatchArguments(invokedByContextMenu);
        }

        public bool IsVisible_468289707(bool contextMenu)
        {
            return _baseObject.IsVisible(contextMenu);
        }

        public Zallevia.CoDeSys.Contract.ResultVoid Execute_1826802018(String[] args)
        {
            return _baseObject.Execute(args);
        }

        /// <summary>
        /// FrameworkElement icons become a cached native-handle contract, built on the element's
        /// Dispatcher thread; other types go through CreateRemoteObject.
        /// </summary>
        public Object GetLargeIcon_190921793<T>()
        {
            if (typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                return ((ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)((object)_baseObject.GetLargeIcon<T>()), (c) => new NativeHandleContractWrapper(Env.InvokeUi<INativeHandleContract>(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetLargeIcon<T>());
            }
        }

        /// <summary>
        /// Same conversion as GetLargeIcon_190921793, applied to the small icon.
        /// </summary>
        public Object GetSmallIcon_1572116619<T>()
        {
            if (typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                return ((ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)((object)_baseObject.GetSmallIcon<T>()), (c) => new NativeHandleContractWrapper(Env.InvokeUi<INativeHandleContract>(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetSmallIcon<T>());
            }
        }

        /// <summary>
        /// Wraps the subscriber in an event adapter that holds a lifetime token on it, then hooks
        /// that adapter's Handler onto the command's PropertyChanged.
        /// </summary>
        public void RegisterPropertyChangedICdsToggleCommandEvent(PropertyChangedICdsToggleCommandEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new PropertyChangedICdsToggleCommandEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // A second registration of the same subscriber throws ArgumentException here, before
            // any handler is attached.
            this._PropertyChangedICdsToggleCommandDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += adapter.Handler;
        }

        /// <summary>
        /// Subscribers not in the dictionary are ignored; a known one has its Handler detached
        /// first and its entry removed after.
        /// </summary>
        public void UnregisterPropertyChangedICdsToggleCommandEvent(PropertyChangedICdsToggleCommandEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedICdsToggleCommandEventGeneratedAdapter adapter;
            this._PropertyChangedICdsToggleCommandDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null)
                return;
            _baseObject.PropertyChanged -= adapter.Handler;
            this._PropertyChangedICdsToggleCommandDictionary.Remove(eventGeneratedRemoteObject);
        }

        public new String Name
        {
            get
            {
                return _baseObject.Name;
            }
        }

        public new String ToolTipText
        {
            get
            {
                return _baseObject.ToolTipText;
            }
        }

        public new String Description
        {
            get
            {
                return _baseObject.Description;
            }
        }

        public new String[] BatchCommands
        {
            get
            {
                return _baseObject.BatchCommands;
            }
        }

        public new Boolean Enabled
        {
            get
            {
                return _baseObject.Enabled;
            }
        }

        public new Boolean Visible
        {
            get
            {
                return _baseObject.Visible;
            }
        }

        public new System.Guid Category
        {
            get
            {
                return _baseObject.Category;
            }
        }

        /// <summary>
        /// A null command makes the creator return null instead of this wrapper.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// On final revoke the object leaves its lease: unregistration errors are swallowed, then a
        /// non-public Cancel method on the lease type is called by reflection when one exists.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = this.GetLifetimeService() as ILease;
            if (lease == null)
                return;
            try
            {
                lease.Unregister(this);
            }
            catch { }
            var cancelMethodInfo = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            if (cancelMethodInfo != null)
                cancelMethodInfo.Invoke(lease, null);
        }
    }
}

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Builds the right wrapper for a command object: CreateGeneratedRemoteObject for a local
    /// command, CreateGeneratedAdapter for a received remote object.
    /// </summary>
    public static class ICdsCommandObjectCreator0
    {
        /// <summary>
        /// The first matching test wins. ICdsStandardCommand, ICdsTextCommand and ICdsToggleCommand
        /// are tested before ICdsCommand, so an object implementing one of them and ICdsCommand
        /// gets the more specific wrapper; for example, a toggle command gets the toggle wrapper,
        /// whose Checked and RadioCheck are then reachable.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;
            if (originalObject is ICdsStandardCommand)
            {
                var object0 = new ICdsStandardCommandGeneratedRemoteObject((ICdsStandardCommand)originalObject, serviceTypeLibrary);
                if (!object0.IsGeneratedPipeElementValid())
                    return null;
                return object0;
            }
            if (originalObject is ICdsTextCommand)
            {
                var object1 = new ICdsTextCommandGeneratedRemoteObject((ICdsTextCommand)originalObject, serviceTypeLibrary);
                if (!object1.IsGeneratedPipeElementValid())
                    return null;
                return object1;
            }
            if (originalObject is ICdsToggleCommand)
            {
                var object2 = new ICdsToggleCommandGeneratedRemoteObject((ICdsToggleCommand)originalObject, serviceTypeLibrary);
                if (!object2.IsGeneratedPipeElementValid())
                    return null;
                return object2;
            }
            // General fallback, reached only when none of the three more specific tests above
            // matched.
            if (originalObject is ICdsCommand)
            {
                var object3 = new ICdsCommandGeneratedRemoteObject((ICdsCommand)originalObject, serviceTypeLibrary);
                if (!object3.IsGeneratedPipeElementValid())
                    return null;
                return object3;
            }
            // Objects implementing none of the four interfaces, or whose wrapper fails
            // IsGeneratedPipeElementValid, give null.
            return null;
        }

        /// <summary>
        /// Mirror of CreateGeneratedRemoteObject: it tests the concrete remote wrapper types, so
        /// the adapter built always matches the wrapper made on the other side.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;
            if (originalObject is ICdsStandardCommandGeneratedRemoteObject)
            {
                var object0 = new ICdsStandardCommandGeneratedAdapter((ICdsStandardCommandGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!object0.IsGeneratedPipeElementValid())
                    return null;
                return object0;
            }
            if (originalObject is ICdsTextCommandGeneratedRemoteObject)
            {
                var object1 = new ICdsTextCommandGeneratedAdapter((ICdsTextCommandGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!object1.IsGeneratedPipeElementValid())
                    return null;
                return object1;
            }
            if (originalObject is ICdsToggleCommandGeneratedRemoteObject)
            {
                var object2 = new ICdsToggleCommandGeneratedAdapter((ICdsToggleCommandGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!object2.IsGeneratedPipeElementValid())
                    return null;
                return object2;
            }
            if (originalObject is ICdsCommandGeneratedRemoteObject)
            {
                var object3 = new ICdsCommandGeneratedAdapter((ICdsCommandGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!object3.IsGeneratedPipeElementValid())
                    return null;
                return object3;
            }
            return null;
        }
    }
}

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Category variant with a single type test; anything that is not a category, or its remote
    /// wrapper, gives null.
    /// </summary>
    public static class ICdsCommandCategoryObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;
            if (originalObject is ICdsCommandCategory)
            {
                var object0 = new ICdsCommandCategoryGeneratedRemoteObject((ICdsCommandCategory)originalObject, serviceTypeLibrary);
                if (!object0.IsGeneratedPipeElementValid())
                    return null;
                return object0;
            }
            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;
            if (originalObject is ICdsCommandCategoryGeneratedRemoteObject)
            {
                var object0 = new ICdsCommandCategoryGeneratedAdapter((ICdsCommandCategoryGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!object0.IsGeneratedPipeElementValid())
                    return null;
                return object0;
            }
            return null;
        }
    }
}

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Handles two kinds of event args. ICdsCommandExecutingEventArgs is tested first, so an object
    /// implementing both interfaces is wrapped as executing args.
    /// </summary>
    public static class ICdsCommandExecutedEventArgsObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;
            if (originalObject is ICdsCommandExecutingEventArgs)
            {
                var object0 = new ICdsCommandExecutingEventArgsGeneratedRemoteObject((ICdsCommandExecutingEventArgs)originalObject, serviceTypeLibrary);
                if (!object0.IsGeneratedPipeElementValid())
                    return null;
                return object0;
            }
            if (originalObject is ICdsCommandExecutedEventArgs)
            {
                var object1 = new ICdsCommandExecutedEventArgsGeneratedRemoteObject((ICdsCommandExecutedEventArgs)originalObject, serviceTypeLibrary);
                if (!object1.IsGeneratedPipeElementValid())
                    return null;
                return object1;
            }
            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;
            if (originalObject is ICdsCommandExecutingEventArgsGeneratedRemoteObject)
            {
                var object0 = new ICdsCommandExecutingEventArgsGeneratedAdapter((ICdsCommandExecutingEventArgsGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!object0.IsGeneratedPipeElementValid())
                    return null;
                return object0;
            }
            if (originalObject is ICdsCommandExecutedEventArgsGeneratedRemoteObject)
            {
                var object1 = new ICdsCommandExecutedEventArgsGeneratedAdapter((ICdsCommandExecutedEventArgsGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!object1.IsGeneratedPipeElementValid())
                    return null;
                return object1;
            }
            return null;
        }
    }
}

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Variant that accepts only executing event args; an object that only implements executed args
    /// gives null here, unlike the creator above.
    /// </summary>
    public static class ICdsCommandExecutingEventArgsObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;
            if (originalObject is ICdsCommandExecutingEventArgs)
            {
                var object0 = new ICdsCommandExecutingEventArgsGeneratedRemoteObject((ICdsCommandExecutingEventArgs)originalObject, serviceTypeLibrary);
                if (!object0.IsGeneratedPipeElementValid())
                    return null;
                return object0;
            }
            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;
            if (originalObject is ICdsCommandExecutingEventArgsGeneratedRemoteObject)
            {
                var object0 = new ICdsCommandExecutingEventArgsGeneratedAdapter((ICdsCommandExecutingEventArgsGeneratedRemoteObject)originalObject, serviceTypeLibrary);
                if (!object0.IsGeneratedPipeElementValid())
                    return null;
                return object0;
            }
            return null;
        }
    }
}
