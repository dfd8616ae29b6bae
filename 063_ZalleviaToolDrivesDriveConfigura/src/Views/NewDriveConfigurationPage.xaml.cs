using System.Windows;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Views;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;

namespace Zallevia.Tool.Drives.DriveConfiguration.Views
{
    /// <summary>
    /// Interaction logic for NewDriveConfigurationPage.xaml
    /// </summary>
    [PageViewModelType(typeof(DriveConfigurationPageViewModel))]
    public partial class NewDriveConfigurationPage
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public NewDriveConfigurationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call driver parameterisation filter refresh
        /// </summary>
        protected override void FilterTargetRefreshMethod()
        {
            ExpertsListControlView.RefreshView();
        }

    }
}
