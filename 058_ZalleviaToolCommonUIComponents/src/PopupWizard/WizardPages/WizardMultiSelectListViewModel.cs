using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.Interfaces;

namespace Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages
{
    /// <summary>
    /// A step with several choices; it is valid while at least one entry is chosen.
    /// </summary>
    public class WizardMultiSelectListViewModel : BaseWizardViewModel, ISupportsDoubleClick
    {
        private IReadOnlyList<IWizardListItem> _items;
        private ObservableCollection<object> _selectedItems;

        public WizardMultiSelectListViewModel()
        {
            DoubleClickCommand = new Helpers.RelayCommand(_ => OnDoubleClick?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler OnDoubleClick;

        public System.Windows.Input.ICommand DoubleClickCommand { get; }

        public IReadOnlyList<IWizardListItem> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The chosen entries; choosing is the user's part, so the step counts as visited.
        /// </summary>
        public ObservableCollection<object> SelectedItems
        {
            get => _selectedItems;
            set
            {
                _selectedItems = value;
                IsValid = _selectedItems?.Any() == true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Sets the chosen entries from the wizard (an edited trigger), notifying the view even when the list is the same.
        /// </summary>
        public void ForceSetSelectedItems(ObservableCollection<object> selectedItems)
        {
            _selectedItems = selectedItems;
            IsValid = _selectedItems?.Any() == true;
            OnPropertyChanged(nameof(SelectedItems));
        }

        protected override void Reset()
        {
            SelectedItems = new ObservableCollection<object>();
        }
    }
}
