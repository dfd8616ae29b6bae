using Zallevia.ToolSuite.Core.FlexDoc;

namespace Zallevia.ToolSuite.Core.ProjectManagement.SuiteProject
{
    /// <summary>
    /// Document class for project.
    /// </summary>
    public class ProjectDocumentManager : DocumentManager<ProjectDocument>
    {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public ProjectDocumentManager()
        {
            // The template decides which project document versions can be read.
            Template = new ProjectDocumentTemplate();
        }
    }
}
