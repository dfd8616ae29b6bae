/*
 * Presents an ICdsDeviceCancelEventArgsGeneratedRemoteObject as device cancel event arguments. One
 * object implements ICdsDeviceCancelEventArgs together with ICdsDeviceEventArgs, ICancelEventArgs
 * and ICancelDataEventArgs. Cancel forwards the reason to the remote object, so the request
 * reaches the wrapped event arguments on the other side. Canceled and CancelReason read back
 * whatever state those wrapped arguments report. The ContractHandle from the constructor keeps the
 * remote object alive until Destroy or the finalizer releases it.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICdsDeviceCancelEventArgsGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsDeviceCancelEventArgs, Zallevia.CoDeSys.Contract.ICdsDeviceEventArgs, Zallevia.CoDeSys.Contract.ICancelEventArgs, Zallevia.CoDeSys.Contract.ICancelDataEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      private System.AddIn.Pipeline.ContractHandle _handle;

      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private Zallevia.CoDeSys.Contract.ICdsDeviceCancelEventArgsGeneratedRemoteObject _remoteObject;

      public ICdsDeviceCancelEventArgsGeneratedAdapter(Zallevia.CoDeSys.Contract.ICdsDeviceCancelEventArgsGeneratedRemoteObject remoteObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
         _remoteObject = remoteObject;
         _serviceLibrary = serviceLibrary;

         // With a null remote object no handle exists, and every member throws
         // NullReferenceException.
         _handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
      }

      public void Cancel(System.String reason)
      {
         // Calls the remote object under its suffixed name. reason is passed unchanged, null
         // included.
         _remoteObject.Cancel_1752456435(reason);
      }

      public System.Int32 ProjectHandle
      {
         get
         {
            return _remoteObject.ProjectHandle;
         }
      }

      public System.Guid ObjectGuid
      {
         get
         {
            return _remoteObject.ObjectGuid;
         }
      }

      public System.Nullable<Zallevia.CoDeSys.Contract.DeviceIdentification> Device
      {
         get
         {
            // Device is a nullable DeviceIdentification, and a missing value comes back as null.
            return _remoteObject.Device;
         }
      }

      public System.Boolean Canceled
      {
         get
         {
            // Read from the remote object on every access, so the value is never stale relative to
            // the wrapped arguments.
            return _remoteObject.Canceled;
         }
      }

      public System.String CancelReason
      {
         get
         {
            return _remoteObject.CancelReason;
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
            // Exceptions, including one from a null handle, are swallowed so that the reference is
            // still cleared.
            _handle.Dispose();
         }
         catch (System.Exception)
         {
         }
         // After this, IsGeneratedPipeElementValid returns false.
         _remoteObject = null;
      }

/// <remarks>
/// This is unfortunate, but since the GUI-Host AppDomain is never unloaded, we need to manually destroy the contract, 
/// otherwise the pipe will never close
/// </remarks>
      ~ICdsDeviceCancelEventArgsGeneratedAdapter()
      {
         Destroy();
      }
   }
}
