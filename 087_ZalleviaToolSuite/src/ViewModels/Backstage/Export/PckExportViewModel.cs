/*
 * A backstage export entry that writes the chosen components in the ZalleviaPck format. Export
 * collects the Component of every selected item and starts a PckExportWorkflow with the project
 * manager and the tool service locator.
 */
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Export
{
    /// <summary>
    /// This ViewModel provides a User interface to export the software configuration of the selected component
    /// to a *.pck-File in the ComponentData-format.
    /// </summary>
    internal class PckExportViewModel : ExportViewModelBase
    {
        public PckExportViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel) : base(Resources.Suite_ZalleviaPckInfo, SerializationDescriptor.ZalleviaPck, systemInstances, backstageViewModel)
        {
            AutomationId = BackstageAutomationIds.ExportPckId;
        }

        protected override void Export()
        {
            IToolServiceLocator serviceLocator = _systemInstances.Get<IToolServiceLocator>();
            // The array is taken at this moment, so later changes to the selection do not affect a
            // running export.
            var pckComponents = SelectedComponents.Select(vm => vm.Component).ToArray();
            var exportWorkflow = new PckExportWorkflow(_systemInstances.ProjectManager, serviceLocator, pckComponents, null, null);
            // The task is passed to ApplyExceptionHandler instead of being awaited, so Export
            // returns before the export ends.
            exportWorkflow.ExecuteAsync().ApplyExceptionHandler();
        }
    }
}
