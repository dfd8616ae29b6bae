/*
 * Wraps ICdsDeviceCancelEventArgs in a ContractBase for use across the pipeline. Each member
 * forwards through the interface that declares it: Cancel through ICancelEventArgs, ProjectHandle,
 * ObjectGuid and Device through ICdsDeviceEventArgs, and Canceled and CancelReason through
 * ICancelDataEventArgs. The wrapped object must implement all three, or the casts throw
 * InvalidCastException. OnFinalRevoke detaches the object from its remoting lease after the last
 * token is revoked.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.Linq;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICdsDeviceCancelEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      private Zallevia.CoDeSys.Contract.ICdsDeviceCancelEventArgs _baseObject;

      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

      /// <summary>
      /// serviceLibrary must not be null, because DispatcherService is read from it.
      /// </summary>
      public ICdsDeviceCancelEventArgsGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsDeviceCancelEventArgs baseObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
      _baseObject = baseObject;
         _serviceLibrary = serviceLibrary;
         _uiDispatcher = serviceLibrary.DispatcherService;
      }

      /// <summary>
      /// ICdsDeviceCancelEventArgsGeneratedAdapter.Cancel calls this exact name, so renaming one
      /// side requires renaming the other.
      /// </summary>
      public void Cancel_1752456435(System.String reason)
      {
         ((Zallevia.CoDeSys.Contract.ICancelEventArgs)_baseObject).Cancel(reason);
      }

      public System.Int32 ProjectHandle
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsDeviceEventArgs)_baseObject).ProjectHandle;
         }
      }

      public System.Guid ObjectGuid
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICdsDeviceEventArgs)_baseObject).ObjectGuid;
         }
      }

      public System.Nullable<Zallevia.CoDeSys.Contract.DeviceIdentification> Device
      {
         get
         {
            // A null Device from the wrapped arguments is returned as null.
            return ((Zallevia.CoDeSys.Contract.ICdsDeviceEventArgs)_baseObject).Device;
         }
      }

      public System.Boolean Canceled
      {
         get
         {
            // Canceled and CancelReason read the wrapped object on each access, and nothing is
            // cached here.
            return ((Zallevia.CoDeSys.Contract.ICancelDataEventArgs)_baseObject).Canceled;
         }
      }

      public System.String CancelReason
      {
         get
         {
            return ((Zallevia.CoDeSys.Contract.ICancelDataEventArgs)_baseObject).CancelReason;
         }
      }

      public bool IsGeneratedPipeElementValid()
      {
         // Only checks that event arguments were supplied.
         return  _baseObject != null ;
      }

      /// <summary>
      /// Runs after the last lifetime token is revoked. The base handling comes first, then the
      /// object detaches itself from its remoting lease.
      /// </summary>
      protected override void OnFinalRevoke()
      {
         base.OnFinalRevoke();
         System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
         if (lease == null)
            return;
         try
         {
            // Failures are ignored so that the Cancel lookup below still runs.
            lease.Unregister(this);
         }
         catch{}
         // Found by name through reflection among the non-public instance methods, and invoked
         // with no arguments only when present.
         var cancelFunction = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
         if (cancelFunction != null)
            cancelFunction.Invoke(lease, null);
      }
   }
}
