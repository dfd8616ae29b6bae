/*
 * Code-behind for the notch filter parameter page: the attribute names the view model type that
 * goes with it, and each filter refresh is handed to the experts list view declared in the markup.
 */
using System.Windows.Controls;
using Zallevia.Theme;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Interaction logic for NotchFilterPage.xaml
    /// </summary>
    [PageViewModelType(typeof(NotchFilterPageViewModel))]
    public partial class NotchFilterPage : ParameterisationPage
    {


        public NotchFilterPage()
        {
            // Loading resources before InitializeComponent lets the markup find them while it is
            // parsed.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        protected override void FilterTargetRefreshMethod()
        {
            // The named list control comes from the page's XAML, so it only exists once
            // InitializeComponent has run.
            ExpertsListControlView.RefreshView();
        }
    }
}
