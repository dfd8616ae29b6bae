/*
 * Drives one progress dialog per begin/end cycle for workflows. BeginProgressAsync builds the
 * dialog view model and wraps it in a LazyProgressDialog with the given delay. UpdateProgressAsync
 * forwards new text and percentage to that wrapper. EndProgressAsync can keep the dialog visible
 * for a minimum time, then disposes it and clears the state so a new cycle can start. Callers must
 * begin before they update.
 */
namespace Zallevia.ToolSuite.Workflows.Handler;

using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DialogService;
using SDK.Workflows;
using Suite.Design;
using Task = System.Threading.Tasks.Task;

/// <summary>
/// User interface progress handler for workflows.
/// </summary>
public class ProgressUiHandler : IProgressHandler
{
    private readonly IDialogService _dialogService;
    private ProgressDialogViewModel? _progressDialog;
    private LazyProgressDialog? _progress;
    private int _minVisibleTime;

    /// <summary>
    /// Initializes a new instance of the <see cref="ProgressUiHandler"/> class.
    /// </summary>
    /// <param name="dialogService">The dialog service.</param>
    public ProgressUiHandler(IDialogService dialogService)
    {
        _dialogService = dialogService;
    }

    /// <inheritdoc/>
    public Task BeginProgressAsync(
        Func<string?>? getCaption = null,
        Func<string?>? getMessage = null,
        double? progressPercent = null,
        int delayTime = 0,
        int minVisibleTime = 0,
        ICommand? cancelCommand = null)
    {
        // A second begin without an end in between throws, because EndProgressAsync is what clears
        // this field.
        if (_progressDialog is not null)
        {
            throw new InvalidOperationException("BeginProgressAsync() can be called only once!!!");
        }

        string? caption = getCaption?.Invoke();
        string? message = getMessage?.Invoke();
        // The progress bar shows only when a percentage is given, and the cancel button only when
        // a command is given.
        _progressDialog = new ProgressDialogViewModel
        {
            Caption = caption,
            Message = message,
            IsProgressVisible = progressPercent.HasValue,
            ProgressPercent = progressPercent ?? 0,
            IsCancelCommandVisible = cancelCommand != null,
            CancelCommand = cancelCommand
        };

        _progress = new LazyProgressDialog(_dialogService, _progressDialog, delayTime);
        // Stored for EndProgressAsync, which applies the minimum display time.
        _minVisibleTime = minVisibleTime;

        // in case there is no text or progress information given,
        // don't bother showing the progress dialog with an void message
        if (caption == null && message == null && progressPercent == null)
        {
            return Task.CompletedTask;
        }

        // return update procedure to show progress dialog between empty texts
        return _progress.UpdateAsync(null, null);
    }

    /// <inheritdoc/>
    public Task UpdateProgressAsync(Func<string?>? getCaption, Func<string?>? getMessage, double? progressPercent = null)
    {
        // Requires an earlier BeginProgressAsync; without one, _progress is null and this call
        // throws.
        return _progress!.UpdateAsync(
                getCaption?.Invoke(),
                getMessage?.Invoke(),
                progressPercent);
    }

    /// <inheritdoc/>
    public (string? caption, string? message, double progressPercent) GetProgress()
    {
        // Reads the field once, so the null check and the tuple use the same instance. With no
        // active dialog the result is (null, null, 0).
        var progressDialog = _progressDialog;
        return progressDialog is null ? default : (progressDialog.Caption, progressDialog.Message, progressDialog.ProgressPercent);
    }

    /// <inheritdoc/>
    public async Task EndProgressAsync()
    {
        // Ending without a begin, or ending twice, does nothing.
        if (_progress is null)
        {
            return;
        }

        // Zero or a negative value skips the wait and the dialog is disposed at once.
        if (_minVisibleTime > 0)
        {
            await _progress.KeepVisibleFor(_minVisibleTime);
        }

        _progress?.Dispose();
        _progress = null;
        _progressDialog = null;
    }
}
