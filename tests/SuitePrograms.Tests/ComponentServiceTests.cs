using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The REST server's component data routes (ComponentService) against a started server.
    /// </summary>
    public class ComponentServiceTests : IClassFixture<RestServer>
    {
        private readonly RestServer _server;

        public ComponentServiceTests(RestServer server)
        {
            _server = server;
        }

        [Fact]
        public async Task PastesComponentDataWhileNoProjectIsOpen()
        {
            var projectId = await _server.CreateProjectAsync("Press line 5");
            var componentId = await _server.AddComponentAsync(projectId, "Feeder");

            // Deleting another project closes the open one, so no project is open afterwards.
            var otherId = await _server.CreateProjectAsync("Scratch");
            using (var deleted = await _server.Client.DeleteAsync($"v2/projects/{otherId}"))
            {
                Assert.Equal(HttpStatusCode.OK, deleted.StatusCode);
            }

            using (var pasted = await _server.SendJsonAsync(HttpMethod.Put, $"v1/projects/{projectId}/components/{componentId}/data?type=CopyData", new object[0]))
            {
                Assert.Equal(HttpStatusCode.OK, pasted.StatusCode);
            }
        }
    }
}
