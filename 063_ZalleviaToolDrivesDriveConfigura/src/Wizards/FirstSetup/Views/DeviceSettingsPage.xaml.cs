/*
 * Code-behind for the device settings page; its attribute names DeviceSettingsPageViewModel as the
 * page's view model type.
 */
using System.Windows.Controls;
using Zallevia.Theme;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    [PageViewModelType(typeof(DeviceSettingsPageViewModel))]
    public partial class DeviceSettingsPage
    {
        public DeviceSettingsPage()
        {
            // Application resources are loaded first because InitializeComponent parses XAML that
            // may look them up.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }
    }
}
