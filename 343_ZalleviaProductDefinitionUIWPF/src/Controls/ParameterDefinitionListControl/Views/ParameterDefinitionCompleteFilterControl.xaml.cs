/*
 * Handles the reset, apply and cancel buttons of a filter popup whose data context is either one
 * BaseFilterViewModel or a collection of them, and reports an unbounded needed width. Each handler
 * reads the DataContext of the clicked element and tests the single view model case before the
 * group case. For a group, apply raises the base apply event once per filter and then saves that
 * filter's data, and cancel restores each filter's data before raising the base cancel
 * notification.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.Views
{
    /// <summary>
    /// Interaktionslogik für ParameterDefinitionCompleteFilterControl.xaml
    /// </summary>
    public partial class ParameterDefinitionCompleteFilterControl : BaseFilterControl
    {
        public ParameterDefinitionCompleteFilterControl()
        {
            this.InitializeComponent();
        }

        public override double NeededWidth
        {
            get
            {
                // Positive infinity instead of a fixed number such as the 350 of the default-value
                // filter control, so this popup reports no finite width.
                return double.PositiveInfinity;
            }
        }

        protected override void OnResetClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            if(((System.Windows.FrameworkElement)sender)?.DataContext is BaseFilterViewModel viewModel)
            {
                viewModel.ResetFilter();
            }
            else if(((System.Windows.FrameworkElement)sender)?.DataContext is IEnumerable<BaseFilterViewModel> groupedFilters)
            {
                foreach(var filter in groupedFilters)
                {
                    filter.ResetFilter();
                }
            }
        }

        protected override void OnApplyClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            if(((sender as System.Windows.FrameworkElement)?.DataContext) is BaseFilterViewModel viewModel)
            {
                viewModel.ResetFilter();
            }
            else if(((System.Windows.FrameworkElement)sender).DataContext is IEnumerable<BaseFilterViewModel> groupedFilters)
            {
                foreach(var filter in groupedFilters)
                {
                    // For each filter the apply event goes out before SaveData, one event per
                    // filter in the group's enumeration order.
                    this.OnApplyClicked(new BaseFilterViewModelEventArgs(filter));
                    filter.SaveData();
                }
            }
        }

        protected override void OnCancelClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            if(((System.Windows.FrameworkElement)sender)?.DataContext is IEnumerable<BaseFilterViewModel> groupedFilters)
            {
                foreach(var filter in groupedFilters)
                {
                    filter.RecoverData();
                }
            }

            // Raised for every data context, including a single view model or no context, and only
            // after any group restore has finished.
            this.OnCancelClicked();
        }
    }
}
