/*
 * Specializes the shared export job for DB output. It supplies the extension, marks the export as
 * supporting a single component only, and creates a DB export workflow from the project manager,
 * tool service locator, components and file path.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using log4net;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Backstage
{
    internal class SiemensDBExportJob : ExportJobBase
    {
        public SiemensDBExportJob(SystemInstancesBase systemInstancesBase, SerializationDescriptor serializationDescriptor, IProjectManager projectManager, IToolServiceLocator toolServiceLocator, Core.Data.SuiteComponent[] suiteComponents, string folderPath, ILog logger) : base(systemInstancesBase, serializationDescriptor, projectManager, toolServiceLocator, suiteComponents, folderPath, logger)
        {
        }

        /// <summary>
        /// Setting this override to true marks this export type as single-component only.
        /// </summary>
        protected override bool OnlySupportsSingleComponentExport => true;

        protected override string Extension => ".db";

        protected override ExportWorkflowBase CreateWorkflow(string filePath, string folderPath)
        {
            // Unlike the folder-based exports, only the file path is forwarded; folderPath is not
            // passed to this workflow.
            return new Db1500ExportWorkflow(_projectManager, _toolServiceLocator, _suiteComponents, filePath);
        }
    }
}
