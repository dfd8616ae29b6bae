using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.ProjectManagement.ComponentProject;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using Zallevia.ToolSuite.Core.ProjectManagement.SuiteProject;
using Zallevia.ToolSuite.Core.ProjectManagement.ToolProject;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    public interface IProjectSourceHandler
    {
        bool IsCompatibleUriPattern(Uri uri);
        bool CanLoadFromUri(Uri uri);
        Task SaveProjectAsAsync(Project project, Uri newlocation);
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
