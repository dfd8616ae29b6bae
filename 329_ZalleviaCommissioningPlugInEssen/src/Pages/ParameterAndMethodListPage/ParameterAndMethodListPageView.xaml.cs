/*
 * Code-behind for a WPF data page that turns events from its filter control and list control into
 * view-model updates, using the page's DataContext as its view model. Apply and Cancel both close
 * the filter on the application dispatcher, and Apply then refreshes the list. Expanding all runs
 * the view model's update command.
 */
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterAndMethodListControl.Views;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterAndMethodListPage
{
    /// <summary>
    /// Interaction logic for ParameterAndMethodListPageView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ParameterAndMethodListPageView : DataPageViewBase
    {
        public ParameterAndMethodListPageView()
        {
            InitializeComponent();
        }

        private void CompleteFilterControl_OnApplyClicked(object sender, BaseFilterViewModelEventArgs e)
        {
            // Queued on the dispatcher; with no current dispatcher nothing runs, so the filter
            // stays open and the list is not refreshed.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                ((ParameterAndMethodListPageViewModel)DataContext).IsFilterOpen = false;
                // Runs after the filter flag is cleared, in the same dispatcher callback.
                FilterTargetRefreshMethod();
            });
        }

        private void CompleteFilterControl_OnCancelClicked(object sender, EventArgs e)
        {
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                ((ParameterAndMethodListPageViewModel)DataContext).IsFilterOpen = false;
            });
        }

        private void ParameterListControlView_OnAllExpanded(object sender, EventArgs e)
        {
            ((ParameterAndMethodListPageViewModel)DataContext)?.UpdateAllCommand?.Execute(null);
        }

        private void FilterTargetRefreshMethod()
        {
            ParameterAndMethodListControlView.RefreshView();
        }
    }
}
