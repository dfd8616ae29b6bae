/*
 * Password prompt that binds a user name and a password. OK ends the dialog and passes this view
 * model back through Finished. Cancel first sets both values to null and then does the same, so
 * the caller reads the credentials, or their absence, from the returned object. The lifecycle
 * hooks are empty. The base PreInitialiseAsync still runs, so LogicRequestDelegate must be set
 * before InitialiseBase.
 */
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;

namespace Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels
{
    public class PasswordDialogPageViewModel : BaseDialogViewModel
    {
        private bool _isUserNameEditable;
        private string _userName;
        private string _password;
        private string _infoText;

        public PasswordDialogPageViewModel()
        {
            OkCommand = new RelayCommand(o => { OnFinished(new ObjectEventArgs(this)); });
            CancelCommand = new RelayCommand(o =>
            {
                // Nulling both values before raising Finished lets the caller see the cancelled
                // state in the same object it receives on OK.
                Password = null;
                UserName = null;
                OnFinished(new ObjectEventArgs(this));
            });
        }

        /// <summary>
        /// Only raises a change notification for bindings; nothing in this class reads it.
        /// </summary>
        public bool IsUserNameEditable
        {
            get => _isUserNameEditable;
            set
            {
                _isUserNameEditable = value;
                OnPropertyChanged();
            }
        }

        public string UserName
        {
            get => _userName;
            set
            {
                _userName = value;
                OnPropertyChanged();
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand OkCommand { get; }

        public RelayCommand CancelCommand { get; }

        public string InfoText
        {
            get => _infoText;
            set
            {
                _infoText = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// With these no-op hooks, initialise and dispose do only the base work: filling or
        /// clearing attribute-marked properties and setting IsInitialised.
        /// </summary>
        protected override void DisposeAsync()
        {
        }

        protected override void InitialiseAsync()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }
    }
}
