/*
 * Code-behind for the analogue IO parameterisation page, which the PageViewModelType attribute
 * links to AnalogueIoPageViewModel. The constructor loads the page's XAML. The filter refresh hook
 * overridden from ParameterisationPage is handled by calling RefreshView on the list control
 * ExpertsListControlView.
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
    /// Interaction logic for the analogue IO page
    /// </summary>
    [PageViewModelType(typeof(AnalogueIoPageViewModel))]
    public partial class AnalogueIoPage : ParameterisationPage
    {
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public AnalogueIoPage()
        {
            // InitializeComponent is generated from the XAML and assigns the named elements such
            // as ExpertsListControlView, so that field is null until this call has run.
            InitializeComponent();
        }

        #endregion Construction

        #region Overrides

        /// <summary>
        /// Refresh the filter
        /// </summary>
        protected override void FilterTargetRefreshMethod()
        {
            // The override does nothing but forward the refresh to the parameter list control
            // declared in this page's XAML.
            ExpertsListControlView.RefreshView();
        }

        #endregion Overrides

    }
}
