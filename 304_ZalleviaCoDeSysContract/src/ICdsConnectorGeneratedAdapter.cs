/*
 * Lets code on this side of the pipeline use an ICdsConnectorGeneratedRemoteObject as an
 * ICdsConnector. Scalar properties forward straight to the remote object, including the settable
 * NeedsBusCycle and BusCycleTaskGuid. Contract-valued members are converted back: list contracts
 * become IList views through the service library, and ICdsParameterSetObjectCreator0 turns
 * HostParameterSet into an ICdsParameterSet adapter. A ContractHandle taken in the constructor
 * keeps the remote object alive until Destroy or the finalizer disposes it.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICdsConnectorGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsConnector, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      private System.AddIn.Pipeline.ContractHandle _handle;

      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private Zallevia.CoDeSys.Contract.ICdsConnectorGeneratedRemoteObject _remoteObject;

      public ICdsConnectorGeneratedAdapter(Zallevia.CoDeSys.Contract.ICdsConnectorGeneratedRemoteObject remoteObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
         _remoteObject = remoteObject;
         _serviceLibrary = serviceLibrary;

         // A null remote object gets no handle, and any later member access throws
         // NullReferenceException.
         _handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
      }

      public System.Int32 ModuleType
      {
         get
         {
            return _remoteObject.ModuleType;
         }
      }

      public System.String Interface
      {
         get
         {
            return _remoteObject.Interface;
         }
      }

      public System.String VisibleInterfaceName
      {
         get
         {
            return _remoteObject.VisibleInterfaceName;
         }
      }

      public System.Int32 ConnectorId
      {
         get
         {
            return _remoteObject.ConnectorId;
         }
      }

      public System.Int32 HostPath
      {
         get
         {
            return _remoteObject.HostPath;
         }
      }

      public Zallevia.CoDeSys.Contract.CdsConnectorRole ConnectorRole
      {
         get
         {
            return _remoteObject.ConnectorRole;
         }
      }

      public System.Boolean IsExplicit
      {
         get
         {
            return _remoteObject.IsExplicit;
         }
      }

      public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsAdapter> Adapters
      {
         get
         {
            // ToIList wraps the remote list contract instead of copying it, and each read of this
            // property creates a new wrapper. The first converter turns each item read into an
            // ICdsAdapter adapter. The second turns an ICdsAdapter put into the list back into a
            // remote object.
            return System.AddIn.Pipeline.CollectionAdapters.ToIList<System.Object, Zallevia.CoDeSys.Contract.ICdsAdapter>(_remoteObject.Adapters, (global::System.Converter<System.Object, Zallevia.CoDeSys.Contract.ICdsAdapter>)delegate (object generatedRemoteObject) { return _serviceLibrary.CreateAdapterObject<ICdsAdapter>(generatedRemoteObject); }, (global::System.Converter<Zallevia.CoDeSys.Contract.ICdsAdapter, System.Object>)delegate (Zallevia.CoDeSys.Contract.ICdsAdapter adapter) { return  (object)_serviceLibrary.CreateRemoteObject<ICdsAdapter>(adapter); });
         }
      }

      public Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet HostParameterSet
      {
         get
         {
            // The cast throws InvalidCastException if the creator returns an object of another
            // type. A null result passes the cast as null.
            return ((Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet)Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.HostParameterSet, _serviceLibrary));
         }
      }

      public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsCustomItem> CustomItems
      {
         get
         {
            // Uses the same two-way conversion as Adapters, for ICdsCustomItem values.
            return System.AddIn.Pipeline.CollectionAdapters.ToIList<System.Object, Zallevia.CoDeSys.Contract.ICdsCustomItem>(_remoteObject.CustomItems, (global::System.Converter<System.Object, Zallevia.CoDeSys.Contract.ICdsCustomItem>)delegate (object generatedRemoteObject) { return _serviceLibrary.CreateAdapterObject<ICdsCustomItem>(generatedRemoteObject); }, (global::System.Converter<Zallevia.CoDeSys.Contract.ICdsCustomItem, System.Object>)delegate (Zallevia.CoDeSys.Contract.ICdsCustomItem adapter) { return  (object)_serviceLibrary.CreateRemoteObject<ICdsCustomItem>(adapter); });
         }
      }

      public System.Boolean NeedsBusCycle
      {
         get
         {
            return _remoteObject.NeedsBusCycle;
         }
         set
         {
            // The setter writes through to the remote object, which assigns the wrapped
            // connector's property. This adapter keeps no copy of the value.
            _remoteObject.NeedsBusCycle = value;
         }
      }

      public System.Guid BusCycleTaskGuid
      {
         get
         {
            return _remoteObject.BusCycleTaskGuid;
         }
         set
         {
            // Assigns the task GUID through the remote object in the same way as NeedsBusCycle.
            _remoteObject.BusCycleTaskGuid = value;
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
            // Exceptions are swallowed so that _remoteObject is cleared even when there is no
            // handle or disposing fails.
            _handle.Dispose();
         }
         catch (System.Exception)
         {
         }
         // From here on, IsGeneratedPipeElementValid returns false and property access throws
         // NullReferenceException.
         _remoteObject = null;
      }

/// <remarks>
/// This is unfortunate, but since the GUI-Host AppDomain is never unloaded, we need to manually destroy the contract, 
/// otherwise the pipe will never close
/// </remarks>
      ~ICdsConnectorGeneratedAdapter()
      {
         Destroy();
      }
   }
}
