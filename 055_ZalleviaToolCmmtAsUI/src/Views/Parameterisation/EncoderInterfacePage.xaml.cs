/*
 * Code-behind for the encoder interface parameterisation page, named by the PageViewModelType
 * attribute as using EncoderInterfacePageViewModel. That type comes from one of the imported
 * namespaces, because the CmmtAs view model namespace is not imported here. The constructor loads
 * the XAML, and the filter refresh override passes the refresh on to ExpertsListControlView.
 */
using System.Windows.Controls;

using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.UIBase.Views;

namespace Zallevia.Tool.CmmtAs.UI.Views.Parameterisation
{
    /// <summary>
    /// Interaction logic for the Encoder interface page
    /// </summary>
    [PageViewModelType(typeof(EncoderInterfacePageViewModel))]
    public partial class EncoderInterfacePage : ParameterisationPage
    {
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public EncoderInterfacePage()
        {
            // ExpertsListControlView is assigned during this generated call.
            InitializeComponent();
        }

        #endregion Construction

        #region Overrides

        /// <summary>
        /// Refresh the filter
        /// </summary>
        protected override void FilterTargetRefreshMethod()
        {
            // The refresh is passed straight on to the list control.
            ExpertsListControlView.RefreshView();
        }

        #endregion Overrides

    }
}
