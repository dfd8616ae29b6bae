/*
 * A device type filter that can be enumerated, with one check that decides which types to scan and
 * one that decides which scanned devices to show.
 */
using System.Collections.Generic;


namespace Zallevia.Scan
{
    public interface IDeviceTypeFilter : IEnumerable<IDeviceType>
    {
        bool ScanForDevice(IDeviceType deviceType);
        bool ShowScannedDevice(ScanInformationVar scanInfo);
    }
}
