/*
 * Presents an ICdsAdapterGeneratedRemoteObject from the other side of the pipeline as an
 * ICdsAdapter, forwarding GetDeviceGuid, ModulesCount and Modules to it. The constructor takes a
 * ContractHandle on the remote object, which keeps it alive. Destroy, called directly or by the
 * finalizer, disposes that handle and drops the reference. After that, IsGeneratedPipeElementValid
 * returns false and any forwarded call throws NullReferenceException.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICdsAdapterGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsAdapter, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      private System.AddIn.Pipeline.ContractHandle _handle;

      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private Zallevia.CoDeSys.Contract.ICdsAdapterGeneratedRemoteObject _remoteObject;

      public ICdsAdapterGeneratedAdapter(Zallevia.CoDeSys.Contract.ICdsAdapterGeneratedRemoteObject remoteObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
         _remoteObject = remoteObject;
         _serviceLibrary = serviceLibrary;

         // No handle is created for a null remote object. Destroy then meets a null _handle, and
         // the resulting exception is swallowed like any other.
         _handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
      }

      public System.Guid GetDeviceGuid(System.Int32 index)
      {
         // index is passed on unchanged.
         return _remoteObject.GetDeviceGuid_962566404(index);
      }

      public System.Int32 ModulesCount
      {
         get
         {
            return _remoteObject.ModulesCount;
         }
      }

      public System.Guid[] Modules
      {
         get
         {
            return _remoteObject.Modules;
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
            // Any exception from disposing, including one caused by a null handle, is ignored so
            // that the reference below is still cleared.
            _handle.Dispose();
         }
         catch (System.Exception)
         {
         }
         _remoteObject = null;
      }

/// <remarks>
/// This is unfortunate, but since the GUI-Host AppDomain is never unloaded, we need to manually destroy the contract, 
/// otherwise the pipe will never close
/// </remarks>
      ~ICdsAdapterGeneratedAdapter()
      {
         Destroy();
      }
   }
}
