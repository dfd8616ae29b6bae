/*
 * Wraps an ICdsDeviceDescription in a ContractBase so its AllowTopLevel flag, DeviceIdentification
 * and DeviceInfo can be read across the pipeline. Each getter returns the wrapped description's
 * value directly. ICdsDeviceDescriptionGeneratedAdapter consumes this object on the other side.
 * After the last lifetime token is revoked, OnFinalRevoke unregisters the object from its remoting
 * lease, ignoring failures. It then invokes a non-public Cancel method on the lease when
 * reflection finds one.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.Linq;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICdsDeviceDescriptionGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      private Zallevia.CoDeSys.Contract.ICdsDeviceDescription _baseObject;

      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

      /// <summary>
      /// serviceLibrary must not be null, because DispatcherService is read from it. baseObject is
      /// not checked.
      /// </summary>
      public ICdsDeviceDescriptionGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsDeviceDescription baseObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
      _baseObject = baseObject;
         _serviceLibrary = serviceLibrary;
         _uiDispatcher = serviceLibrary.DispatcherService;
      }

      public System.Boolean AllowTopLevel
      {
         get
         {
            return _baseObject.AllowTopLevel;
         }
      }

      public Zallevia.CoDeSys.Contract.DeviceIdentification DeviceIdentification
      {
         get
         {
            return _baseObject.DeviceIdentification;
         }
      }

      public Zallevia.CoDeSys.Contract.DeviceInfo DeviceInfo
      {
         get
         {
            return _baseObject.DeviceInfo;
         }
      }

      public bool IsGeneratedPipeElementValid()
      {
         // True whenever a description was supplied, since the field is never cleared in this
         // class.
         return  _baseObject != null ;
      }

      protected override void OnFinalRevoke()
      {
         // The base handling runs before the lease is touched.
         base.OnFinalRevoke();
         System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
         // Without a lease there is nothing to unregister or cancel.
         if (lease == null)
            return;
         try
         {
            lease.Unregister(this);
         }
         catch{}
         // Left alone when the lease's runtime type has no non-public instance method named
         // Cancel.
         var cancelFunction = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
         if (cancelFunction != null)
            cancelFunction.Invoke(lease, null);
      }
   }
}
