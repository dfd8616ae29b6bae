/*
 * Settings for a button with an on/off state: each change of IsToggled runs the checked or the
 * unchecked action, and ToggleCommand flips the state.
 */
using System;
using System.Windows.Input;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    public class ToggleCommandButtonSettings : CommandButtonSettingsBase
    {
        /// <summary>
        /// Both actions are required and throw ArgumentNullException when null. Passing isToggled
        /// true runs the checked action during construction, because the field starts false; false
        /// runs nothing.
        /// </summary>
        public ToggleCommandButtonSettings(Action checkedAction, Action uncheckedAction, bool isToggled = false)
        {
            _checkedAction = checkedAction ?? throw new ArgumentNullException(nameof(checkedAction));
            _uncheckedAction = uncheckedAction ?? throw new ArgumentNullException(nameof(uncheckedAction));
            IsToggled = isToggled;
            ToggleCommand = new RelayCommand(o => ToggleAction());
        }

        public ICommand ToggleCommand { get; }
        private void ToggleAction()
        {
            IsToggled = !IsToggled;
        }

        private bool _isToggled;
        private readonly Action _checkedAction;
        private readonly Action _uncheckedAction;

        public bool IsToggled
        {
            get { return _isToggled; }
            set
            {
                // Assigning the current value runs neither action.
                if (!SetProperty(ref _isToggled, value))
                {
                    return;
                }
                if (_isToggled)
                {
                    _checkedAction.Invoke();
                }
                else
                {
                    _uncheckedAction.Invoke();
                }
            }
        }
    }
}
