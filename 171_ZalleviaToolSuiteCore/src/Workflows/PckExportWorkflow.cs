/*
 * Export workflow fixed to the ZalleviaPck serialization descriptor; all behaviour comes from
 * ExportWorkflowBase, and this constructor only forwards the managers, components and optional
 * target path or folder.
 */
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class PckExportWorkflow : ExportWorkflowBase
    {
        public PckExportWorkflow(IProjectManager projectManager, IToolServiceLocator toolServiceLocator, SuiteComponent[] components, string filePath = null,
            string folder = null)
            : base(projectManager, toolServiceLocator, components, SerializationDescriptor.ZalleviaPck, filePath, folder)
        {
        }
    }
}
