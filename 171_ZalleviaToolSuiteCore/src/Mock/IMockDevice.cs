using System.Collections.Generic;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.ToolSuite.Core.Mock
{
    /// <summary>
    /// A device read from a JSON test file, with the sub-devices a
    /// scan below it finds.
    /// </summary>
    public interface IMockDevice : IDevice
    {
        IEnumerable<MockCdsScannedDevice> SubDevices { get; set; }

        MockDevice[] MockSubScanDevices { get; set; }
    }
}
