/*
 * Presents a remote ITopology to host code and converts every value that comes back. Devices go
 * through IDeviceObjectCreator0 or the service library's adapter factory, and views arrive as
 * native-handle contracts that are turned into FrameworkElement objects. Calls are forwarded to
 * the ITopologyGeneratedRemoteObject in _remoteObject, which is null after Destroy.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.Linq;
    using System.AddIn.Contract;
    using System.AddIn.Contract.Automation;
    using System.AddIn.Pipeline;
    using System.Windows;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    
    [CLSCompliant(false)]
    public class ITopologyGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.ITopology, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ITopologyGeneratedRemoteObject _remoteObject;
    
        public ITopologyGeneratedAdapter(ITopologyGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }
    
        public Zallevia.Connection.Contract.Device.IDevice GetDeviceFromId(Guid id)
        {
            return (Zallevia.Connection.Contract.Device.IDevice)Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetDeviceFromId_2036615660(id), _serviceLibrary);
        }

        public Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyDevice[] GetTopologyDevices()
        {
            // ToIList gets one converter for each direction: contract items become ITopologyDevice
            // adapters on read, and host items become remote objects if written back.
            var retVal = CollectionAdapters.ToIList<object, Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyDevice>(_remoteObject.GetTopologyDevices_1406269629(), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyDevice>(generatedRemoteObject),
            adapter => _serviceLibrary.CreateRemoteObject<Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyDevice>(adapter));
            // A null list is passed on as null rather than as an empty array. Otherwise ToArray
            // copies the items, so three remote devices give an array of three adapters.
            if (retVal == null) { 
                return null;
            } 
            return retVal.ToArray();
        }

        public T GetTopology<T>()
        {
            // Only a T of exactly FrameworkElement takes the view path, where the remote result is
            // cast to INativeHandleContract and turned into a view through GlobalViewCache. Every
            // other T, including subclasses, goes through CreateAdapterObject.
            if (typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                return (T)(object) ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetTopology_726830088<T>(), FrameworkElementAdapters.ContractToViewAdapter);
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetTopology_726830088<T>());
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
                _handle.Dispose();
            }
            catch (Exception)
            {
            }

            _remoteObject = null;
        }

        ~ITopologyGeneratedAdapter()
        {
            Destroy();
        }
    }
}
