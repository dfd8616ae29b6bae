/*
 * Keeps one ProgressDialogViewModel holding the caption, message, percent and cancel command, and
 * shows it through a LazyProgressDialog that exists only between BeginProgressAsync and
 * EndProgressAsync. A non-null _progress marks a running progress, and calling BeginProgressAsync
 * again before EndProgressAsync throws. Update, suspend, resume and wait calls do nothing while no
 * progress runs. EndProgressAsync replaces the view model with a fresh one that keeps only the
 * cancel command and its visibility, so old text does not carry into the next run.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Workflows
{
    public class ProgressUiHandler : IProgressHandler, IProgressUpdate
    {
        private readonly IDialogService _dialogService;
        private ProgressDialogViewModel _progressDialog;
        private LazyProgressDialog _progress;
        /// <summary>
        /// Both values come from the latest BeginProgressAsync call. The delay goes to
        /// LazyProgressDialog, and the minimum visible time is used by EndProgressAsync.
        /// </summary>
        private int _delayTime;
        private int _minVisibleTime;

        public ProgressUiHandler(IDialogService dialogService)
        {
            _dialogService = dialogService;
            _progressDialog = new ProgressDialogViewModel();
        }

        public ICommand CancelCommand
        {
            get => _progressDialog.CancelCommand;
            set
            {
                _progressDialog.CancelCommand = value;
                // The cancel button shows only while a command is set, and assigning null hides it
                // again.
                _progressDialog.IsCancelCommandVisible = value != null;
            }
        }

        public async Task BeginProgressAsync(string caption, string message, double? progressPercent = null,
            int delayTime = 0, int minVisibleTime = 0)
        {
            if (_progress != null)
            {
                throw new InvalidOperationException("Progress already started!");
            }

            // A null argument leaves the view model's current value in place.
            if (caption != null)
            {
                _progressDialog.Caption = caption;
            }

            if (message != null)
            {
                _progressDialog.Message = message;
            }

            if (progressPercent != null)
            {
                _progressDialog.ProgressPercent = progressPercent.Value;
                _progressDialog.IsProgressVisible = true;
            }

            _delayTime = delayTime;
            _minVisibleTime = minVisibleTime;

            _progress = new LazyProgressDialog(_dialogService, _progressDialog, _delayTime);

            // UpdateAsync is called with all arguments null, and only when some value was
            // supplied, because the values themselves were already written to the view model
            // above.
            if (caption != null || message != null || progressPercent != null)
            {
                await _progress.UpdateAsync((string)null, (string)null, (double?)null);
            }
        }

        public Task UpdateProgressAsync(string caption, string message, double? progressPercent,
            bool? isProgressVisible = null)
        {
            if (_progress == null)
            {
                // Updates made before BeginProgressAsync or after EndProgressAsync are dropped
                // silently.
                return Task.CompletedTask;
            }


            // Only non-null arguments are applied, so passing null for any field keeps that
            // field's current value.
            return _progress.UpdateAsync(pd =>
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
                    _progressDialog.ProgressPercent = progressPercent.Value;
                }

                if (isProgressVisible != null)
                {
                    _progressDialog.IsProgressVisible = isProgressVisible.Value;
                }
            });
        }

        public (string caption, string message, double progressPercent, bool isProgressVisible) GetProgress()
        {
            return (_progressDialog.Caption, _progressDialog.Message, _progressDialog.ProgressPercent,
                _progressDialog.IsProgressVisible);
        }

        public async Task EndProgressAsync()
        {
            if (_progress == null)
            {
                return;
            }

            // KeepVisibleFor is awaited only when BeginProgressAsync was given a positive minimum
            // visible time.
            if (_minVisibleTime > 0)
            {
                await _progress.KeepVisibleFor(_minVisibleTime);
            }

            await _progress.DisposeAsync();
            // Clearing _progress lets BeginProgressAsync run again and turns update, suspend,
            // resume and wait into no-ops.
            _progress = null;

            _progressDialog = new ProgressDialogViewModel
            {
                CancelCommand = _progressDialog.CancelCommand,
                IsCancelCommandVisible = _progressDialog.IsCancelCommandVisible
            };
        }


        public Task SuspendProgressAsync()
        {
            // These return a completed task when no progress is running, so callers can suspend
            // and resume without checking first.
            return _progress?.SuspendAsync() ?? Task.CompletedTask;
        }

        public Task ResumeProgressAsync()
        {
            return _progress?.ResumeAsync() ?? Task.CompletedTask;
        }

        public Task WaitProgressAsync()
        {
            return _progress?.WaitAsync() ?? Task.CompletedTask;
        }
    }
}
