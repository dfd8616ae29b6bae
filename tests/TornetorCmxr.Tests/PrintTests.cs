using System.IO;
using System.Linq;
using Xunit;

namespace TornetorCmxr.Tests
{
    public class PrintTests
    {
        /// <summary>The printout of the configuration shows the axes' gear ratios readably ("50 : 1") beside the saved values.</summary>
        [Fact]
        public void Print_ShowsTheConfigurationWithReadableGearRatios()
        {
            using (var device = new CmxrDevice())
            {
                device.Params.Cmxr.AxisLink.MainAxes[0].GearRatio.Numerator.Value = 50;
                device.Params.Cmxr.AxisLink.MainAxes[0].GearRatio.Denominator.Value = 1;
                var printout = new StringWriter();
                device.Plugin.PrintManager.Print(printout);
                string[] lines = printout.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
                Assert.Contains("Cmxr.AxisLink.MainAxes.Axis0.GearRatio.ReadableFactor = 50 : 1", lines);
                Assert.Contains("Cmxr.AxisLink.MainAxes.Axis0.GearRatio.Numerator = 50", lines);
            }
        }
    }
}
