using Xunit;
using Zallevia.ToolSuite.ViewModels;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The developer's mock scan configurator (087) builds its device tree and its palette of device kinds from the scan
    /// mockup text.
    /// </summary>
    public class MockScanConfiguratorViewModelTests
    {
        [Fact]
        public void AnEthernetDeviceWithoutSubDevicesStillShowsInTheTree()
        {
            var configurator = new MockScanConfiguratorViewModel
            {
                ScanMockup = @"[{ ""Name"": ""valves"", ""Type"": ""CPX"", ""AdditionalInformation"": { ""ProductKey"": ""CPX-AP"" }, ""SubDevices"": null }]"
            };

            var item = Assert.Single(configurator.MockScanConfiguratorItems);
            Assert.Equal("valves", item.DisplayName);
            Assert.Empty(item.ChildItems);
        }

        [Fact]
        public void AnEthernetDeviceWithoutAdditionalInformationIsShownWithItsType()
        {
            var configurator = new MockScanConfiguratorViewModel
            {
                ScanMockup = @"[{ ""Name"": ""drive"", ""Type"": ""CMMT"" }]"
            };

            Assert.Equal("drive (Ethernet | CMMT)", Assert.Single(configurator.MockScanConfiguratorItems).ToolTip);
            Assert.Equal("drive", Assert.Single(configurator.MockDeviceResources).Name);
        }
    }
}
