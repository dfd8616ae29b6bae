/*
 * Code-behind for the fieldbus parameter page: the attribute links it to its view model type, and
 * filter refreshes are passed on to the experts list view.
 */
using System.Windows.Controls;
using Zallevia.Theme;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Interaction logic for FieldbusPage.xaml
    /// </summary>
    [PageViewModelType(typeof(FieldbusPageViewModel))]
    public partial class FieldbusPage : ParameterisationPage
    {
        public FieldbusPage()
        {
            // Application resources are loaded first so that the markup's resource references can
            // resolve when InitializeComponent parses it.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        protected override void FilterTargetRefreshMethod()
        {
            ExpertsListControlView.RefreshView();
        }
    }
}
