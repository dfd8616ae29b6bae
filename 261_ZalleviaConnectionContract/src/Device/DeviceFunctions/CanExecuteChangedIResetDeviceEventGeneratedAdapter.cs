// ReSharper disable All

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Lives beside the device object. Its Handler is attached to that object's CanExecuteChanged
    /// and passes each raise on to the event remote object, which then calls the subscriber's
    /// delegate.
    /// </summary>
    public class CanExecuteChangedIResetDeviceEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIResetDeviceEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;

        public CanExecuteChangedIResetDeviceEventGeneratedAdapter(
            CanExecuteChangedIResetDeviceEventGeneratedRemoteObject wrappedObject,
            Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // The ContractHandle holds a lifetime token on the event remote object, so that
                // object stays reachable across the boundary for as long as this adapter holds it.
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, System.EventArgs args)
        {
            // The incoming sender is dropped; only args is forwarded.
            _wrappedObject.Invoke(args);
        }
    }
}
