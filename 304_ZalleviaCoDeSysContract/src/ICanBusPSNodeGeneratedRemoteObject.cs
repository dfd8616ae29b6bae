/*
 * Exposes an ICanBusPSNode across the add-in pipeline boundary, and every member forwards to the
 * wrapped node. The class derives from ContractBase, so callers on the other side hold a reference
 * to this object instead of the node. Each call casts _baseObject to the interface that declares
 * the member: IDevicePSNode, ICdsPSNode, IComparable<ICdsPSNode> or IBaseObject. The node must
 * therefore implement all of them, or the explicit cast throws InvalidCastException.
 * Contract-valued results are never handed out directly: single nodes and objects go through the
 * ObjectCreator0 helpers, and node sequences become IListContract<object> with converters into the
 * service library.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.Linq;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICanBusPSNodeGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      /// <summary>
      /// The wrapped node that receives every forwarded call. It is set once in the constructor and
      /// never reassigned in this class, so IsGeneratedPipeElementValid only reports whether a node
      /// was supplied at construction.
      /// </summary>
      private Zallevia.CoDeSys.Contract.ICanBusPSNode _baseObject;

      /// <summary>
      /// Wraps and unwraps nested contract objects so they can cross the boundary. These are the
      /// items of node lists and the results of FindNode, GetObject and Parent.
      /// </summary>
      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

      /// <summary>
      /// serviceLibrary must not be null, because its DispatcherService is read here and a null
      /// argument throws NullReferenceException. baseObject is not checked.
      /// </summary>
      public ICanBusPSNodeGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICanBusPSNode baseObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
      _baseObject = baseObject;
         _serviceLibrary = serviceLibrary;
         _uiDispatcher = serviceLibrary.DispatcherService;
      }

      public System.Int32 GetBaudrate_272669349()
      {
         return _baseObject.GetBaudrate();
      }

      public Zallevia.CoDeSys.Contract.Result<DeviceIdentification> GetDeviceIdentification_1384473491()
      {
         // The device members go through the IDevicePSNode view of the node. Their Result values
         // are returned straight from the node, without passing through the service library.
         return ((Zallevia.CoDeSys.Contract.IDevicePSNode)_baseObject).GetDeviceIdentification();
      }

      public Zallevia.CoDeSys.Contract.Result<DeviceInfo> GetDeviceInfo_775469589()
      {
         return ((Zallevia.CoDeSys.Contract.IDevicePSNode)_baseObject).GetDeviceInfo();
      }

      public Zallevia.CoDeSys.Contract.Result<System.String> GetParameterValue_1824182215(System.String connectorInterface,System.Int64 parameterId)
      {
         // Both arguments are passed to the node unchanged.
         return ((Zallevia.CoDeSys.Contract.IDevicePSNode)_baseObject).GetParameterValue(connectorInterface,parameterId);
      }

      public System.AddIn.Contract.IListContract<System.Object> GetAllNodes_1114210053()
      {
         // ToList turns the node sequence into a new list, so the list contract does not see later
         // changes to the node's own collection. The first converter wraps each ICdsPSNode as a
         // remote object for the other side. The second turns an incoming remote object back into
         // an ICdsPSNode adapter. An empty sequence yields an empty list contract.
         return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, System.Object>(((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).GetAllNodes().ToList(), (global::System.Converter<Zallevia.CoDeSys.Contract.ICdsPSNode, System.Object>)delegate (Zallevia.CoDeSys.Contract.ICdsPSNode realValue) { return  (object)_serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue); }, (global::System.Converter<System.Object, Zallevia.CoDeSys.Contract.ICdsPSNode>)delegate (object generatedRemoteObject) { return _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject); });
      }

      public System.String GetDisplayName_1863209772()
      {
         return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).GetDisplayName();
      }

      public System.AddIn.Contract.IListContract<System.Object> GetOrderedSubNodes_1296295337()
      {
         // Uses the same list conversion as GetAllNodes, applied to the ordered sub-nodes.
         return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, System.Object>(((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).GetOrderedSubNodes().ToList(), (global::System.Converter<Zallevia.CoDeSys.Contract.ICdsPSNode, System.Object>)delegate (Zallevia.CoDeSys.Contract.ICdsPSNode realValue) { return  (object)_serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue); }, (global::System.Converter<System.Object, Zallevia.CoDeSys.Contract.ICdsPSNode>)delegate (object generatedRemoteObject) { return _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject); });
      }

      public System.Object FindNode_21026773(System.Guid objectGuid,System.Boolean recursive)
      {
         // Whatever FindNode returns, including its result when nothing matches, is passed with
         // the service library to ICdsPSNodeObjectCreator0. The caller receives that result typed
         // as object.
         return Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).FindNode(objectGuid,recursive), _serviceLibrary);
      }

      public System.Object GetObject_826154489(System.Boolean toModify)
      {
         // GetObject yields an ICdsObject, so it goes through the ICdsObjectObjectCreator0 helper
         // rather than the node helper. toModify is passed on unchanged.
         return Zallevia.CoDeSys.Contract.ICdsObjectObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).GetObject(toModify), _serviceLibrary);
      }

      public System.Int32 CompareTo_845350320(System.Object other)
      {
         // Reverses the wrapping: an incoming object from the other side is turned back into an
         // ICdsPSNode adapter before the comparison. A null argument is passed as null without
         // calling the creator.
         return ((System.IComparable<Zallevia.CoDeSys.Contract.ICdsPSNode>)_baseObject).CompareTo(other == null ? null : (Zallevia.CoDeSys.Contract.ICdsPSNode)Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedAdapter(other, _serviceLibrary));
      }

      public System.Boolean IsCanBus
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.IDevicePSNode)_baseObject).IsCanBus;
         }
      }

      public System.Boolean IsCanOpenManager
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.IDevicePSNode)_baseObject).IsCanOpenManager;
         }
      }

      public System.String Name
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).Name;
         }
      }

      public System.Object Parent
      {
         get
         {
            // Parent is wrapped the same way as FindNode's result, so the other side never
            // receives the raw parent node.
            return Zallevia.CoDeSys.Contract.ICdsPSNodeObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).Parent, _serviceLibrary);
         }
      }

      public System.AddIn.Contract.IListContract<System.Object> Nodes
      {
         get
         {
            // Nodes uses the same conversion as GetAllNodes, so each read of this property builds
            // a new list and a new list contract.
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPSNode, System.Object>(((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).Nodes.ToList(), (global::System.Converter<Zallevia.CoDeSys.Contract.ICdsPSNode, System.Object>)delegate (Zallevia.CoDeSys.Contract.ICdsPSNode realValue) { return  (object)_serviceLibrary.CreateRemoteObject<ICdsPSNode>(realValue); }, (global::System.Converter<System.Object, Zallevia.CoDeSys.Contract.ICdsPSNode>)delegate (object generatedRemoteObject) { return _serviceLibrary.CreateAdapterObject<ICdsPSNode>(generatedRemoteObject); });
         }
      }

      public System.Guid ObjectTypeGuid
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).ObjectTypeGuid;
         }
      }

      public System.Guid ObjectGuid
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).ObjectGuid;
         }
      }

      public System.Int32 ProjectHandle
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).ProjectHandle;
         }
      }

      public System.Guid[] EmbeddedObjectTypeGuids
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).EmbeddedObjectTypeGuids;
         }
      }

      public System.Boolean IsPou
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).IsPou;
         }
      }

      public System.Boolean IsApplication
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).IsApplication;
         }
      }

      public System.Boolean IsTaskConfiguration
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).IsTaskConfiguration;
         }
      }

      public System.Boolean IsTask
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).IsTask;
         }
      }

      public System.Boolean HasOrderedSubNodes
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).HasOrderedSubNodes;
         }
      }

      public System.Int32 Index
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).Index;
         }
      }

      public System.Boolean ObjectExists
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsPSNode)_baseObject).ObjectExists;
         }
      }

      public System.Guid InstanceGuid
      {
         get
         {
            // InstanceGuid is the only member that reads through the IBaseObject view.
            return ((Zallevia.CoDeSys.Contract.IBaseObject)_baseObject).InstanceGuid;
         }
      }

      public bool IsGeneratedPipeElementValid()
      {
         // Only checks that a node was supplied; it does not query the node.
         return  _baseObject != null ;
      }

      /// <summary>
      /// Runs once the last lifetime token on this contract has been revoked. After the base
      /// handling, it takes this object's remoting lease and removes the object as a sponsor, so
      /// the lease no longer asks it to renew.
      /// </summary>
      protected override void OnFinalRevoke()
      {
         base.OnFinalRevoke();
         System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
         // When there is no lease, there is nothing to detach.
         if (lease == null)
            return;
         // Failures from Unregister are ignored so that the Cancel step below still runs.
         try
         {
            lease.Unregister(this);
         }
         catch{}
         // Looks up a non-public instance method named Cancel on the lease's runtime type and
         // invokes it with no arguments. When the lease type has no such method, the lease is left
         // as it is.
         var cancelFunction = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
         if (cancelFunction != null)
            cancelFunction.Invoke(lease, null);
      }
   }
}
