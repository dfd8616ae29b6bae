/*
 * Exposes an asynchronous delegate as a WPF ICommand. Execute starts the delegate and attaches
 * ApplyExceptionHandler to the returned task instead of awaiting it. ExecuteAsync returns the task
 * to callers that want to await it. An optional evaluator that takes no parameter decides whether
 * the command is enabled.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Infrastructure
{
    /// <summary>
    /// Command using Async to execute.
    /// </summary>
    public class AsyncRelayCommand : ICommand
    {
        private readonly Func<bool>? _canExecuteEvaluator;
        private readonly Func<object?, Task> _methodToExecute;

        public AsyncRelayCommand(Func<object?, Task> methodToExecute, Func<bool>? canExecuteEvaluator)
        {
            _methodToExecute = methodToExecute;
            _canExecuteEvaluator = canExecuteEvaluator;
        }

        public AsyncRelayCommand(Func<object?, Task> methodToExecute)
            : this(methodToExecute, null)
        {
        }

        public event EventHandler CanExecuteChanged
        {
            // Re-evaluation depends on WPF's CommandManager requery events. The command has no
            // member that raises this event itself.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <inheritdoc />
        public bool CanExecute(object? parameter)
        {
            // The command parameter is not used. With no evaluator, the command is always enabled.
            return _canExecuteEvaluator?.Invoke() ?? true;
        }

        /// <inheritdoc />
        public void Execute(object? parameter)
        {
            ExecuteAsync(parameter).ApplyExceptionHandler(null);
        }

        public Task ExecuteAsync(object? parameter)
        {
            return _methodToExecute.Invoke(parameter);
        }
    }
}
