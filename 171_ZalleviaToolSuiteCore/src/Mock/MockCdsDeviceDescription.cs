/*
 * Mock ICdsDeviceDescription for JSON; Json.NET builds it through the DeviceInfo constructor
 * because DeviceInfo has no setter, then sets the two settable properties.
 */
using Zallevia.CoDeSys.Contract;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.Mock
{
    public class MockCdsDeviceDescription : ICdsDeviceDescription
    {
        public MockCdsDeviceDescription()
        {
        }

        [JsonConstructor]
        public MockCdsDeviceDescription(DeviceInfo deviceInfo)
        {
            DeviceInfo = deviceInfo;
        }

        public bool AllowTopLevel { get; set; }

        public DeviceIdentification DeviceIdentification { get; set; }

        public DeviceInfo DeviceInfo { get; }
    }
}
