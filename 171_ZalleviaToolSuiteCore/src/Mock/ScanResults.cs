/*
 * Builds a successful IScanResult from a MockDevice. CreateInstance is the only way to get one: it
 * pairs a new ScanRoot made from the given root type and module instance with the device's
 * SubDevices.
 */
using System.Collections.Generic;
using Zallevia.CoDeSys.Contract.Runtime;
using Zallevia.CoDeSys.Contract.Scan;

namespace Zallevia.ToolSuite.Core.Mock
{
    public class ScanResults : IScanResult
    {
        private ScanResults(ScanRoot rootDevice, IEnumerable<ICdsScannedDevice> scannedDevices,
            CmpError errorCode, string errorMessage)
        {
            RootDevice = rootDevice;
            ScannedDevices = scannedDevices;
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public ScanRoot RootDevice { get; }

        public IEnumerable<ICdsScannedDevice> ScannedDevices { get; }

        public CmpError ErrorCode { get; }

        public string ErrorMessage { get; }

        public static IScanResult CreateInstance(MockDevice device, int rootDeviceType, uint moduleInstance)
        {
            // ErrorCode is always ERR_OK here and ErrorMessage is null, not empty.
            return new ScanResults(new ScanRoot(rootDeviceType, moduleInstance), device.SubDevices, CmpError.ERR_OK, null);
        }
    }
}
