/*
 * Backs the wizard step that shows the signal group tree. Choosing a non-null group marks the step
 * valid and asks the wizard to advance. The previous selection is kept so the step can tell
 * whether the next-step action should run.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard.WizardPages
{
    public class WizardTreeViewModel : BaseWizardViewModel
    {
        private IReadOnlyList<SignalGroupTreeEntryWrapper> _items;
        private SignalGroupTreeEntryWrapper _lastSelectedItem;
        private SignalGroupTreeEntryWrapper _selectedItem;

        public IReadOnlyList<SignalGroupTreeEntryWrapper> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public SignalGroupTreeEntryWrapper SelectedItem
        {
            get => _selectedItem;
            set
            {
                // The previous value is stored before the equality check, so selecting the same
                // group again makes both fields equal and ShallExecuteNextItemAction returns
                // false.
                _lastSelectedItem = _selectedItem;
                if (Equals(_selectedItem, value))
                {
                    return;
                }

                _selectedItem = value;
                IsValid = _selectedItem != null;
                if (_selectedItem != null)
                {
                    InvokeGoToNextStep();
                }

                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        protected override void Reset()
        {
            // Clearing through the setter makes the step invalid without advancing, and the
            // previous value is then cleared so the next pick counts as a change.
            SelectedItem = null;
            _lastSelectedItem = null;
        }

        protected override bool ShallExecuteNextItemAction()
        {
            return _lastSelectedItem != _selectedItem;
        }
    }
}
