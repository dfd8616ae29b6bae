using Zallevia.Common.Contract;
using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.CoDeSys.Contract
{
#if false // repeat of the class in Zallevia.CoDeSys.Contract.ICdsProjectStructureGeneratedRemoteObject.cs, which is built
    public class @ICdsProjectStructureGeneratedRemoteObject : ContractBase
      , Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        ICdsProjectStructure _baseObject;
        Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public ICdsProjectStructureGeneratedRemoteObject(ICdsProjectStructure baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public IListContract<object> GetNodes_2039735714()
        {
            // The node sequence is copied into a list first, so the contract exposes one fixed
            // snapshot. Each element is wrapped as a remote object on the way out and turned back
            // into an adapter when the list is read across the boundary.
            return CollectionAdapters.ToIListContract<ICdsPSNode, object>(System.Linq.Enumerable.ToList(_baseObject.GetNodes()), realValue => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject));
        }
        public IListContract<object> GetNodes_928809660(System.Guid[] objectGuids)
        {
            return CollectionAdapters.ToIListContract<ICdsPSNode, object>(System.Linq.Enumerable.ToList(_baseObject.GetNodes(objectGuids)), realValue => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject));
        }
        public IListContract<object> GetAllNodes_1114210053()
        {
            return CollectionAdapters.ToIListContract<ICdsPSNode, object>(System.Linq.Enumerable.ToList(_baseObject.GetAllNodes()), realValue => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject));
        }
        public Object FindNode_21026773(System.Guid objectGuid, Boolean recursive)
        {
            // The found node, or whatever FindNode returns when nothing matches, is passed through
            // the object creator so that it crosses as a remote object.
            return ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.FindNode(objectGuid, recursive), _serviceLibrary);
        }
        public IListContract<object> GetApplicationNodes_571929854(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIListContract<ICdsPSNode, object>(System.Linq.Enumerable.ToList(_baseObject.GetApplicationNodes(parentObjectGuid)), realValue => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject));
        }
        public IListContract<object> GetDeviceNodes_1073263340(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIListContract<IDevicePSNode, object>(System.Linq.Enumerable.ToList(_baseObject.GetDeviceNodes(parentObjectGuid)), realValue => _serviceLibrary.CreateRemoteObject<IDevicePSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IDevicePSNode>(generatedRemoteObject));
        }
        public IListContract<object> GetPouNodes_1869829108(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIListContract<ICdsPSNode, object>(System.Linq.Enumerable.ToList(_baseObject.GetPouNodes(parentObjectGuid)), realValue => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject));
        }
        public IListContract<object> GetTaskConfigNodes_1929968849(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIListContract<ICdsPSNode, object>(System.Linq.Enumerable.ToList(_baseObject.GetTaskConfigNodes(parentObjectGuid)), realValue => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject));
        }
        public IListContract<object> GetTaskNodes_1820907431(System.Guid parentObjectGuid)
        {
            return CollectionAdapters.ToIListContract<ICdsPSNode, object>(System.Linq.Enumerable.ToList(_baseObject.GetTaskNodes(parentObjectGuid)), realValue => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject));
        }
        public Object AddDevice_1139311128(DeviceIdentification di, System.Guid parentObjectGuid, string name, string typeDisplayName, Int32 index)
        {
            // The IResult<IDevicePSNode> is converted so that the contained node crosses the
            // boundary as a remote object and not as the host instance.
            return IResultObjectCreator1.CreateGeneratedRemoteObject<IDevicePSNode>(_baseObject.AddDevice(di, parentObjectGuid, name, typeDisplayName, index), _serviceLibrary);
        }

        public void SelectObject_1592620356(System.Guid objectGuid, Boolean addToSelection)
        {
            _baseObject.SelectObject(objectGuid, addToSelection);
        }
        public void DeselectObject_500679933(System.Guid objectGuid)
        {
            _baseObject.DeselectObject(objectGuid);
        }
        public void AddDeviceAsync(DeviceIdentification di, System.Guid parentObjectGuid, string name, string typeDisplayName, Int32 index, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<IResult<IDevicePSNode>> completionSource)
        {
            // Runs the asynchronous add and reports its result, or its failure, through
            // completionSource. A Task cannot itself cross the boundary, so the caller waits on
            // the completion source instead.
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<IResult<IDevicePSNode>>(() => _baseObject.AddDeviceAsync(di, parentObjectGuid, name, typeDisplayName, index), completionSource, _serviceLibrary);
        }
        public ResultVoid ReplaceDevice_723131316(System.Guid oldDeviceObjectGuid, DeviceIdentification di, string typeDisplayName)
        {
            return _baseObject.ReplaceDevice(oldDeviceObjectGuid, di, typeDisplayName);
        }
        public Object AddPou_167846527(System.Guid deviceObjectGuid)
        {
            return ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.AddPou(deviceObjectGuid), _serviceLibrary);
        }

        public void RemoveNodes_9562136(System.Guid[] objectGuids)
        {
            _baseObject.RemoveNodes(objectGuids);
        }
        public void MoveNode_330743284(System.Guid sourceObjectGuid, System.Guid newParentObjectGuid, Int32 newIndex)
        {
            _baseObject.MoveNode(sourceObjectGuid, newParentObjectGuid, newIndex);
        }
        /// <summary>
        /// The stream is handed over as given. Whether its position moves during the check depends
        /// on the wrapped implementation.
        /// </summary>
        public Boolean CanPasteFromStream_1581873639(System.IO.Stream streamToPasteFrom)
        {
            return _baseObject.CanPasteFromStream(streamToPasteFrom);
        }
        /// <summary>
        /// recursive is passed unchanged and decides whether sub-nodes of the listed nodes are
        /// written as well.
        /// </summary>
        public void CopyToStream_377134870(System.Guid[] nodeGuidsToCopy, System.IO.Stream streamToCopy, Boolean recursive)
        {
            _baseObject.CopyToStream(nodeGuidsToCopy, streamToCopy, recursive);
        }
        public void PasteFromStream_777104815(System.IO.Stream streamToPasteFrom, System.Guid rootNodeGuid, Zallevia.CoDeSys.Contract.ICdsProjectStructureprogressHandlerGeneratedRemoteObject22 progressHandler, Zallevia.CoDeSys.Contract.ICdsProjectStructureconflictHandlerGeneratedRemoteObject22 conflictHandler)
        {
            // Each contract-side handler is wrapped in an adapter whose Invoke becomes the
            // delegate handed to PasteFromStream. Progress and conflict events raised during the
            // paste are therefore forwarded back across the boundary.
            _baseObject.PasteFromStream(streamToPasteFrom, rootNodeGuid, new System.Action<ICdsPSPasteEventArgs>(new Zallevia.CoDeSys.Contract.ICdsProjectStructureprogressHandlerGeneratedAdapter22(progressHandler, _serviceLibrary).Invoke), new System.Action<ICdsPSPasteConflictEventArgs>(new Zallevia.CoDeSys.Contract.ICdsProjectStructureconflictHandlerGeneratedAdapter22(conflictHandler, _serviceLibrary).Invoke));
        }
        /// <summary>
        /// ensureUniqueName is passed unchanged. The returned flag comes straight from the wrapped
        /// Rename.
        /// </summary>
        public Boolean Rename_477492929(System.Guid objectGuid, string newName, Boolean ensureUniqueName)
        {
            return _baseObject.Rename(objectGuid, newName, ensureUniqueName);
        }
        public void ChangeTypeDisplayName_475160338(System.Guid objectGuid, string typeDisplayName)
        {
            _baseObject.ChangeTypeDisplayName(objectGuid, typeDisplayName);
        }
        public UniqueNameResult GetUniqueName_1465378585(System.Guid parentObjectGuid, System.Guid namespaceGuid, string baseName)
        {
            return _baseObject.GetUniqueName(parentObjectGuid, namespaceGuid, baseName);
        }

        public System.Int32 ProjectHandle { get { return _baseObject.ProjectHandle; } }
        /// <summary>
        /// The setter writes straight through, so setting ActiveApplication from the add-in changes
        /// it on the project itself.
        /// </summary>
        public System.Guid ActiveApplication { get { return _baseObject.ActiveApplication; } set { _baseObject.ActiveApplication = value; } }
        /// <summary>
        /// InstanceGuid is read through IBaseObject, so the wrapped project structure must
        /// implement that interface or this getter throws an InvalidCastException.
        /// </summary>
        public System.Guid InstanceGuid { get { return ((IBaseObject)_baseObject).InstanceGuid; } }

        /// <summary>
        /// Reports whether this remote object still wraps a project structure. The constructor
        /// stores baseObject without checking it.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        /// <summary>
        /// When the last contract token is revoked, the remoting lease is released at once so this
        /// object is not kept alive until the lease expires on its own.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if (lease == null)
                return;
            // A failure to unregister is swallowed so that the lease is still cancelled below and
            // OnFinalRevoke never throws.
            try
            {
                lease.Unregister(this);
            }
            catch { }
            // Cancel is not public on the lease, so it is found by name through reflection. If no
            // such method exists, the lease is left to run out normally.
            System.Reflection.MethodInfo method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault((info) => info.Name == "Cancel");
            if (method != null) method.Invoke(lease, null);
        }
    }
#endif

    /// <summary>
    /// Adaption class between the host add-in view and the add-in side contract
    /// </summary>
    /// <remarks>
    /// This class adapts the contract to be used in a pipeline environment
    /// The adaption methods convert parameters from the add-in view to the contract, send them to the add-in side implementation and convert the resonse back from the contract to the add-in view
    /// </remarks>
    public class @ICdsPSNodeGeneratedAdapter : ICdsPSNode
      , Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        ICdsPSNodeGeneratedRemoteObject _remoteObject;
        public ICdsPSNodeGeneratedAdapter(ICdsPSNodeGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The ContractHandle holds a lifetime token on the remote contract, which keeps it
            // alive while this adapter exists. No handle is taken when remoteObject is null.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        public IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetAllNodes()
        {
            return CollectionAdapters.ToIList<object, ICdsPSNode>(_remoteObject.GetAllNodes_1114210053(), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(adapter));
        }
        public System.String GetDisplayName()
        {
            return _remoteObject.GetDisplayName_1863209772();
        }
        public IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetOrderedSubNodes()
        {
            return CollectionAdapters.ToIList<object, ICdsPSNode>(_remoteObject.GetOrderedSubNodes_1296295337(), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(adapter));
        }
        public Zallevia.CoDeSys.Contract.ICdsPSNode FindNode(System.Guid objectGuid, Boolean recursive)
        {
            // The result of the remote FindNode is converted back into an ICdsPSNode adapter for
            // the caller.
            return (ICdsPSNode)ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.FindNode_21026773(objectGuid, recursive), _serviceLibrary);
        }
        public Zallevia.CoDeSys.Contract.ICdsObject GetObject(Boolean toModify)
        {
            return (ICdsObject)ICdsObjectObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetObject_826154489(toModify), _serviceLibrary);
        }
        public Int32 CompareTo(Zallevia.CoDeSys.Contract.ICdsPSNode other)
        {
            // A null other is sent as null. Otherwise the node is wrapped as a remote object so
            // the comparison runs on the remote side.
            return _remoteObject.CompareTo_845350320(other == null ? null : ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(other, _serviceLibrary));
        }

        public System.String Name { get { return _remoteObject.Name; } }
        /// <summary>
        /// The parent crosses in the same way as any other node. The creator receives whatever the
        /// remote Parent returns, including for a root node.
        /// </summary>
        public Zallevia.CoDeSys.Contract.ICdsPSNode Parent { get { return (ICdsPSNode)ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary); } }
        public IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> Nodes { get { return CollectionAdapters.ToIList<object, ICdsPSNode>(_remoteObject.Nodes, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(adapter)); } }
        public System.Guid ObjectTypeGuid { get { return _remoteObject.ObjectTypeGuid; } }
        public System.Guid ObjectGuid { get { return _remoteObject.ObjectGuid; } }
        public System.Int32 ProjectHandle { get { return _remoteObject.ProjectHandle; } }
        public System.Guid[] EmbeddedObjectTypeGuids { get { return _remoteObject.EmbeddedObjectTypeGuids; } }
        public System.Boolean IsPou { get { return _remoteObject.IsPou; } }
        public System.Boolean IsApplication { get { return _remoteObject.IsApplication; } }
        public System.Boolean IsTaskConfiguration { get { return _remoteObject.IsTaskConfiguration; } }
        public System.Boolean IsTask { get { return _remoteObject.IsTask; } }
        public System.Boolean HasOrderedSubNodes { get { return _remoteObject.HasOrderedSubNodes; } }
        public System.Int32 Index { get { return _remoteObject.Index; } }
        public System.Boolean ObjectExists { get { return _remoteObject.ObjectExists; } }
        public System.Guid InstanceGuid { get { return _remoteObject.InstanceGuid; } }

        /// <summary>
        /// Becomes false once Destroy has run, or if the adapter was built without a remote object.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Releases the contract token taken in the constructor and drops the remote reference.
        /// After this, IsGeneratedPipeElementValid returns false. Any exception from Dispose is
        /// swallowed, including when _handle was never set, so the finalizer cannot throw.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception) { }
            _remoteObject = null;
        }
        /// <summary>
        /// The finalizer also calls Destroy, so an adapter that is never destroyed explicitly still
        /// gives back its token to the remote contract.
        /// </summary>
        ~ICdsPSNodeGeneratedAdapter()
        {
            Destroy();
        }
    }
    public class ICdsPSNodeGeneratedRemoteObject : ContractBase
      , Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        ICdsPSNode _baseObject;
        Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public ICdsPSNodeGeneratedRemoteObject(ICdsPSNode baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public IListContract<object> GetAllNodes_1114210053()
        {
            // Snapshots the sequence with ToList before wrapping, so the add-in side sees a fixed
            // list instead of a lazy enumeration evaluated through the boundary.
            return CollectionAdapters.ToIListContract<ICdsPSNode, object>(System.Linq.Enumerable.ToList(_baseObject.GetAllNodes()), realValue => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject));
        }
        public String GetDisplayName_1863209772()
        {
            return (String)_baseObject.GetDisplayName();
        }
        public IListContract<object> GetOrderedSubNodes_1296295337()
        {
            return CollectionAdapters.ToIListContract<ICdsPSNode, object>(System.Linq.Enumerable.ToList(_baseObject.GetOrderedSubNodes()), realValue => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject));
        }
        public object FindNode_21026773(System.Guid objectGuid, Boolean recursive)
        {
            return ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.FindNode(objectGuid, recursive), _serviceLibrary);
        }
        public object GetObject_826154489(Boolean toModify)
        {
            return ICdsObjectObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetObject(toModify), _serviceLibrary);
        }
        public Int32 CompareTo_845350320(object other)
        {
            // Null is passed through as null. Any other value is turned back into a node adapter
            // before being compared with the wrapped node.
            return ((IComparable<ICdsPSNode>)_baseObject).CompareTo(other == null ? null : (ICdsPSNode)ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(other, _serviceLibrary));
        }

        public string Name { get { return _baseObject.Name; } }
        public object Parent { get { return ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Parent, _serviceLibrary); } }
        /// <summary>
        /// Each read of Nodes builds a new snapshot list. Changes to the tree after the read are
        /// not reflected in a list that was returned earlier.
        /// </summary>
        public IListContract<object> Nodes { get { return CollectionAdapters.ToIListContract<ICdsPSNode, object>(System.Linq.Enumerable.ToList(_baseObject.Nodes), realValue => _serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject)); } }
        public System.Guid ObjectTypeGuid { get { return _baseObject.ObjectTypeGuid; } }
        public System.Guid ObjectGuid { get { return _baseObject.ObjectGuid; } }
        public System.Int32 ProjectHandle { get { return _baseObject.ProjectHandle; } }
        public System.Guid[] EmbeddedObjectTypeGuids { get { return _baseObject.EmbeddedObjectTypeGuids; } }
        public System.Boolean IsPou { get { return _baseObject.IsPou; } }
        public System.Boolean IsApplication { get { return _baseObject.IsApplication; } }
        public System.Boolean IsTaskConfiguration { get { return _baseObject.IsTaskConfiguration; } }
        public System.Boolean IsTask { get { return _baseObject.IsTask; } }
        public System.Boolean HasOrderedSubNodes { get { return _baseObject.HasOrderedSubNodes; } }
        public System.Int32 Index { get { return _baseObject.Index; } }
        public System.Boolean ObjectExists { get { return _baseObject.ObjectExists; } }
        /// <summary>
        /// The node must also implement IBaseObject. The cast throws if it does not.
        /// </summary>
        public System.Guid InstanceGuid { get { return ((IBaseObject)_baseObject).InstanceGuid; } }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        /// <summary>
        /// Releases the lease in the same way as the project-structure remote object: unregister,
        /// ignore any failure, then cancel through reflection if a non-public Cancel exists.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if (lease == null)
                return;
            try
            {
                lease.Unregister(this);
            }
            catch { }
            System.Reflection.MethodInfo method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault((info) => info.Name == "Cancel");
            if (method != null) method.Invoke(lease, null);
        }
    }

    /// <summary>
    /// Adaption class between the host add-in view and the add-in side contract
    /// </summary>
    /// <remarks>
    /// This class adapts the contract to be used in a pipeline environment
    /// The adaption methods convert parameters from the add-in view to the contract, send them to the add-in side implementation and convert the resonse back from the contract to the add-in view
    /// </remarks>
    public class @ICdsPSPasteConflictGeneratedAdapter : ICdsPSPasteConflict
      , Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        ICdsPSPasteConflictGeneratedRemoteObject _remoteObject;
        public ICdsPSPasteConflictGeneratedAdapter(ICdsPSPasteConflictGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // Holds a lifetime token on the conflict contract while this adapter lives. No handle
            // is taken when remoteObject is null.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        public System.Guid ExistingNodeGuid { get { return _remoteObject.ExistingNodeGuid; } }
        public System.String ConflictingName { get { return _remoteObject.ConflictingName; } }
        public System.Guid NewObjectGuid { get { return _remoteObject.NewObjectGuid; } }
        public System.Guid NewParentObjectGuid { get { return _remoteObject.NewParentObjectGuid; } }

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
            catch (Exception) { }
            _remoteObject = null;
        }
        ~ICdsPSPasteConflictGeneratedAdapter()
        {
            Destroy();
        }
    }
    public class ICdsPSPasteConflictGeneratedRemoteObject : ContractBase
      , Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        ICdsPSPasteConflict _baseObject;
        Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public ICdsPSPasteConflictGeneratedRemoteObject(ICdsPSPasteConflict baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public System.Guid ExistingNodeGuid { get { return _baseObject.ExistingNodeGuid; } }
        public System.String ConflictingName { get { return _baseObject.ConflictingName; } }
        public System.Guid NewObjectGuid { get { return _baseObject.NewObjectGuid; } }
        public System.Guid NewParentObjectGuid { get { return _baseObject.NewParentObjectGuid; } }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        /// <summary>
        /// Releases the lease in the same way as the other remote objects, so a revoked paste
        /// conflict is not held by remoting until its lease times out.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if (lease == null)
                return;
            try
            {
                lease.Unregister(this);
            }
            catch { }
            System.Reflection.MethodInfo method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault((info) => info.Name == "Cancel");
            if (method != null) method.Invoke(lease, null);
        }
    }

    /// <summary>
    /// Adaption class between the host add-in view and the add-in side contract
    /// </summary>
    /// <remarks>
    /// This class adapts the contract to be used in a pipeline environment
    /// The adaption methods convert parameters from the add-in view to the contract, send them to the add-in side implementation and convert the resonse back from the contract to the add-in view
    /// </remarks>
    public class @ICdsPSPasteConflictEventArgsGeneratedAdapter : ICdsPSPasteConflictEventArgs
      , Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        ICdsPSPasteConflictEventArgsGeneratedRemoteObject _remoteObject;
        public ICdsPSPasteConflictEventArgsGeneratedAdapter(ICdsPSPasteConflictEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // Holds a lifetime token on the event-args contract while this adapter lives. No
            // handle is taken when remoteObject is null.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// A null conflict list from the contract stays null. Otherwise the adapted list is copied
        /// into a new array on every read, so changing the array does not affect the contract.
        /// </summary>
        public ICdsPSPasteConflict[] Conflicts { get { var outerObj = CollectionAdapters.ToIList<object, ICdsPSPasteConflict>(_remoteObject.Conflicts, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSPasteConflict>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<ICdsPSPasteConflict>(adapter)); return outerObj == null ? null : outerObj.ToArray(); } }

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
            catch (Exception) { }
            _remoteObject = null;
        }
        ~ICdsPSPasteConflictEventArgsGeneratedAdapter()
        {
            Destroy();
        }
    }
    public class ICdsPSPasteConflictEventArgsGeneratedRemoteObject : ContractBase
      , Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        ICdsPSPasteConflictEventArgs _baseObject;
        Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public ICdsPSPasteConflictEventArgsGeneratedRemoteObject(ICdsPSPasteConflictEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// Conflicts is an array, and arrays implement IList&lt;T&gt;, so the cast passes the same
        /// elements through without copying them.
        /// </summary>
        public IListContract<object> Conflicts { get { return CollectionAdapters.ToIListContract<ICdsPSPasteConflict, object>((IList<ICdsPSPasteConflict>)_baseObject.Conflicts, realValue => _serviceLibrary.CreateRemoteObject<ICdsPSPasteConflict>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsPSPasteConflict>(generatedRemoteObject)); } }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        /// <summary>
        /// Releases the lease in the same way as the other remote objects once the last token on
        /// this event-args contract is revoked.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if (lease == null)
                return;
            try
            {
                lease.Unregister(this);
            }
            catch { }
            System.Reflection.MethodInfo method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault((info) => info.Name == "Cancel");
            if (method != null) method.Invoke(lease, null);
        }
    }
}
