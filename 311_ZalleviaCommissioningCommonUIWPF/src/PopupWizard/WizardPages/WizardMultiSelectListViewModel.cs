using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages
{
    // Declared nowhere in the checkout; written from WizardListViewModelMultiSelectSelectedItemsBehavior, which keeps a multi-select
    // list view and the selected items of this wizard page in step.

    public class WizardMultiSelectListViewModel : ViewModelBase
    {
        private ObservableCollection<object> _selectedItems;

        public ObservableCollection<object> SelectedItems
        {
            get => _selectedItems;
            set
            {
                _selectedItems = value;
                OnPropertyChanged();
            }
        }
    }
}
