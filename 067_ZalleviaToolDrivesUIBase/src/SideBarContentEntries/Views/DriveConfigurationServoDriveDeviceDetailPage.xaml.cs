// Written for this build: the code-behind of the servo drive's device detail entry (DriveConfigurationServoDriveDeviceDetailPage.xaml).
namespace Zallevia.Tool.Drives.UIBase.SideBarContentEntries.Views
{
    public partial class DriveConfigurationServoDriveDeviceDetailPage
    {
        public DriveConfigurationServoDriveDeviceDetailPage()
        {
            InitializeComponent();
        }
    }
}
