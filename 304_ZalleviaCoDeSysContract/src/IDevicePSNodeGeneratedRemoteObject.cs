/*
 * Exposes a local IDevicePSNode across the add-in boundary as a contract object. Members call the
 * held node directly or through ICdsPSNode, IBaseObject or IComparable<ICdsPSNode>. Node sequences
 * are first copied into a List, then wrapped as list contracts whose elements convert to and from
 * remote objects through the service library. Single nodes and objects leave as plain objects
 * produced by the matching object creator, and incoming nodes take the reverse path through
 * CreateGeneratedAdapter. OnFinalRevoke detaches the object from its remoting lease once the last
 * lifetime token is revoked.
 */
#pragma warning disable 1591

using System.Linq;

namespace Zallevia.CoDeSys.Contract
{
    public class IDevicePSNodeGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Members read the held node on every call, so results reflect its state at call time
        /// rather than at construction.
        /// </summary>
        private global::Zallevia.CoDeSys.Contract.IDevicePSNode _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public IDevicePSNodeGeneratedRemoteObject(global::Zallevia.CoDeSys.Contract.IDevicePSNode baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // A null serviceLibrary throws here, because DispatcherService is read immediately.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public Zallevia.CoDeSys.Contract.Result<Zallevia.CoDeSys.Contract.DeviceIdentification> GetDeviceIdentification_1384473491()
        {
            // Device identification, device info and parameter values are returned as the base
            // Result objects, with no conversion in this class.
            return _baseObject.GetDeviceIdentification();
        }
        
        public Zallevia.CoDeSys.Contract.Result<Zallevia.CoDeSys.Contract.DeviceInfo> GetDeviceInfo_775469589()
        {
            return _baseObject.GetDeviceInfo();
        }
        
        public Zallevia.CoDeSys.Contract.Result<string> GetParameterValue_1824182215(string connectorInterface, long parameterId)
        {
            return _baseObject.GetParameterValue(connectorInterface, parameterId);
        }
        
        public System.AddIn.Contract.IListContract<object> GetAllNodes_1114210053()
        {
            // ToList copies the base sequence at call time, which gives the concrete IList that
            // ToIListContract takes. For example, three nodes returned now stay three in the
            // contract even if the base node's children change later. realValue converts outgoing
            // elements; generatedRemoteObject converts incoming ones.
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, object>((System.Collections.Generic.IList<Zallevia.CoDeSys.Contract.ICdsPSNode>)((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).GetAllNodes().ToList<Zallevia.CoDeSys.Contract.ICdsPSNode>(),
                realValue => (object)_serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(realValue),
                generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject)
                );
        }
        
        public string GetDisplayName_1863209772()
        {
            // Called through ICdsPSNode, so an explicit implementation of that interface on the
            // base object is reached.
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).GetDisplayName();
        }
        
        public System.AddIn.Contract.IListContract<object> GetOrderedSubNodes_1296295337()
        {
            // Uses the same snapshot and two-way conversion as GetAllNodes, applied to the ordered
            // sub-nodes.
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, object>((System.Collections.Generic.IList<Zallevia.CoDeSys.Contract.ICdsPSNode>)((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).GetOrderedSubNodes().ToList<Zallevia.CoDeSys.Contract.ICdsPSNode>(),
                realValue => (object)_serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(realValue),
                generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject)
                );
        }
        
        public object FindNode_21026773(System.Guid objectGuid, bool recursive)
        {
            // The found node leaves as a plain object built by the ICdsPSNode object creator. The
            // adapter on the other side turns it back into a node.
            return global::Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).FindNode(objectGuid, recursive), _serviceLibrary);
        }
        public object GetObject_826154489(bool toModify)
        {
            // The result is wrapped by the ICdsObject object creator, matching the adapter's
            // GetObject, which unwraps it with the same creator.
            return global::Zallevia.CoDeSys.Contract.ICdsObjectObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).GetObject(toModify), _serviceLibrary);
        }
        
        public int CompareTo_845350320(object other)
        {
            // The incoming node is rebuilt as an ICdsPSNode adapter, or passed as null, before the
            // base CompareTo runs through IComparable<ICdsPSNode>.
            return ((System.IComparable<Zallevia.CoDeSys.Contract.ICdsPSNode>)(_baseObject)).CompareTo((other == null ? null : (Zallevia.CoDeSys.Contract.ICdsPSNode)global::Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(other, _serviceLibrary)));
        }
        
        public bool IsCanBus
        {
            get
            {
                // IsCanBus and IsCanOpenManager are read from the held IDevicePSNode without a
                // cast, unlike the members that follow.
                return _baseObject.IsCanBus;
            }
        }
        
        public bool IsCanOpenManager
        {
            get
            {
                return _baseObject.IsCanOpenManager;
            }
        }
        
        public string Name
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).Name;
            }
        }
        
        public object Parent
        {
            get
            {
                // The parent is wrapped afresh on each read by the ICdsPSNode object creator.
                return global::Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).Parent, _serviceLibrary);
            }
        }
        
        public System.AddIn.Contract.IListContract<object> Nodes
        {
            get
            {
                // Each read takes a fresh List snapshot of the base Nodes and wraps it with the
                // same converters as GetAllNodes.
                return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, object>((System.Collections.Generic.IList<Zallevia.CoDeSys.Contract.ICdsPSNode>)((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).Nodes.ToList<Zallevia.CoDeSys.Contract.ICdsPSNode>(),
                realValue => (object)_serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(realValue),
                generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPSNode>(generatedRemoteObject)
                );
            }
        }
        
        public System.Guid ObjectTypeGuid
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).ObjectTypeGuid;
            }
        }
        
        public System.Guid ObjectGuid
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).ObjectGuid;
            }
        }
        
        public int ProjectHandle
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).ProjectHandle;
            }
        }
        
        public System.Guid[] EmbeddedObjectTypeGuids
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).EmbeddedObjectTypeGuids;
            }
        }
        
        public bool IsPou
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).IsPou;
            }
        }
        
        public bool IsApplication
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).IsApplication;
            }
        }
        
        public bool IsTaskConfiguration
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).IsTaskConfiguration;
            }
        }
        
        public bool IsTask
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).IsTask;
            }
        }
        
        public bool HasOrderedSubNodes
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).HasOrderedSubNodes;
            }
        }
        
        public int Index
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).Index;
            }
        }
        
        public bool ObjectExists
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICdsPSNode)(_baseObject)).ObjectExists;
            }
        }
        
        public System.Guid InstanceGuid
        {
            get
            {
                // InstanceGuid is read through IBaseObject rather than through ICdsPSNode.
                return ((Zallevia.CoDeSys.Contract.IBaseObject)(_baseObject)).InstanceGuid;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            // True only when a non-null node was supplied. _baseObject is not reassigned in this
            // class.
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // A null lease skips the cleanup.
            System.Runtime.Remoting.Lifetime.ILease thisAsLease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if(thisAsLease != null)
            {
                try
                {
                    // Exceptions from unregistering this object as the lease's sponsor are ignored
                    // so that Cancel is still attempted.
                    thisAsLease.Unregister(this);
                }
                catch
                {
                }
                
                // The lease's non-public Cancel method is found by name via reflection and called
                // without arguments, but only if it is present.
                var cancelMethod = thisAsLease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethod?.Invoke(thisAsLease, null);
            }
        }
    }
}

#pragma warning restore 1591
