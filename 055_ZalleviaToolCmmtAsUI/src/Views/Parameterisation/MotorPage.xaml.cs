/*
 * Code-behind for the motor parameterisation page, linked through the PageViewModelType attribute
 * to MotorPageViewModel. The constructor loads the XAML. The filter refresh hook inherited from
 * ParameterisationPage is handled by calling RefreshView on the page's ExpertsListControlView.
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
    /// Interaction logic for the motor page
    /// </summary>
    [PageViewModelType(typeof(MotorPageViewModel))]
    public partial class MotorPage : ParameterisationPage
    {
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public MotorPage()
        {
            // Builds the page from its XAML and assigns ExpertsListControlView. That field stays
            // null until this call has run.
            InitializeComponent();
        }

        #endregion Construction

        #region Overrides

        /// <summary>
        /// Refresh the filter
        /// </summary>
        protected override void FilterTargetRefreshMethod()
        {
            // The page only forwards the refresh to its list control, which is declared in the
            // XAML.
            ExpertsListControlView.RefreshView();
        }

        #endregion Overrides

    }
}
