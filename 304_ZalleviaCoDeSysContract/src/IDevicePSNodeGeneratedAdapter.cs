/*
 * Wraps an IDevicePSNodeGeneratedRemoteObject so that code holding an IDevicePSNode, ICdsPSNode or
 * IBaseObject can use it across the add-in boundary. Strings, GUIDs, numbers, flags and Result
 * values are returned as the remote object gives them. Single nodes and objects come back as plain
 * objects, which the matching object creator turns into adapters. Node sequences are wrapped as
 * lists that convert elements in both directions through the service library. A ContractHandle
 * taken in the constructor is disposed by Destroy or by the finalizer.
 */
#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Also implements IComparable&lt;ICdsPSNode&gt;, so each comparison made on this side, for
    /// example while sorting nodes, is sent across the boundary through CompareTo.
    /// </summary>
    public class IDevicePSNodeGeneratedAdapter : IDevicePSNode, ICdsPSNode, IBaseObject, System.IComparable<Zallevia.CoDeSys.Contract.ICdsPSNode>, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::Zallevia.CoDeSys.Contract.IDevicePSNodeGeneratedRemoteObject _remoteObject;
        
        public IDevicePSNodeGeneratedAdapter(global::Zallevia.CoDeSys.Contract.IDevicePSNodeGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves _handle null. Destroy's catch later absorbs the
            // exception from disposing it.
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        public Zallevia.CoDeSys.Contract.Result<Zallevia.CoDeSys.Contract.DeviceIdentification> GetDeviceIdentification()
        {
            return _remoteObject.GetDeviceIdentification_1384473491();
        }
        
        public Zallevia.CoDeSys.Contract.Result<Zallevia.CoDeSys.Contract.DeviceInfo> GetDeviceInfo()
        {
            return _remoteObject.GetDeviceInfo_775469589();
        }
        
        public Zallevia.CoDeSys.Contract.Result<string> GetParameterValue(string connectorInterface, long parameterId)
        {
            // Both arguments are passed to the remote method unchanged.
            return _remoteObject.GetParameterValue_1824182215(connectorInterface,parameterId);
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetAllNodes()
        {
            // ToIList takes one converter per direction. Elements read from the remote list become
            // ICdsPSNode adapters via CreateAdapterObject. Nodes written into the list become
            // remote objects via CreateRemoteObject.
            return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetAllNodes_1114210053(),
                generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject)
                ,
                adapter => (object)_serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter)
                );
        }
        
        public string GetDisplayName()
        {
            return _remoteObject.GetDisplayName_1863209772();
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetOrderedSubNodes()
        {
            // Uses the same two-way conversion as GetAllNodes, applied to the ordered sub-node
            // list.
            return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.GetOrderedSubNodes_1296295337(),
                generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject)
                ,
                adapter => (object)_serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter)
                );
        }
        
        public Zallevia.CoDeSys.Contract.ICdsPSNode FindNode(System.Guid objectGuid, bool recursive)
        {
            // The remote call returns the found node as a plain object, which the ICdsPSNode
            // object creator wraps as an adapter for this side.
            return (Zallevia.CoDeSys.Contract.ICdsPSNode)global::Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.FindNode_21026773(objectGuid,recursive), _serviceLibrary);
        }
        
        public Zallevia.CoDeSys.Contract.ICdsObject GetObject(bool toModify)
        {
            // toModify is passed through. The returned object is wrapped by the ICdsObject object
            // creator, not the node creator.
            return (Zallevia.CoDeSys.Contract.ICdsObject)global::Zallevia.CoDeSys.Contract.ICdsObjectObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetObject_826154489(toModify), _serviceLibrary);
        }
        
        public int CompareTo(Zallevia.CoDeSys.Contract.ICdsPSNode other)
        {
            // The other node travels the opposite way: it is wrapped as a remote object, or sent
            // as null. The remote side performs the comparison, so the result is whatever the base
            // object's CompareTo returns.
            return _remoteObject.CompareTo_845350320(((object)other == null ? null : global::Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(other, _serviceLibrary)));
        }
        
        public bool IsCanBus
        {
            get
            {
                 return _remoteObject.IsCanBus; 
            }
        }
        
        public bool IsCanOpenManager
        {
            get
            {
                 return _remoteObject.IsCanOpenManager; 
            }
        }
        
        public string Name
        {
            get
            {
                 return _remoteObject.Name; 
            }
        }
        
        public Zallevia.CoDeSys.Contract.ICdsPSNode Parent
        {
            get
            {
                 // Each read wraps the remote parent again through the ICdsPSNode object creator.
                 return (Zallevia.CoDeSys.Contract.ICdsPSNode)global::Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary); 
            }
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> Nodes
        {
            get
            {
                 // Every read builds a new list wrapper over the remote Nodes contract, using the
                 // same two converters as GetAllNodes.
                 return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPSNode>(_remoteObject.Nodes,
                generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject)
                ,
                adapter => (object)_serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(adapter)
                ); 
            }
        }
        
        public System.Guid ObjectTypeGuid
        {
            get
            {
                 return _remoteObject.ObjectTypeGuid; 
            }
        }
        
        public System.Guid ObjectGuid
        {
            get
            {
                 return _remoteObject.ObjectGuid; 
            }
        }
        
        public int ProjectHandle
        {
            get
            {
                 return _remoteObject.ProjectHandle; 
            }
        }
        
        public System.Guid[] EmbeddedObjectTypeGuids
        {
            get
            {
                 // The array comes straight from the remote property; this adapter adds no
                 // conversion.
                 return _remoteObject.EmbeddedObjectTypeGuids; 
            }
        }
        
        public bool IsPou
        {
            get
            {
                 return _remoteObject.IsPou; 
            }
        }
        
        public bool IsApplication
        {
            get
            {
                 return _remoteObject.IsApplication; 
            }
        }
        
        public bool IsTaskConfiguration
        {
            get
            {
                 return _remoteObject.IsTaskConfiguration; 
            }
        }
        
        public bool IsTask
        {
            get
            {
                 return _remoteObject.IsTask; 
            }
        }
        
        public bool HasOrderedSubNodes
        {
            get
            {
                 return _remoteObject.HasOrderedSubNodes; 
            }
        }
        
        public int Index
        {
            get
            {
                 return _remoteObject.Index; 
            }
        }
        
        public bool ObjectExists
        {
            get
            {
                 return _remoteObject.ObjectExists; 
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
            // Returns false after Destroy, or when the adapter was constructed with a null remote
            // object. In that state the forwarding members throw NullReferenceException.
            return _remoteObject != null;
        }
        
        public void Destroy()
        {
            // Disposing the handle releases the lifetime token taken in the constructor. Any
            // exception, including the one from a null handle, is swallowed so that _remoteObject
            // is still cleared.
            try
            { _handle.Dispose(); }
            catch(System.Exception) { }
            _remoteObject = null;
        }
        
        ~IDevicePSNodeGeneratedAdapter()
        {
            // Runs Destroy when the adapter is collected, releasing the token even if Destroy was
            // never called explicitly.
            Destroy();
        }
    }
}

#pragma warning restore 1591
