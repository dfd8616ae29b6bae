/*
 * Connects the workflow that adds Codesys devices to projects to the UI. The base handler is built
 * from the system's component manager and data model runner. Error, warning and info messages are
 * shown through the dialog service, and other severities go to the base implementation. Data-model
 * updates run through a fresh UpdateDatamodelUIWorkflow that carries the requested connections.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.ComponentData;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.Workflows.Base;
using IDialogService = Zallevia.DialogService.IDialogService;
using DialogIcon = Zallevia.DialogService.DialogIcon;
using DialogButtons = Zallevia.Suite.Design.DialogButtons;

namespace Zallevia.ToolSuite.Workflows;

internal class AddCodesysDevicesToProjectsUIWorkflowHandler : AddCodesysDevicesToProjectsWorkflowHandler
{
    private readonly IDialogService _dialogService;
    private readonly SystemInstances _systemInstances;

    public AddCodesysDevicesToProjectsUIWorkflowHandler(SystemInstances systemInstances) : base(
        (Core.Managers.Component.ComponentManager)systemInstances.ComponentManager, systemInstances.DataModelRunner)
    {
        _systemInstances = systemInstances;
        _dialogService = systemInstances.DialogService;
    }

    /// <summary>
    /// Handle message with respect to given severity.
    /// </summary>
    public override Task<int> HandleMessage(string message, string caption, SeverityLevel severity)
    {
        switch (severity)
        {
            case SeverityLevel.Error:
                return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Error, DialogButtons.Ok);
            case SeverityLevel.Warning:
                return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Warning, DialogButtons.Ok);
            case SeverityLevel.Info:
                return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Information, DialogButtons.Ok);
            case SeverityLevel.Success:
            default:
                // Success and unlisted severities fall through to the base handler's behaviour
                // instead of showing a dialog.
                return base.HandleMessage(message, caption, severity);
        }
    }

    public override Task<bool> UpdateDataModel(List<(Connector Source, Connector Target)> connectionsToAdd)
    {
        // A new workflow is created for each call and given the source–target connector pairs to
        // add; its ExecuteAsync task, with its bool result, is returned to the caller unchanged.
        var workflow = new UpdateDatamodelUIWorkflow(_systemInstances)
        {
            ConnectionsToAdd = connectionsToAdd
        };
        return workflow.ExecuteAsync();
    }
}
