using Zallevia.ToolSuite.Core.FlexDoc;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;

using Newtonsoft.Json;



namespace Zallevia.ToolSuite.Core.ProjectManagement.ToolProject
{
    /// <summary>
    /// Document class for tools.
    /// </summary>
    public class ToolDocumentManager : DocumentManager<ToolDocument>
    {

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public ToolDocumentManager()
        {
            // The template decides which tool document versions can be read.
            Template = new ToolDocumentTemplate();
        }
    }
}
