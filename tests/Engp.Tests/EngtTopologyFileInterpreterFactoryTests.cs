using System.Linq;
using System.Threading.Tasks;
using EngtGatewayStandIn;
using Zallevia.Engp.Workflows.Engt.Interpreter;
using Zallevia.Engp.Workflows.FileOperations;
using Xunit;

namespace Engp.Tests
{
    [Collection("ENGT system")]
    public class EngtTopologyFileInterpreterFactoryTests
    {
        private readonly EngtSystem _system;

        public EngtTopologyFileInterpreterFactoryTests(EngtSystem system)
        {
            _system = system;
        }

        [Fact]
        public async Task ATopologyFileSavedWithAByteOrderMarkIsRead()
        {
            var gateway = await _system.GetDeviceAsync();
            var file = await new ReadFileWorkflow(_system.Lib.EngpPackageIdProvider, ApSystem.EngtTopologyFileName, null).ExecuteAsync(gateway);
            Assert.True(file.Successful, file.Message.Value);
            var withByteOrderMark = new byte[] { 0xEF, 0xBB, 0xBF }.Concat(file.Data).ToArray();

            var device = new EngtTopologyFileInterpreterFactory().CreateInterpreter(withByteOrderMark).GetDevice();

            Assert.Equal("CPXAPIEP1", device.ZalleviaProductKey);
        }
    }
}
