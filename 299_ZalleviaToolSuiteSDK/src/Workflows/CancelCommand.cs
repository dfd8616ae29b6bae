using System;
using System.Threading;
using System.Windows.Input;

namespace Zallevia.ToolSuite.SDK.Workflows
{
    /// <summary>
    /// Cancels the workflow's token source (the install workflows hand it to their progress view); it can run until the
    /// token is cancelled.
    /// </summary>
    public class CancelCommand : ICommand
    {
        private readonly CancellationTokenSource _cancellationTokenSource;

        public CancelCommand(CancellationTokenSource cancellationTokenSource)
        {
            _cancellationTokenSource = cancellationTokenSource;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => !_cancellationTokenSource.IsCancellationRequested;

        public void Execute(object parameter)
        {
            if (!CanExecute(parameter))
                return;
            _cancellationTokenSource.Cancel();
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
