/*
 * Builds a device type description from a scanned device. It copies only those of the Partnumber
 * and OrderCode entries that exist, names the type after the device's Type, and always attaches a
 * data loader named FirmwareLoader, which the property of the same name later looks up.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using System;
using System.Diagnostics;
using System.Linq;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    [DebuggerDisplay("{OrderCode}")]
    public class EngtDeviceTypeWrapper : DeviceType
    {
        public static EngtDeviceTypeWrapper CreateFromDevice(EngtDeviceWrapper device)
        {
            var result = new EngtDeviceTypeWrapper();

            if (device.TryGetAdditionalInformation("Partnumber", out var partNumber))
            {
                result.SetAdditionalInformation("Partnumber", partNumber);
            }

            if (device.TryGetAdditionalInformation("OrderCode", out var orderCode))
            {
                result.SetAdditionalInformation("OrderCode", orderCode);
            }

            result.AddDeviceFunction(new DataLoader("FirmwareLoader"));

            result.Name = device.Type;

            return result;
        }

        public string Partnumber => GetAdditionalInformationOrDefault("Partnumber");

        public string OrderCode => GetAdditionalInformationOrDefault("OrderCode");

        private DataLoader _firmwareLoader;
        /// <summary>
        /// The lookup result is cached on the first successful find; when no loader named
        /// FirmwareLoader exists, null is not cached and the search repeats on every access.
        /// </summary>
        public DataLoader FirmwareLoader => _firmwareLoader ?? (_firmwareLoader = GetAllDeviceFunctions().OfType<DataLoader>()
            .FirstOrDefault(dl => dl.Name == "FirmwareLoader"));
    }
}
