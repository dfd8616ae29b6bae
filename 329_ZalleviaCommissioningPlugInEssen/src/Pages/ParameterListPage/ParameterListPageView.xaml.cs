/*
 * Code-behind for a WPF parameter list page that links its filter control and list control to the
 * page view model. Applying or cancelling the filter queues work on the application dispatcher
 * that closes the filter through the view model's IsFilterOpen. Applying also refreshes the list
 * control. When the list reports all items expanded, the view model's UpdateAllCommand runs.
 */
namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterListPage
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Zallevia.Commissioning.Common.UI.WPF;
    using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
    using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

    /// <summary>
    ///     Interaction logic for ParameterListPageView.xaml.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ParameterListPageView : DataPageViewBase
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ParameterListPageView" /> class.
        /// </summary>
        public ParameterListPageView()
        {
            this.InitializeComponent();
        }

        // ReSharper disable once UnusedParameter.Local
        private void CompleteFilterControl_OnApplyClicked(object sender, BaseFilterViewModelEventArgs e)
        {
            // If ApplicationDispatcher.Current is null, nothing is queued, so the filter stays
            // open and no refresh happens.
            ApplicationDispatcher.Current?.InvokeAsync(
                () =>
                    {
                        ((ParameterListPageViewModel)this.DataContext).IsFilterOpen = false;
                        this.FilterTargetRefreshMethod();
                    });
        }

        private void CompleteFilterControl_OnCancelClicked(object sender, EventArgs e)
        {
            ApplicationDispatcher.Current?.InvokeAsync(() => { ((ParameterListPageViewModel)this.DataContext).IsFilterOpen = false; });
        }

        /// <summary>
        /// A null DataContext skips the command, but a DataContext of another type throws on the
        /// cast.
        /// </summary>
        private void ParameterListControlView_OnAllExpanded(object sender, EventArgs e)
        {
            ((ParameterListPageViewModel)this.DataContext)?.UpdateAllCommand?.Execute(null);
        }

        private void FilterTargetRefreshMethod()
        {
            this.ParameterListControlView.RefreshView();
        }
    }
}
