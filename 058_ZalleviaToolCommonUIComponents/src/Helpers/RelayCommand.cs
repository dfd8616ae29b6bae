using System;
using System.Windows.Input;

namespace Zallevia.Tool.CommonUIComponents.Helpers
{
    /// <summary>
    /// Command that runs a delegate, enabled while the optional predicate says so.
    /// WPF re-queries CanExecute on input (CommandManager); InvalidateCanExecute forces it.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null) throw new ArgumentNullException(nameof(execute));
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// The parameterless predicate form; a null predicate still binds to the other constructor (<paramref name="unused"/>
        /// makes that one the better match).
        /// </summary>
        public RelayCommand(Action<object> execute, Func<bool> canExecute, bool unused = false)
            : this(execute, canExecute == null ? (Predicate<object>)null : _ => canExecute())
        {
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Set by the drives UI's pages when the device lacks a method the command needs; the command cannot run then.
        /// </summary>
        public bool DisabledByRequiresMethodsAttribute { get; set; }

        /// <summary>
        /// Tells the user why the command cannot run (set together with <see cref="DisabledByRequiresMethodsAttribute"/>).
        /// </summary>
        public string ToolTipText { get; set; }

        public bool CanExecute(object parameter)
        {
            return !DisabledByRequiresMethodsAttribute && (_canExecute == null || _canExecute(parameter));
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute(parameter);
        }

        /// <summary>Makes every command (this one too) re-query CanExecute.</summary>
        public void InvalidateCanExecute()
        {
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
