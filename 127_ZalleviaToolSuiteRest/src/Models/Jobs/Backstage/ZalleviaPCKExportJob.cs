/*
 * Exports suite components in the PCK format on top of the shared export sequence. It builds a
 * PckExportWorkflow and keeps only components that can produce the serialization descriptor's
 * format, judged either by their tool's data serializer or by an ExportFormats parameter.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolManagement;
using System.Linq;
using log4net;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Backstage
{
    public class ZalleviaPCKExportJob : ExportJobBase
    {
        public ZalleviaPCKExportJob(SystemInstancesBase systemInstancesBase,
            SerializationDescriptor serializationDescriptor, IProjectManager projectManager,
            IToolServiceLocator toolServiceLocator, SuiteComponent[] suiteComponents, string folderPath, ILog logger) : base(
                systemInstancesBase,serializationDescriptor, projectManager, toolServiceLocator, suiteComponents, folderPath,
                logger)
        {

        }

        /// <summary>
        /// The base trims the leading dot, so exported files end in .pck.
        /// </summary>
        protected override string Extension => ".pck";

        protected override ExportWorkflowBase CreateWorkflow(string filePath, string folderPath)
        {
            // _suiteComponents already holds the filtered array when the base Run calls this.
            return new PckExportWorkflow(_projectManager, _toolServiceLocator, _suiteComponents, filePath, folderPath);
        }

        protected override SuiteComponent[] FilterComponents(SuiteComponent[] components)
        {
            return components.Where(
                c=>
                {
                    _logger.Info("Checking plug-in instance");
                    // When the tool exists it decides on its own: its serializer must be present
                    // and accept the descriptor, and the ExportFormats parameters below are not
                    // consulted.
                    if (_systemInstancesBase.ComponentManager.IsComponentToolCreated(c))
                    {
                        var serializer = c.GetService<IDataSerializer>();
                        _logger.Info("Checking if data serializer is available and serialization is supported");
                        return serializer != null && serializer.CanSerialize(_serializationDescriptor);
                    }

                    // Don't bother to create the component-tool only to look for the ExportFormat parameter
                    _logger.Info("Checking the 'ExportFormats' parameter of component/main engineering component/main engineering product");
                    // Checked in order: the component, its main engineering component, then that
                    // component's product. The first match wins, and a null link counts as no
                    // match.
                    return SupportsExportFormat(c) ||
                           SupportsExportFormat(c.MainEngineeringComponent) ||
                           SupportsExportFormat(c.MainEngineeringComponent?.Product);
                })
            .ToArray();
        }

        private bool SupportsExportFormat(IItemBase item)
        {
            // A null item makes the whole conditional chain null, so the method returns false.
            var exportFormats = item?.ParameterSet.GetValue<string>(ParameterName.ExportFormats);
            if (exportFormats == null)
                return false;

            // The value is split on semicolons and compared exactly and case-sensitively, with no
            // trimming. For example, with Format fmtB, "fmtA;fmtB" matches but "fmtA; fmtB" does
            // not, because of the leading space.
            return exportFormats.Split(';').Any(exportFormat => exportFormat == _serializationDescriptor.Format);
        }
    }
}
