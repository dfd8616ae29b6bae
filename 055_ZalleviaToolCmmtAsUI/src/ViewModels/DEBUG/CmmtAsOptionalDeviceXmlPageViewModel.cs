/*
 * Declares an internal subtype of the optional device XML page view model that adds nothing.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG
{
    internal class CmmtAsOptionalDeviceXmlPageViewModel : OptionalDeviceXmlPageViewModel
    {
    }
}
