/*
 * Relays CanExecuteChanged notifications to a
 * CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject: Handler is meant to be subscribed
 * to the source event and forwards its args to that object's Invoke, while a ContractHandle holds
 * a lifetime token on the object.
 */
#region

using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Connection.Contract.Device;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;

#endregion

#pragma warning disable CS1591

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
public class CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter
{
	private readonly CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject _wrappedObject;
	private readonly ServiceTypeLibrary _serviceLibrary;
	private ContractHandle _handle;
	
	public CanExecuteChangedIFirmwareUpdate4EventGeneratedAdapter(CanExecuteChangedIFirmwareUpdate4EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
	{
		_wrappedObject = wrappedObject;
		_serviceLibrary = serviceLibrary;
		if (wrappedObject != null)
		{
			_handle = new ContractHandle(wrappedObject);
		}
	}


	public void Handler(object sender, EventArgs args)
	{
		// Only the args cross the boundary; the sender argument is dropped here.
		_wrappedObject.Invoke(args);
	}
}
}
