/*
 * Presents a CdsDeviceEventArgs on the receiving side of an add-in pipeline by reading each
 * property from a CdsDeviceEventArgsGeneratedRemoteObject at the moment it is accessed. The
 * constructor takes a ContractHandle on the remote object, so a lifetime token is held while the
 * adapter lives. Destroy, called directly or by the finalizer, disposes that handle and drops the
 * remote reference. After that, IsGeneratedPipeElementValid returns false and any property read
 * throws NullReferenceException.
 */
using Zallevia.Plugin.Contract.Services;
using System;

namespace Zallevia.CoDeSys.Contract
{
    public class CdsDeviceEventArgsGeneratedAdapter : Zallevia.CoDeSys.Contract.CdsDeviceEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.CoDeSys.Contract.CdsDeviceEventArgsGeneratedRemoteObject _remoteObject;

        public CdsDeviceEventArgsGeneratedAdapter(Zallevia.CoDeSys.Contract.CdsDeviceEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves _handle null, so a later Destroy throws inside its try
            // block and that exception is swallowed.
            _handle = null != remoteObject ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public override global::Zallevia.CoDeSys.Contract.DeviceIdentification? Device
        {
            get
            {
                // Nothing is cached: each access crosses to the remote object, and the nullable
                // value is returned exactly as the remote side reports it.
                return _remoteObject.Device;
            }
        }

        public override global::System.Guid ObjectGuid
        {
            get
            {
                return _remoteObject.ObjectGuid;
            }
        }

        public override int ProjectHandle
        {
            get
            {
                return _remoteObject.ProjectHandle;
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
                // Disposing the handle revokes the lifetime token taken in the constructor. Any
                // exception, including the one from a null handle, is swallowed so that Destroy
                // and the finalizer never throw.
                _handle.Dispose();
            }
            catch (System.Exception)
            {
            }

            _remoteObject = null;
        }

        ~CdsDeviceEventArgsGeneratedAdapter()
        {
            Destroy();
        }
    }
}
