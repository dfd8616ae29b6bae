/*
 * Wraps an ICdsConnector in a ContractBase so the other side of the pipeline can reach it. Plain
 * values and the two settable bus-cycle properties pass straight through to the wrapped connector.
 * The Adapters and CustomItems sequences are copied into lists and exposed as
 * IListContract<object>, with their items wrapped as remote objects by the service library.
 * ICdsParameterSetObjectCreator0 wraps HostParameterSet. ICdsConnectorGeneratedAdapter is the
 * matching consumer, and OnFinalRevoke detaches this object from its remoting lease once the last
 * token is gone.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.Linq;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICdsConnectorGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      private Zallevia.CoDeSys.Contract.ICdsConnector _baseObject;

      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

      /// <summary>
      /// Reads serviceLibrary.DispatcherService, so serviceLibrary must not be null. baseObject may
      /// be null, which IsGeneratedPipeElementValid reports.
      /// </summary>
      public ICdsConnectorGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsConnector baseObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
      _baseObject = baseObject;
         _serviceLibrary = serviceLibrary;
         _uiDispatcher = serviceLibrary.DispatcherService;
      }

      public System.Int32 ModuleType
      {
         get
         {
            return _baseObject.ModuleType;
         }
      }

      public System.String Interface
      {
         get
         {
            return _baseObject.Interface;
         }
      }

      public System.String VisibleInterfaceName
      {
         get
         {
            return _baseObject.VisibleInterfaceName;
         }
      }

      public System.Int32 ConnectorId
      {
         get
         {
            return _baseObject.ConnectorId;
         }
      }

      public System.Int32 HostPath
      {
         get
         {
            return _baseObject.HostPath;
         }
      }

      public Zallevia.CoDeSys.Contract.CdsConnectorRole ConnectorRole
      {
         get
         {
            return _baseObject.ConnectorRole;
         }
      }

      public System.Boolean IsExplicit
      {
         get
         {
            return _baseObject.IsExplicit;
         }
      }

      public System.AddIn.Contract.IListContract<System.Object> Adapters
      {
         get
         {
            // ToList copies the adapters into a new list on each read, and throws
            // ArgumentNullException if the connector's Adapters is null. Items leaving become
            // remote ICdsAdapter objects, and items arriving from the other side become adapters
            // again.
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsAdapter, System.Object>(_baseObject.Adapters.ToList(), (global::System.Converter<Zallevia.CoDeSys.Contract.ICdsAdapter, System.Object>)delegate (Zallevia.CoDeSys.Contract.ICdsAdapter realValue) { return  (object)_serviceLibrary.CreateRemoteObject<ICdsAdapter>(realValue); }, (global::System.Converter<System.Object, Zallevia.CoDeSys.Contract.ICdsAdapter>)delegate (object generatedRemoteObject) { return _serviceLibrary.CreateAdapterObject<ICdsAdapter>(generatedRemoteObject); });
         }
      }

      public System.Object HostParameterSet
      {
         get
         {
            // The creator is called on every read, passing the connector's current parameter set
            // with the service library.
            return Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.HostParameterSet, _serviceLibrary);
         }
      }

      public System.AddIn.Contract.IListContract<System.Object> CustomItems
      {
         get
         {
            // Uses the same copy and two-way conversion as Adapters, for ICdsCustomItem values.
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsCustomItem, System.Object>(_baseObject.CustomItems.ToList(), (global::System.Converter<Zallevia.CoDeSys.Contract.ICdsCustomItem, System.Object>)delegate (Zallevia.CoDeSys.Contract.ICdsCustomItem realValue) { return  (object)_serviceLibrary.CreateRemoteObject<ICdsCustomItem>(realValue); }, (global::System.Converter<System.Object, Zallevia.CoDeSys.Contract.ICdsCustomItem>)delegate (object generatedRemoteObject) { return _serviceLibrary.CreateAdapterObject<ICdsCustomItem>(generatedRemoteObject); });
         }
      }

      public System.Boolean NeedsBusCycle
      {
         get
         {
            return _baseObject.NeedsBusCycle;
         }
         set
         {
            // Assignments from the other side land on the wrapped connector immediately, because
            // this object keeps no copy.
            _baseObject.NeedsBusCycle = value;
         }
      }

      public System.Guid BusCycleTaskGuid
      {
         get
         {
            return _baseObject.BusCycleTaskGuid;
         }
         set
         {
            // Written straight to the wrapped connector, like NeedsBusCycle.
            _baseObject.BusCycleTaskGuid = value;
         }
      }

      public bool IsGeneratedPipeElementValid()
      {
         // Only checks that a connector was supplied at construction.
         return  _baseObject != null ;
      }

      /// <summary>
      /// Runs after the last lifetime token is revoked. After the base handling, it removes this
      /// object as a sponsor of its remoting lease.
      /// </summary>
      protected override void OnFinalRevoke()
      {
         base.OnFinalRevoke();
         System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
         // Without a lease there is nothing to unregister.
         if (lease == null)
            return;
         try
         {
            lease.Unregister(this);
         }
         catch{}
         // Looks up a non-public instance method named Cancel on the lease's runtime type by
         // reflection, and invokes it only when found.
         var cancelFunction = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
         if (cancelFunction != null)
            cancelFunction.Invoke(lease, null);
      }
   }
}
