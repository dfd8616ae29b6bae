/*
 * Wraps an asynchronous delegate as a WPF ICommand, with ExecuteAsync letting code await it
 * directly; availability comes from an optional predicate re-queried through CommandManager.
 */
namespace Zallevia.ProjectModelView.Infrastructure
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Input;

    public class AsyncRelayCommand : ICommand
    {
        private readonly Func<bool> _canExecuteEvaluator;

        private readonly Func<object, Task> _methodToExecute;

        public AsyncRelayCommand(
            Func<object, Task> methodToExecute,
            Func<bool> canExecuteEvaluator)
        {
            _methodToExecute = methodToExecute;
            _canExecuteEvaluator = canExecuteEvaluator;
        }

        /// <summary>
        /// With no predicate, CanExecute always returns true.
        /// </summary>
        public AsyncRelayCommand(Func<object, Task> methodToExecute) : this(methodToExecute, null) { }

        public event EventHandler CanExecuteChanged
        {
            // WPF raises RequerySuggested on its own schedule, so this command never raises the
            // event itself.
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter) => _canExecuteEvaluator == null || _canExecuteEvaluator();

        /// <summary>
        /// ICommand needs a void signature, so exceptions from the awaited task surface on the
        /// calling context.
        /// </summary>
        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }

        public Task ExecuteAsync(object parameter)
        {
            // CanExecute is not checked here.
            return _methodToExecute(parameter);
        }
    }
}
