/*
 * Offers firmware checks for a wrapped device in online mode only. Each request gets a new
 * EngtFirmwareCheckChannel for that device with no default channel, so only FFWP files can pass.
 * CreateChannelAsync ignores the mode, the cancel flag and the token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class EngtFirmwareCheckFunction : IFirmwareCheckFunction
    {

        public EngtFirmwareCheckFunction(EngtDeviceWrapper device)
        {
            Device = device;
            Name = "Check Firmware";
        }

        public event EventHandler CanExecuteChanged;
        public EngtDeviceWrapper Device { get; }
        public KeyValuePair<string, string>[] Headers { get; set; }
        public virtual bool CanExecute => true;
        public string Name { get; protected set; }

        public Task<IFirmwareCheckChannel> CreateChannelAsync(FirmwareCheckMode mode, bool cancelRunningChecks, CancellationToken ct)
        {
            return Task.FromResult((IFirmwareCheckChannel) new EngtFirmwareCheckChannel(Device));
        }

        public bool CanCheckFirmware(FirmwareCheckMode mode)
        {
            // Any mode other than Online reports that firmware cannot be checked.
            return mode == FirmwareCheckMode.Online;
        }
    }
}
