using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>Base of the page's view models.</summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>A command that runs a delegate; without a can-execute delegate it can always run.</summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }

    /// <summary>Classification of a diagnosis detail message (byte 16 of the message).</summary>
    public enum DiagDetailClassification : byte
    {
        NOERROR = 0,
        INFO = 1,
        INFO_INACTIVE = 2,
        WARNING = 3,
        WARNING_INACTIVE = 4,
        ERROR = 5,
        ERROR_INACTIVE = 6
    }
}
