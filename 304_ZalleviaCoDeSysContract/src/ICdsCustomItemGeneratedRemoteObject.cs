/*
 * Wraps an ICdsCustomItem in a ContractBase so Name and Data can be read across the pipeline. Both
 * strings are returned from the wrapped item without conversion. OnFinalRevoke runs after the last
 * lifetime token is revoked and detaches the object from its remoting lease. It unregisters itself
 * as a sponsor, ignoring failures, then calls the lease's non-public Cancel method when reflection
 * finds one.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.Linq;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICdsCustomItemGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      private Zallevia.CoDeSys.Contract.ICdsCustomItem _baseObject;

      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

      /// <summary>
      /// serviceLibrary must not be null, because DispatcherService is read from it.
      /// </summary>
      public ICdsCustomItemGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsCustomItem baseObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
      _baseObject = baseObject;
         _serviceLibrary = serviceLibrary;
         _uiDispatcher = serviceLibrary.DispatcherService;
      }

      public System.String Name
      {
         get
         {
            return _baseObject.Name;
         }
      }

      public System.String Data
      {
         get
         {
            return _baseObject.Data;
         }
      }

      public bool IsGeneratedPipeElementValid()
      {
         // Only checks that an item was supplied.
         return  _baseObject != null ;
      }

      protected override void OnFinalRevoke()
      {
         base.OnFinalRevoke();
         System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
         // When there is no lease, there is nothing to detach.
         if (lease == null)
            return;
         try
         {
            lease.Unregister(this);
         }
         catch{}
         // Invoked with no arguments, and only when the lease's runtime type has a non-public
         // instance method named Cancel.
         var cancelFunction = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
         if (cancelFunction != null)
            cancelFunction.Invoke(lease, null);
      }
   }
}
