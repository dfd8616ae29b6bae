/*
 * Adapts a CdsOnlineEventArgsGeneratedRemoteObject back into a CdsOnlineEventArgs, forwarding
 * ObjectGuid on every read. A ContractHandle taken in the constructor holds the remote object's
 * lifetime token. Destroy, which the finalizer also calls, disposes that handle and clears the
 * reference that IsGeneratedPipeElementValid checks.
 */
using Zallevia.Plugin.Contract.Services;
using System;

namespace Zallevia.CoDeSys.Contract
{
    public class CdsOnlineEventArgsGeneratedAdapter : Zallevia.CoDeSys.Contract.CdsOnlineEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.CoDeSys.Contract.CdsOnlineEventArgsGeneratedRemoteObject _remoteObject;

        public CdsOnlineEventArgsGeneratedAdapter(Zallevia.CoDeSys.Contract.CdsOnlineEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = null != remoteObject ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public override global::System.Guid ObjectGuid
        {
            get
            {
                return _remoteObject.ObjectGuid;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return null != _remoteObject;
        }

        public void Destroy()
        {
            try
            {
                // This throws for a null handle or any dispose failure. The empty catch keeps
                // Destroy, and so the finalizer, from throwing.
                _handle.Dispose();
            }
            catch (System.Exception)
            {
            }

            _remoteObject = null;
        }

        ~CdsOnlineEventArgsGeneratedAdapter()
        {
            Destroy();
        }
    }
}
