using System.IO;
using Xunit;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace TornetorCmxr.Tests
{
    public class CodesysTests
    {
        /// <summary>
        /// The CODESYS manager writes the controller's option cards and its address into the device's CODESYS project (through
        /// the CODESYS automation, here 130's interop stand-in), which then counts as up to date until a card changes, and
        /// compiles. (The page's write button also needs an installed CODESYS target, which this machine lacks.)
        /// </summary>
        [Fact]
        public void WriteCardConfiguration_PutsTheCardsAndTheAddressIntoTheCodesysProject()
        {
            using (var device = new CmxrDevice())
            {
                CodesysManager codesys = device.Manager<CodesysManager>();
                Assert.True(codesys.CodesysAvailable);
                device.Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value = 0x7F000005L;

                codesys.WriteCardConfiguation();
                string project = File.ReadAllText(Path.Combine(device.Params.Runtime.ComponentDataDirectory.Value, "codesys", "tornetor_codesys.pro"));
                Assert.Contains("DM272a", project);
                Assert.Contains("127.0.0.5", project);
                device.Data.RefreshCodesysUpToDate();
                Assert.True(device.Params.Cmxr.Codesys.UpToDate.Value);

                device.Params.Cmxr.Configuration.OptionCards[0].Io.NameList[0].Name.Value = "Ready";
                Assert.False(device.Params.Cmxr.Codesys.UpToDate.Value);
                Assert.True(codesys.CompileProject());
            }
        }
    }
}
