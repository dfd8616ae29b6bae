using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// Loads, saves and deletes projects at the locations whose pattern it accepts.
    /// </summary>
    public interface IProjectSourceHandler
    {
        bool IsCompatibleUriPattern(Uri uri);

        bool CanLoadFromUri(Uri uri);

        Task SaveProjectAsAsync(Project project, Uri newLocation);

        Task SaveProjectAsync(Project project);

        Task<Project> LoadProjectAsync(Uri projectLocation);

        Task<IEnumerable<ProjectDescriptor>> GetMultipleProjectDescriptorsAsync(Uri location);

        Task<ProjectDescriptor> GetProjectDescriptorAsync(Uri location);

        Task<IProjectMetadata> LoadProjectMetadataAsync(Uri location);

        void CloseProject(Project project);

        void CleanUp();

        Task DeleteProjectAsync(Uri location);

        ProjectDestinationStatus GetProjectDestinationStatus(Uri projectLocation);
    }
}
