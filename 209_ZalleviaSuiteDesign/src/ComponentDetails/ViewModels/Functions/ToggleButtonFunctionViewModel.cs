/*
 * A function entry that flips a checked flag when activated instead of showing content. IsChecked
 * and IsEnabled raise change notifications only on real changes.
 */
namespace Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions
{
    public class ToggleButtonFunctionViewModel : BaseListItemFunctionViewModel
    {
        private bool _isChecked;
        /// <summary>
        /// Defaults to false, so a new toggle ignores activation until IsEnabled is set to true.
        /// </summary>
        private bool _isEnabled;

        public ToggleButtonFunctionViewModel(IFunctionHost functionHost, string title, IFunctionViewModel previousFunctionViewModel, string automationId) 
            : base(functionHost, previousFunctionViewModel, automationId)
        {
            Title = title;
        }

        protected override void ActivateAction(object obj)
        {
            base.ActivateAction(obj);
            ChangeChecked(!IsChecked);
        }

        /// <summary>
        /// Requests made while disabled are dropped, not queued. Setting IsChecked directly
        /// bypasses this check.
        /// </summary>
        public void ChangeChecked(bool isChecked)
        {
            if (IsEnabled)
                IsChecked = isChecked;
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (value == _isChecked)
                    return;

                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (value == _isEnabled)
                    return;

                _isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }
    }
}
