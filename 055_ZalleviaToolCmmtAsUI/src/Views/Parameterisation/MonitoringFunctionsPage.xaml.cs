/*
 * Code-behind for the monitoring functions parameterisation page, tied through the
 * PageViewModelType attribute to MonitoringFunctionsPageViewModel. The constructor loads the
 * page's XAML markup. The ParameterisationPage filter refresh hook is answered by asking
 * ExpertsListControlView to refresh its view.
 */
using System.Windows.Controls;

using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.UIBase.Views;
using Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.Views.Parameterisation
{
    /// <summary>
    /// Interaction logic for the monitoring functions
    /// </summary>
    [PageViewModelType(typeof(MonitoringFunctionsPageViewModel))]
    public partial class MonitoringFunctionsPage : ParameterisationPage
    {
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public MonitoringFunctionsPage()
        {
            // The generated InitializeComponent builds the element tree from the XAML and fills
            // named fields such as ExpertsListControlView, so the filter refresh needs this call
            // to have run first.
            InitializeComponent();
        }

        #endregion Construction

        #region Overrides

        /// <summary>
        /// Refresh the filter
        /// </summary>
        protected override void FilterTargetRefreshMethod()
        {
            // The hook is simply passed on to the XAML-declared list control.
            ExpertsListControlView.RefreshView();
        }

        #endregion Overrides

    }
}
