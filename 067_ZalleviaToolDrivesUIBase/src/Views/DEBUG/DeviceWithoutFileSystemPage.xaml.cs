/*
 * Code-behind for a WPF debug page that only loads its XAML. The attribute links it to
 * DeviceWithoutFileSystemPageViewModel, and the page derives from BasePage.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    /// <summary>
    /// Interaktionslogik für DeviceWithoutFileSystemPage.xaml
    /// </summary>
    [PageViewModelType(typeof(DeviceWithoutFileSystemPageViewModel))]
    public partial class DeviceWithoutFileSystemPage : BasePage
    {
        public DeviceWithoutFileSystemPage()
        {
            // Builds the elements declared in the XAML.
            InitializeComponent();
        }
    }
}
