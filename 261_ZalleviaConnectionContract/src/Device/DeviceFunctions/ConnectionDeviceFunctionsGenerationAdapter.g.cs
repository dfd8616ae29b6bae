#pragma warning disable 1591

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Threading;
    using System.Dynamic;

    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Connection.Contract;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract;

    public class CanExecuteChangedIChangeCommunicationSettingsEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public CanExecuteChangedIChangeCommunicationSettingsEventGeneratedAdapter(CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;

            if(wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender , EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }

    public class IChangeCommunicationSettingsGeneratedAdapter :  Zallevia.Connection.Contract.Device.DeviceFunctions.IChangeCommunicationSettings, IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IChangeCommunicationSettingsGeneratedRemoteObject _remoteObject;
        private Dictionary<EventHandler, CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject> _CanExecuteChangedIChangeCommunicationSettingsDictionary = new Dictionary<EventHandler, CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject>();

        public IChangeCommunicationSettingsGeneratedAdapter(IChangeCommunicationSettingsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public System.Threading.Tasks.Task WriteCommunicationSettingsAsync(Zallevia.Connection.Contract.Device.ConnectionString settings)
        {
            try
            {

                 RemoteCompletionSource<bool> __retVal = null;
                __retVal = new GeneratedTypesCompletionSource<bool>(this._serviceLibrary);
                _remoteObject.WriteCommunicationSettingsAsync(settings, __retVal);
                return __retVal.Task;
            }
            catch(System.NullReferenceException ex)
            {

                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                if(_CanExecuteChangedIChangeCommunicationSettingsDictionary.ContainsKey(value)) return;
                CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject _ceroObject = new CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CanExecuteChangedIChangeCommunicationSettingsDictionary.Add(value, _ceroObject);

                Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIChangeCommunicationSettingsEvent(_ceroObject));
            }
            remove
            {
                CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject toRemove = null;
                _CanExecuteChangedIChangeCommunicationSettingsDictionary.TryGetValue(value, out toRemove);
                if(toRemove == null) return;

                Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIChangeCommunicationSettingsEvent(toRemove));
                _CanExecuteChangedIChangeCommunicationSettingsDictionary.Remove(value);
                (toRemove as IDisposable)?.Dispose();
            }
        }

        public KeyValuePair<string, string>[] Headers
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
            try {
                _handle.Dispose ();}
            catch (Exception) {
            }
            _remoteObject = null;
        }

        ~IChangeCommunicationSettingsGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IDisposable
    {
        private IChangeCommunicationSettingsGeneratedAdapter _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject(IChangeCommunicationSettingsGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke (System.EventArgs args)
        {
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
                var leaseRef = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();

                if (leaseRef == null) return;

                try
                {
                    leaseRef.Unregister(this);
                }
                catch { }
            }
        }
    }

    public class IChangeCommunicationSettingsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IChangeCommunicationSettings _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        private readonly Dictionary<CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject, CanExecuteChangedIChangeCommunicationSettingsEventGeneratedAdapter> _CanExecuteChangedIChangeCommunicationSettingsDictionary = new Dictionary<CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject, CanExecuteChangedIChangeCommunicationSettingsEventGeneratedAdapter>();

        public IChangeCommunicationSettingsGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IChangeCommunicationSettings baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void WriteCommunicationSettingsAsync(Zallevia.Connection.Contract.Device.ConnectionString settings, RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.WriteCommunicationSettingsAsync(settings), completionSource, _serviceLibrary);
        }

        public void RegisterCanExecuteChangedIChangeCommunicationSettingsEvent(CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIChangeCommunicationSettingsEventGeneratedAdapter _cecaObject =
                new CanExecuteChangedIChangeCommunicationSettingsEventGeneratedAdapter(eventGeneratedRemoteObject,_serviceLibrary);
            _CanExecuteChangedIChangeCommunicationSettingsDictionary.Add(eventGeneratedRemoteObject, _cecaObject);
            _baseObject.CanExecuteChanged += _cecaObject.Handler;
        }

        public void UnregisterCanExecuteChangedIChangeCommunicationSettingsEvent(CanExecuteChangedIChangeCommunicationSettingsEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIChangeCommunicationSettingsEventGeneratedAdapter toRemove;
            _CanExecuteChangedIChangeCommunicationSettingsDictionary.TryGetValue(eventGeneratedRemoteObject, out toRemove);
            if(toRemove == null) return;

            _baseObject.CanExecuteChanged -= toRemove.Handler;
            _CanExecuteChangedIChangeCommunicationSettingsDictionary.Remove(eventGeneratedRemoteObject);
        }

        public KeyValuePair<string, string>[] Headers
        {
            get
            {
                return _baseObject.Headers;
            }
            set
            {
                _baseObject.Headers = value?.ToArray();
            }
        }
        public bool CanExecute
        {
            get
            {
                return _baseObject.CanExecute;
            }
        }
        public string Name
        {
            get
            {
                return _baseObject.Name;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var leaseRef = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (leaseRef == null) return;

            try
            {
                leaseRef.Unregister(this);
            }
            catch { }
            var methodInfo = leaseRef.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(leaseRef, null);
        }
    }

    public class CanExecuteChangedIDataLoaderEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIDataLoaderEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public CanExecuteChangedIDataLoaderEventGeneratedAdapter(CanExecuteChangedIDataLoaderEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;

            if(wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender , EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }

    public class IDataLoaderGeneratedAdapter :  Zallevia.Connection.Contract.Device.DeviceFunctions.IDataLoader, IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IDataLoaderGeneratedRemoteObject _remoteObject;
        private Dictionary<EventHandler, CanExecuteChangedIDataLoaderEventGeneratedRemoteObject> _CanExecuteChangedIDataLoaderDictionary = new Dictionary<EventHandler, CanExecuteChangedIDataLoaderEventGeneratedRemoteObject>();

        public IDataLoaderGeneratedAdapter(IDataLoaderGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public System.Threading.Tasks.Task LoadDataAsync(System.IO.Stream firmware, string name)
        {
            try
            {

                 RemoteCompletionSource<bool> __retVal = null;
                __retVal = new GeneratedTypesCompletionSource<bool>(this._serviceLibrary);
                _remoteObject.LoadDataAsync(firmware, name, __retVal);
                return __retVal.Task;
            }
            catch(System.NullReferenceException ex)
            {

                return System.Threading.Tasks.Task.FromException(ex);
            }
        }
        public System.Threading.Tasks.Task UnloadDataAsync()
        {
            try
            {

                 RemoteCompletionSource<bool> __retVal = null;
                __retVal = new GeneratedTypesCompletionSource<bool>(this._serviceLibrary);
                _remoteObject.UnloadDataAsync(__retVal);
                return __retVal.Task;
            }
            catch(System.NullReferenceException ex)
            {

                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                if(_CanExecuteChangedIDataLoaderDictionary.ContainsKey(value)) return;
                CanExecuteChangedIDataLoaderEventGeneratedRemoteObject _ceroObject = new CanExecuteChangedIDataLoaderEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CanExecuteChangedIDataLoaderDictionary.Add(value, _ceroObject);

                Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIDataLoaderEvent(_ceroObject));
            }
            remove
            {
                CanExecuteChangedIDataLoaderEventGeneratedRemoteObject toRemove = null;
                _CanExecuteChangedIDataLoaderDictionary.TryGetValue(value, out toRemove);
                if(toRemove == null) return;

                Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIDataLoaderEvent(toRemove));
                _CanExecuteChangedIDataLoaderDictionary.Remove(value);
                (toRemove as IDisposable)?.Dispose();
            }
        }

        public string DataName
        {
            get
            {
                return _remoteObject.DataName;
            }
        }
        public bool IsDataLoaded
        {
            get
            {
                return _remoteObject.IsDataLoaded;
            }
        }
        public KeyValuePair<string, string>[] Headers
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
            try {
                _handle.Dispose ();}
            catch (Exception) {
            }
            _remoteObject = null;
        }

        ~IDataLoaderGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class CanExecuteChangedIDataLoaderEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IDisposable
    {
        private IDataLoaderGeneratedAdapter _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedIDataLoaderEventGeneratedRemoteObject(IDataLoaderGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke (System.EventArgs args)
        {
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
                var leaseRef = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();

                if (leaseRef == null) return;

                try
                {
                    leaseRef.Unregister(this);
                }
                catch { }
            }
        }
    }

    public class IDataLoaderGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IDataLoader _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        private readonly Dictionary<CanExecuteChangedIDataLoaderEventGeneratedRemoteObject, CanExecuteChangedIDataLoaderEventGeneratedAdapter> _CanExecuteChangedIDataLoaderDictionary = new Dictionary<CanExecuteChangedIDataLoaderEventGeneratedRemoteObject, CanExecuteChangedIDataLoaderEventGeneratedAdapter>();

        public IDataLoaderGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IDataLoader baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void LoadDataAsync(System.IO.Stream firmware, string name, RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.LoadDataAsync(firmware, name), completionSource, _serviceLibrary);
        }
        public void UnloadDataAsync(RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.UnloadDataAsync(), completionSource, _serviceLibrary);
        }

        public void RegisterCanExecuteChangedIDataLoaderEvent(CanExecuteChangedIDataLoaderEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIDataLoaderEventGeneratedAdapter _cecaObject =
                new CanExecuteChangedIDataLoaderEventGeneratedAdapter(eventGeneratedRemoteObject,_serviceLibrary);
            _CanExecuteChangedIDataLoaderDictionary.Add(eventGeneratedRemoteObject, _cecaObject);
            _baseObject.CanExecuteChanged += _cecaObject.Handler;
        }

        public void UnregisterCanExecuteChangedIDataLoaderEvent(CanExecuteChangedIDataLoaderEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIDataLoaderEventGeneratedAdapter toRemove;
            _CanExecuteChangedIDataLoaderDictionary.TryGetValue(eventGeneratedRemoteObject, out toRemove);
            if(toRemove == null) return;

            _baseObject.CanExecuteChanged -= toRemove.Handler;
            _CanExecuteChangedIDataLoaderDictionary.Remove(eventGeneratedRemoteObject);
        }

        public string DataName
        {
            get
            {
                return _baseObject.DataName;
            }
        }
        public bool IsDataLoaded
        {
            get
            {
                return _baseObject.IsDataLoaded;
            }
        }
        public KeyValuePair<string, string>[] Headers
        {
            get
            {
                return _baseObject.Headers;
            }
            set
            {
                _baseObject.Headers = value?.ToArray();
            }
        }
        public bool CanExecute
        {
            get
            {
                return _baseObject.CanExecute;
            }
        }
        public string Name
        {
            get
            {
                return _baseObject.Name;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var leaseRef = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (leaseRef == null) return;

            try
            {
                leaseRef.Unregister(this);
            }
            catch { }
            var methodInfo = leaseRef.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(leaseRef, null);
        }
    }

    public class CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter(CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;

            if(wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender , EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }

    public class IDeviceDiagnosisGeneratedAdapter :  Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosis, IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IDeviceDiagnosisGeneratedRemoteObject _remoteObject;
        private Dictionary<EventHandler, CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject> _CanExecuteChangedIDeviceDiagnosisDictionary = new Dictionary<EventHandler, CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject>();

        public IDeviceDiagnosisGeneratedAdapter(IDeviceDiagnosisGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.DeviceNotification[]> GetDeviceNotificationsAsync(System.IProgress<int> progress)
        {
            try
            {

                 RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceNotification[]> __retVal = null;
                if(typeof(Zallevia.Connection.Contract.Device.DeviceNotification[]) == typeof(System.Windows.FrameworkElement))
                {
                    __retVal = new FrameworkElementCompletionSource<Zallevia.Connection.Contract.Device.DeviceNotification[]>(_serviceLibrary);
                }
                else
                {
                    __retVal = new GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.DeviceNotification[]>(this._serviceLibrary);
                }
                _remoteObject.GetDeviceNotificationsAsync(progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), __retVal);
                return __retVal.Task;
            }
            catch(System.NullReferenceException ex)
            {

                return System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.DeviceNotification[]>(ex);
            }
        }
        public System.Threading.Tasks.Task DeleteDiagnosisMemoryAsync()
        {
            try
            {

                 RemoteCompletionSource<bool> __retVal = null;
                __retVal = new GeneratedTypesCompletionSource<bool>(this._serviceLibrary);
                _remoteObject.DeleteDiagnosisMemoryAsync(__retVal);
                return __retVal.Task;
            }
            catch(System.NullReferenceException ex)
            {

                return System.Threading.Tasks.Task.FromException(ex);
            }
        }
        public Zallevia.Connection.Contract.Device.DeviceNotification GetDeviceStatus()
        {
            return _remoteObject.GetDeviceStatus_2104436731();
        }

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                if(_CanExecuteChangedIDeviceDiagnosisDictionary.ContainsKey(value)) return;
                CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject _ceroObject = new CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CanExecuteChangedIDeviceDiagnosisDictionary.Add(value, _ceroObject);

                Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIDeviceDiagnosisEvent(_ceroObject));
            }
            remove
            {
                CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject toRemove = null;
                _CanExecuteChangedIDeviceDiagnosisDictionary.TryGetValue(value, out toRemove);
                if(toRemove == null) return;

                Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIDeviceDiagnosisEvent(toRemove));
                _CanExecuteChangedIDeviceDiagnosisDictionary.Remove(value);
                (toRemove as IDisposable)?.Dispose();
            }
        }

        public KeyValuePair<string, string>[] Headers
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
            try {
                _handle.Dispose ();}
            catch (Exception) {
            }
            _remoteObject = null;
        }

        ~IDeviceDiagnosisGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IDisposable
    {
        private IDeviceDiagnosisGeneratedAdapter _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject(IDeviceDiagnosisGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke (System.EventArgs args)
        {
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
                var leaseRef = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();

                if (leaseRef == null) return;

                try
                {
                    leaseRef.Unregister(this);
                }
                catch { }
            }
        }
    }

    public class IDeviceDiagnosisGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosis _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        private readonly Dictionary<CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject, CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter> _CanExecuteChangedIDeviceDiagnosisDictionary = new Dictionary<CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject, CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter>();

        public IDeviceDiagnosisGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosis baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void GetDeviceNotificationsAsync(Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceNotification[]> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetDeviceNotificationsAsync((IProgress<int>)(progress == null ? null : new IProgressGeneratedAdapter<int>(progress, _serviceLibrary))), completionSource, _serviceLibrary);
        }
        public void DeleteDiagnosisMemoryAsync(RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DeleteDiagnosisMemoryAsync(), completionSource, _serviceLibrary);
        }
        public Zallevia.Connection.Contract.Device.DeviceNotification GetDeviceStatus_2104436731()
        {
            return _baseObject.GetDeviceStatus();
        }

        public void RegisterCanExecuteChangedIDeviceDiagnosisEvent(CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter _cecaObject =
                new CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter(eventGeneratedRemoteObject,_serviceLibrary);
            _CanExecuteChangedIDeviceDiagnosisDictionary.Add(eventGeneratedRemoteObject, _cecaObject);
            _baseObject.CanExecuteChanged += _cecaObject.Handler;
        }

        public void UnregisterCanExecuteChangedIDeviceDiagnosisEvent(CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter toRemove;
            _CanExecuteChangedIDeviceDiagnosisDictionary.TryGetValue(eventGeneratedRemoteObject, out toRemove);
            if(toRemove == null) return;

            _baseObject.CanExecuteChanged -= toRemove.Handler;
            _CanExecuteChangedIDeviceDiagnosisDictionary.Remove(eventGeneratedRemoteObject);
        }

        public KeyValuePair<string, string>[] Headers
        {
            get
            {
                return _baseObject.Headers;
            }
            set
            {
                _baseObject.Headers = value?.ToArray();
            }
        }
        public bool CanExecute
        {
            get
            {
                return _baseObject.CanExecute;
            }
        }
        public string Name
        {
            get
            {
                return _baseObject.Name;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
    }
}

#pragma warning restore 1591
