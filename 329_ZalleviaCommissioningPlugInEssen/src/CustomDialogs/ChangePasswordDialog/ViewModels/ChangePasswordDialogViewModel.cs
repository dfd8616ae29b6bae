/*
 * Runs a password-change dialog: Resume builds fresh parameter wrappers for user name, old
 * password, new password and confirmation, and the wrapper setters subscribe to their change
 * notifications. Each edit to the new password rebuilds an exact-match rule on the confirmation
 * field, and the password edits re-query whether ChangePasswordCommand may run. Running it hands
 * the old and new text to ChangePasswordCallback and reports PasswordChanged or Canceled through
 * InvokeFinished. SetInitialValues may come before or after Resume, because the user name is kept
 * in a field and applied again when Resume creates its parameter.
 */
#region Usings

using System;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientDefinitionFreeReadOnlyParameter;
using Zallevia.Commissioning.DataModel.Parameters;
using Zallevia.Commissioning.DataModel.Parameters.TransientDefinitionFreeParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ChangePasswordDialog.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.ProductDefinition.GeneratorClasses;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.ToolSuite.SDK.Threading;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;

#endregion

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ChangePasswordDialog.ViewModels
{
    /// <summary>
    ///     ViewModel of the ChangePasswordDialogViewModel
    /// </summary>
    public class ChangePasswordDialogViewModel : DialogViewModelBase
    {
        #region Members

        private bool _changeInitialPassword;

        /// <summary>
        /// No anchors, so a value matches whenever it contains eight consecutive ASCII letters or
        /// digits anywhere: "ab!cdefghij" matches through "cdefghij", while "abc!1234" has no run
        /// that long. The NewPasswordWrapper setter attaches it to the new-password parameter with
        /// the invalid-password text.
        /// </summary>
        private readonly Regex _passwordRegex = new Regex("[a-zA-Z0-9]{8,}", RegexOptions.Singleline | RegexOptions.Compiled);
        private bool _newPasswordNotValid;

        /// <summary>
        /// Kept so that Resume, which creates a new user-name parameter, can apply a name given to
        /// SetInitialValues before any wrapper existed.
        /// </summary>
        private string _initialUserName;

        private string _loginButtonText;

        private TransientDefinitionFreeParameterWrapper _newConfirmPasswordWrapper;

        private TransientDefinitionFreeParameterWrapper _newPasswordWrapper;

        private TransientDefinitionFreeParameterWrapper _oldPasswordWrapperWrapper;

        private TransientDefinitionFreeParameterWrapper _userNameWrapper;

        private string _title;
        #endregion

        #region Constructors

        /// <summary>
        ///     Default constructor
        /// </summary>
        public ChangePasswordDialogViewModel()
        {
            // ChangePasswordCanExecute is re-queried whenever a handler below calls
            // InvalidateCanExecuteAsync; Cancel has no condition and can always run.
            ChangePasswordCommand = new RelayCommand(_ => OnChangePassword(), ChangePasswordCanExecute);
            CancelCommand = new RelayCommand(_ => OnCancel(), null);
        }
        #endregion





        public override string Title => _title;


        /// <summary>
        /// Title is a computed getter, so the change must be announced here by hand for bindings to
        /// pick it up.
        /// </summary>
        public void SetTitle(string title)
        {
            _title = title;
            OnPropertyChanged(nameof(Title));
        }

        #region Public Properties
        public override DialogIcon Icon => DialogIcon.None;

        public override DialogStyle DialogStyle => DialogStyle.Default;

        /// <summary>
        ///     Gets or sets UserNameWrapper
        /// </summary>
        public TransientDefinitionFreeParameterWrapper UserNameWrapper
        {
            get => _userNameWrapper;
            private set
            {
                _userNameWrapper = value;
                OnPropertyChanged(nameof(UserNameWrapper));
            }
        }

        /// <summary>
        ///     Gets or sets OldPasswordWrapper
        /// </summary>
        public TransientDefinitionFreeParameterWrapper OldPasswordWrapper
        {
            get => _oldPasswordWrapperWrapper;
            private set
            {
                // Resume creates a new wrapper every time, so the old one is unsubscribed first;
                // otherwise its later edits would still refresh this dialog.
                if (_oldPasswordWrapperWrapper != null) _oldPasswordWrapperWrapper.PropertyChanged -= OldPasswordWrapperOnPropertyChanged;

                _oldPasswordWrapperWrapper = value;
                if (_oldPasswordWrapperWrapper != null) _oldPasswordWrapperWrapper.PropertyChanged += OldPasswordWrapperOnPropertyChanged;

                // An empty property name follows the INotifyPropertyChanged convention for
                // "everything changed", so the handler re-queries the command for the new wrapper.
                OldPasswordWrapperOnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
                OnPropertyChanged(nameof(OldPasswordWrapper));
            }
        }

        /// <summary>
        ///     Gets or sets NewPasswordWrapper
        /// </summary>
        public TransientDefinitionFreeParameterWrapper NewPasswordWrapper
        {
            get => _newPasswordWrapper;
            private set
            {
                if (_newPasswordWrapper != null) _newPasswordWrapper.PropertyChanged -= NewPasswordWrapperOnPropertyChanged;

                _newPasswordWrapper = value;
                // After subscribing, the length rule is added to the parameter behind the wrapper
                // when it implements ITransientDefinitionFreeParameter, keyed by this type's name.
                if (_newPasswordWrapper != null) _newPasswordWrapper.PropertyChanged += NewPasswordWrapperOnPropertyChanged;

                ((_newPasswordWrapper.Container as ITransientDefinitionFreeParameter))?.AddErrorRegex(new ValidationRegex(GetType().Name, LocalizedTexts.LoginDialogNewPasswordInvalidText, _passwordRegex));

                // The empty-name call runs the full refresh, building the confirmation rule from
                // whatever text the new parameter starts with.
                NewPasswordWrapperOnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
                OnPropertyChanged(nameof(NewPasswordWrapper));
            }
        }

        /// <summary>
        ///     Gets or sets NewConfirmPasswordWrapper
        /// </summary>
        public TransientDefinitionFreeParameterWrapper NewConfirmPasswordWrapper
        {
            get => _newConfirmPasswordWrapper;
            private set
            {
                if (_newConfirmPasswordWrapper != null) _newConfirmPasswordWrapper.PropertyChanged -= NewConfirmPasswordWrapperOnPropertyChanged;

                _newConfirmPasswordWrapper = value;
                if (_newConfirmPasswordWrapper != null) _newConfirmPasswordWrapper.PropertyChanged += NewConfirmPasswordWrapperOnPropertyChanged;

                // Refreshes PasswordsHaveMismatch and the command state for the newly assigned
                // confirmation wrapper.
                NewConfirmPasswordWrapperOnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
                OnPropertyChanged(nameof(NewConfirmPasswordWrapper));
            }
        }

        /// <summary>
        ///     Gets or sets NewPasswordNotValid
        /// </summary>
        public bool NewPasswordNotValid
        {
            get => _newPasswordNotValid;
            set
            {
                _newPasswordNotValid = value;
                // Resume resets this to false for each showing of the dialog.
                OnPropertyChanged(nameof(NewPasswordNotValid));
            }
        }

        /// <summary>
        ///     Gets PasswordsHaveMismatch
        /// </summary>
        public bool PasswordsHaveMismatch => !Equals(NewPasswordWrapper?.BindableValueText, NewConfirmPasswordWrapper?.BindableValueText);

        /// <summary>
        ///     Gets or sets LoginButtonText
        /// </summary>
        public string LoginButtonText
        {
            get => _loginButtonText;
            set
            {
                _loginButtonText = value;
                OnPropertyChanged(nameof(LoginButtonText));
            }
        }

        /// <summary>
        ///     Gets or sets ChangePasswordCallback
        /// </summary>
        public Func<string, string, bool> ChangePasswordCallback { get; set; }

        /// <summary>
        ///     Gets PasswordChangeSucceeded
        /// </summary>
        public bool PasswordChangeSucceeded { get; private set; }

        /// <summary>
        ///     Gets ChangePasswordCommand
        /// </summary>
        public RelayCommand ChangePasswordCommand { get; }

        /// <summary>
        ///     Gets CancelCommand
        /// </summary>
        public RelayCommand CancelCommand { get; }

        /// <summary>
        ///     Gets or sets ChangeInitialPassword
        /// </summary>
        public bool ChangeInitialPassword
        {
            get => _changeInitialPassword;
            set
            {
                _changeInitialPassword = value;
                OnPropertyChanged(nameof(ChangeInitialPassword));
            }
        }

        #endregion

        #region Event-Handlers

        private void OldPasswordWrapperOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // nameof only yields the member name "BindableValueText", so the check matches a
            // change of that property on any wrapper, not just NewPasswordWrapper.
            if (string.IsNullOrEmpty(e?.PropertyName) || e?.PropertyName == nameof(NewPasswordWrapper.BindableValueText))
                ChangePasswordCommand?.InvalidateCanExecuteAsync();
        }

        private void NewPasswordWrapperOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The confirmation rule is removed by its key before a new one is added, so only one
            // exact-match rule exists at a time; when the new text is null, none is added back.
            if (string.IsNullOrEmpty(e?.PropertyName) || e?.PropertyName == nameof(NewPasswordWrapper.BindableValueText))
            {
                (NewConfirmPasswordWrapper?.Container as ITransientDefinitionFreeParameter)?.RemoveErrorRegex(GetType().Name);

                var newPasswordText = NewPasswordWrapper?.BindableValueText;
                if (newPasswordText != null)
                {
                    // The text is escaped and anchored so the confirmation must equal it exactly:
                    // "a.b" becomes ^a\.b$, which rejects "axb" and "a.bc".
                    var newPasswordRegex = new Regex($"^{Regex.Escape(newPasswordText)}$", RegexOptions.Singleline);
                    var result = new ValidationRegex(GetType().Name, LocalizedTexts.LoginDialogPasswordsNotMatchingText, newPasswordRegex);
                    (NewConfirmPasswordWrapper?.Container as ITransientDefinitionFreeParameter)?.AddErrorRegex(result);
                }

                // PasswordsHaveMismatch compares the two texts with Equals, so two null texts
                // count as matching and show no mismatch.
                OnPropertyChanged(nameof(PasswordsHaveMismatch));
                ChangePasswordCommand?.InvalidateCanExecuteAsync();
            }
        }

        private void NewConfirmPasswordWrapperOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the mismatch flag and command state need refreshing here; the rule on this
            // field depends on the new password, not on itself.
            if (string.IsNullOrEmpty(e?.PropertyName) || e?.PropertyName == nameof(NewPasswordWrapper.BindableValueText))
            {
                OnPropertyChanged(nameof(PasswordsHaveMismatch));
                ChangePasswordCommand?.InvalidateCanExecuteAsync();
            }
        }

        private void OnChangePassword()
        {
            // Null texts are passed as empty strings; with no callback set the result is false, so
            // the dialog finishes as Canceled.
            PasswordChangeSucceeded = ChangePasswordCallback?.Invoke(OldPasswordWrapper?.BindableValueText ?? string.Empty, NewPasswordWrapper?.BindableValueText ?? string.Empty) ?? false;
            InvokeFinished(new ObjectEventArgs(PasswordChangeSucceeded ? ChangePasswordDialogResultValue.PasswordChanged : ChangePasswordDialogResultValue.Canceled));
        }

        private bool ChangePasswordCanExecute()
        {
            // In initial-password mode the old-password field is ignored entirely; both new fields
            // must be non-blank and valid.
            if (ChangeInitialPassword)
                return NewPasswordWrapper != null
                       && NewConfirmPasswordWrapper != null
                       && !string.IsNullOrWhiteSpace(NewPasswordWrapper.BindableValueText)
                       && !string.IsNullOrWhiteSpace(NewConfirmPasswordWrapper.BindableValueText)
                       && NewPasswordWrapper.IsValid
                       && NewConfirmPasswordWrapper.IsValid;

            // Otherwise all three password fields must be present, hold non-whitespace text and
            // report IsValid; whitespace-only input is rejected like empty input.
            return NewPasswordWrapper != null
                   && NewConfirmPasswordWrapper != null
                   && OldPasswordWrapper != null
                   && !string.IsNullOrWhiteSpace(NewPasswordWrapper.BindableValueText)
                   && !string.IsNullOrWhiteSpace(NewConfirmPasswordWrapper.BindableValueText)
                   && !string.IsNullOrWhiteSpace(OldPasswordWrapper.BindableValueText)
                   && NewPasswordWrapper.IsValid
                   && NewConfirmPasswordWrapper.IsValid
                   && OldPasswordWrapper.IsValid;
        }


        protected override void Resume()
        {
            base.Resume();
            // Each Resume builds new parameters, so values typed during a previous showing are not
            // carried over.
            var userNameParameter = TransientDefinitionFreeParameterFactory.Create(LocalizedTexts.LoginDialogUserNameText, LocalizedTexts.LoginDialogUserNameDescriptionText, null, new GeneratorDataTypeDefinition(0, "string", typeof(string), 1, false), false, null, null, null);
            // Reapplies a name passed to SetInitialValues before this parameter existed.
            if (_initialUserName != null && userNameParameter != null)
            {
                userNameParameter.SetAs(_initialUserName);
            }

            // This setter subscribes to nothing, so user-name edits never re-query the command.
            UserNameWrapper = new TransientDefinitionFreeParameterWrapper(userNameParameter);

            // One data type definition is shared by all three password parameters.
            var valuePasswordDataType = new GeneratorDataTypeDefinition(0, "password", typeof(string), 1, false);
            var oldPasswordParameter = TransientDefinitionFreeParameterFactory.Create(LocalizedTexts.LoginDialogOldPasswordText, LocalizedTexts.LoginDialogOldPasswordDescriptionText, null, valuePasswordDataType, true, null, null, null);
            // Old, new, then confirmation: each setter swaps subscriptions and runs its handler as
            // it is assigned.
            OldPasswordWrapper = new TransientDefinitionFreeParameterWrapper(oldPasswordParameter);
            var newPasswordParameter = TransientDefinitionFreeParameterFactory.Create(LocalizedTexts.LoginDialogNewPasswordText, LocalizedTexts.LoginDialogNewPasswordDescriptionText, null, valuePasswordDataType, true, null, null, null);
            NewPasswordWrapper = new TransientDefinitionFreeParameterWrapper(newPasswordParameter);
            var newConfirmPasswordParameter = TransientDefinitionFreeParameterFactory.Create(LocalizedTexts.LoginDialogNewConfirmPasswordText, LocalizedTexts.LoginDialogNewConfirmPasswordDescriptionText, null, valuePasswordDataType, true, null, null, null);
            NewConfirmPasswordWrapper = new TransientDefinitionFreeParameterWrapper(newConfirmPasswordParameter);

            // Reset so a reused view model does not report the outcome of a previous showing.
            NewPasswordNotValid = false;
            PasswordChangeSucceeded = false;

            // Announced explicitly because PasswordsHaveMismatch is computed and the new wrappers
            // change its inputs.
            OnPropertyChanged(nameof(PasswordsHaveMismatch));
            // The returned tasks are waited on through WaitEx before Resume returns.
            ChangePasswordCommand?.InvalidateCanExecuteAsync().WaitEx();
            CancelCommand?.InvalidateCanExecuteAsync().WaitEx();
        }

        /// <summary>
        /// A null user name leaves the stored name unchanged. If Resume has not run yet,
        /// UserNameWrapper is null and the name is applied later from _initialUserName.
        /// </summary>
        public void SetInitialValues(string userName, bool changeInitialPassword)
        {
            if (userName != null)
            {
                _initialUserName = userName;
                UserNameWrapper?.SetAs(userName);
            }

            ChangeInitialPassword = changeInitialPassword;
            // The button text follows the mode: initial-password mode uses the change-and-login
            // text, otherwise the plain change text.
            LoginButtonText = ChangeInitialPassword ? LocalizedTexts.LoginDialogChangeAndLoginText : LocalizedTexts.LoginDialogChangeText;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Always reports Canceled and leaves PasswordChangeSucceeded unchanged.
        /// </summary>
        private void OnCancel()
        {
            InvokeFinished(new ObjectEventArgs(ChangePasswordDialogResultValue.Canceled));
        }
        #endregion
    }
}
