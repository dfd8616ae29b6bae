using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Zallevia.SuiteFundamentals.Logic.ContextMenu
{
    /// <summary>
    /// Runs one of two actions, chosen by IsChecked at the time Execute runs.
    /// </summary>
    public class ToggleCommand : ICommand, IDisposable, INotifyPropertyChanged
    {
        #region backing storage

        readonly Action<object> _checkedAction;
        readonly Action<object> _uncheckedAction;
        bool _isChecked;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ToggleCommand"/> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">Action must not be null</exception>
        public ToggleCommand(Action<object> checkedAction, Action<object> uncheckedAction)
        {
            if (checkedAction == null)
                throw new ArgumentNullException(nameof(checkedAction));
            if (uncheckedAction == null)
                throw new ArgumentNullException(nameof(uncheckedAction));

            _checkedAction = checkedAction;
            _uncheckedAction = uncheckedAction;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets if the command state is checked.
        /// </summary>
        /// <value>
        /// true on checked, else false.
        /// </value>
        public bool IsChecked
        {
            get { return _isChecked; }

            set
            {
                // An unchanged value raises no PropertyChanged, so the two-way menu binding does
                // not loop.
                if (value == _isChecked) return;
                _isChecked = value;
                OnPropertyChanged();
            }
        }

        #region ICommand
        /// <summary>
        /// Called when [can execute changed].
        /// </summary>
        public event EventHandler CanExecuteChanged;


        /// <summary>
        /// Determines whether this command can execute in its current state.
        /// </summary>
        /// <param name="parameter">This parameter will be ignored.</param>
        /// <returns>true, always</returns>
        public bool CanExecute(object parameter)
        {
            return true;
        }


        ///<summary>
        ///Defines the method to be called when the command is invoked.
        ///</summary>
        /// <param name="parameter">Passed to the checked or unchecked action.</param>
        public void Execute(object parameter)
        {
            // WPF toggles a checkable MenuItem before running its command, so IsChecked already
            // holds the new state here and the matching action runs.
            if (IsChecked)
            {
                _checkedAction(parameter);
            }
            else
            { 
                _uncheckedAction(parameter);
            }
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Holds nothing to release and has no finalizer.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        #endregion
        #region INotifyPropertyChanged members
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }

}
