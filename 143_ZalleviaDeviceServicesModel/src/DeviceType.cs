/*
 * Wraps another IDeviceType and forwards its functions, name and additional information to it. At
 * construction it copies three entries of that additional information into PartNumber, ProductKey
 * and OrderCode. It also searches the inner functions for the firmware loader on first use and
 * keeps the result.
 */
using System.Collections.Generic;
using System.Linq;

using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.DeviceServices.Model
{
    public class DeviceType : IDeviceType
    {
        public DeviceType(IDeviceType innerDeviceType)
        {
            InnerDeviceType = innerDeviceType;
            var additionalInformation = InnerDeviceType.AdditionalInformation;
            Name = innerDeviceType.Name;

            // The key is spelled "Partnumber" here. Each of the three properties is set only
            // inside its callback, so it stays null unless the helper invokes that callback.
            DeviceParamHelper.InvokeIfValueExists(additionalInformation, "Partnumber", s => PartNumber = s);
            DeviceParamHelper.InvokeIfValueExists(additionalInformation, "ProductKey", s => ProductKey = s);
            DeviceParamHelper.InvokeIfValueExists(additionalInformation, "OrderCode", s => OrderCode = s);
        }

        public IDeviceType InnerDeviceType { get; }

        //Implementation of IDeviceType
        public IDeviceFunction[] GetAllDeviceFunctions()
        {
            return InnerDeviceType.GetAllDeviceFunctions();
        }

        public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
        {
            return InnerDeviceType.GetDeviceFunction<TFunction>();
        }

        public string Name { get; }

        public KeyValuePair<string, string>[] AdditionalInformation => InnerDeviceType.AdditionalInformation;

        // Additional device data
        public string PartNumber { get; private set; }

        public string ProductKey { get; private set; }

        public string OrderCode { get; private set; }

        //DeviceFunctions (FirmwareLoader)
        private IDataLoader _firmwareLoader;

        /// <summary>
        /// The ?? cache keeps only a non-null result. On a device with no IDataLoader named
        /// "FirmwareLoader", every access scans GetAllDeviceFunctions again.
        /// </summary>
        public IDataLoader FirmwareLoader => _firmwareLoader ?? (_firmwareLoader =
            InnerDeviceType.GetAllDeviceFunctions().OfType<IDataLoader>().FirstOrDefault(l => l.Name == "FirmwareLoader"));
    }
}
