using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The REST server's jobs through its routes, against one started server (its bootstrapper, catalog, projects,
    /// options and job service).
    /// </summary>
    public class RestServerTests : IClassFixture<RestServer>
    {
        private static readonly Guid EchoToolGuid = new Guid("3d5a1f0e-6b0c-4a55-9a6b-1c0a7e2f4d11");
        private readonly RestServer _server;

        public RestServerTests(RestServer server)
        {
            _server = server;
        }

        [Fact]
        public async Task StartsOnTheGivenPortAndListsTheInstalledToolsProducts()
        {
            Assert.Contains($"Server is up and running at http://localhost:{_server.Port}/", _server.Output);

            var product = (await _server.GetJsonAsync("v1/products")).Single();

            Assert.Equal("ECHO-1", (string)product["OrderCode"]);
            Assert.Equal("4711", (string)product["PartNumber"]);
            Assert.Equal(EchoToolGuid, (Guid)product["ToolGuid"]);
            Assert.Equal("1.0", (string)product["Version"]);
        }

        [Fact]
        public async Task CreatesAProjectAndAddsAComponentOfTheCatalogToIt()
        {
            JToken project;
            using (var created = await _server.SendJsonAsync(HttpMethod.Post, "v2/projects", new { Description = "Press line 4" }))
            {
                Assert.Equal(HttpStatusCode.OK, created.StatusCode);
                project = JToken.Parse(await created.Content.ReadAsStringAsync());
            }

            var id = (string)project["Id"];
            var listed = (await _server.GetJsonAsync("v2/projects")).Single(p => (string)p["Id"] == id);
            Assert.Equal("Press line 4", (string)listed["Description"]);
            Assert.Equal($"http://localhost:{_server.Port}/api/v1.0/projects/{id}/components", (string)listed["Links"]["components"]);

            using (var added = await _server.SendJsonAsync(HttpMethod.Post, $"v2/projects/{id}/components", new { ComponentName = "Feeder", OrderCode = "ECHO-1" }))
            {
                Assert.Equal(HttpStatusCode.OK, added.StatusCode);
            }

            using (var unknown = await _server.SendJsonAsync(HttpMethod.Post, $"v2/projects/{id}/components", new { ComponentName = "Nothing", OrderCode = "NONE-9" }))
            {
                Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
            }

            var component = (await _server.GetJsonAsync($"v2/projects/{id}/components")).Single();
            Assert.Equal("Feeder", (string)component["Name"]["Localization"]);
            Assert.Equal(EchoToolGuid, (Guid)component["ToolGuid"]);
            Assert.Equal(1, (int)(await _server.GetJsonAsync($"v2/projects/{id}"))["ComponentCount"]);
        }

        [Fact]
        public async Task ChangesTheDefaultProjectPathAndServesOptionsOnlyInVersion2()
        {
            var path = System.IO.Path.Combine(_server.Home, "plants");
            System.IO.Directory.CreateDirectory(path);

            using (var changed = await _server.SendJsonAsync(HttpMethod.Put, "v2/options", new { DefaultProjectPath = path }))
            {
                Assert.Equal(HttpStatusCode.OK, changed.StatusCode);
            }

            Assert.Equal(path, (string)(await _server.GetJsonAsync("v2/options"))["DefaultProjectPath"]);
            using (var version1 = await _server.Client.GetAsync("v1/options"))
            {
                Assert.Equal(HttpStatusCode.NotFound, version1.StatusCode);
            }
        }

        [Fact]
        public async Task RunsTheNetworkScanAsAJobThatEndsWithoutTheDeviceServicesUnderMono()
        {
            JToken job;
            using (var scheduled = await _server.SendJsonAsync(HttpMethod.Post, "v2/jobs/scanEthernet", null))
            {
                Assert.Equal(HttpStatusCode.OK, scheduled.StatusCode);
                job = JToken.Parse(await scheduled.Content.ReadAsStringAsync());
            }

            Assert.Equal("Scan", (string)job["JobType"]);
            var ended = await _server.WaitForJobAsync((string)job["Links"]["job"]);

            // The device services extension (251) is a plug-in, which Mono cannot activate: the scan job fails there.
            Assert.Equal("Failed", (string)ended["State"]["Status"]);
            Assert.Contains("The scan service is not available.", (string)ended["State"]["Message"]);
            var result = await _server.GetJsonAsync((string)job["Links"]["result"]);
            Assert.Equal("The job failed and yields no result.", (string)result["Message"]);
        }
    }

    /// <summary>
    /// The stop job of a server of its own: it signals the program, which turns the hotspot off and ends.
    /// </summary>
    public class RestServerStopTests
    {
        [Fact]
        public async Task StopJobEndsTheProgram()
        {
            using (var server = new RestServer())
            {
                using (var stopped = await server.SendJsonAsync(HttpMethod.Post, "v2/jobs/stopServer", null))
                {
                    Assert.Equal(HttpStatusCode.OK, stopped.StatusCode);
                }

                Assert.True(server.Process.WaitForExit(60000), server.Output);
                Assert.Equal(0, server.Process.ExitCode);
                Assert.Contains("Hotspot is turned off", server.Output);
            }
        }
    }
}
