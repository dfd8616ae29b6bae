// The list of a page's parameters: the parameterisation pages place it in their XAML as ExpertsListControlView and
// refresh it after a filter was applied (the pages of 055 and 063 do the same).
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.Views
{
    /// <summary>
    /// Shows the parameter rows of its page's view model (ParameterItems) that pass all the page's filters.
    /// </summary>
    public class ParameterListControl : ExpertsListGroupingBaseControl
    {
        private readonly ListView _listView = new ListView();
        private ParameterisationPageViewModel _viewModel;

        public ParameterListControl()
        {
            Content = _listView;
            DataContextChanged += OnDataContextChanged;
        }

        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            if (internalListCollectionView != null)
            {
                internalListCollectionView.Filter = PassesFilters;
                internalListCollectionView.SortDescriptions.Add(new SortDescription(nameof(IParameterViewerTemplateUser.AddressString), ListSortDirection.Ascending));
            }

            _listView.ItemsSource = internalListCollectionView;
        }

        private bool PassesFilters(object item)
        {
            var row = item as IParameterViewerTemplateUser;
            return row == null || _viewModel?.FilterViewModelList?.Where(x => x != null).All(x => x.FilterApply(row)) != false;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }

            _viewModel = e.NewValue as ParameterisationPageViewModel;
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
            }

            ItemsSource = _viewModel?.ParameterItems;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ParameterisationPageViewModel.ParameterItems))
            {
                Dispatcher?.InvokeAsync(() => ItemsSource = _viewModel?.ParameterItems);
            }
        }
    }
}
