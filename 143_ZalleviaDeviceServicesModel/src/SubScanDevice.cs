/*
 * A device found by a sub-device scan. It takes its AddressId from the additional information,
 * reads whether its name can change, and never allows network changes.
 */
using System.Linq;

using Zallevia.Connection.Contract.Device;

namespace Zallevia.DeviceServices.Model
{
    public class SubScanDevice : Device
    {
        public SubScanDevice(IDevice device) : base(device)
        {
            // A missing "AddressId" yields a default pair, so AddressId is null, and IsSameDevice
            // then never matches.
            AddressId = device.AdditionalInformation.FirstOrDefault(i => i.Key == "AddressId").Value;
            DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "IsDeviceNameSettingPossible",
                s => DeviceParamHelper.TryParseBoolAndInvoke(s, b => IsNameChangePossible = b));
            // Set after the base constructor, so any value the base assigned is overwritten with
            // false.
            IsNetworkChangePossible = false;
        }

        /// <summary>
        /// Sub devices are told apart by their address id.
        /// </summary>
        public override bool IsSameDevice(Device otherDevice) =>
            otherDevice is SubScanDevice && AddressId != null && AddressId == otherDevice.AddressId;
    }
}
