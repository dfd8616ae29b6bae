/*
 * Presents an ICdsCustomItemGeneratedRemoteObject as an ICdsCustomItem, with read-only Name and
 * Data that forward to the remote object. The ContractHandle taken in the constructor keeps the
 * remote side alive. Destroy, run directly or from the finalizer, disposes it, ignores any failure
 * and clears the reference. After that, IsGeneratedPipeElementValid is false.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract
{
# pragma warning disable
   public class ICdsCustomItemGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsCustomItem, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
   {
      private System.AddIn.Pipeline.ContractHandle _handle;

      private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

      private Zallevia.CoDeSys.Contract.ICdsCustomItemGeneratedRemoteObject _remoteObject;

      public ICdsCustomItemGeneratedAdapter(Zallevia.CoDeSys.Contract.ICdsCustomItemGeneratedRemoteObject remoteObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
      {
         _remoteObject = remoteObject;
         _serviceLibrary = serviceLibrary;

         // No handle is created without a remote object.
         _handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
      }

      public System.String Name
      {
         get
         {
            return _remoteObject.Name;
         }
      }

      public System.String Data
      {
         get
         {
            return _remoteObject.Data;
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
            // A failing or missing handle does not stop the reference from being cleared.
            _handle.Dispose();
         }
         catch (System.Exception)
         {
         }
         // Once the reference is cleared, later Name or Data reads throw NullReferenceException.
         _remoteObject = null;
      }

/// <remarks>
/// This is unfortunate, but since the GUI-Host AppDomain is never unloaded, we need to manually destroy the contract, 
/// otherwise the pipe will never close
/// </remarks>
      ~ICdsCustomItemGeneratedAdapter()
      {
         Destroy();
      }
   }
}
