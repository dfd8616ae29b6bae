/*
 * View models for action buttons bound to commands. ButtonViewModel wraps a command with a name
 * and automation id, and derives IsEnabled from CanExecute(null), re-raising IsEnabled whenever
 * the command signals CanExecuteChanged. ToggleButtonViewModel keeps no checked state of its own:
 * IsChecked reads and writes the ToggleCommand it wraps and forwards that command's IsChecked
 * notifications. ToggleCommand holds the checked flag, and on Execute it runs the checked or
 * unchecked action according to that flag.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public class ButtonViewModel : BindableBase
    {
        private string _name;
        private ICommand _command;

        public ButtonViewModel(string name, ICommand command, string automationId)
        {
            _name = name;
            _command = command;
            // CanExecuteChangedEventManager is a WPF weak event manager, so the command's
            // subscription does not keep this view model alive.
            CanExecuteChangedEventManager.AddHandler(_command, _command_CanExecuteChanged);
            AutomationId = automationId;
        }

        private void _command_CanExecuteChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged("IsEnabled");
        }

        public string AutomationId { get; }

        /// <summary>
        /// Evaluated on every read with a null parameter, so a binding sees a new value only after
        /// the IsEnabled notification raised by the handler above.
        /// </summary>
        public bool IsEnabled => _command.CanExecute(null);

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public ICommand Command
        {
            get => _command;
            set => SetProperty(ref _command, value);
        }
    }

    public class ToggleButtonViewModel : ButtonViewModel
    {
        public ToggleButtonViewModel(string name, ToggleCommand command, string automationId) : base(name, command, automationId)
        {
            // An empty property name makes PropertyChangedEventManager deliver every property
            // change of the command; CommandOnPropertyChanged filters for IsChecked.
            PropertyChangedEventManager.AddHandler(command, CommandOnPropertyChanged, string.Empty);
            IsChecked = command.IsChecked;
        }

        private void CommandOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName.Equals("IsChecked"))
            {
                OnPropertyChanged("IsChecked");
            }
        }

        public bool IsChecked
        {
            // The cast requires Command to be a ToggleCommand, which the constructor's parameter
            // type ensures at creation.
            get => ((ToggleCommand) Command).IsChecked;
            set
            {
                if (value == ((ToggleCommand) Command).IsChecked) return;
                ((ToggleCommand) Command).IsChecked = value;
                // Writing the command's IsChecked also fires the command's PropertyChanged, which
                // CommandOnPropertyChanged forwards as well.
                OnPropertyChanged("IsChecked");
            }
        }
    }

    public class ToggleCommand : ICommand, IDisposable, INotifyPropertyChanged
    {
        private readonly Action<object> _checkedAction;
        private readonly Action<object> _uncheckedAction;

        private bool _isChecked;
        private bool _canExecute = true;
 
        public ToggleCommand(Action<object> checkedAction, Action<object> uncheckedAction)
        {
            if (checkedAction == null)
            {
                throw new ArgumentNullException(nameof(checkedAction));
            }

            if (uncheckedAction == null)
            {
                throw new ArgumentNullException(nameof(uncheckedAction));
            }

            _checkedAction = checkedAction;
            _uncheckedAction = uncheckedAction;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute;
        }
 
        public void SetCanExecute(bool canExecute)
        {
            // CanExecuteChanged is raised only on an actual change, so bound controls re-query
            // CanExecute only then.
            if (canExecute == _canExecute) return;
            _canExecute = canExecute;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
 
        public void Execute(object parameter)
        {
            // Execute never flips IsChecked; it runs the action for the state at call time, so
            // IsChecked must already hold the new state when the command runs.
            if (IsChecked)
            {
                _checkedAction(parameter);
            }
            else
            {
                _uncheckedAction(parameter);
            }
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (value == _isChecked) return;
                _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        public event EventHandler CanExecuteChanged;

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot leave it null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
}
