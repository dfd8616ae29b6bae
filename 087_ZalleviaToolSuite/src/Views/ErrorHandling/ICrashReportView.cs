namespace Zallevia.ToolSuite.Views.ErrorHandling;

using NBug.Events;

/// <summary>
/// An interface for crash report views.
/// </summary>
public interface ICrashReportView
{
    /// <summary>
    /// Gets a value indicating whether the error report has been created.
    /// </summary>
    bool ErrorReportCreated { get; }

    /// <summary>
    /// Receives the crash data from NBug before the dialog is shown.
    /// </summary>
    void SetErrorDetails(CustomUIEventArgs customUiEventArgs);

    /// <summary>
    /// Shows the view modally; null means it closed without a choice.
    /// </summary>
    bool? ShowDialog();
}
