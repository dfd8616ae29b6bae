using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.SuiteUI.PlugInSide.Dialog
{
    /// <summary>
    /// The plug-in side progress dialog: the host shows it until it has completed; cancelling runs the plug-in's cancel
    /// action.
    /// </summary>
    // The drives UI (067) shows one for the progress its logic requests and completes it when the logic reports
    // completion.
    public class ProgressDialog : IProgressDialog
    {
        private readonly Action _cancelAction;
        private string _caption;
        private string _message;
        private bool _isProgressVisible;
        private double _progressPercent;
        private bool _isCancelPossible;
        private bool _hasCompleted;

        public ProgressDialog(Action cancelAction = null)
        {
            _cancelAction = cancelAction;
        }

        public event EventHandler Completed;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Caption { get => _caption; set => Set(ref _caption, value); }

        public string Message { get => _message; set => Set(ref _message, value); }

        public bool IsProgressVisible { get => _isProgressVisible; set => Set(ref _isProgressVisible, value); }

        public double ProgressPercent { get => _progressPercent; set => Set(ref _progressPercent, value); }

        public bool IsCancelPossible { get => _isCancelPossible; set => Set(ref _isCancelPossible, value); }

        /// <summary>
        /// Setting it raises <see cref="Completed"/> when it becomes true.
        /// </summary>
        public bool HasCompleted
        {
            get => _hasCompleted;
            set
            {
                var completes = value && !_hasCompleted;
                Set(ref _hasCompleted, value);
                if (completes)
                {
                    Completed?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public void CancelProgress()
        {
            _cancelAction?.Invoke();
        }

        /// <summary>
        /// Raises <see cref="Completed"/> on a worker thread (the host closes the dialog on it).
        /// </summary>
        public Task FireCompletedAsync() => Task.Run(() => Completed?.Invoke(this, EventArgs.Empty));

        public void Dispose()
        {
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
