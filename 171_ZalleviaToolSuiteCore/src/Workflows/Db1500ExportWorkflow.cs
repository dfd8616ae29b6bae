/*
 * Exports components through the aggregate export workflow, fixed to the SiemensDb1500
 * serialization descriptor.
 */
using Zallevia.Tool.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Properties;
using static Zallevia.ToolSuite.SDK.Extensions;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class Db1500ExportWorkflow : AggregateExportWorkflow
    {
        /// <summary>
        /// Only the descriptor is fixed here; the file path stays optional and is passed on as
        /// given.
        /// </summary>
        public Db1500ExportWorkflow(IProjectManager projectManager, IToolServiceLocator toolServiceLocator, SuiteComponent[] components, string filePath = null) : base(projectManager, toolServiceLocator, components, SerializationDescriptor.SiemensDb1500, filePath)
        {
        }
    }
}
