/*
 * Wraps an ICdsAdapter in a ContractBase so it can be referenced from the other side of the
 * pipeline. GetDeviceGuid, ModulesCount and Modules forward to the wrapped adapter without
 * conversion. ICdsAdapterGeneratedAdapter is the counterpart that holds a ContractHandle on this
 * object. When the last token is revoked, OnFinalRevoke unregisters the object from its remoting
 * lease and invokes the lease's non-public Cancel method if one exists.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.Linq;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICdsAdapterGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      private Zallevia.CoDeSys.Contract.ICdsAdapter _baseObject;

      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

      /// <summary>
      /// serviceLibrary must not be null, because DispatcherService is read from it here.
      /// </summary>
      public ICdsAdapterGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsAdapter baseObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
      _baseObject = baseObject;
         _serviceLibrary = serviceLibrary;
         _uiDispatcher = serviceLibrary.DispatcherService;
      }

      public System.Guid GetDeviceGuid_962566404(System.Int32 index)
      {
         return _baseObject.GetDeviceGuid(index);
      }

      public System.Int32 ModulesCount
      {
         get
         {
            return _baseObject.ModulesCount;
         }
      }

      public System.Guid[] Modules
      {
         get
         {
            return _baseObject.Modules;
         }
      }

      public bool IsGeneratedPipeElementValid()
      {
         // True whenever an adapter was supplied, since the field is never cleared in this class.
         return  _baseObject != null ;
      }

      protected override void OnFinalRevoke()
      {
         base.OnFinalRevoke();
         System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
         if (lease == null)
            return;
         try
         {
            lease.Unregister(this);
         }
         catch{}
         // The method is found by name through reflection, so a lease type without a non-public
         // instance Cancel method is simply left alone.
         var cancelFunction = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
         if (cancelFunction != null)
            cancelFunction.Invoke(lease, null);
      }
   }
}
