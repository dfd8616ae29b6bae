/*
 * Specializes the shared export job for L5X output. It supplies the file extension and creates an
 * L5X export workflow from the project manager, tool service locator, selected components, file
 * path and folder path. Everything else is inherited from the base job.
 */
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using log4net;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Backstage
{
    internal class RockwellL5XExport : ExportJobBase
    {
        public RockwellL5XExport(SystemInstancesBase systemInstancesBase, SerializationDescriptor serializationDescriptor, IProjectManager projectManager, IToolServiceLocator toolServiceLocator, Core.Data.SuiteComponent[] suiteComponents, string folderPath, ILog logger) : base(systemInstancesBase, serializationDescriptor, projectManager, toolServiceLocator, suiteComponents, folderPath, logger)
        {
        }

        /// <summary>
        /// The extension includes the leading dot.
        /// </summary>
        protected override string Extension => ".l5x";

        protected override ExportWorkflowBase CreateWorkflow(string filePath, string folderPath)
        {
            // Both the file path and the folder path are forwarded to the workflow.
            return new L5XExportWorkflow(_projectManager, _toolServiceLocator, _suiteComponents, filePath, folderPath);
        }
    }
}
