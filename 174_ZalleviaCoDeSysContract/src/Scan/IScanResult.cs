using Zallevia.CoDeSys.Contract.Runtime;
using System.Collections.Generic;

namespace Zallevia.CoDeSys.Contract.Scan
{
    /// <summary>
    /// Result of the rootdevice scan
    /// </summary>
    public interface IScanResult
    {
        /// <summary>
        /// Root device that was scanned
        /// </summary>
        ScanRoot RootDevice {  get; }

        /// <summary>
        /// Scanned devices from the main root
        /// </summary>
        IEnumerable<ICdsScannedDevice> ScannedDevices { get; }

        /// <summary>
        /// Error code of the scan
        /// </summary>
        CmpError ErrorCode { get; }

        /// <summary>
        /// Error details of the scan if applicable
        /// </summary>
        string ErrorMessage { get; }
    }
}
