using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using CmmtAsDriveStandIn;
using Xunit;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using static CmmtAs.Tests.TestLogger;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 066: the logic base's import of key-value lines and its single parameter write, on the CMMT-AS logic.
    /// </summary>
    public class LogicBaseTests
    {
        [Fact]
        public void TheImportReportsABadStringLineAndGoesOn()
        {
            var logic = LogicTests.Compose();
            var nocCode = logic.GetToolParameter(0, 71, 0, 0);
            var text = nocCode.BindableValueText;

            var errors = logic.SaveKeyValueDictionaryToDataModel(new Dictionary<string, string>
            {
                { "P0.71.0.x", "65" },                                  // no character index
                { "P0.71.0." + nocCode.MaxStringLength.Value, "65" },   // a character beyond the maximum length
                { "P1.225.0.0", "3" },
            });

            Assert.Contains(errors, e => e.Key == "P0.71.0.x");
            Assert.Equal(text, nocCode.BindableValueText);
            Assert.Equal(3f, logic.GetToolParameter(1, 225, 0, 0).ObjectValue);
        }

        [Fact]
        public async Task WritingAReadOnlyParameterAnswersWithoutAResult()
        {
            var address = CmmtAsDrive.LoopbackAddress(97);
            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                CmmtAsDescription.LoadDefaults(drive);
                var logic = await LogicTests.Connected(address);
                var written = new TaskCompletionSource<IParameterisationResult>();
                logic.WriteParameterToDeviceAsync(logic.GetToolParameter(1, 86, 0, 0), r => written.TrySetResult(r));
                Assert.Null(Wait(written));
                Assert.True(logic.Disconnect());
            }
        }
    }
}
