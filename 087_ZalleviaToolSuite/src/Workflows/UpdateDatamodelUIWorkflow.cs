/*
 * Adds UI to the base data-model update workflow through its hooks. PreExecuteAsync creates a lazy
 * progress dialog. Progress callbacks update it. PostExecuteAsync keeps it visible for at least a
 * second, and FinalizeAsync disposes it. Errors appear as an error message box with one OK button.
 * Every hook except PreExecuteAsync and OnErrorAsync uses _progress, so PreExecuteAsync must run
 * first.
 */
namespace Zallevia.ToolSuite.Workflows;

using System;
using System.Threading;
using System.Threading.Tasks;
using Core.Workflows;
using DialogService;
using Suite.Design;
using ToolSuite.Properties;

public class UpdateDatamodelUIWorkflow : UpdateDatamodelWorkflow
{
    private LazyProgressDialog? _progress;

    public UpdateDatamodelUIWorkflow(SystemInstances systemInstances)
        : base(systemInstances.ComponentManager, systemInstances.SettingsManager, systemInstances.DataModelRunner)
    {
        SystemInstances = systemInstances;
    }

    protected SystemInstances SystemInstances { get; }

    protected override Task<bool> PreExecuteAsync(CancellationToken ct)
    {
        _progress = new LazyProgressDialog(SystemInstances.DialogService, 0);
        return Task.FromResult(true);
    }

    protected override async Task<bool> PostExecuteAsync(CancellationToken ct)
    {
        await _progress!.KeepVisibleFor(minProgressTime: 1000); //1sec
        return true;
    }

    protected override Task FinalizeAsync(bool result)
    {
        _progress!.Dispose();
        _progress = null;
        return Task.CompletedTask;
    }

    protected override Task OnProgressAsync(string captionKey, string message, Core.Data.SuiteComponent? parameter)
    {
        // Determine which caption to use.
        string? caption = Resources.ResourceManager.GetString(captionKey) ?? captionKey;
        caption = parameter is not null ? string.Format(caption, parameter.Name) : caption;

        return _progress!.UpdateAsync(
            caption: caption,
            message: message ?? Core.Properties.Resources.SuiteCore_PleaseWait);
    }

    /// <summary>
    /// A null error becomes an empty message, the caption is empty, and the single OK button has id
    /// 0.
    /// </summary>
    protected override Task OnErrorAsync(string error)
    {
        return SystemInstances.DialogService.ShowMessageDialogAsync(
            error ?? string.Empty,
            string.Empty,
            DialogIcon.Error,
            new[] { new DialogButton("OK", 0) });
    }
}
