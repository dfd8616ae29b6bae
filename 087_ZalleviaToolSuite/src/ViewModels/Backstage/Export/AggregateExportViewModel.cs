/*
 * Adds a backstage export entry that sends the selected components to an aggregate export workflow
 * and always asks for a single output file. The base class receives a resource caption and a
 * serialization descriptor. Export builds the workflow from the shared system instances and awaits
 * it.
 */
namespace Zallevia.ToolSuite.ViewModels.Backstage.Export;

using System.Linq;
using Core.Data;
using Zallevia.CustomWindow.BackstageViewModels;
using ComponentData.Contract;
using ToolManagement;
using Workflows;
using AutomationIds = ToolSuite.AutomationIds;

internal class AggregateExportViewModel : ExportViewModelBase
{
    public AggregateExportViewModel(SystemInstances systemInstances, BackstageViewModel? backstageViewModel)
        : base(ToolSuite.Properties.Resources.Suite_SiemensDbInfo, SerializationDescriptor.SiemensDb1500,
            systemInstances, backstageViewModel)
    {
        AutomationId = AutomationIds.BackstageAutomationIds.ExportAggregateId;
    }

    /// <summary>
    /// This value is passed to the workflow as its single-file flag.
    /// </summary>
    protected override bool SingleExportFile => true;

    protected override async void Export()
    {
        ToolServiceLocator toolServiceLocator = _systemInstances.Get<ToolServiceLocator>();
        // Copies the current selection into an array so the workflow works on the components
        // chosen when export started.
        SuiteComponent[] components = SelectedComponents.Select(vm => vm.Component).ToArray();
        AggregateExportUIWorkflow workflow = new(
            _systemInstances.DialogService,
            _systemInstances.ProjectController,
            toolServiceLocator,
            components,
            Caption,
            SingleExportFile);
        await workflow.ExecuteAsync();
    }
}
