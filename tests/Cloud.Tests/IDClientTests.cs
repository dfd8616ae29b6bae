using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.ID.ClientLib;
using Zallevia.ID.Contract;

namespace Cloud.Tests
{
    /// <summary>Part 139 (ID client) with 179 (contract) against the update-service stand-in.</summary>
    public class IDClientTests : IClassFixture<StandInFixture>
    {
        private static readonly string SuiteType = "a11ce000-0000-4000-8000-000000000001";
        private static readonly string SuiteItem = "c0ffee00-0000-4000-8000-000000000001";
        private readonly StandInFixture _fx;

        public IDClientTests(StandInFixture fx)
        {
            _fx = fx;
        }

        private IDClient NewClient()
        {
            var client = new IDClient();
            client.Init(new Uri(_fx.BaseUri, "id/"), new AutodetectWebProxy(), TimeSpan.FromSeconds(10), "token-1");
            return client;
        }

        private static List<Configuration> Installed(ConfigurationType type, string key, string version)
        {
            return new List<Configuration>
            {
                new Configuration { Type = type, Configurations = new List<ConfigurationItem> { new ConfigurationItem { Key = key, Value = version } } }
            };
        }

        [Fact]
        public async Task Job_AsksForAvailableUpdatesAndPreparesTheDownload()
        {
            var client = NewClient();
            var availability = await client.AvailabilityHandler.PostJobAsync(Installed(ConfigurationType.AutomationSuiteApplication, SuiteType, "3.1.0"), CancellationToken.None);
            Assert.Equal(JobType.AvailabilityJob, availability.Type);
            Assert.Equal(JobStatus.READY, availability.Status);

            var update = Assert.Single(await client.AvailabilityHandler.GetJobContentAsync(availability.Id, CancellationToken.None));
            Assert.Equal(new Version(3, 2, 0), update.Version);
            Assert.Equal(Guid.Parse(SuiteItem), update.Id);
            Assert.Equal("en-US", update.Language.Name);

            var job = await client.UpdateHandler.PostJobAsync(Installed(ConfigurationType.UpdateRequestApplication, SuiteItem, "3.2.0"), CancellationToken.None);
            var content = await client.UpdateHandler.GetJobContentAsync(job.Id, CancellationToken.None);
            Assert.Equal("update-" + job.Id + ".pkg", content.BlobName);
            Assert.Equal(_fx.BaseUri.Host, content.Uri.Host);
            Assert.True(_fx.Server.State.Blobs.ContainsKey(content.BlobName));
        }

        [Fact]
        public async Task JobContent_UpdateWithoutDependencies_GivesNoDependencies()
        {
            using (var server = new OneRequestServer("[{\"itemId\":\"" + SuiteItem + "\",\"version\":\"3.2.0\"}]"))
            {
                var client = new IDClient();
                client.Init(server.BaseUri, new AutodetectWebProxy(), TimeSpan.FromSeconds(10), "token-1");
                var update = Assert.Single(await client.AvailabilityHandler.GetJobContentAsync(1, CancellationToken.None));
                Assert.Equal(new Version(3, 2, 0), update.Version);
                Assert.Empty(update.Dependencies);
            }
        }

        [Fact]
        public async Task UpToDateConfiguration_GivesNoContentError()
        {
            var client = NewClient();
            var job = await client.AvailabilityHandler.PostJobAsync(Installed(ConfigurationType.AutomationSuiteApplication, SuiteType, "3.2.0"), CancellationToken.None);
            var error = await Assert.ThrowsAsync<HttpRequestException>(() => client.AvailabilityHandler.GetJobContentAsync(job.Id, CancellationToken.None));
            Assert.Equal("No Content", error.Message);
        }

        [Fact]
        public async Task DeletedJob_IsGoneFromListAndLookup()
        {
            var client = NewClient();
            var job = await client.UpdateHandler.PostJobAsync(Installed(ConfigurationType.UpdateRequestApplication, SuiteItem, "3.2.0"), CancellationToken.None);
            Assert.Contains(await client.UpdateHandler.GetJobsAsync(CancellationToken.None), j => j.Id == job.Id);

            await client.UpdateHandler.DeleteJobAsync(job.Id, CancellationToken.None);
            Assert.DoesNotContain(await client.UpdateHandler.GetJobsAsync(CancellationToken.None), j => j.Id == job.Id);
            await Assert.ThrowsAsync<HttpRequestException>(() => client.UpdateHandler.GetJobAsync(job.Id, CancellationToken.None));
        }
    }
}
