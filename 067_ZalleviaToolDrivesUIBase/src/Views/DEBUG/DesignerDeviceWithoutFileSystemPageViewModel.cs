/*
 * Empty subclass of DeviceWithoutFileSystemPageViewModel that adds nothing to what it inherits.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    public class DesignerDeviceWithoutFileSystemPageViewModel : DeviceWithoutFileSystemPageViewModel
    {
    }
}
