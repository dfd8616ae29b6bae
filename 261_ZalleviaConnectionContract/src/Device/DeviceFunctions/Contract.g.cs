using System;
using System.Collections.Generic;
using System.Linq;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Threading.Tasks;
using System.AddIn.Contract.Automation;
using System.AddIn.Hosting;
using System.Linq.Expressions;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    public class IFirmwareUpdate4GeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate4, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IFirmwareUpdate4GeneratedRemoteObject _remoteObject;
        private Dictionary<EventHandler, CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject> _CanExecuteChangedIFirmwareUpdate4Dictionary = new Dictionary<EventHandler, CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject>();

        public IFirmwareUpdate4GeneratedAdapter(IFirmwareUpdate4GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject != null) ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public System.Threading.Tasks.Task UpdateFirmwareAsync(System.IO.Stream firmware, string name, string password, Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateFlags updateFlags, System.IProgress<int> progress)
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);

                _remoteObject.UpdateFirmwareAsync(firmware, name, password, updateFlags, ((progress != null) ? new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary) : null), remoteCompletionSource);

                return remoteCompletionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public System.Threading.Tasks.Task UpdateFirmwareAsync(System.IO.Stream firmware, string name, Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateFlags updateFlags, System.IProgress<int> progress)
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);

                _remoteObject.UpdateFirmwareAsync(firmware, name, updateFlags, ((progress != null) ? new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary) : null), remoteCompletionSource);

                return remoteCompletionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public System.Threading.Tasks.Task<bool> CheckFirmwareAsync(System.IO.Stream firmware, System.IProgress<int> progress)
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);

                _remoteObject.CheckFirmwareAsync(firmware, ((progress != null) ? new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary) : null), remoteCompletionSource);

                return remoteCompletionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<bool>(ex);
            }
        }

        public string[] GetFileExtensions()
        {
            return _remoteObject.GetFileExtensions_736957165();
        }

        public System.Threading.Tasks.Task UpdateFirmwareAsync(System.IO.Stream firmware, System.IProgress<int> progress)
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);

                _remoteObject.UpdateFirmwareAsync(firmware, ((progress != null) ? new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary) : null), remoteCompletionSource);

                return remoteCompletionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public System.Threading.Tasks.Task<string> GetFirmwareVersionAsync()
        {
            try
            {
                RemoteCompletionSource<string> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<string>(_serviceLibrary);

                _remoteObject.GetFirmwareVersionAsync(remoteCompletionSource);

                return remoteCompletionSource.Task;
            }
            catch (System.NullReferenceException)
            {
                return null;
            }
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (_CanExecuteChangedIFirmwareUpdate4Dictionary.ContainsKey(value))
                {
                    return;
                }
                CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject = new CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CanExecuteChangedIFirmwareUpdate4Dictionary.Add(value, CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject);

                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIFirmwareUpdate4Event(CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject));
            }
            remove
            {
                CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject;
                _CanExecuteChangedIFirmwareUpdate4Dictionary.TryGetValue(value, out CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject);

                if (CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject == null)
                {
                    return;
                }

                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIFirmwareUpdate4Event(CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject));
                _CanExecuteChangedIFirmwareUpdate4Dictionary.Remove(value);
                CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject.Dispose();
            }
        }
        public System.Collections.Generic.KeyValuePair<string, string>[] Headers
        {
            get { return _remoteObject.Headers; }
            set { _remoteObject.Headers = value; }
        }

        public bool CanExecute
        {
            get { return _remoteObject.CanExecute; }
        }

        public string Name
        {
            get { return _remoteObject.Name; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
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

        ~IFirmwareUpdate4GeneratedAdapter()
        {
            Destroy();
        }
    }

    public class CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private IFirmwareUpdate4GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject(IFirmwareUpdate4GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(System.EventArgs args)
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                var lease = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
                if (null != lease)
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

    public class IFirmwareUpdate4GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate4 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        private readonly Dictionary<CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject, CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter> _CanExecuteChangedIFirmwareUpdate4Dictionary = new Dictionary<CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject, CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter>();

        public IFirmwareUpdate4GeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate4 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void UpdateFirmwareAsync(System.IO.Stream firmware, string name, string password, Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateFlags updateFlags, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
            {
                var task = _baseObject.UpdateFirmwareAsync(firmware, name, password, updateFlags, ((progress != null) ? new IProgressGeneratedAdapter<int>(progress, _serviceLibrary) : null));
                return task;
            }, completionSource, _serviceLibrary);
        }
        public void UpdateFirmwareAsync(System.IO.Stream firmware, string name, Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateFlags updateFlags, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
            {
                var task = ((Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate3)_baseObject).UpdateFirmwareAsync(firmware, name, updateFlags, ((progress != null) ? new IProgressGeneratedAdapter<int>(progress, _serviceLibrary) : null));
                return task;
            }, completionSource, _serviceLibrary);
        }
        public void CheckFirmwareAsync(System.IO.Stream firmware, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
            {
                var task = ((Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate2)_baseObject).CheckFirmwareAsync(firmware, ((progress != null) ? new IProgressGeneratedAdapter<int>(progress, _serviceLibrary) : null));
                return task;
            }, completionSource, _serviceLibrary);
        }

        public string[] GetFileExtensions_736957165()
        {
            return ((Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate2)_baseObject).GetFileExtensions();
        }

        public void UpdateFirmwareAsync(System.IO.Stream firmware, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
            {
                var task = ((Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate)_baseObject).UpdateFirmwareAsync(firmware, ((progress != null) ? new IProgressGeneratedAdapter<int>(progress, _serviceLibrary) : null));
                return task;
            }, completionSource, _serviceLibrary);
        }

        public void GetFirmwareVersionAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<string> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
            {
                var task = ((Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate)_baseObject).GetFirmwareVersionAsync();
                return task;
            }, completionSource, _serviceLibrary);
        }

        public void RegisterCanExecuteChangedIFirmwareUpdate4Event(CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter = new CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedIFirmwareUpdate4Dictionary.Add(eventGeneratedRemoteObject, CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter);
            _baseObject.CanExecuteChanged += CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter.Handler;
        }
        public void UnregisterCanExecuteChangedIFirmwareUpdate4Event(CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter;
            _CanExecuteChangedIFirmwareUpdate4Dictionary.TryGetValue(eventGeneratedRemoteObject, out CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter);

            if (CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter == null)
            {
                return;
            }

            _baseObject.CanExecuteChanged -= CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter.Handler;
            _CanExecuteChangedIFirmwareUpdate4Dictionary.Remove(eventGeneratedRemoteObject);
        }

        public System.Collections.Generic.KeyValuePair<string, string>[] Headers
        {
            get { return _baseObject.Headers; }
            set { _baseObject.Headers = (value != null) ? value.ToArray() : null; }
        }

        public bool CanExecute
        {
            get { return _baseObject.CanExecute; }
        }

        public string Name
        {
            get { return _baseObject.Name; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (null != lease)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                }
                var method = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                method?.Invoke(lease, null);
            }
        }
    }

    public class CanExecuteChangedIFirmwareUpdate5EventGeneratedAdapter
    {
        private readonly CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;

        public CanExecuteChangedIFirmwareUpdate5EventGeneratedAdapter(CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, System.EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }

    public class IFirmwareUpdate5GeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate5, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IFirmwareUpdate5GeneratedRemoteObject _remoteObject;
        private Dictionary<EventHandler, CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject> _CanExecuteChangedIFirmwareUpdate5Dictionary = new Dictionary<EventHandler, CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject>();

        public IFirmwareUpdate5GeneratedAdapter(IFirmwareUpdate5GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject != null) ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public System.Threading.Tasks.Task UpdateFirmwareAsync(System.IO.Stream firmware, string name, string password, Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateFlags updateFlags, System.IProgress<int> progress)
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);

                _remoteObject.UpdateFirmwareAsync(firmware, name, password, updateFlags, ((progress != null) ? new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary) : null), remoteCompletionSource);

                return remoteCompletionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public System.Threading.Tasks.Task UpdateFirmwareAsync(System.IO.Stream firmware, string name, Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateFlags updateFlags, System.IProgress<int> progress)
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);

                _remoteObject.UpdateFirmwareAsync(firmware, name, updateFlags, ((progress != null) ? new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary) : null), remoteCompletionSource);

                return remoteCompletionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public System.Threading.Tasks.Task<bool> CheckFirmwareAsync(System.IO.Stream firmware, System.IProgress<int> progress)
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);

                _remoteObject.CheckFirmwareAsync(firmware, ((progress != null) ? new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary) : null), remoteCompletionSource);

                return remoteCompletionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<bool>(ex);
            }
        }

        public string[] GetFileExtensions()
        {
            return _remoteObject.GetFileExtensions_736957165();
        }

        public System.Threading.Tasks.Task UpdateFirmwareAsync(System.IO.Stream firmware, System.IProgress<int> progress)
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);

                _remoteObject.UpdateFirmwareAsync(firmware, ((progress != null) ? new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary) : null), remoteCompletionSource);

                return remoteCompletionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public System.Threading.Tasks.Task<string> GetFirmwareVersionAsync()
        {
            try
            {
                RemoteCompletionSource<string> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<string>(_serviceLibrary);

                _remoteObject.GetFirmwareVersionAsync(remoteCompletionSource);

                return remoteCompletionSource.Task;
            }
            catch (System.NullReferenceException)
            {
                return null;
            }
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (_CanExecuteChangedIFirmwareUpdate5Dictionary.ContainsKey(value))
                {
                    return;
                }
                CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject = new CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CanExecuteChangedIFirmwareUpdate5Dictionary.Add(value, CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject);

                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIFirmwareUpdate5Event(CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject));
            }
            remove
            {
                CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject;
                _CanExecuteChangedIFirmwareUpdate5Dictionary.TryGetValue(value, out CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject);

                if (CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject == null)
                {
                    return;
                }

                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIFirmwareUpdate5Event(CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject));
                _CanExecuteChangedIFirmwareUpdate5Dictionary.Remove(value);
                CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject.Dispose();
            }
        }
        public System.Collections.Generic.IEnumerable<Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation
        {
            get { return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation>(_remoteObject.FirmwareUpdateDeviceInformation, InputGeneratedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation>(InputGeneratedRemoteObject), InputAdapter => _serviceLibrary.CreateRemoteObject<Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation>(InputAdapter)); }
        }
        public System.Collections.Generic.KeyValuePair<string, string>[] Headers
        {
            get { return _remoteObject.Headers; }
            set { _remoteObject.Headers = value; }
        }

        public bool CanExecute
        {
            get { return _remoteObject.CanExecute; }
        }

        public string Name
        {
            get { return _remoteObject.Name; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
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

        ~IFirmwareUpdate5GeneratedAdapter()
        {
            Destroy();
        }
    }

    public class CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private IFirmwareUpdate5GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedIFirmwareUpdate5EventGeneratedRemoteObject(IFirmwareUpdate5GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(System.EventArgs args)
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                var lease = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
                if (null != lease)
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

}
