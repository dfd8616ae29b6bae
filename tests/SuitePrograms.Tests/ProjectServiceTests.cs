using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The REST server's project routes (ProjectService) against a started server.
    /// </summary>
    public class ProjectServiceTests : IClassFixture<RestServer>
    {
        private readonly RestServer _server;

        public ProjectServiceTests(RestServer server)
        {
            _server = server;
        }

        [Fact]
        public async Task ListsTheConnectorsOfAComponentOfAProjectThatIsNotOpen()
        {
            var projectId = await _server.CreateProjectAsync("Press line 6");
            var componentId = await _server.AddComponentAsync(projectId, "Feeder");

            // Creating another project makes that one the open project.
            await _server.CreateProjectAsync("Scratch");

            using (var connectors = await _server.Client.GetAsync($"v2/projects/{projectId}/components/{componentId}/ConnectorData"))
            {
                Assert.Equal(HttpStatusCode.OK, connectors.StatusCode);
            }
        }
    }
}
