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
