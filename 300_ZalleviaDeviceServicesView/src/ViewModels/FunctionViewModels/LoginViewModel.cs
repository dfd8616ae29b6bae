using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Input;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.DeviceServices.View.ViewModels.FunctionViewModels
{
    /// <summary>
    /// ViewModel for the login view.
    /// </summary>
    public class LoginViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        #region [ Fields ]

        private readonly IBreadCrumbViewModel _parent;
        private SecureString _password;
        private ICommand _applyCommand;
        private ICommand _cancelCommand;
        
        /// <summary>
        /// Raised once per Apply or Cancel, after the parent has gone back.
        /// </summary>
        public CancelEventHandler Finished;
        #endregion

        #region [ C'tors ]

        /// <summary>
        /// Initializes a new instance of <see cref="LoginViewModel"/>.
        /// </summary>
        /// <param name="parent">The parent object of this view model.</param>
        public LoginViewModel(IBreadCrumbViewModel parent)
        {
            _parent = parent;
            ApplyCommand = new RelayCommand(Apply);
            CancelCommand = new RelayCommand(Cancel);
        }
        #endregion

        #region [ Properties ]

        /// <summary>
        /// Title of this view.
        /// </summary>
        public string Title => Resources.Suite_DeviceServicesView_TitlePasswordRequired;

        /// <summary>
        /// True if this is the visible child view.
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// The command to close this viuew.
        /// </summary>
        public ICommand CloseCommand { get; set; }
        #endregion

        #region [ Methods ]

        private void Cancel(object o)
        {
            _parent.GoBack(this);
            // Cancel is reported by CancelEventArgs(true); the password is cleared only after
            // handlers have run.
            Finished?.Invoke(this, new CancelEventArgs(true));
            Password = null;
        }

        private void Apply(object o)
        {
            _parent.GoBack(this);
            // Apply keeps Password set so the Finished handler can read it.
            Finished?.Invoke(this, new CancelEventArgs());
        }
        #endregion

        #region [ Properties ]

        /// <summary>
        /// The entered password.
        /// </summary>
        public SecureString Password
        {
            get { return _password; }
            set
            {
                if (Equals(value, _password)) return;
                _password = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The command to apply this view.
        /// </summary>
        public ICommand ApplyCommand
        {
            get { return _applyCommand; }
            set
            {
                if (Equals(value, _applyCommand)) return;
                _applyCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The command to cancel this view.
        /// </summary>
        public ICommand CancelCommand
        {
            get { return _cancelCommand; }
            set
            {
                if (Equals(value, _cancelCommand)) return;
                _cancelCommand = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region [ INotifyPropertyChanged ]

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="INotifyPropertyChanged.PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
