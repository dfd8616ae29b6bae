/*
 * Accepts only CmmoSt hardware, checking the device's string hardware ID before scanning and the
 * numeric hardware type ID when deciding which scanned results to show.
 */
using System;
using System.Globalization;
using Zallevia.Scan;
using Zallevia.Scan.Protocol.NFSNetscan;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Util
{
    internal class CmmoStScanDeviceFilter : IScanControlDeviceFilter
    {
    
        public bool ScanForDevice(IScanControlDevice device)
        {
            // Converting with the invariant culture keeps the expected text independent of the
            // machine's locale.
            return device.HardwareId == Convert.ToString(HardwareTypeIds.CmmoSt, CultureInfo.InvariantCulture);
        }

        public bool ShowScannedDevice(ScanInformationVar scanInfo)
        {
            return scanInfo.HardwareTypeId == (uint)HardwareTypeIds.CmmoSt;
        }
    }
}
