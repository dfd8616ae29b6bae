using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages
{
    // WizardListViewModelMultiSelectSelectedItemsBehavior keeps a multi-select list view and the selected items of this
    // wizard page in step; the trace channel wizard's bits step is one.

    /// <summary>
    /// A wizard step that offers a list to choose several entries from; it is valid with at least one chosen.
    /// </summary>
    public class WizardMultiSelectListViewModel : BaseWizardViewModel, ISupportsDoubleClick
    {
        private ObservableCollection<object> _selectedItems;
        private IReadOnlyList<WizardListItem> _items;

        public WizardMultiSelectListViewModel()
        {
            DoubleClickCommand = new RelayCommand(_ => OnDoubleClick?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler OnDoubleClick;

        public ICommand DoubleClickCommand { get; }

        public IReadOnlyList<WizardListItem> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public ObservableCollection<object> SelectedItems
        {
            get => _selectedItems;
            set
            {
                _selectedItems = value;
                IsValid = _selectedItems?.Any() ?? false;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Sets the selection from the code (an edited channel's bits), as the user would.
        /// </summary>
        public void ForceSetSelectedItems(ObservableCollection<object> selectedItems)
        {
            SelectedItems = selectedItems;
        }

        protected override void Reset()
        {
            SelectedItems = null;
        }
    }
}
