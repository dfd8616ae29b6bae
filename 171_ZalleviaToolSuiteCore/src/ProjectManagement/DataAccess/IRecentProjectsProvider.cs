using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    /// <summary>
    /// The recent-projects list of 198 (Zallevia.ProjectModel.Core) under the name the project management here uses for it.
    /// </summary>
    public interface IRecentProjectsProvider : Zallevia.ProjectModel.Core.DataAccess.IRecentProjectsProvider
    {
        /// <summary>
        /// The descriptors of the recent projects that a registered source handler can open.
        /// </summary>
        Task<IEnumerable<ProjectDescriptor>> GetRecentProjectsAsync();
    }
}
