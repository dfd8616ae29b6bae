#pragma warning disable 1591

using System.Linq;

namespace Zallevia.SuiteUI.Contract.ToolView {
    
    
    public class ICustomWorkspaceGeneratedAdapter : global::Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspace, global::System.IDisposable, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspaceGeneratedRemoteObject _remoteObject;
        
        private global::System.Collections.Generic.Dictionary<global::System.EventHandler, global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject> _ContentChangedICustomWorkspaceDictionary = new global::System.Collections.Generic.Dictionary<global::System.EventHandler, global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject>();
        
        public ICustomWorkspaceGeneratedAdapter(global::Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspaceGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject != null) ? new global::System.AddIn.Pipeline.ContractHandle(remoteObject) : null);
        }
        
        public void Dispose() {
            _remoteObject.Dispose_56182074();
        }
        
        public event global::System.EventHandler ContentChanged {
            add {
                if (_ContentChangedICustomWorkspaceDictionary.ContainsKey(value)) {
                    return;
                }
                global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject eventGeneratedRemoteObject = new global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _ContentChangedICustomWorkspaceDictionary.Add(value, eventGeneratedRemoteObject);
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterContentChangedICustomWorkspaceEvent(eventGeneratedRemoteObject));
            }
            remove {
                global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject eventGeneratedRemoteObject = null;
                _ContentChangedICustomWorkspaceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null)) {
                    return;
                }
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterContentChangedICustomWorkspaceEvent(eventGeneratedRemoteObject));
                _ContentChangedICustomWorkspaceDictionary.Remove(value);
                (eventGeneratedRemoteObject as System.IDisposable)?.Dispose();
            }
        }
        
        public global::Zallevia.SuiteUI.Contract.ViewReference Content {
            get {
                return _remoteObject.Content;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (_remoteObject != null);
        }
        
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (global::System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~ICustomWorkspaceGeneratedAdapter() {
            Destroy();
        }
    }

    public class ContentChangedICustomWorkspaceEventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::System.IDisposable {
        
        private global::Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspaceGeneratedAdapter _wrappedObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::System.EventHandler _eventHandler;
        
        public ContentChangedICustomWorkspaceEventGeneratedRemoteObject(global::Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspaceGeneratedAdapter wrappedObject, global::System.EventHandler eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        
        public void Invoke(global::System.EventArgs args) {
            if ((_eventHandler != null)) {
                _eventHandler(_wrappedObject, args);
            }
        }
        
        public void Dispose() {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                _eventHandler = null;
                _wrappedObject = null;
                global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if ((lease != null)) {
                    try {
                        lease.Unregister(this);
                    }
                    catch {
                    }
                }
            }
        }
    }

    public class ICustomWorkspaceGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private global::Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspace _baseObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        private readonly global::System.Collections.Generic.Dictionary<global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject, global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedAdapter> _ContentChangedICustomWorkspaceDictionary = new global::System.Collections.Generic.Dictionary<global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject, global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedAdapter>();
        
        public ICustomWorkspaceGeneratedRemoteObject(global::Zallevia.SuiteUI.Contract.ToolView.ICustomWorkspace baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public void Dispose_56182074() {
            _baseObject.Dispose();
        }
        
        public void RegisterContentChangedICustomWorkspaceEvent(global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedAdapter adapter = new global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _ContentChangedICustomWorkspaceDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.ContentChanged += new global::System.EventHandler(adapter.Handler);
        }
        
        public void UnregisterContentChangedICustomWorkspaceEvent(global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedAdapter adapter = null;
            _ContentChangedICustomWorkspaceDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if ((adapter == null)) {
                return;
            }
            _baseObject.ContentChanged -= new global::System.EventHandler(adapter.Handler);
            _ContentChangedICustomWorkspaceDictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public global::Zallevia.SuiteUI.Contract.ViewReference Content {
            get {
                return _baseObject.Content;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (_baseObject != null);
        }
        
        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if ((lease != null)) {
                try {
                    lease.Unregister(this);
                }
                catch {
                }
                global::System.Reflection.MethodInfo cancel = lease.GetType().GetMethods(global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.NonPublic).FirstOrDefault((info) => (info.Name == "Cancel"));
                cancel?.Invoke(lease, null);
            }
        }
    }

    public class ContentChangedICustomWorkspaceEventGeneratedAdapter {
        
        private readonly global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject _wrappedObject;
        
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;

        public ContentChangedICustomWorkspaceEventGeneratedAdapter(global::Zallevia.SuiteUI.Contract.ToolView.ContentChangedICustomWorkspaceEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                _handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, global::System.EventArgs args) {
            _wrappedObject.Invoke(args);
        }
    }

    public class PropertyChangedIPageEventGeneratedAdapter {
        
        private readonly global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject _wrappedObject;
        
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public PropertyChangedIPageEventGeneratedAdapter(global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                _handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            _wrappedObject.Invoke(new global::Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }

    public class IPageGeneratedAdapter : global::Zallevia.SuiteUI.Contract.ToolView.IPage, global::System.ComponentModel.INotifyPropertyChanged, global::System.IDisposable, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IPageGeneratedRemoteObject _remoteObject;
        
        private global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject> _PropertyChangedIPageDictionary = new global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject>();
        
        public IPageGeneratedAdapter(global::Zallevia.SuiteUI.Contract.ToolView.IPageGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject != null) ? new global::System.AddIn.Pipeline.ContractHandle(remoteObject) : null);
        }
        
        public void Dispose() {
            _remoteObject.Dispose_56182074();
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                if (_PropertyChangedIPageDictionary.ContainsKey(value)) {
                    return;
                }
                global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject eventGeneratedRemoteObject = new global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIPageDictionary.Add(value, eventGeneratedRemoteObject);
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedIPageEvent(eventGeneratedRemoteObject));
            }
            remove {
                global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject eventGeneratedRemoteObject = null;
                _PropertyChangedIPageDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null)) {
                    return;
                }
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedIPageEvent(eventGeneratedRemoteObject));
                _PropertyChangedIPageDictionary.Remove(value);
                (eventGeneratedRemoteObject as System.IDisposable)?.Dispose();
            }
        }
        
        public global::System.Guid Id {
            get {
                return _remoteObject.Id;
            }
        }
        
        public string Name {
            get {
                return _remoteObject.Name;
            }
        }
        
        public string IconKey {
            get {
                return _remoteObject.IconKey;
            }
        }
        
        public bool IsUndockAllowed {
            get {
                return _remoteObject.IsUndockAllowed;
            }
        }
        
        public global::Zallevia.SuiteUI.Contract.ViewReference ContentHeader {
            get {
                return _remoteObject.ContentHeader;
            }
        }
        
        public global::Zallevia.SuiteUI.Contract.ViewReference Content {
            get {
                return _remoteObject.Content;
            }
        }
        
        public global::Zallevia.SuiteUI.Contract.ToolView.PageStatus Status {
            get {
                return ((global::Zallevia.SuiteUI.Contract.ToolView.PageStatus)(_remoteObject.Status));
            }
        }
        
        public string StatusMessage {
            get {
                return _remoteObject.StatusMessage;
            }
        }
        
        public int IssueCount {
            get {
                return _remoteObject.IssueCount;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (_remoteObject != null);
        }
        
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (global::System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~IPageGeneratedAdapter() {
            Destroy();
        }
    }

    public class PropertyChangedIPageEventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::System.IDisposable {
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IPageGeneratedAdapter _wrappedObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        
        public PropertyChangedIPageEventGeneratedRemoteObject(global::Zallevia.SuiteUI.Contract.ToolView.IPageGeneratedAdapter wrappedObject, global::System.ComponentModel.PropertyChangedEventHandler eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        
        public void Invoke(global::System.ComponentModel.PropertyChangedEventArgs args) {
            if ((_eventHandler != null)) {
                _eventHandler(_wrappedObject, args);
            }
        }
        
        public void Dispose() {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                _eventHandler = null;
                _wrappedObject = null;
                global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if ((lease != null)) {
                    try {
                        lease.Unregister(this);
                    }
                    catch {
                    }
                }
            }
        }
    }

    public class IPageGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IPage _baseObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        private readonly global::System.Collections.Generic.Dictionary<global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject, global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedAdapter> _PropertyChangedIPageDictionary = new System.Collections.Generic.Dictionary<global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject, global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedAdapter>();
        
        public IPageGeneratedRemoteObject(global::Zallevia.SuiteUI.Contract.ToolView.IPage baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public void Dispose_56182074() {
            _baseObject.Dispose();
        }
        
        public void RegisterPropertyChangedIPageEvent(global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedAdapter adapter = new global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedIPageDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(adapter.Handler);
        }
        
        public void UnregisterPropertyChangedIPageEvent(global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPageEventGeneratedAdapter adapter = null;
            _PropertyChangedIPageDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if ((adapter == null)) {
                return;
            }
            _baseObject.PropertyChanged -= new global::System.ComponentModel.PropertyChangedEventHandler(adapter.Handler);
            _PropertyChangedIPageDictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public global::System.Guid Id {
            get {
                return _baseObject.Id;
            }
        }
        
        public string Name {
            get {
                return _baseObject.Name;
            }
        }
        
        public string IconKey {
            get {
                return _baseObject.IconKey;
            }
        }
        
        public bool IsUndockAllowed {
            get {
                return _baseObject.IsUndockAllowed;
            }
        }
        
        public global::Zallevia.SuiteUI.Contract.ViewReference ContentHeader {
            get {
                return _baseObject.ContentHeader;
            }
        }
        
        public global::Zallevia.SuiteUI.Contract.ViewReference Content {
            get {
                return _baseObject.Content;
            }
        }
        
        public global::Zallevia.SuiteUI.Contract.ToolView.PageStatus Status {
            get {
                return _baseObject.Status;
            }
        }
        
        public string StatusMessage {
            get {
                return _baseObject.StatusMessage;
            }
        }
        
        public int IssueCount {
            get {
                return _baseObject.IssueCount;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (_baseObject != null);
        }
        
        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if ((lease != null)) {
                try {
                    lease.Unregister(this);
                }
                catch {
                }
                global::System.Reflection.MethodInfo cancel = lease.GetType().GetMethods(global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.NonPublic).FirstOrDefault((info) => (info.Name == "Cancel"));
                cancel?.Invoke(lease, null);
            }
        }
    }

    public class ContentHeaderRefreshIPage2EventGeneratedAdapter {
        
        private readonly global::Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject _wrappedObject;
        
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public ContentHeaderRefreshIPage2EventGeneratedAdapter(global::Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                _handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, global::System.EventArgs args) {
            _wrappedObject.Invoke(args);
        }
    }

    public class PropertyChangedIPage2EventGeneratedAdapter {
        
        private readonly global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject _wrappedObject;
        
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public PropertyChangedIPage2EventGeneratedAdapter(global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                _handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            _wrappedObject.Invoke(new global::Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }

    public class IPage2GeneratedAdapter : global::Zallevia.SuiteUI.Contract.ToolView.IPage2, global::Zallevia.SuiteUI.Contract.ToolView.IPage, global::System.ComponentModel.INotifyPropertyChanged, global::System.IDisposable, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedRemoteObject _remoteObject;
        
        private global::System.Collections.Generic.Dictionary<global::System.EventHandler, global::Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject> _ContentHeaderRefreshIPage2Dictionary = new global::System.Collections.Generic.Dictionary<global::System.EventHandler, global::Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject>();
        
        private global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject> _PropertyChangedIPage2Dictionary = new global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject>();
        
        public IPage2GeneratedAdapter(global::Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject != null) ? new global::System.AddIn.Pipeline.ContractHandle(remoteObject) : null);
        }
        
        public void Dispose() {
            _remoteObject.Dispose_56182074();
        }
        
        public event global::System.EventHandler ContentHeaderRefresh {
            add {
                if (_ContentHeaderRefreshIPage2Dictionary.ContainsKey(value)) {
                    return;
                }
                global::Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject eventGeneratedRemoteObject = new global::Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _ContentHeaderRefreshIPage2Dictionary.Add(value, eventGeneratedRemoteObject);
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterContentHeaderRefreshIPage2Event(eventGeneratedRemoteObject));
            }
            remove {
                global::Zallevia.SuiteUI.Contract.ToolView.ContentHeaderRefreshIPage2EventGeneratedRemoteObject eventGeneratedRemoteObject = null;
                _ContentHeaderRefreshIPage2Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null)) {
                    return;
                }
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterContentHeaderRefreshIPage2Event(eventGeneratedRemoteObject));
                _ContentHeaderRefreshIPage2Dictionary.Remove(value);
                (eventGeneratedRemoteObject as System.IDisposable)?.Dispose();
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                if (_PropertyChangedIPage2Dictionary.ContainsKey(value)) {
                    return;
                }
                global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject eventGeneratedRemoteObject = new global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIPage2Dictionary.Add(value, eventGeneratedRemoteObject);
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedIPage2Event(eventGeneratedRemoteObject));
            }
            remove {
                global::Zallevia.SuiteUI.Contract.ToolView.PropertyChangedIPage2EventGeneratedRemoteObject eventGeneratedRemoteObject = null;
                _PropertyChangedIPage2Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null)) {
                    return;
                }
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedIPage2Event(eventGeneratedRemoteObject));
                _PropertyChangedIPage2Dictionary.Remove(value);
                (eventGeneratedRemoteObject as System.IDisposable)?.Dispose();
            }
        }
        
        public bool IsUndocked {
            get {
                return _remoteObject.IsUndocked;
            }
            set {
                _remoteObject.IsUndocked = value;
            }
        }
        
        public int ErrorCount {
            get {
                return _remoteObject.ErrorCount;
            }
            set {
                _remoteObject.ErrorCount = value;
            }
        }
        
        public int WarningCount {
            get {
                return _remoteObject.WarningCount;
            }
            set {
                _remoteObject.WarningCount = value;
            }
        }
        
        public int InfoCount {
            get {
                return _remoteObject.InfoCount;
            }
            set {
                _remoteObject.InfoCount = value;
            }
        }
        
        public global::System.Guid Id {
            get {
                return _remoteObject.Id;
            }
        }
        
        public string Name {
            get {
                return _remoteObject.Name;
            }
        }
        
        public string IconKey {
            get {
                return _remoteObject.IconKey;
            }
        }
        
        public bool IsUndockAllowed {
            get {
                return _remoteObject.IsUndockAllowed;
            }
        }
        
        public global::Zallevia.SuiteUI.Contract.ViewReference ContentHeader {
            get {
                return _remoteObject.ContentHeader;
            }
        }
        
        public global::Zallevia.SuiteUI.Contract.ViewReference Content {
            get {
                return _remoteObject.Content;
            }
        }
        
        public global::Zallevia.SuiteUI.Contract.ToolView.PageStatus Status {
            get {
                return ((global::Zallevia.SuiteUI.Contract.ToolView.PageStatus)(_remoteObject.Status));
            }
        }
        
        public string StatusMessage {
            get {
                return _remoteObject.StatusMessage;
            }
        }
        
        public int IssueCount {
            get {
                return _remoteObject.IssueCount;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (_remoteObject != null);
        }
        
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (global::System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~IPage2GeneratedAdapter() {
            Destroy();
        }
    }

    public class ContentHeaderRefreshIPage2EventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::System.IDisposable {
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedAdapter _wrappedObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::System.EventHandler _eventHandler;
        
        public ContentHeaderRefreshIPage2EventGeneratedRemoteObject(global::Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedAdapter wrappedObject, global::System.EventHandler eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        
        public void Invoke(global::System.EventArgs args) {
            if ((_eventHandler != null)) {
                _eventHandler(_wrappedObject, args);
            }
        }
        
        public void Dispose() {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                _eventHandler = null;
                _wrappedObject = null;
                global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if ((lease != null)) {
                    try {
                        lease.Unregister(this);
                    }
                    catch {
                    }
                }
            }
        }
    }

    public class PropertyChangedIPage2EventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::System.IDisposable {
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedAdapter _wrappedObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        
        public PropertyChangedIPage2EventGeneratedRemoteObject(global::Zallevia.SuiteUI.Contract.ToolView.IPage2GeneratedAdapter wrappedObject, global::System.ComponentModel.PropertyChangedEventHandler eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        
        public void Invoke(global::System.ComponentModel.PropertyChangedEventArgs args) {
            if ((_eventHandler != null)) {
                _eventHandler(_wrappedObject, args);
            }
        }
        
        public void Dispose() {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                _eventHandler = null;
                _wrappedObject = null;
                global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if ((lease != null)) {
                    try {
                        lease.Unregister(this);
                    }
                    catch {
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
