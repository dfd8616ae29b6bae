using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientDefinitionFreeReadOnlyParameter;
using Zallevia.Commissioning.DataModel.Parameters.TransientDefinitionFreeParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.LoginDialog.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.ProductDefinition.GeneratorClasses;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.SuiteUI.Contract.Dialog;
namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.LoginDialog.ViewModels
{
    /// <summary>
    ///     Dialog is anonymous login
    /// </summary>
    public class LoginDialogViewModel : DialogViewModelBase
    {
        /// <summary>
        /// Restored by Resume when the dialog is shown again, because Resume builds a new user name
        /// parameter each time.
        /// </summary>
        private string _initialPassword;
        private string _initialUserName;
        /// <summary>
        /// Both invalid flags are set only by OnLogin and are cleared as soon as the matching
        /// wrapper's text changes, so a flag only marks text that has not changed since the failed
        /// attempt.
        /// </summary>
        private bool _isInvalidPassword;
        private bool _isInvalidUserName;
        private bool _isUserNameEditable;
        /// <summary>
        /// Counts failed attempts since the last Resume. Once it reaches MaxAttempts the dialog
        /// finishes with the last failure result instead of staying open.
        /// </summary>
        private int _loginAttempts;
        private ITransientDefinitionFreeParameter _passwordParameter;
        private TransientDefinitionFreeParameterWrapper _passwordWrapper;
        private ITransientDefinitionFreeParameter _userNameParameter;
        private TransientDefinitionFreeParameterWrapper _userNameWrapper;
        private string _roleName;

        private const int MaxAttempts = 3;

        /// <summary>
        ///     Initializes a new instance of the <see cref="LoginDialogViewModel" /> class.
        /// </summary>
        public LoginDialogViewModel()
        {
            // Login is allowed only when both fields hold text. The text handlers re-query this
            // after every edit, and OnLogin re-queries it after every failure.
            LoginCommand = new RelayCommand(d => OnLogin(), LoginCanExecute);

            CancelCommand = new RelayCommand(d => OnCancel(), null);

            Result = LoginDialogResultValue.NotTried;
        }

        /// <summary>
        ///     Gets the title.
        /// </summary>
        /// <value>
        ///     The title.
        /// </value>
        /// <inheritdoc />
        public override string Title { get { return LocalizedTexts.LoginDialogHeader; } }

        /// <inheritdoc />
        public override DialogIcon Icon { get { return DialogIcon.Information; } }

        /// <inheritdoc />
        public override DialogStyle DialogStyle { get { return DialogStyle.Default; } }

        /// <summary>
        /// Gets or sets a callback that is triggered when user clicks OK button to perform the login action.
        /// </summary>
        public Func<string, string, LoginDialogResultValue> LoginCallback { get; set; }

        /// <summary>
        ///     Gets the user name wrapper.
        /// </summary>
        /// <value>
        ///     The user name wrapper.
        /// </value>
        public TransientDefinitionFreeParameterWrapper UserNameWrapper
        {
            get { return _userNameWrapper; }
            private set
            {
                // Detach from the old wrapper before replacing it, so a wrapper that has been
                // disposed no longer clears the invalid flag or re-queries the command.
                if (_userNameWrapper != null)
                {
                    _userNameWrapper.PropertyChanged -= UserNameWrapperOnPropertyChanged;
                }

                _userNameWrapper = value;

                if (_userNameWrapper != null)
                {
                    _userNameWrapper.PropertyChanged += UserNameWrapperOnPropertyChanged;
                }

                // An empty property name counts as "everything changed", so the handler clears the
                // user name error and re-queries the command for the new wrapper, including when
                // it is null.
                UserNameWrapperOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Gets the password wrapper.
        /// </summary>
        /// <value>
        ///     The password wrapper.
        /// </value>
        public TransientDefinitionFreeParameterWrapper PasswordWrapper
        {
            get { return _passwordWrapper; }
            private set
            {
                if (_passwordWrapper != null)
                {
                    _passwordWrapper.PropertyChanged -= PasswordWrapperOnPropertyChanged;
                }

                _passwordWrapper = value;

                if (_passwordWrapper != null)
                {
                    _passwordWrapper.PropertyChanged += PasswordWrapperOnPropertyChanged;
                }

                // Same as for the user name: a new wrapper drops a stale wrong password mark and
                // refreshes whether Login is allowed.
                PasswordWrapperOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Gets the login command.
        /// </summary>
        /// <value>
        ///     The login command.
        /// </value>
        public RelayCommand LoginCommand { get; }

        /// <summary>
        ///     Gets the cancel command.
        /// </summary>
        /// <value>
        ///     The cancel command.
        /// </value>
        public RelayCommand CancelCommand { get; }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is invalid password.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is invalid password; otherwise, <c>false</c>.
        /// </value>
        public bool IsInvalidPassword
        {
            get { return _isInvalidPassword; }
            set
            {
                _isInvalidPassword = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is invalid user name.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is invalid user name; otherwise, <c>false</c>.
        /// </value>
        public bool IsInvalidUserName
        {
            get { return _isInvalidUserName; }
            set
            {
                _isInvalidUserName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the role name provided by the application.
        /// </summary>
        public string RoleName
        {
            get => _roleName;
            set
            {
                if (value == _roleName)
                {
                    return;
                }

                _roleName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user name is editable.
        /// </summary>
        public bool IsUserNameEditable
        {
            get { return _isUserNameEditable; }
            set
            {
                _isUserNameEditable = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Called when [login].
        /// </summary>
        private void OnLogin()
        {
            // Commit the typed text into the parameters before reading it, so the callback gets
            // what the user sees in the fields.
            UserNameWrapper?.Container?.ApplyBindableValueTextToValue();
            PasswordWrapper?.Container?.ApplyBindableValueTextToValue();

            // Without a callback the login always counts as Done on the first try.
            var result = LoginCallback?.Invoke(UserNameWrapper?.BindableValueText, PasswordWrapper?.BindableValueText)
                         ?? LoginDialogResultValue.Done;

            // Only WrongPassword and UserNameUnknown mark a field. Any other non-Done result still
            // counts as an attempt but highlights nothing.
            switch (result)
            {
                case LoginDialogResultValue.WrongPassword:
                    IsInvalidPassword = true;
                    break;
                case LoginDialogResultValue.UserNameUnknown:
                    IsInvalidUserName = true;
                    break;
            }

            // Example with MaxAttempts 3: failures one and two return here and keep the dialog
            // open. The third failure falls through and finishes the dialog with that failure as
            // Result.
            if (result != LoginDialogResultValue.Done)
            {
                _loginAttempts++;
                // Waited on here, unlike in the text handlers, so the command state is current
                // before the dialog either returns or closes.
                LoginCommand?.InvalidateCanExecuteAsync().WaitEx();

                if (_loginAttempts < MaxAttempts)
                {
                    return;
                }
            }

            Result = result;

            InvokeFinished(new ObjectEventArgs(Result));
        }

        /// <summary>
        ///     Gets the result.
        /// </summary>
        /// <value>
        ///     The result.
        /// </value>
        public LoginDialogResultValue Result { get; set; }

        /// <summary>
        ///     Determines whether [login can execute].
        /// </summary>
        /// <returns>
        ///     <c>true</c> if [login can execute]; otherwise, <c>false</c>.
        /// </returns>
        private bool LoginCanExecute()
        {
            return !string.IsNullOrEmpty(PasswordWrapper?.BindableValueText)
                   && !string.IsNullOrEmpty(UserNameWrapper?.BindableValueText);
        }

        /// <summary>
        ///     Called when [cancel].
        /// </summary>
        private void OnCancel()
        {
            // Result is left as it was, so a cancel before any attempt keeps NotTried. Only the
            // finished event carries Canceled.
            InvokeFinished(new ObjectEventArgs(LoginDialogResultValue.Canceled));
        }

        /// <summary>
        ///     Passwords the wrapper on property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void PasswordWrapperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name is treated as a change to every property, which the
            // wrapper setters rely on.
            if (string.IsNullOrEmpty(e?.PropertyName) || e?.PropertyName == nameof(PasswordWrapper.BindableValueText))
            {
                IsInvalidPassword = false;
                LoginCommand?.InvalidateCanExecuteAsync();
            }
        }

        /// <summary>
        ///     Users the name wrapper on property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void UserNameWrapperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e?.PropertyName) || e?.PropertyName == nameof(UserNameWrapper.BindableValueText))
            {
                IsInvalidUserName = false;
                LoginCommand?.InvalidateCanExecuteAsync();
            }
        }

        /// <inheritdoc />
        protected override void Resume()
        {
            base.Resume();

            // Each time the dialog is shown it gets a fresh set of three attempts and newly
            // created parameters, so no text from an earlier showing carries over.
            _loginAttempts = 0;

            _userNameParameter = TransientDefinitionFreeParameterFactory.Create(
                LocalizedTexts.LoginDialogUserNameText,
                LocalizedTexts.LoginDialogUserNameDescriptionText,
                null,
                new GeneratorDataTypeDefinition(
                    0,
                    "string",
                    typeof(string),
                    1,
                    false,
                    null),
                true,
                null,
                null,
                null);

            // Reapply the values given to SetInitialValues, because the parameter created above
            // starts out empty.
            if (_initialUserName != null)
            {
                _userNameParameter?.SetAs(_initialUserName);
            }

            // Use the stored editability flag, so the lock chosen in SetInitialValues survives
            // when the wrappers are rebuilt.
            SetUserNameWrapper(IsUserNameEditable);

            _passwordParameter = TransientDefinitionFreeParameterFactory.Create(
                LocalizedTexts.LoginDialogPasswordText,
                LocalizedTexts.LoginDialogPasswordDescriptionText,
                null,
                new GeneratorDataTypeDefinition(
                    0,
                    "password",
                    typeof(string),
                    1,
                    false,
                    null),
                true,
                null,
                null,
                null);

            if (_initialPassword != null)
            {
                _passwordParameter?.SetAs(_initialPassword);
            }

            SetPasswordWrapper();
        }

        /// <summary>
        ///     Sets the password wrapper.
        /// </summary>
        private void SetPasswordWrapper()
        {
            // The old wrapper is disposed and nulled first, so its handler is detached before the
            // replacement is attached.
            if (PasswordWrapper != null)
            {
                PasswordWrapper.Dispose();
                PasswordWrapper = null;
            }

            PasswordWrapper = new TransientDefinitionFreeParameterWrapper(_passwordParameter);
        }

        /// <summary>
        ///     Sets the user name wrapper.
        /// </summary>
        /// <param name="isWritable"></param>
        private void SetUserNameWrapper(bool isWritable)
        {
            // Before the first Resume there is no parameter yet, so the call does nothing. The
            // wrapper is built later by Resume.
            if (_userNameParameter == null)
            {
                return;
            }

            if (UserNameWrapper != null)
            {
                UserNameWrapper.Dispose();
                UserNameWrapper = null;
            }

            if (isWritable)
            {
                UserNameWrapper = new TransientDefinitionFreeParameterWrapper(_userNameParameter);
            }
            else
            {
                // A read-only user name uses the lockable wrapper, locked right away, so the fixed
                // name cannot be changed in the dialog.
                var wrapper = new LockableTransientDefinitionFreeParameterWrapper(
                    _userNameParameter);
                wrapper.SetLocked(true);

                UserNameWrapper = wrapper;
            }
        }

        /// <summary>
        /// Sets the initial values of the fixed username (if available) or any other kind of user name and the initial password.
        /// </summary>
        /// <param name="userName">initial user name</param>
        /// <param name="password">initial user password</param>
        /// <param name="isUserNameEditable">Flag to switch between an editable user name textbox and a read-only user name</param>
        public void SetInitialValues(string userName, string password, bool isUserNameEditable = false)
        {
            // Store the values as well as applying them: wrappers that do not exist yet get the
            // values when Resume creates them.
            IsUserNameEditable = isUserNameEditable;
            SetUserNameWrapper(isUserNameEditable);

            // Null means "keep the current value". An empty string is stored and applied.
            if (userName != null)
            {
                _initialUserName = userName;
                UserNameWrapper?.SetAs(userName);
            }

            if (password != null)
            {
                _initialPassword = password;
                PasswordWrapper?.SetAs(password);
            }
        }
    }
}
