using Zallevia.ToolSuite.Core.FlexDoc;

namespace Zallevia.ToolSuite.Core.ProjectManagement.SuiteProject
{
    /// <summary>
    /// Document template for project.
    /// </summary>
    public class ProjectDocumentTemplate : JsonDocumentTemplate<ProjectDocument>
    {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public ProjectDocumentTemplate()
        {
            // Both "0.03" and "2.00" files are readable; ProjectDocumentV200 can take over the
            // contents of a V003 document.
            RegisterDocument("0.03", new ProjectDocumentV003());
            RegisterDocument("2.00", new ProjectDocumentV200());
        }
    }
}
