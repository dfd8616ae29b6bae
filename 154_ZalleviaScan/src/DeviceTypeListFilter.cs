using System.Collections;
using System.Collections.Generic;

namespace Zallevia.Scan
{
    /// <summary>
    /// Filter of a scan for a given list of device types: only these types are looked for, and only devices
    /// whose attached type is one of them are shown.
    /// </summary>
    public class DeviceTypeListFilter : IDeviceTypeFilter
    {
        private readonly List<IDeviceType> deviceTypes;

        public DeviceTypeListFilter(IEnumerable<IDeviceType> deviceTypes)
        {
            this.deviceTypes = new List<IDeviceType>(deviceTypes);
        }

        public bool ScanForDevice(IDeviceType deviceType)
        {
            return deviceTypes.Contains(deviceType);
        }

        public bool ShowScannedDevice(ScanInformationVar scanInfo)
        {
            return scanInfo != null && scanInfo.DeviceTypeAttached != null && deviceTypes.Contains(scanInfo.DeviceTypeAttached);
        }

        public IEnumerator<IDeviceType> GetEnumerator()
        {
            return deviceTypes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Orders device types by their hardware type name (the scan dialog's list).
    /// </summary>
    public class DeviceTypeNameComparer : IComparer<IDeviceType>
    {
        public int Compare(IDeviceType x, IDeviceType y)
        {
            return string.Compare(x?.HardwareTypeName, y?.HardwareTypeName, System.StringComparison.CurrentCulture);
        }
    }
}
