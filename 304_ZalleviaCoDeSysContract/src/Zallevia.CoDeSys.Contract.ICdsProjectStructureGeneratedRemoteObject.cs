using System;
using System.Collections.Generic;
using System.Linq;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>Generated remote object.</summary>
    [Zallevia.Plugin.Annotations.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    public class ICdsProjectStructureGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
    
        private Zallevia.CoDeSys.Contract.ICdsProjectStructure _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
    
        public ICdsProjectStructureGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsProjectStructure baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public System.AddIn.Contract.IListContract<object> GetNodes_2039735714()
        {
            return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, object>((IList<Zallevia.CoDeSys.Contract.ICdsPSNode>)_baseObject.GetNodes().ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject));
        }
    
        public System.AddIn.Contract.IListContract<object> GetNodes_928809660(System.Guid[] objectGuids)
        {
            return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, object>((IList<Zallevia.CoDeSys.Contract.ICdsPSNode>)_baseObject.GetNodes(objectGuids).ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject));
        }
    
        public System.AddIn.Contract.IListContract<object> GetAllNodes_1114210053()
        {
            return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, object>((IList<Zallevia.CoDeSys.Contract.ICdsPSNode>)_baseObject.GetAllNodes().ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject));
        }
    
        public object FindNode_21026773(System.Guid objectGuid, bool recursive)
        {
            return ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.FindNode(objectGuid, recursive), _serviceLibrary);
        }
    
        public System.AddIn.Contract.IListContract<object> GetApplicationNodes_571929854(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, object>((IList<Zallevia.CoDeSys.Contract.ICdsPSNode>)_baseObject.GetApplicationNodes(parentObjectGuid).ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject));
        }
    
        public System.AddIn.Contract.IListContract<object> GetDeviceNodes_1073263340(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.IDevicePSNode, object>((IList<Zallevia.CoDeSys.Contract.IDevicePSNode>)_baseObject.GetDeviceNodes(parentObjectGuid).ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.IDevicePSNode>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.IDevicePSNode>(generatedRemoteObject));
        }
    
        public System.AddIn.Contract.IListContract<object> GetPouNodes_1869829108(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, object>((IList<Zallevia.CoDeSys.Contract.ICdsPSNode>)_baseObject.GetPouNodes(parentObjectGuid).ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject));
        }
    
        public System.AddIn.Contract.IListContract<object> GetTaskConfigNodes_1929968849(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, object>((IList<Zallevia.CoDeSys.Contract.ICdsPSNode>)_baseObject.GetTaskConfigNodes(parentObjectGuid).ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject));
        }
    
        public System.AddIn.Contract.IListContract<object> GetTaskNodes_1820907431(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, object>((IList<Zallevia.CoDeSys.Contract.ICdsPSNode>)_baseObject.GetTaskNodes(parentObjectGuid).ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject));
        }
    
        public object AddDevice_1139311128(Zallevia.CoDeSys.Contract.DeviceIdentification di, System.Guid parentObjectGuid, string name, string typeDisplayName, int index)
        {
            return IResultObjectCreator1.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.IDevicePSNode>(_baseObject.AddDevice(di, parentObjectGuid, name, typeDisplayName, index), _serviceLibrary);
        }
    
        public void SelectObject_1592620356(System.Guid objectGuid, bool addToSelection)
        {
            _baseObject.SelectObject(objectGuid, addToSelection);
        }
    
        public void DeselectObject_500679933(System.Guid objectGuid)
        {
            _baseObject.DeselectObject(objectGuid);
        }
    
        public void AddDeviceAsync(Zallevia.CoDeSys.Contract.DeviceIdentification di, System.Guid parentObjectGuid, string name, string typeDisplayName, int index, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.IDevicePSNode>> taskCompletionSource)
        {
            try
            {
                _baseObject.AddDeviceAsync(di, parentObjectGuid, name, typeDisplayName, index).ContinueWith(t =>
                {
                    if (t.IsCanceled)
                        taskCompletionSource.SetCanceled();
                    else if (t.IsFaulted)
                        taskCompletionSource.SetException(t.Exception.InnerExceptions.ToArray());
                    else
                        taskCompletionSource.SetResult<Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.IDevicePSNode>>(t.Result);
                });
            }
            catch (TypeInitializationException)
            {
                taskCompletionSource.SetException(new Exception[] { new NotImplementedException() });
            }
            catch (MissingMethodException)
            {
                taskCompletionSource.SetException(new Exception[] { new NotImplementedException() });
            }
            catch (Exception ex)
            {
                taskCompletionSource.SetException(new[] { ex });
            }
        }
    
        public Zallevia.CoDeSys.Contract.ResultVoid ReplaceDevice_723131316(System.Guid oldDeviceObjectGuid, Zallevia.CoDeSys.Contract.DeviceIdentification di, string typeDisplayName)
        {
            return _baseObject.ReplaceDevice(oldDeviceObjectGuid, di, typeDisplayName);
        }
    
        public object AddPou_167846527(System.Guid deviceObjectGuid)
        {
            return ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.AddPou(deviceObjectGuid), _serviceLibrary);
        }
    
        public void RemoveNodes_9562136(System.Guid[] objectGuids)
        {
            _baseObject.RemoveNodes(objectGuids);
        }
    
        public void MoveNode_330743284(System.Guid sourceObjectGuid, System.Guid newParentObjectGuid, int newIndex)
        {
            _baseObject.MoveNode(sourceObjectGuid, newParentObjectGuid, newIndex);
        }
    
        public bool CanPasteFromStream_1581873639(System.IO.Stream streamToPasteFrom)
        {
            return _baseObject.CanPasteFromStream(streamToPasteFrom);
        }
    
        public void CopyToStream_377134870(System.Guid[] nodeGuidsToCopy, System.IO.Stream streamToCopy, bool recursive)
        {
            _baseObject.CopyToStream(nodeGuidsToCopy, streamToCopy, recursive);
        }
    
        public void PasteFromStream_777104815(System.IO.Stream streamToPasteFrom, System.Guid rootNodeGuid, IContract progressHandler, IContract conflictHandler)
        {
            var progressAdapter = null == progressHandler ? null : new ICdsProjectStructureprogressHandlerGeneratedAdapter22((ICdsProjectStructureprogressHandlerGeneratedRemoteObject22)progressHandler, _serviceLibrary);
            var conflictAdapter = null == conflictHandler ? null : new ICdsProjectStructureconflictHandlerGeneratedAdapter22((ICdsProjectStructureconflictHandlerGeneratedRemoteObject22)conflictHandler, _serviceLibrary);
            _baseObject.PasteFromStream(streamToPasteFrom, rootNodeGuid, null == progressAdapter ? null : new System.Action<Zallevia.CoDeSys.Contract.ICdsPSPasteEventArgs>(progressAdapter.Invoke), null == conflictAdapter ? null : new System.Action<Zallevia.CoDeSys.Contract.ICdsPSPasteConflictEventArgs>(conflictAdapter.Invoke));
        }
    
        public bool Rename_477492929(System.Guid objectGuid, string newName, bool ensureUniqueName)
        {
            return _baseObject.Rename(objectGuid, newName, ensureUniqueName);
        }
    
        public void ChangeTypeDisplayName_475160338(System.Guid objectGuid, string typeDisplayName)
        {
            _baseObject.ChangeTypeDisplayName(objectGuid, typeDisplayName);
        }
    
        public Zallevia.CoDeSys.Contract.UniqueNameResult GetUniqueName_1465378585(System.Guid parentObjectGuid, System.Guid namespaceGuid, string baseName)
        {
            return _baseObject.GetUniqueName(parentObjectGuid, namespaceGuid, baseName);
        }
        public int ProjectHandle
        {
            get
            {
                return _baseObject.ProjectHandle;
            }
        }
        public System.Guid ActiveApplication
        {
            get
            {
                return _baseObject.ActiveApplication;
            }
            set
            {
                _baseObject.ActiveApplication = value;
            }
        }
        public System.Guid InstanceGuid
        {
            get
            {
                return _baseObject.InstanceGuid;
            }
        }
        
    
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
    
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = GetLifetimeService() as ILease;
            if (lease == null)
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(lease, null);
        }
    
    }
}
