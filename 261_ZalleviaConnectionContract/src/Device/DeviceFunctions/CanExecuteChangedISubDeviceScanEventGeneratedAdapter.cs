/*
 * Forwards a CanExecuteChanged event to a
 * CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject: Handler is attached as the event
 * handler and passes only the event args on through Invoke, dropping the sender.
 */
using System;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// GENERATED FILE, WHILE BUILDING!
    /// </summary>
    public class CanExecuteChangedISubDeviceScanEventGeneratedAdapter
    {
        private readonly Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;

        public CanExecuteChangedISubDeviceScanEventGeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;

			if (wrappedObject != null) {
				// A null wrapped object leaves _handle null; otherwise the ContractHandle keeps a
				// lifetime token on the wrapped object for as long as this adapter holds it.
				_handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
			}
        }

        public void Handler(System.Object sender, System.EventArgs args)
		{
            _wrappedObject.Invoke(args);
        }
    }
}
