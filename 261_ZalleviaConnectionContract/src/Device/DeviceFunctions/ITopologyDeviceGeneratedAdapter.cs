/*
 * Presents a remote ITopologyDevice as a local one by forwarding reads to the
 * ITopologyDeviceGeneratedRemoteObject in _remoteObject, and its ContractHandle keeps that object
 * alive until Destroy. ComponentId is returned as it is, while Device arrives as a contract object
 * that IDeviceObjectCreator0.CreateGeneratedAdapter turns into a host-side IDevice.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.AddIn.Contract;
    using System.AddIn.Contract.Automation;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    
    [CLSCompliant(false)]
    public class ITopologyDeviceGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyDevice, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ITopologyDeviceGeneratedRemoteObject _remoteObject;
    
        public ITopologyDeviceGeneratedAdapter(ITopologyDeviceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }
    
        public System.Guid ComponentId
        {
            get
            {
                return _remoteObject.ComponentId;
            }
        }

        public Zallevia.Connection.Contract.Device.IDevice Device
        {
            get
            {
                // Each read asks the remote side again and runs the result through
                // CreateGeneratedAdapter; after Destroy it throws NullReferenceException.
                return (Zallevia.Connection.Contract.Device.IDevice)Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedAdapter(_remoteObject.Device, _serviceLibrary);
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
                // A null remote object at construction leaves _handle null, and the empty catch
                // absorbs the resulting exception.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }

            _remoteObject = null;
        }

        ~ITopologyDeviceGeneratedAdapter()
        {
            Destroy();
        }
    }
}
