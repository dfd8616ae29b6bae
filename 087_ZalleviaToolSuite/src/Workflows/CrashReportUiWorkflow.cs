/*
 * Shows the suite's own crash report view in place of NBug's dialog and turns the user's answer
 * into NBug's send decision. PreExecuteAsync subscribes to NBug's static CustomUIEvent, and the
 * handler unsubscribes on its first call, so the view opens at most once per subscription. A
 * report is sent only when the dialog returns true and the view reports that an error report was
 * created.
 */
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Core.Workflows.ErrorHandling;
using Zallevia.ToolSuite.Views.ErrorHandling;
using NBug.Core.UI;
using NBug.Events;

namespace Zallevia.ToolSuite.Workflows;

public class CrashReportUiWorkflow : CrashReportWorkflow
{
    private readonly ICrashReportView _crashReportView;

    public CrashReportUiWorkflow(ICrashReportService crashReportService, DefaultNBugSettings settings,
        ICrashReportExceptionFactory exceptionFactory, ICrashReportView crashReportView)
        : base(crashReportService, settings, exceptionFactory)
    {
        _crashReportView = crashReportView;
    }

    protected override Task<bool> PreExecuteAsync(CancellationToken ct)
    {
        // Removing first keeps a repeated PreExecuteAsync from attaching the handler twice;
        // removing a handler that isn't attached does nothing.
        NBug.Settings.CustomUIEvent -= OnCustomUiEvent;
        NBug.Settings.CustomUIEvent += OnCustomUiEvent;
        return base.PreExecuteAsync(ct);
    }

    private void OnCustomUiEvent(object sender, CustomUIEventArgs customUiEventArgs)
    {
        NBug.Settings.CustomUIEvent -= OnCustomUiEvent;
        var result = ShowCrashReportView(customUiEventArgs);
        // NBug continues its own execution flow and receives the send choice made in the view.
        customUiEventArgs.Result = new UIDialogResult(ExecutionFlow.ContinueExecution, result);
    }
    
    private SendReport ShowCrashReportView(CustomUIEventArgs customUiEventArgs)
    {
        _crashReportView.SetErrorDetails(customUiEventArgs);
        var dialogResult = _crashReportView.ShowDialog();
        // A null or false dialog result, or a view that created no report, both lead to DoNotSend.
        if (!_crashReportView.ErrorReportCreated || dialogResult != true)
        {
            return SendReport.DoNotSend;
        }

        return SendReport.Send;
    }
}
