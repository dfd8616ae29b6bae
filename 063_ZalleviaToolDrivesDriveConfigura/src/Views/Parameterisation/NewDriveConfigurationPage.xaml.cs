/*
 * Code-behind for the drive configuration parameterisation page, tied to
 * DriveConfigurationPageViewModel by its attribute. It loads application resources before building
 * the XAML and refreshes the experts list when the filter target changes.
 */
using System.Windows.Controls;
using Zallevia.Theme;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Controls;
using Zallevia.Tool.Drives.UIBase.Views;

namespace Zallevia.Tool.Drives.DriveConfiguration.Views.Parameterisation
{
    [PageViewModelType(typeof(DriveConfigurationPageViewModel))]
    public partial class NewDriveConfigurationPage : ParameterisationPage
    {
        public NewDriveConfigurationPage()
        {
            // Resources are loaded before InitializeComponent so they are available while the XAML
            // is built.
            ApplicationResourceManager.LoadApplicationResources((UserControl)this);
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws if ExpertsListControlView is not an ExpertsListGroupingBaseControl.
        /// </summary>
        protected override void FilterTargetRefreshMethod()
        {
            ((ExpertsListGroupingBaseControl)ExpertsListControlView).RefreshView();
        }
    }
}
