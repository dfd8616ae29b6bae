/*
 * WPF code-behind for the direct-mode parameterisation page, tied by attribute to
 * DirectModePageViewModel; after its XAML elements load, the base class's filter-refresh hook is
 * passed straight to the experts list control.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Interaction logic for DirectModePage.xaml
    /// </summary>
    [PageViewModelType(typeof(DirectModePageViewModel))]
    public partial class DirectModePage : ParameterisationPage
    {

        #region constructor

        public DirectModePage()
        {
            // Must run before FilterTargetRefreshMethod is called, since ExpertsListControlView
            // stays null until the XAML is loaded.
            this.InitializeComponent();
        }
        #endregion

        #region methods

        protected override void FilterTargetRefreshMethod() => this.ExpertsListControlView.RefreshView();
        #endregion

    }
}
