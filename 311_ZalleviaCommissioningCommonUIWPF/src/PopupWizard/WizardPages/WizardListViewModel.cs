using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages
{
    // The recording type step of the trace channel wizard.

    /// <summary>
    /// A wizard step that offers a list to choose one entry from; choosing an entry completes the step.
    /// </summary>
    public class WizardListViewModel : BaseWizardViewModel
    {
        private IReadOnlyList<IWizardListItem> _items;
        private IWizardListItem _selectedItem;
        private IWizardListItem _lastSelectedItem;

        public WizardListViewModel()
        {
            DoubleClickCommand = new RelayCommand(o => OnDoubleClick?.Invoke(this, EventArgs.Empty));
        }

        /// <summary>
        /// An entry of the list was double-clicked (the trace channel wizards then go on to their next step).
        /// </summary>
        public event EventHandler OnDoubleClick;

        /// <summary>
        /// The command the list view runs on a double click.
        /// </summary>
        public RelayCommand DoubleClickCommand { get; }

        public IReadOnlyList<IWizardListItem> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public IWizardListItem SelectedItem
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
