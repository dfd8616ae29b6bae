using Zallevia.CoDeSys.Contract.View;
using Zallevia.CoDeSys.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    public class INotifyPropertyChangedGeneratedAdapter : System.ComponentModel.INotifyPropertyChanged
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
        private Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
        
        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            
            _handle = new ContractHandle(remoteObject);
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                    return;
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject remoteObjectEvent = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedINotifyPropertyChangedDictionary.Add(value, remoteObjectEvent);

                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(remoteObjectEvent);
            }
            remove
            {
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject remoteObjectEvent;
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out remoteObjectEvent);
                if (remoteObjectEvent == null)
                    return;

                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(remoteObjectEvent);
                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);

                IDisposable disposable = remoteObjectEvent as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }
    }
#endif
    
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : ContractBase
    {
        private ContractHandle _handle;
        readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        readonly System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            _eventHandler.Invoke(_wrappedObject, args);
        }
    }
#endif
    
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
    {
        System.ComponentModel.INotifyPropertyChanged _baseObject;
        ServiceTypeLibrary _serviceLibrary;

        readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();
        
        public INotifyPropertyChangedGeneratedRemoteObject(System.ComponentModel.INotifyPropertyChanged baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
        }
        
        public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapterObject = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapterObject);

            _baseObject.PropertyChanged += adapterObject.Handler;
        }
        
        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapterObject;
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out adapterObject);
            if (adapterObject == null)
                return;

            _baseObject.PropertyChanged -= adapterObject.Handler;
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
        }

    }
#endif
    
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    [Serializable]
    public class SerializeablePropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs, ISerializable
    {
        private readonly string _propertyName;
        public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context) : this()
        {
            _propertyName = (string)info.GetValue("props", typeof(string));
        }
        public SerializeablePropertyChangedEventArgs()
            : base(null)
        {
            
        }

        public SerializeablePropertyChangedEventArgs(System.ComponentModel.PropertyChangedEventArgs wrappedEventArgs) : base(null)
        {
            _propertyName = wrappedEventArgs.PropertyName;
        }
        
        
        
        public override string PropertyName
        {
            get { return _propertyName; }
        }
        
        
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("props", PropertyName, typeof(string));
        }
    }
#endif
}
namespace Zallevia.CoDeSys.Contract
{
    
    public  class IArchiveServiceGeneratedAdapter : global::Zallevia.CoDeSys.Contract.IArchiveService, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IArchiveServiceGeneratedRemoteObject _remoteObject;
        
        public IArchiveServiceGeneratedAdapter(IArchiveServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            
            _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }
        
        public global::System.Threading.Tasks.Task Archive(global::System.IO.Stream archiveStream)
        {
            try
            {
                global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.Archive(archiveStream, completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException e)
            {
                // Exception thrown when remote Object is already torn down due to GC
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }
        
        public global::System.Threading.Tasks.Task Dearchive(global::System.IO.Stream archiveStream, string projectPath)
        {
            try
            {
                global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.Dearchive(archiveStream, projectPath, completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException e)
            {
                // Exception thrown when remote Object is already torn down due to GC
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }
        
        public global::Zallevia.CoDeSys.Contract.View.IArchiveOptionsView ArchiveOptionsView
        {
            get
            {
                return (global::Zallevia.CoDeSys.Contract.View.IArchiveOptionsView)global::Zallevia.CoDeSys.Contract.View.IArchiveOptionsViewObjectCreator0.CreateGeneratedAdapter(_remoteObject.ArchiveOptionsView, _serviceLibrary);
            }
        }
        
        public global::Zallevia.CoDeSys.Contract.View.IDearchiveOptionsView DearchiveOptionsView
        {
            get
            {
                return (global::Zallevia.CoDeSys.Contract.View.IDearchiveOptionsView)global::Zallevia.CoDeSys.Contract.View.IDearchiveOptionsViewObjectCreator0.CreateGeneratedAdapter(_remoteObject.DearchiveOptionsView, _serviceLibrary);
            }
        }
        
        #region IGeneratedTypesBase Member
        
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
            catch (Exception e)
            {
                
            }
            _remoteObject = null;
        }
        
        ~IArchiveServiceGeneratedAdapter()
        {
            Destroy();
        }
        
        #endregion
    }
    
    public  class IArchiveServiceGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private global::Zallevia.CoDeSys.Contract.IArchiveService _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        
        public IArchiveServiceGeneratedRemoteObject(global::Zallevia.CoDeSys.Contract.IArchiveService baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        private readonly IDispatcherService _uiDispatcher;
        
        public void Archive(global::System.IO.Stream archiveStream, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::System.Boolean> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.Archive(archiveStream),
                completionSource, _serviceLibrary);
        }
        
        public void Dearchive(global::System.IO.Stream archiveStream, string projectPath, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::System.Boolean> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.Dearchive(archiveStream, projectPath),
                completionSource, _serviceLibrary);
        }
        
        public  object ArchiveOptionsView
        {
            get
            {
                return global::Zallevia.CoDeSys.Contract.View.IArchiveOptionsViewObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ArchiveOptionsView, _serviceLibrary);
            }
        }
        
        public  object DearchiveOptionsView
        {
            get
            {
                return global::Zallevia.CoDeSys.Contract.View.IDearchiveOptionsViewObjectCreator0.CreateGeneratedRemoteObject(_baseObject.DearchiveOptionsView, _serviceLibrary);
            }
        }
        
        #region IGeneratedTypesBase Member
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
    
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            ILease lifeTimeService = (ILease)GetLifetimeService();

            if (lifeTimeService == null)
                return;

            try
            {
                lifeTimeService.Unregister(this);
            }
            catch
            {
            }

            MethodInfo cancelMethod = lifeTimeService.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");

            if (cancelMethod != null)
                cancelMethod.Invoke(lifeTimeService, null);
        }
        #endregion
    }
    
    public  class IArchiveService2GeneratedAdapter : global::Zallevia.CoDeSys.Contract.IArchiveService2, global::Zallevia.CoDeSys.Contract.IArchiveService, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IArchiveService2GeneratedRemoteObject _remoteObject;
        
        public IArchiveService2GeneratedAdapter(IArchiveService2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            
            _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }
        
        public global::System.Threading.Tasks.Task Archive(global::System.Boolean includeProjectFile, global::System.String [] additionalFiles, global::System.String comment, global::System.IO.Stream archiveStream)
        {
            try
            {
                global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.Archive(includeProjectFile, additionalFiles, comment, archiveStream, completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException e)
            {
                // Exception thrown when remote Object is already torn down due to GC
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }
        
        public global::System.Threading.Tasks.Task Archive(global::System.IO.Stream archiveStream)
        {
            try
            {
                global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.Archive(archiveStream, completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException e)
            {
                // Exception thrown when remote Object is already torn down due to GC
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }
        
        public global::System.Threading.Tasks.Task Dearchive(global::System.IO.Stream archiveStream, string projectPath)
        {
            try
            {
                global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.Dearchive(archiveStream, projectPath, completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException e)
            {
                // Exception thrown when remote Object is already torn down due to GC
                return global::System.Threading.Tasks.Task.FromException(e);
            }
        }
        
        public global::Zallevia.CoDeSys.Contract.View.IArchiveOptionsView ArchiveOptionsView
        {
            get
            {
                return (global::Zallevia.CoDeSys.Contract.View.IArchiveOptionsView)global::Zallevia.CoDeSys.Contract.View.IArchiveOptionsViewObjectCreator0.CreateGeneratedAdapter(_remoteObject.ArchiveOptionsView, _serviceLibrary);
            }
        }
        
        public global::Zallevia.CoDeSys.Contract.View.IDearchiveOptionsView DearchiveOptionsView
        {
            get
            {
                return (global::Zallevia.CoDeSys.Contract.View.IDearchiveOptionsView)global::Zallevia.CoDeSys.Contract.View.IDearchiveOptionsViewObjectCreator0.CreateGeneratedAdapter(_remoteObject.DearchiveOptionsView, _serviceLibrary);
            }
        }
        
        #region IGeneratedTypesBase Member
        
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
            catch (Exception e)
            {
                
            }
            _remoteObject = null;
        }
        
        ~IArchiveService2GeneratedAdapter()
        {
            Destroy();
        }
        
        #endregion
    }
    
    public  class IArchiveService2GeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private global::Zallevia.CoDeSys.Contract.IArchiveService2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        
        public IArchiveService2GeneratedRemoteObject(global::Zallevia.CoDeSys.Contract.IArchiveService2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        private readonly IDispatcherService _uiDispatcher;
        
        public void Archive(global::System.Boolean includeProjectFile, global::System.String [] additionalFiles, global::System.String comment, global::System.IO.Stream archiveStream, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::System.Boolean> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.Archive(includeProjectFile, additionalFiles, comment, archiveStream),
                completionSource, _serviceLibrary);
        }
        
        public void Archive(global::System.IO.Stream archiveStream, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::System.Boolean> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.Archive(archiveStream),
                completionSource, _serviceLibrary);
        }
        
        public void Dearchive(global::System.IO.Stream archiveStream, string projectPath, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::System.Boolean> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.Dearchive(archiveStream, projectPath),
                completionSource, _serviceLibrary);
        }
        
        public  object ArchiveOptionsView
        {
            get
            {
                return global::Zallevia.CoDeSys.Contract.View.IArchiveOptionsViewObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ArchiveOptionsView, _serviceLibrary);
            }
        }
        
        public  object DearchiveOptionsView
        {
            get
            {
                return global::Zallevia.CoDeSys.Contract.View.IDearchiveOptionsViewObjectCreator0.CreateGeneratedRemoteObject(_baseObject.DearchiveOptionsView, _serviceLibrary);
            }
        }
        
        #region IGeneratedTypesBase Member
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
    
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            ILease lifeTimeService = (ILease)GetLifetimeService();

            if (lifeTimeService == null)
                return;

            try
            {
                lifeTimeService.Unregister(this);
            }
            catch
            {
            }

            MethodInfo cancelMethod = lifeTimeService.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info =>
            {
                return info.Name == "Cancel";
            });

            if (cancelMethod != null)
                cancelMethod.Invoke(lifeTimeService, null);
        }
        #endregion
    }
    
    public  class ICanBusPSNodeGeneratedAdapter : global::Zallevia.CoDeSys.Contract.ICanBusPSNode, global::Zallevia.CoDeSys.Contract.IDevicePSNode, global::Zallevia.CoDeSys.Contract.ICdsPSNode, global::Zallevia.CoDeSys.Contract.IBaseObject, IComparable<global::Zallevia.CoDeSys.Contract.ICdsPSNode>, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICanBusPSNodeGeneratedRemoteObject _remoteObject;
        
        public ICanBusPSNodeGeneratedAdapter(ICanBusPSNodeGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            
            _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }
        
        public  global::System.Int32 GetBaudrate()
        {
            return _remoteObject.GetBaudrate_272669349();
        }
        
        public  global::Zallevia.CoDeSys.Contract.Result<global::Zallevia.CoDeSys.Contract.DeviceIdentification> GetDeviceIdentification()
        {
            return _remoteObject.GetDeviceIdentification_1384473491();
        }
        
        public  global::Zallevia.CoDeSys.Contract.Result<global::Zallevia.CoDeSys.Contract.DeviceInfo> GetDeviceInfo()
        {
            return _remoteObject.GetDeviceInfo_775469589();
        }
        
        public  global::Zallevia.CoDeSys.Contract.Result<global::System.String> GetParameterValue(global::System.String connectorInterface, global::System.Int64 parameterId)
        {
            return _remoteObject.GetParameterValue_1824182215(connectorInterface, parameterId);
        }
        
        public  global::System.Collections.Generic.IEnumerable<ICdsPSNode> GetAllNodes()
        {
            return CollectionAdapters.ToIList<object, global::Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetAllNodes_1114210053(), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<global::Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<global::Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter));
        }
        
        public  global::System.String GetDisplayName()
        {
            return _remoteObject.GetDisplayName_1863209772();
        }
        
        public  global::System.Collections.Generic.IEnumerable<ICdsPSNode> GetOrderedSubNodes()
        {
            return CollectionAdapters.ToIList<object, global::Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetOrderedSubNodes_1296295337(), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<global::Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<global::Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter));
        }
        
        public  global::Zallevia.CoDeSys.Contract.ICdsPSNode FindNode(global::System.Guid objectGuid, global::System.Boolean recursive)
        {
            return (global::Zallevia.CoDeSys.Contract.ICdsPSNode)global::Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.FindNode_21026773(objectGuid, recursive), _serviceLibrary);
        }
        
        public  global::Zallevia.CoDeSys.Contract.ICdsObject GetObject(global::System.Boolean toModify)
        {
            return (global::Zallevia.CoDeSys.Contract.ICdsObject)global::Zallevia.CoDeSys.Contract.ICdsObjectObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetObject_826154489(toModify), _serviceLibrary);
        }
        
        public  global::System.Int32 CompareTo(global::Zallevia.CoDeSys.Contract.ICdsPSNode other)
        {
            return _remoteObject.CompareTo_845350320(other == null ? null : global::Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(other, _serviceLibrary));
        }
        
        public  System.Boolean IsCanBus
        {
            get
            {
                return _remoteObject.IsCanBus;
            }
        }
        
        public  System.Boolean IsCanOpenManager
        {
            get
            {
                return _remoteObject.IsCanOpenManager;
            }
        }
        
        public  System.String Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }
        
        public  global::Zallevia.CoDeSys.Contract.ICdsPSNode Parent
        {
            get
            {
                return (global::Zallevia.CoDeSys.Contract.ICdsPSNode)global::Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);
            }
        }
        
        public  System.Collections.Generic.IEnumerable<global::Zallevia.CoDeSys.Contract.ICdsPSNode> Nodes
        {
            get
            {
                return CollectionAdapters.ToIList<object, global::Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.Nodes, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<global::Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<global::Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter));
            }
        }
        
        public  System.Guid ObjectTypeGuid
        {
            get
            {
                return _remoteObject.ObjectTypeGuid;
            }
        }
        
        public  System.Guid ObjectGuid
        {
            get
            {
                return _remoteObject.ObjectGuid;
            }
        }
        
        public  System.Int32 ProjectHandle
        {
            get
            {
                return _remoteObject.ProjectHandle;
            }
        }
        
        public  System.Guid [] EmbeddedObjectTypeGuids
        {
            get
            {
                return _remoteObject.EmbeddedObjectTypeGuids;
            }
        }
        
        public  System.Boolean IsPou
        {
            get
            {
                return _remoteObject.IsPou;
            }
        }
        
        public  System.Boolean IsApplication
        {
            get
            {
                return _remoteObject.IsApplication;
            }
        }
        
        public  System.Boolean IsTaskConfiguration
        {
            get
            {
                return _remoteObject.IsTaskConfiguration;
            }
        }
        
        public  System.Boolean IsTask
        {
            get
            {
                return _remoteObject.IsTask;
            }
        }
        
        public  System.Boolean HasOrderedSubNodes
        {
            get
            {
                return _remoteObject.HasOrderedSubNodes;
            }
        }
        
        public  System.Int32 Index
        {
            get
            {
                return _remoteObject.Index;
            }
        }
        
        public  System.Boolean ObjectExists
        {
            get
            {
                return _remoteObject.ObjectExists;
            }
        }
        
        public  System.Guid InstanceGuid
        {
            get
            {
                return _remoteObject.InstanceGuid;
            }
        }
        
        #region IGeneratedTypesBase Member
        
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
            catch (Exception e)
            {
                
            }
            _remoteObject = null;
        }
        
        ~ICanBusPSNodeGeneratedAdapter()
        {
            Destroy();
        }
        
        #endregion
    }
}
