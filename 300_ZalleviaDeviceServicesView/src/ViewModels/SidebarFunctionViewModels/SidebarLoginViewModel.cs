namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    using System.ComponentModel;
    using System.Security;
    using System.Windows.Input;

    using Zallevia.Suite.Design.ComponentDetails.ViewModels;
    using Zallevia.Theme.Infrastructure;

    using Model;
    using Properties;
    
    /// <summary>
    /// View model for the function view of service and advanced service mode password.
    /// </summary>
    public class SidebarLoginViewModel : FunctionViewModelBase
    {
        /// <summary>
        /// The entered password for the service mode
        /// </summary>
        private SecureString _password;

        /// <summary>
        /// True if the action was successful and performed
        /// </summary>
        private bool _isFinished;

        /// <summary>
        /// The action that has been executed, when clicking on the OK button.
        /// </summary>
        public CancelEventHandler Finished;

        private string _buttonText;
        private string _passwordInformationText;

        /// <summary>
        /// Initializes a new instance of the <see cref="SidebarLoginViewModel"/> class.
        /// </summary>
        public SidebarLoginViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, string passwordInformationText, string buttonText) : base(functionHost, previousFunctionViewModel)
        {
            ApplyCommand = new RelayCommand(o => Apply());
            // Cancel with goBack true returns to the previous view; leaving by other means cancels
            // without navigating.
            CancelCommand = new RelayCommand(o => Cancel(true));
            CloseCommand = CancelCommand;
            _isFinished = false;
            // Starts as an empty secure string, not null, so bindings and readers have a value
            // before anything is typed.
            Password = string.Empty.ConvertToSecureString();
            Title = Resources.Suite_DeviceServicesView_TitlePasswordRequired;
            ButtonText = buttonText;
            PasswordInformationText = Resources.Suite_DeviceServicesView_LabelPasswordRequired;
            // Overwrites the default resource text set above, so the caller's text is always the
            // one shown.
            PasswordInformationText = passwordInformationText;
        }

        private void Cancel(bool goBack)
        {
            if (goBack)
            {
                // Set before navigation so the deactivation from SetContent is not treated as a
                // second cancel.
                _isFinished = true;
                _functionHost.SetContent(PreviousFunctionViewModel, true);
            }

            // A cancelled CancelEventArgs tells subscribers the password was not confirmed; Apply
            // raises it uncancelled.
            Finished?.Invoke(this, new CancelEventArgs(true));
            // Cleared after the event so subscribers can still read the password, but it is not
            // kept after a cancel.
            Password = null;
        }

        private void Apply()
        {
            // Set before navigation because SetContent deactivates this view, and IsActiveChanged
            // would otherwise treat the leave as a cancel.
            _isFinished = true;
            _functionHost.SetContent(PreviousFunctionViewModel, true);
            Finished?.Invoke(this, new CancelEventArgs());
        }

        /// <summary>
        /// Entered password that will be used to switch to service mode
        /// </summary>
        public SecureString Password
        {
            get
            {
                return _password;
            }

            set
            {
                SetProperty(ref _password, value);
            }
        }
        

        /// <summary>
        /// Text that's shown over the password field.
        /// </summary>
        public string PasswordInformationText
        {
            get
            {
                return _passwordInformationText;
            }

            set
            {
                if (value == _passwordInformationText)
                {
                    return;
                }

                _passwordInformationText = value;
                OnPropertyChanged("PasswordInformationText");
            }
        }

        /// <summary>
        /// Text of the OK button.
        /// </summary>
        public string ButtonText
        {
            get
            {
                return _buttonText;
            }

            set
            {
                if (value == _buttonText)
                {
                    return;
                }

                _buttonText = value;
                OnPropertyChanged("ButtonText");
            }
        }

        public ICommand CloseCommand { get; }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        /// <inheritdoc />
        protected override void IsActiveChanged()
        {
            base.IsActiveChanged();
            if (!IsActive)
            {
                // Leaving the view without Apply counts as cancel, so the Finished event is always
                // raised once the view is left.
                StatusCheckOnLeave();
            }
        }

        private void StatusCheckOnLeave()
        {
            if (!_isFinished)
            {
                Cancel(false);
            }
        }
    }
}
