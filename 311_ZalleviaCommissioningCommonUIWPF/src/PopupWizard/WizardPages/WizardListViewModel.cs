using System.Collections.Generic;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages
{
    // Declared nowhere in the checkout; written from its users (the recording type step of the trace channel wizard).

    /// <summary>
    /// A wizard step that offers a list to choose one entry from; choosing an entry completes the step.
    /// </summary>
    public class WizardListViewModel : BaseWizardViewModel
    {
        private IReadOnlyList<WizardListItem> _items;
        private WizardListItem _selectedItem;
        private WizardListItem _lastSelectedItem;

        public IReadOnlyList<WizardListItem> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public WizardListItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                _lastSelectedItem = _selectedItem;
                if (Equals(_selectedItem, value))
                {
                    return;
                }

                _selectedItem = value;
                IsValid = _selectedItem != null;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// The next item action runs only when the selection changed since it last ran.
        /// </summary>
        protected override bool ShallExecuteNextItemAction() => !ReferenceEquals(_lastSelectedItem, _selectedItem);

        protected override void StepDoneTriggered()
        {
            base.StepDoneTriggered();
            if (_selectedItem != null)
            {
                InvokeGoToNextStep();
                _lastSelectedItem = _selectedItem;
            }
        }

        protected override void Reset()
        {
            SelectedItem = null;
            _lastSelectedItem = null;
        }
    }
}
