using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModel.Core.DataAccess;
using Zallevia.ProjectModelView.ViewModels;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The backstage's recent projects list: entries whose file is gone leave it, cloud projects stay.
    /// </summary>
    public class RecentOpenPreviewViewModelTests
    {
        [Fact]
        public async Task RecentCloudProjectsStayWhileMissingFilesLeaveTheList()
        {
            var cloud = new Uri("https://projects.example/project/42");
            var missing = new Uri("file:///tmp/no-such-folder/missing.fpr");
            var recent = new RecentUris { Uris = { cloud, missing } };
            var sources = new SourceHandlerRepository();
            sources.RegisterProjectSourceHandler(new AnySource());
            var list = new Preview(new ProjectController(sources, recent, null, "user", "project"));

            var shown = (await list.LoadAsync()).Select(p => p.Location).ToList();

            Assert.Equal(new[] { cloud }, shown);
            Assert.Equal(new[] { cloud }, recent.Uris);
        }

        private sealed class Preview : RecentOpenPreviewViewModel
        {
            public Preview(ProjectController controller) : base(null, controller, null, null)
            {
            }

            public Task<IEnumerable<ProjectDescriptor>> LoadAsync() => LoadProjectDescriptorsAsync();
        }

        private sealed class RecentUris : IRecentProjectsProvider
        {
            public List<Uri> Uris { get; } = new List<Uri>();
            public IEnumerable<Uri> LoadRecentProjectUris() => Uris.ToList();
            public void AddRecentProjectUri(Uri projectUri) => Uris.Add(projectUri);
            public void RemoveRecentProjectUri(Uri projectUri) => Uris.Remove(projectUri);
        }

        private sealed class AnySource : IProjectSourceHandler
        {
            public bool IsCompatibleUriPattern(Uri uri) => true;
            public Task<ProjectDescriptor> GetProjectDescriptorAsync(Uri location) => Task.FromResult(new ProjectDescriptor(location, "project"));
            public bool CanLoadFromUri(Uri uri) => throw new NotSupportedException();
            public Task SaveProjectAsAsync(Project project, Uri newLocation) => throw new NotSupportedException();
            public Task SaveProjectAsync(Project project) => throw new NotSupportedException();
            public Task<Project> LoadProjectAsync(Uri projectLocation) => throw new NotSupportedException();
            public Task<IEnumerable<ProjectDescriptor>> GetMultipleProjectDescriptorsAsync(Uri location) => throw new NotSupportedException();
            public Task<IProjectMetadata> LoadProjectMetadataAsync(Uri location) => throw new NotSupportedException();
            public void CloseProject(Project project) => throw new NotSupportedException();
            public void CleanUp() => throw new NotSupportedException();
            public Task DeleteProjectAsync(Uri location) => throw new NotSupportedException();
            public ProjectDestinationStatus GetProjectDestinationStatus(Uri projectLocation) => throw new NotSupportedException();
        }
    }
}
