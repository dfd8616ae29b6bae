// ReSharper disable All

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Runs next to the license-handling object. Handler is attached to that object's
    /// CanExecuteChanged, and each raise is handed to the wrapped event remote object, which calls
    /// the subscribed delegate.
    /// </summary>
    public class CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;

        public CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedAdapter(
            CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject wrappedObject,
            Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // The handle takes a lifetime token on the event remote object. This keeps the
                // object reachable from this side while the adapter holds the handle.
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, System.EventArgs args)
        {
            // Only args crosses over; the original sender is not passed on.
            _wrappedObject.Invoke(args);
        }
    }
}
