using System;
using System.Collections.Generic;
using Xunit;
using Zallevia.Scan;
using Zallevia.Scan.Communication;
using Zallevia.Sys.Persistance;
using NFSInformationVar = Zallevia.Scan.NFSNetscan.NetInformationVar;

namespace Scan.Tests
{
    /// <summary>
    /// The checks the scan handler base of Zallevia.Scan runs before a device command: getting versions needs a device
    /// type that can give versions and has them enabled.
    /// </summary>
    public class ScanHandlerBaseTests
    {
        private sealed class PlainHandler : ScanHandlerBase
        {
            public PlainHandler() : base("Plain", 0)
            {
            }

            public override bool InProgress => false;

            public override Type GetSupportedScanInformation() => typeof(ScanInformationVar);
        }

        private sealed class VersionsType : DeviceType
        {
            public VersionsType() : base(null, "36", Guid.NewGuid(), "CPX-V", true, null, new List<ProductInfo>())
            {
            }

            public override bool IsGetVersionsPossible(ScanInformationVar device) => true;
        }

        [Fact]
        public void Getting_versions_follows_the_versions_capability_and_flag_not_the_diagnose_ones()
        {
            if (!Settings.Contains(DeviceBlackList.SettingKey))
                Settings.Add(new Setting(DeviceBlackList.SettingKey, typeof(string), false) { DefaultValue = string.Empty });
            var type = new VersionsType { EnableDiagnose = false };
            var device = new NFSInformationVar("192.168.2.10", "00:0E:F0:01:02:03", type);
            var handler = new PlainHandler();

            handler.GetVersions(device);

            type.EnableGetVersions = false;
            type.EnableDiagnose = true;
            var error = Assert.Throws<ScanHandlerBaseException>(() => handler.GetVersions(device));
            Assert.Equal(ScanHandlerBaseError.GetVersionsNotEnabled, error.Error);
        }
    }
}
