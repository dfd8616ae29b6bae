using System.Linq;
using System.Threading.Tasks;
using EngtGatewayStandIn;
using Zallevia.Engp.Workflows.ParameterOperations;
using Xunit;

namespace Engp.Tests
{
    [Collection("ENGT system")]
    public class ReadMultipleParameterValuesWorkflowTests
    {
        private readonly EngtSystem _system;

        public ReadMultipleParameterValuesWorkflowTests(EngtSystem system)
        {
            _system = system;
        }

        [Fact]
        public async Task AParameterTheDeviceRefusesKeepsAFailedEntryInTheResult()
        {
            var gateway = await _system.GetDeviceAsync();
            var parameters = new[] { new ParameterSpecification(ApSystem.ParameterSerialNumber, 0), new ParameterSpecification(4711, 0) };

            var result = await new ReadMultipleParameterValuesWorkflow(_system.Lib.EngpPackageIdProvider, parameters).ExecuteAsync(gateway);

            Assert.True(result.Successful, result.Message.Value);
            var entries = result.Data.ToList();
            Assert.Equal(new uint[] { ApSystem.ParameterSerialNumber, 4711 }, entries.Select(e => e.Data.ParameterId));
            Assert.True(entries[0].Successful);
            Assert.False(entries[1].Successful);
        }
    }
}
