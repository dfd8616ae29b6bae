using System;
using System.Windows.Input;

namespace Zallevia.Theme.Infrastructure
{
    // Used by the view models throughout (012, 087, 209, ...): new RelayCommand(execute[, canExecute]),
    // RaiseCanExecuteChanged().

    /// <summary>
    /// A command that runs a delegate; it can run while the optional predicate allows it.
    /// </summary>
    public class RelayCommand : ICommand, IDisposable
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        private EventHandler _canExecuteChanged;

        /// <summary>
        /// Raised by <see cref="RaiseCanExecuteChanged"/> and whenever WPF asks all commands to
        /// re-evaluate (CommandManager.RequerySuggested, e.g. after CommandManager.InvalidateRequerySuggested).
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                _canExecuteChanged += value;
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                _canExecuteChanged -= value;
                CommandManager.RequerySuggested -= value;
            }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        /// <summary>
        /// Tells bound controls to ask <see cref="CanExecute"/> again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            _canExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes every handler from this command and from the requery event.
        /// </summary>
        public void Dispose()
        {
            if (_canExecuteChanged != null)
            {
                foreach (var handler in _canExecuteChanged.GetInvocationList())
                {
                    CommandManager.RequerySuggested -= (EventHandler)handler;
                }

                _canExecuteChanged = null;
            }
        }
    }
}
