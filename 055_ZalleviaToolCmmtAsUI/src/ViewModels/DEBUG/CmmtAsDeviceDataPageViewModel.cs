/*
 * Declares an internal subtype of the device data page view model that adds nothing.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG
{
    internal class CmmtAsDeviceDataPageViewModel : DeviceDataPageViewModel
    {
    }
}
