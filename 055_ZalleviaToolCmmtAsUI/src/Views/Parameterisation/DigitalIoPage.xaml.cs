/*
 * Code-behind for the digital IO parameterisation page, tied through the PageViewModelType
 * attribute to DigitalIoPageViewModel. Construction loads the XAML markup. The page answers the
 * ParameterisationPage filter refresh hook by telling its ExpertsListControlView list control to
 * refresh its view.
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
    /// Interaction logic for the digital IO page
    /// </summary>
    [PageViewModelType(typeof(DigitalIoPageViewModel))]
    public partial class DigitalIoPage : ParameterisationPage
    {
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public DigitalIoPage()
        {
            // Loads the markup and assigns fields for named elements, including
            // ExpertsListControlView, which the filter refresh below depends on.
            InitializeComponent();
        }

        #endregion Construction

        #region Overrides

        /// <summary>
        /// Refresh the filter
        /// </summary>
        protected override void FilterTargetRefreshMethod()
        {
            // The only work done here is this call on the list control, which is declared in the
            // XAML.
            ExpertsListControlView.RefreshView();
        }

        #endregion Overrides

    }
}
