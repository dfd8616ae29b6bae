/*
 * Device data page code-behind naming DeviceDataPageViewModel as its view model type.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    [PageViewModelType(typeof(DeviceDataPageViewModel))]
    public partial class DeviceDataPage: BasePage
    {
        public DeviceDataPage()
        {
            // Loads the XAML-declared controls, which the page lacks otherwise.
            InitializeComponent();
        }
    }
}
