using Zallevia.ToolSuite.Core.FlexDoc;

namespace Zallevia.ToolSuite.Core.ProjectManagement.ToolProject
{
    /// <summary>
    /// Document template for tool.
    /// </summary>
    public class ToolDocumentTemplate : JsonDocumentTemplate<ToolDocument>
    {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public ToolDocumentTemplate()
        {
            // The only registered tool format is "0.01".
            RegisterDocument("0.01", new ToolDocumentV001());
        }
    }
}
