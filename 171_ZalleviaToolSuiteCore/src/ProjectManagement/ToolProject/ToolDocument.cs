/*
 * Abstract base for tool documents, adding nothing to ProjectElementDocument.
 */
namespace Zallevia.ToolSuite.Core.ProjectManagement.ToolProject
{
    public abstract class ToolDocument : ProjectModelBase.ProjectElementDocument
    {
        protected ToolDocument()
        {
        }
    }
}
