/*
 * Shows a progress dialog only when work outlasts a delay in milliseconds. Updates change a
 * progress model at once, and the dialog is shown on the first update when Delay is 0 or less,
 * otherwise after the delay unless disposed first. Updates, suspend, resume, KeepVisibleFor and
 * Dispose are queued through the shared task runner via Run, whose wrappers skip the work once
 * _disposed is set.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Suite.Design
{
    public sealed class LazyProgressDialog : IDisposable
    {
        private readonly IDialogService _dialogService;
        private IProgressDialog _progress;
        private Stopwatch _watch;
        private bool _disposed;

        private Task _delayTask;
        private CancellationTokenSource _ctSource;
        private Func<Task> _resumeFunc;
        private bool _suspended;
        private readonly SynchronizedTaskRunner _taskRunner = new SynchronizedTaskRunner(
            null,
            null,
            TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
        private readonly TaskCompletionSource<bool> _disposeCompletionSource = new TaskCompletionSource<bool>();

        public LazyProgressDialog(IDialogService dialogService, int delay = 0)
        {
            _dialogService = dialogService;
            Delay = delay;
        }

        /// <summary>
        /// Uses the supplied progress model; without one, the first update creates a
        /// ProgressDialogViewModel.
        /// </summary>
        public LazyProgressDialog(IDialogService dialogService, IProgressDialog progress, int delay = 0)
        : this(dialogService, delay)
        {
            _progress = progress;
        }

        public Task UpdateAsync(Action<IProgressDialog> updateCallback)
        {
            return Run(() =>
            {
                return DoUpdateAsync(updateCallback);
            });
        }

        public Task UpdateAsync(string caption = null, string message = null, double? progressPercent = null)
        {
            return Run(() =>
            {
                return DoUpdateAsync(caption, message, progressPercent);
            });
        }

        public Task UpdateMessageAsync(string message)
        {
            return Run(() =>
            {
                // Passes the current caption along; with no model yet it is null and stays unset,
                // because null fields are skipped.
                return DoUpdateAsync(_progress?.Caption, message);
            });
        }

        public Task UpdateCaptionAsync(string caption)
        {
            return Run(() =>
            {
                return DoUpdateAsync(caption, _progress?.Message);
            });
        }

        public Task WaitAsync()
        {
            return _delayTask ?? Task.CompletedTask;
        }

        private Task DoUpdateAsync(string caption, string message, double? progressPercent = null)
        {
            return DoUpdateAsync(pd =>
            {
                if (caption != null)
                {
                    pd.Caption = caption;
                }

                if (message != null)
                {
                    pd.Message = message;
                }

                if (progressPercent != null)
                {
                    pd.ProgressPercent = (double)progressPercent;
                }
            });
        }

        private Task DoUpdateAsync(Action<IProgressDialog> updateCallback)
        {
            // Once the dialog is shown (the stopwatch exists), updates only change the model.
            if (IsProgressStarted)
            {
                updateCallback.Invoke(_progress);
                return Task.CompletedTask;
            }

            if (_progress == null)
            {
                _progress = new ProgressDialogViewModel();
            }

            // The model is updated before any show, so the dialog opens with the latest caption,
            // message and percent.
            updateCallback.Invoke(_progress);

            // A pending delayed show, or a show deferred by suspension, will use this model later,
            // so no second show is started.
            if (_delayTask != null || _resumeFunc != null)
            {
                return Task.CompletedTask;
            }

            if (Delay > 0)
            {
                _ctSource = new CancellationTokenSource();
                _delayTask = ShowProgressDialogDelayedAsync(Delay, _ctSource.Token);
                return Task.CompletedTask;
            }

            return ShowProgressDialogAsync();
        }

        private async Task ShowProgressDialogDelayedAsync(int delay, CancellationToken ct)
        {
            try
            {
                await Task.Delay(delay, ct);
                // The show is queued through Run rather than called directly, so it is ordered
                // with other calls and skipped if Dispose ran during the wait.
                await Run(ShowProgressDialogAsync, ct);
            }
            catch (OperationCanceledException)
            {
                // just do not show the progress dialog
            }
        }

        private async Task ShowProgressDialogAsync()
        {
            _delayTask = null;
            if (_suspended)
            {
                _resumeFunc = ShowProgressDialogAsync;
                return;
            }

            await _dialogService.ShowProgressDialogAsync(_progress);
            // Starting the stopwatch marks the dialog as shown for IsProgressStarted and times it
            // for KeepVisibleFor and ActiveTime.
            _watch = Stopwatch.StartNew();
        }

        public Task KeepVisibleFor(int minProgressTime)
        {
            return Run(() =>
            {
                if (!IsProgressStarted)
                {
                    return Task.CompletedTask;
                }

                // Example: minProgressTime 500 with 200 ms elapsed gives a 300 ms delay; at 500 or
                // more it returns at once, as it does when the dialog never appeared.
                var elapsedTime = _watch.ElapsedMilliseconds;
                if (elapsedTime >= minProgressTime)
                {
                    return Task.CompletedTask;
                }

                return Task.Delay((int)(minProgressTime - elapsedTime));
            });
        }

        public bool IsProgressStarted => _watch != null;

        public long ActiveTime => _watch?.ElapsedMilliseconds ?? 0;

        public int Delay { get; }

        public Task SuspendAsync()
        {
            return Run(() =>
            {
                // While suspended, updates still reach the model but a due show is parked in
                // _resumeFunc; a dialog already shown stays open.
                _suspended = true;
            });
        }

        public Task ResumeAsync()
        {
            return Run(async () =>
            {
                _suspended = false;
                if (_resumeFunc != null)
                {
                    // The field is cleared before awaiting, so a second resume cannot run the same
                    // show again.
                    var resumeFunc = _resumeFunc;
                    _resumeFunc = null;
                    await resumeFunc();
                }
            });
        }

        public void Dispose()
        {
            Run(() =>
            {
                // Set first so that queued calls running after this one are skipped by Run.
                _disposed = true;
                _suspended = false;

                if (_ctSource != null)
                {
                    // Cancelling makes a pending delayed show end silently in
                    // ShowProgressDialogDelayedAsync.
                    _ctSource.Cancel(false);
                    _ctSource.Dispose();
                    _ctSource = null;
                }

                // FireCompleted is called on the model even if the dialog was never shown.
                _progress?.FireCompleted();

                _watch?.Reset();
                _watch = null;
                _delayTask = null;
                _resumeFunc = null;
            }).ContinueWith(t =>
            {
                // completion could be wrapped with an continuation options
                // in order to attach to the main thread to prevent thread based
                // exceptions of the dispatcher object
                // This can happen if stopping the operation is by intention
                // the ct cancellation of the LazyProgressDialog is called on a background thread
                var dispatcher = System.Windows.Application.Current?.Dispatcher;
                // The continuation runs even when an earlier Dispose made this body skip, and
                // TrySetResult ignores the repeated completion.
                if (dispatcher != null)
                {
                    dispatcher.InvokeAsync(() =>
                    {
                        _disposeCompletionSource.TrySetResult(true);
                    });
                }
                else
                {
                    _disposeCompletionSource.TrySetResult(true);
                }
            });

        }

        public Task DisposeAsync()
        {
            Dispose();
            // The returned task completes after the queued cleanup and its continuation, not when
            // Dispose returns.
            return _disposeCompletionSource.Task;
        }

        private Task Run(Func<Task> asyncFunc, CancellationToken ct = default(CancellationToken))
        {
            // _disposed is checked when the queued work runs, not when it is queued.
            return _taskRunner.Run(() => _disposed ? Task.CompletedTask : asyncFunc(), ct);
        }

        private Task Run(Action action, CancellationToken ct = default(CancellationToken))
        {
            return _taskRunner.Run(() =>
            {
                if (!_disposed)
                {
                    action();
                }
            }, ct);
        }
    }
}
