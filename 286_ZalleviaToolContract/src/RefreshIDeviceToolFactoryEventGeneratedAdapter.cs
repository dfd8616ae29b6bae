/*
 * Attaches to the base factory's Refresh event on the implementing side and relays each manifest
 * to the remote RefreshIDeviceToolFactoryEventGeneratedRemoteObject, holding a ContractHandle on
 * that proxy.
 */
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Tool.Contract
{
    public class RefreshIDeviceToolFactoryEventGeneratedAdapter
    {
        private readonly RefreshIDeviceToolFactoryEventGeneratedRemoteObject _wrappedObject;

        private readonly ServiceTypeLibrary _serviceLibrary;

        private ContractHandle _handle;

        public RefreshIDeviceToolFactoryEventGeneratedAdapter(RefreshIDeviceToolFactoryEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, EmbeddedDeviceToolManifest args)
        {
            // The original sender is dropped, because the remote proxy supplies its own sender
            // when it raises the subscriber's delegate.
            _wrappedObject.Invoke(args);
        }
    }
}
