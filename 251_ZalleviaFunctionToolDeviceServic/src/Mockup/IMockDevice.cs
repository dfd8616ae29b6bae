/*
 * Device contract extended with a settable id and an array of mock sub-scan devices.
 */
using Zallevia.Connection.Contract.Device;
using System;

namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    public interface IMockDevice : IDevice
    {
        Guid Id { get; set; }

        MockDevice[] MockSubScanDevices { get; set; }
    }
}
