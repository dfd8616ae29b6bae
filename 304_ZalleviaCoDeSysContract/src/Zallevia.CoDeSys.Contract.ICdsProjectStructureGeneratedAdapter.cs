using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.Runtime.Remoting.Lifetime;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
    [Zallevia.Plugin.Annotations.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    public class ICdsProjectStructureGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsProjectStructure, Zallevia.CoDeSys.Contract.IBaseObject, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
    
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsProjectStructureGeneratedRemoteObject _remoteObject;
    
        public ICdsProjectStructureGeneratedAdapter(ICdsProjectStructureGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetNodes()
        {
            return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetNodes_2039735714(), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter));
        }
    
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetNodes(System.Guid[] objectGuids)
        {
            return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetNodes_928809660(objectGuids), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter));
        }
    
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetAllNodes()
        {
            return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetAllNodes_1114210053(), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter));
        }
    
        public Zallevia.CoDeSys.Contract.ICdsPSNode FindNode(System.Guid objectGuid, bool recursive)
        {
            return (Zallevia.CoDeSys.Contract.ICdsPSNode)ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.FindNode_21026773(objectGuid, recursive), _serviceLibrary);
        }
    
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetApplicationNodes(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetApplicationNodes_571929854(parentObjectGuid), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter));
        }
    
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.IDevicePSNode> GetDeviceNodes(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.IDevicePSNode>(_remoteObject.GetDeviceNodes_1073263340(parentObjectGuid), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.IDevicePSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.IDevicePSNode>(adapter));
        }
    
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetPouNodes(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetPouNodes_1869829108(parentObjectGuid), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter));
        }
    
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetTaskConfigNodes(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetTaskConfigNodes_1929968849(parentObjectGuid), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter));
        }
    
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetTaskNodes(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetTaskNodes_1820907431(parentObjectGuid), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter));
        }
    
        public Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.IDevicePSNode> AddDevice(Zallevia.CoDeSys.Contract.DeviceIdentification di, System.Guid parentObjectGuid, string name, string typeDisplayName, int index)
        {
            return (Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.IDevicePSNode>)IResultObjectCreator1.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.IDevicePSNode>(_remoteObject.AddDevice_1139311128(di, parentObjectGuid, name, typeDisplayName, index), _serviceLibrary);
        }
    
        public void SelectObject(System.Guid objectGuid, bool addToSelection)
        {
            _remoteObject.SelectObject_1592620356(objectGuid, addToSelection);
        }
    
        public void DeselectObject(System.Guid objectGuid)
        {
            _remoteObject.DeselectObject_500679933(objectGuid);
        }
    
        public System.Threading.Tasks.Task<Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.IDevicePSNode>> AddDeviceAsync(Zallevia.CoDeSys.Contract.DeviceIdentification di, System.Guid parentObjectGuid, string name, string typeDisplayName, int index)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.IDevicePSNode>> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.IDevicePSNode>>(_serviceLibrary);
                _remoteObject.AddDeviceAsync(di, parentObjectGuid, name, typeDisplayName, index, taskCompletionSource);
                return taskCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var failed = new TaskCompletionSource<Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.IDevicePSNode>>();
                failed.SetException(ex);
                return failed.Task;
            }
        }
    
        public Zallevia.CoDeSys.Contract.ResultVoid ReplaceDevice(System.Guid oldDeviceObjectGuid, Zallevia.CoDeSys.Contract.DeviceIdentification di, string typeDisplayName)
        {
            return _remoteObject.ReplaceDevice_723131316(oldDeviceObjectGuid, di, typeDisplayName);
        }
    
        public Zallevia.CoDeSys.Contract.ICdsPSNode AddPou(System.Guid deviceObjectGuid)
        {
            return (Zallevia.CoDeSys.Contract.ICdsPSNode)ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.AddPou_167846527(deviceObjectGuid), _serviceLibrary);
        }
    
        public void RemoveNodes(System.Guid[] objectGuids)
        {
            _remoteObject.RemoveNodes_9562136(objectGuids);
        }
    
        public void MoveNode(System.Guid sourceObjectGuid, System.Guid newParentObjectGuid, int newIndex)
        {
            _remoteObject.MoveNode_330743284(sourceObjectGuid, newParentObjectGuid, newIndex);
        }
    
        public bool CanPasteFromStream(System.IO.Stream streamToPasteFrom)
        {
            return _remoteObject.CanPasteFromStream_1581873639(streamToPasteFrom);
        }
    
        public void CopyToStream(System.Guid[] nodeGuidsToCopy, System.IO.Stream streamToCopy, bool recursive)
        {
            _remoteObject.CopyToStream_377134870(nodeGuidsToCopy, streamToCopy, recursive);
        }
    
        public void PasteFromStream(System.IO.Stream streamToPasteFrom, System.Guid rootNodeGuid, System.Action<Zallevia.CoDeSys.Contract.ICdsPSPasteEventArgs> progressHandler, System.Action<Zallevia.CoDeSys.Contract.ICdsPSPasteConflictEventArgs> conflictHandler)
        {
            _remoteObject.PasteFromStream_777104815(streamToPasteFrom, rootNodeGuid, new ICdsProjectStructureprogressHandlerGeneratedRemoteObject22(progressHandler, _serviceLibrary), new ICdsProjectStructureconflictHandlerGeneratedRemoteObject22(conflictHandler, _serviceLibrary));
        }
    
        public bool Rename(System.Guid objectGuid, string newName, bool ensureUniqueName)
        {
            return _remoteObject.Rename_477492929(objectGuid, newName, ensureUniqueName);
        }
    
        public void ChangeTypeDisplayName(System.Guid objectGuid, string typeDisplayName)
        {
            _remoteObject.ChangeTypeDisplayName_475160338(objectGuid, typeDisplayName);
        }
    
        public Zallevia.CoDeSys.Contract.UniqueNameResult GetUniqueName(System.Guid parentObjectGuid, System.Guid namespaceGuid, string baseName)
        {
            return _remoteObject.GetUniqueName_1465378585(parentObjectGuid, namespaceGuid, baseName);
        }
        public int ProjectHandle
        {
            get
            {
                return _remoteObject.ProjectHandle;
            }
        }
        public System.Guid ActiveApplication
        {
            get
            {
                return _remoteObject.ActiveApplication;
            }
            set
            {
                _remoteObject.ActiveApplication = value;
            }
        }
        public System.Guid InstanceGuid
        {
            get
            {
                return _remoteObject.InstanceGuid;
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
            catch (Exception ex)
            {
            }
            _remoteObject = null;
        }
    
        ~ICdsProjectStructureGeneratedAdapter()
        {
            Destroy();
        }
    }

    [Zallevia.Plugin.Annotations.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    public class ICdsProjectStructureprogressHandlerGeneratedRemoteObject22 : System.AddIn.Pipeline.ContractBase
    {
        private readonly System.Action<Zallevia.CoDeSys.Contract.ICdsPSPasteEventArgs> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        public ICdsProjectStructureprogressHandlerGeneratedRemoteObject22(System.Action<Zallevia.CoDeSys.Contract.ICdsPSPasteEventArgs> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(object p0)
        {
            _wrappedObject?.Invoke(null == p0 ? null : (Zallevia.CoDeSys.Contract.ICdsPSPasteEventArgs)ICdsPSPasteEventArgsObjectCreator0.CreateGeneratedAdapter(p0, _serviceLibrary));
        }
    }
    
    [Zallevia.Plugin.Annotations.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    public class ICdsProjectStructureprogressHandlerGeneratedAdapter22
    {
    
        private ContractHandle _handle;
        private readonly ICdsProjectStructureprogressHandlerGeneratedRemoteObject22 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
    
        public ICdsProjectStructureprogressHandlerGeneratedAdapter22(ICdsProjectStructureprogressHandlerGeneratedRemoteObject22 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
    
        public void Invoke(Zallevia.CoDeSys.Contract.ICdsPSPasteEventArgs p0)
        {
            _wrappedObject?.Invoke(null == p0 ? null : ICdsPSPasteEventArgsObjectCreator0.CreateGeneratedRemoteObject(p0, _serviceLibrary));
        }
    }
    
    [Zallevia.Plugin.Annotations.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    public class ICdsProjectStructureconflictHandlerGeneratedRemoteObject22 : System.AddIn.Pipeline.ContractBase
    {
        private readonly System.Action<Zallevia.CoDeSys.Contract.ICdsPSPasteConflictEventArgs> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        public ICdsProjectStructureconflictHandlerGeneratedRemoteObject22(System.Action<Zallevia.CoDeSys.Contract.ICdsPSPasteConflictEventArgs> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(object p0)
        {
            _wrappedObject?.Invoke(null == p0 ? null : (Zallevia.CoDeSys.Contract.ICdsPSPasteConflictEventArgs)ICdsPSPasteConflictEventArgsObjectCreator0.CreateGeneratedAdapter(p0, _serviceLibrary));
        }
    }
    
    [Zallevia.Plugin.Annotations.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    public class ICdsProjectStructureconflictHandlerGeneratedAdapter22
    {
    
        private ContractHandle _handle;
        private readonly ICdsProjectStructureconflictHandlerGeneratedRemoteObject22 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
    
        public ICdsProjectStructureconflictHandlerGeneratedAdapter22(ICdsProjectStructureconflictHandlerGeneratedRemoteObject22 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
    
        public void Invoke(Zallevia.CoDeSys.Contract.ICdsPSPasteConflictEventArgs p0)
        {
            _wrappedObject?.Invoke(null == p0 ? null : ICdsPSPasteConflictEventArgsObjectCreator0.CreateGeneratedRemoteObject(p0, _serviceLibrary));
        }
    }
}
