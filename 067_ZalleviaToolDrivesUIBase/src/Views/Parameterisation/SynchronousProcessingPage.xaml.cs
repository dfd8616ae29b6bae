/*
 * Code-behind for a parameterisation page tied to SynchronousProcessingPageViewModel. Beyond
 * loading its XAML, it overrides the filter refresh hook from ParameterisationPage.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.Views;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Interaktionslogik für SynchronousProcessingPage.xaml
    /// </summary>
    [PageViewModelType(typeof(SynchronousProcessingPageViewModel))]
    public partial class SynchronousProcessingPage : ParameterisationPage
    {
        public SynchronousProcessingPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overrides the inherited hook so that a refresh redraws the ExpertsListControlView
        /// element, which is the only view this override touches.
        /// </summary>
        protected override void FilterTargetRefreshMethod()
        {
            ExpertsListControlView.RefreshView();
        }
    }
}
