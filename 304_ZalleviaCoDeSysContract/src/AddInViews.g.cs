using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    #region Connectables and Adapters

    public class ICdsPSPasteEventArgsGeneratedAdapter: ICdsPSPasteEventArgs, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        
        private ICdsPSPasteEventArgsGeneratedRemoteObject _remoteObject;
        
        public ICdsPSPasteEventArgsGeneratedAdapter(ICdsPSPasteEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        
        public string ExceptionMessage
        {
            get
            {
                return _remoteObject.ExceptionMessage;
            }
        }
        
        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }
        
        public Guid ObjectGuid
        {
            get
            {
                return _remoteObject.ObjectGuid;
            }
        }
        
        public Zallevia.CoDeSys.Contract.ICdsPSNode Node
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.ICdsPSNode)ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.Node, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.ICdsPSNode ParentNode
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.ICdsPSNode)ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParentNode, _serviceLibrary);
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
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        
        ~ICdsPSPasteEventArgsGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    #endregion
    
    #region Remote Objects and Contracts
    
    public class ICdsPSPasteEventArgsGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        private ICdsPSPasteEventArgs _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        
        public ICdsPSPasteEventArgsGeneratedRemoteObject(ICdsPSPasteEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public string ExceptionMessage
        {
            get
            {
                return _baseObject.ExceptionMessage;
            }
        }
        
        public string Name
        {
            get
            {
                return _baseObject.Name;
            }
        }
        
        public Guid ObjectGuid
        {
            get
            {
                return _baseObject.ObjectGuid;
            }
        }
        
        public object Node
        {
            get
            {
                return ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Node, _serviceLibrary);
            }
        }
        
        public object ParentNode
        {
            get
            {
                return ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParentNode, _serviceLibrary);
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch { }
                var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                if (method != null)
                {
                    method.Invoke(lease, null);
                }
            }
        }
    }
    
    #endregion
    
    #region Connectables and Adapters

    public class ICdsSlotDeviceObjectGeneratedAdapter: ICdsSlotDeviceObject, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        
        private ICdsSlotDeviceObjectGeneratedRemoteObject _remoteObject;
        
        public ICdsSlotDeviceObjectGeneratedAdapter(ICdsSlotDeviceObjectGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        
        public void PlugDevice(Zallevia.CoDeSys.Contract.DeviceIdentification deviceIdentification, string name)
        {
            _remoteObject.PlugDevice_1145954472(deviceIdentification, name); 
        }
        
        public void UnplugDevice()
        {
            _remoteObject.UnplugDevice_2016150882(); 
        }
        
        public Zallevia.CoDeSys.Contract.ICdsDeviceObject GetPluggedDeviceObject()
        {
            return (Zallevia.CoDeSys.Contract.ICdsDeviceObject)ICdsDeviceObjectObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetPluggedDeviceObject_1514773295(), _serviceLibrary);
        }
        
        public string[] GetPossibleInterfacesForPlug()
        {
            return _remoteObject.GetPossibleInterfacesForPlug_520998377(); 
        }
        
        public bool HasDevice
        {
            get
            {
                return _remoteObject.HasDevice;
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
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        
        ~ICdsSlotDeviceObjectGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    #endregion
    
    #region Remote Objects and Contracts
    
    public class ICdsSlotDeviceObjectGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        private ICdsSlotDeviceObject _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        
        public ICdsSlotDeviceObjectGeneratedRemoteObject(ICdsSlotDeviceObject baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public void PlugDevice_1145954472(Zallevia.CoDeSys.Contract.DeviceIdentification deviceIdentification, string name)
        {
            _baseObject.PlugDevice(deviceIdentification, name);
        }
        
        public void UnplugDevice_2016150882()
        {
            _baseObject.UnplugDevice();
        }
        
        public object GetPluggedDeviceObject_1514773295()
        {
            return ICdsDeviceObjectObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetPluggedDeviceObject(), _serviceLibrary);
        }
        
        public string[] GetPossibleInterfacesForPlug_520998377()
        {
            return _baseObject.GetPossibleInterfacesForPlug();
        }
        
        public bool HasDevice
        {
            get
            {
                return _baseObject.HasDevice;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch { }
                var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                if (method != null)
                {
                    method.Invoke(lease, null);
                }
            }
        }
    }
    
    #endregion
    
    #region Connectables and Adapters

    public class ICdsStateServiceGeneratedAdapter: ICdsStateService, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        
        private ICdsStateServiceGeneratedRemoteObject _remoteObject;
        
        public ICdsStateServiceGeneratedAdapter(ICdsStateServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        
        public System.Threading.Tasks.Task<Zallevia.CoDeSys.Contract.CoDeSysState> WaitStateAsync(Zallevia.CoDeSys.Contract.CoDeSysState minState, System.Threading.CancellationToken ct)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool alreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<CoDeSysState> serviceCompletionSource = null;
                serviceCompletionSource = new GeneratedTypesCompletionSource<CoDeSysState>(_serviceLibrary);
                
                _remoteObject.WaitStateAsync(minState, serviceCompletionSource, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    CancellationTokenRegistration registration = ct.Register(() => { ICdsStateServiceGeneratedRemoteObject remote = _remoteObject; if (remote != null) remote.Cancel(cancellationTokenGuid); });
                    serviceCompletionSource.Task.ContinueWith((Task<CoDeSysState> t) => registration.Dispose());
                }
                
                return serviceCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var failed = new TaskCompletionSource<CoDeSysState>();
                failed.SetException(ex);
                return failed.Task;
            }
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                return _remoteObject.State;
            }
        }
        
        public IEventSource<ICdsStateService,CoDeSysState> StateChanged
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICdsStateService,CoDeSysState>)(IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsStateService,CoDeSysState>(_remoteObject.StateChanged, _serviceLibrary));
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
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        
        ~ICdsStateServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    #endregion
    
    #region Remote Objects and Contracts
    
    public class ICdsStateServiceGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        private ICdsStateService _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        private readonly Dictionary<Guid, System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, System.Threading.CancellationTokenSource>();
        
        public ICdsStateServiceGeneratedRemoteObject(ICdsStateService baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public void WaitStateAsync(Zallevia.CoDeSys.Contract.CoDeSysState minState, RemoteCompletionSource<CoDeSysState> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            System.Threading.CancellationTokenSource cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock(_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }
            
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<CoDeSysState>(() => _baseObject.WaitStateAsync(minState, cancellationTokenSource.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                task.ContinueWith((t) =>
                {
                     lock(_cancellationTokenSourceDictionary)
                     {
                         _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                     }
                });
            }
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                return _baseObject.State;
            }
        }
        
        public object StateChanged
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsStateService,CoDeSysState>(_baseObject.StateChanged, _serviceLibrary);
            }
        }
        
        public void Cancel(Guid cancellationGuid)
        {
            System.Threading.CancellationTokenSource cancellationTokenSource;
            lock(_cancellationTokenSourceDictionary)
            {
                if (!_cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource))
                {
                    cancellationTokenSource = null;
                }
            }
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch { }
                var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                if (method != null)
                {
                    method.Invoke(lease, null);
                }
            }
        }
    }
    
    #endregion
    
    #region Connectables and Adapters

    public class ICoDeSysGeneratedAdapter: ICoDeSys, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        
        private ICoDeSysGeneratedRemoteObject _remoteObject;
        
        public ICoDeSysGeneratedAdapter(ICoDeSysGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                return _remoteObject.State;
            }
        }
        
        public Zallevia.CoDeSys.Contract.View.ICdsFrame Frame
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.View.ICdsFrame)Zallevia.CoDeSys.Contract.View.ICdsFrameObjectCreator0.CreateGeneratedAdapter(_remoteObject.Frame, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.IWorkspaceManager WorkspaceManager
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.IWorkspaceManager)IWorkspaceManagerObjectCreator0.CreateGeneratedAdapter(_remoteObject.WorkspaceManager, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.ICdsProjectManager ProjectManager
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.ICdsProjectManager)ICdsProjectManagerObjectCreator0.CreateGeneratedAdapter(_remoteObject.ProjectManager, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.ICdsOnlineManager OnlineManager
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.ICdsOnlineManager)ICdsOnlineManagerObjectCreator0.CreateGeneratedAdapter(_remoteObject.OnlineManager, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.ICdsDeviceRepository DeviceRepository
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.ICdsDeviceRepository)ICdsDeviceRepositoryObjectCreator0.CreateGeneratedAdapter(_remoteObject.DeviceRepository, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.Command.ICdsCommandManager CommandManager
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.Command.ICdsCommandManager)Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerObjectCreator0.CreateGeneratedAdapter(_remoteObject.CommandManager, _serviceLibrary);
            }
        }
        
        public IEventSource<ICoDeSys,string> ActionReported
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICoDeSys,string>)(IEventSourceObjectCreator2.CreateGeneratedAdapter<ICoDeSys,string>(_remoteObject.ActionReported, _serviceLibrary));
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
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        
        ~ICoDeSysGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    #endregion
    
    #region Remote Objects and Contracts
    
    public class ICoDeSysGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        private ICoDeSys _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        
        public ICoDeSysGeneratedRemoteObject(ICoDeSys baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                return _baseObject.State;
            }
        }
        
        public object Frame
        {
            get
            {
                return Zallevia.CoDeSys.Contract.View.ICdsFrameObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Frame, _serviceLibrary);
            }
        }
        
        public object WorkspaceManager
        {
            get
            {
                return IWorkspaceManagerObjectCreator0.CreateGeneratedRemoteObject(_baseObject.WorkspaceManager, _serviceLibrary);
            }
        }
        
        public object ProjectManager
        {
            get
            {
                return ICdsProjectManagerObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ProjectManager, _serviceLibrary);
            }
        }
        
        public object OnlineManager
        {
            get
            {
                return ICdsOnlineManagerObjectCreator0.CreateGeneratedRemoteObject(_baseObject.OnlineManager, _serviceLibrary);
            }
        }
        
        public object DeviceRepository
        {
            get
            {
                return ICdsDeviceRepositoryObjectCreator0.CreateGeneratedRemoteObject(_baseObject.DeviceRepository, _serviceLibrary);
            }
        }
        
        public object CommandManager
        {
            get
            {
                return Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerObjectCreator0.CreateGeneratedRemoteObject(_baseObject.CommandManager, _serviceLibrary);
            }
        }
        
        public object ActionReported
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICoDeSys,string>(_baseObject.ActionReported, _serviceLibrary);
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch { }
                var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                if (method != null)
                {
                    method.Invoke(lease, null);
                }
            }
        }
    }
    
    #endregion
    
    #region Connectables and Adapters

    public class ICoDeSys2GeneratedAdapter: ICoDeSys2, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        
        private ICoDeSys2GeneratedRemoteObject _remoteObject;
        
        public ICoDeSys2GeneratedAdapter(ICoDeSys2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        
        public Zallevia.CoDeSys.Contract.ICdsPackageEngine PackageEngine
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.ICdsPackageEngine)ICdsPackageEngineObjectCreator0.CreateGeneratedAdapter(_remoteObject.PackageEngine, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                return _remoteObject.State;
            }
        }
        
        public Zallevia.CoDeSys.Contract.View.ICdsFrame Frame
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.View.ICdsFrame)Zallevia.CoDeSys.Contract.View.ICdsFrameObjectCreator0.CreateGeneratedAdapter(_remoteObject.Frame, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.IWorkspaceManager WorkspaceManager
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.IWorkspaceManager)IWorkspaceManagerObjectCreator0.CreateGeneratedAdapter(_remoteObject.WorkspaceManager, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.ICdsProjectManager ProjectManager
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.ICdsProjectManager)ICdsProjectManagerObjectCreator0.CreateGeneratedAdapter(_remoteObject.ProjectManager, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.ICdsOnlineManager OnlineManager
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.ICdsOnlineManager)ICdsOnlineManagerObjectCreator0.CreateGeneratedAdapter(_remoteObject.OnlineManager, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.ICdsDeviceRepository DeviceRepository
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.ICdsDeviceRepository)ICdsDeviceRepositoryObjectCreator0.CreateGeneratedAdapter(_remoteObject.DeviceRepository, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.Command.ICdsCommandManager CommandManager
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.Command.ICdsCommandManager)Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerObjectCreator0.CreateGeneratedAdapter(_remoteObject.CommandManager, _serviceLibrary);
            }
        }
        
        public IEventSource<ICoDeSys,string> ActionReported
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICoDeSys,string>)(IEventSourceObjectCreator2.CreateGeneratedAdapter<ICoDeSys,string>(_remoteObject.ActionReported, _serviceLibrary));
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
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        
        ~ICoDeSys2GeneratedAdapter()
        {
            Destroy();
        }
    }
    
    #endregion
    
    #region Remote Objects and Contracts
    
    public class ICoDeSys2GeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        private ICoDeSys2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        
        public ICoDeSys2GeneratedRemoteObject(ICoDeSys2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public object PackageEngine
        {
            get
            {
                return ICdsPackageEngineObjectCreator0.CreateGeneratedRemoteObject(_baseObject.PackageEngine, _serviceLibrary);
            }
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                return _baseObject.State;
            }
        }
        
        public object Frame
        {
            get
            {
                return Zallevia.CoDeSys.Contract.View.ICdsFrameObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Frame, _serviceLibrary);
            }
        }
        
        public object WorkspaceManager
        {
            get
            {
                return IWorkspaceManagerObjectCreator0.CreateGeneratedRemoteObject(_baseObject.WorkspaceManager, _serviceLibrary);
            }
        }
        
        public object ProjectManager
        {
            get
            {
                return ICdsProjectManagerObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ProjectManager, _serviceLibrary);
            }
        }
        
        public object OnlineManager
        {
            get
            {
                return ICdsOnlineManagerObjectCreator0.CreateGeneratedRemoteObject(_baseObject.OnlineManager, _serviceLibrary);
            }
        }
        
        public object DeviceRepository
        {
            get
            {
                return ICdsDeviceRepositoryObjectCreator0.CreateGeneratedRemoteObject(_baseObject.DeviceRepository, _serviceLibrary);
            }
        }
        
        public object CommandManager
        {
            get
            {
                return Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerObjectCreator0.CreateGeneratedRemoteObject(_baseObject.CommandManager, _serviceLibrary);
            }
        }
        
        public object ActionReported
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICoDeSys,string>(_baseObject.ActionReported, _serviceLibrary);
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch { }
                var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                if (method != null)
                {
                    method.Invoke(lease, null);
                }
            }
        }
    }
    
    #endregion
    
    #region Connectables and Adapters

    public class ICoDeSysControlGeneratedAdapter: ICoDeSysControl, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        
        private ICoDeSysControlGeneratedRemoteObject _remoteObject;
        
        public ICoDeSysControlGeneratedAdapter(ICoDeSysControlGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitComponentManager(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper winFormWrapper, Zallevia.CoDeSys.Contract.InitParameterSet[] initParameterSets, bool hideSplash)
        {
            return _remoteObject.InitComponentManager_633313322(winFormWrapper == null ? null : Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperObjectCreator0.CreateGeneratedRemoteObject(winFormWrapper, _serviceLibrary), initParameterSets, hideSplash);
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitEngine()
        {
            return _remoteObject.InitEngine_180720284();
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult ShutdownEngine()
        {
            return _remoteObject.ShutdownEngine_59022800();
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                return _remoteObject.State;
            }
        }
        
        public string LastError
        {
            get
            {
                return _remoteObject.LastError;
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
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        
        ~ICoDeSysControlGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    #endregion
}
