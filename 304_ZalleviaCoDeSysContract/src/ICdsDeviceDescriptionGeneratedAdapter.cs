/*
 * Presents an ICdsDeviceDescriptionGeneratedRemoteObject as an ICdsDeviceDescription.
 * AllowTopLevel, DeviceIdentification and DeviceInfo are read from the remote object on each
 * access and returned without conversion. A ContractHandle taken in the constructor keeps the
 * remote object alive. Destroy, called directly or by the finalizer, disposes it, swallows any
 * exception and clears the reference, so IsGeneratedPipeElementValid then returns false.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICdsDeviceDescriptionGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsDeviceDescription, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      private System.AddIn.Pipeline.ContractHandle _handle;

      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private Zallevia.CoDeSys.Contract.ICdsDeviceDescriptionGeneratedRemoteObject _remoteObject;

      public ICdsDeviceDescriptionGeneratedAdapter(Zallevia.CoDeSys.Contract.ICdsDeviceDescriptionGeneratedRemoteObject remoteObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
         _remoteObject = remoteObject;
         _serviceLibrary = serviceLibrary;

         // A null remote object gets no handle, so disposing in Destroy fails and is swallowed.
         _handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
      }

      public System.Boolean AllowTopLevel
      {
         get
         {
            return _remoteObject.AllowTopLevel;
         }
      }

      public Zallevia.CoDeSys.Contract.DeviceIdentification DeviceIdentification
      {
         get
         {
            // DeviceIdentification and DeviceInfo come back as the remote object returns them;
            // this adapter does not route them through the service library.
            return _remoteObject.DeviceIdentification;
         }
      }

      public Zallevia.CoDeSys.Contract.DeviceInfo DeviceInfo
      {
         get
         {
            return _remoteObject.DeviceInfo;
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
            // Exceptions are ignored so that the reference is cleared in every case.
            _handle.Dispose();
         }
         catch (System.Exception)
         {
         }
         // Later property reads throw NullReferenceException.
         _remoteObject = null;
      }

/// <remarks>
/// This is unfortunate, but since the GUI-Host AppDomain is never unloaded, we need to manually destroy the contract, 
/// otherwise the pipe will never close
/// </remarks>
      ~ICdsDeviceDescriptionGeneratedAdapter()
      {
         Destroy();
      }
   }
}
