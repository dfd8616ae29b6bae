using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Zallevia.Commissioning.Common.UI.WPF.Helpers
{
    // The view models of this library and of the product definition viewer bind their buttons to it (execute with the
    // command parameter, optional can-execute check) and ask it to re-evaluate its can-execute state.

    public class RelayCommand : ICommand, IDisposable
    {
        private Action<object> _execute;
        private Func<bool> _canExecute;

        public RelayCommand(Action<object> execute, Func<bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        /// <summary>
        /// A command with only an enablement rule: the view that binds it carries out the action itself.
        /// </summary>
        public RelayCommand(Func<bool> CanExecute)
        {
            _canExecute = CanExecute ?? throw new ArgumentNullException(nameof(CanExecute));
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>The tool tip of the command's button (parameter views).</summary>
        public string ToolTipText { get; set; }

        public bool CanExecute(object parameter) => (_execute != null || _canExecute != null) && (_canExecute?.Invoke() ?? true);

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                _execute?.Invoke(parameter);
            }
        }

        /// <summary>Drops the delegates and the listeners: a disposed command no longer runs.</summary>
        public void Dispose()
        {
            _execute = null;
            _canExecute = null;
            CanExecuteChanged = null;
        }

        /// <summary>
        /// Raises <see cref="CanExecuteChanged"/> on the UI thread (directly when there is no application).
        /// </summary>
        public Task InvalidateCanExecuteAsync()
        {
            var dispatcher = GetApplicationDispatcher();
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
                return Task.CompletedTask;
            }

            return dispatcher.InvokeAsync(() => CanExecuteChanged?.Invoke(this, EventArgs.Empty)).Task;
        }

        /// <summary>
        /// The dispatcher of the running application; null without one, also where the WPF framework is not there at all
        /// (Mono has no PresentationFramework, so the view models run without a UI thread).
        /// </summary>
        private static Dispatcher GetApplicationDispatcher()
        {
            try
            {
                return GetCurrentApplicationDispatcher();
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dispatcher GetCurrentApplicationDispatcher() => Application.Current?.Dispatcher;
    }
}
