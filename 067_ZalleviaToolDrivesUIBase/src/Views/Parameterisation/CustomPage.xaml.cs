/*
 * WPF code-behind for a parameterisation page linked to CustomPageViewModel by its attribute; it
 * loads its XAML elements and answers the base class's filter-refresh hook by refreshing the
 * experts list control.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Interaction logic for CustomPage.xaml
    /// </summary>
    [PageViewModelType(typeof(CustomPageViewModel))]
    public partial class CustomPage : ParameterisationPage
    {

        #region constructor

        public CustomPage()
        {
            // Assigns ExpertsListControlView, which the refresh override dereferences.
            this.InitializeComponent();
        }
        #endregion

        #region methods

        protected override void FilterTargetRefreshMethod() => this.ExpertsListControlView.RefreshView();
        #endregion

    }
}
