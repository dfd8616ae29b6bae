/*
 * Describes, read-only, one device found by a scan. IScanResult.ScannedDevices yields these, and
 * each one carries its extra parameters as IAdditionalParameter entries and its children through
 * SubDevices, so a scan result forms a tree of devices.
 */
using System.Collections.Generic;

namespace Zallevia.CoDeSys.Contract.Scan
{
    public interface ICdsScannedDevice
    {
        string DeviceName { get; }
        string DeviceTypeName { get; }
        string DeviceID { get; }
        int DeviceType { get; }
        uint ModuleType { get; }
        string ConverterType { get; }
        bool DeviceError { get; }
        int Slotnumber { get; }
        int ExplicitConnectorID { get; }
        int VendorId { get; }
        int ProductID { get; }
        int Revision { get; }
        int Index { get; }
        ICdsDeviceDescription DevDesc { get; }
        IEnumerable<ICdsDeviceDescription> DeviceDescriptions { get; }
        DeviceIdentification DevIdentification { get; }
        IEnumerable<IAdditionalParameter> AdditionalParams { get; }
        /// <summary>
        /// Each child is the same interface, so walking the whole tree needs recursion.
        /// </summary>
        IEnumerable<ICdsScannedDevice> SubDevices { get; }
    }
}
