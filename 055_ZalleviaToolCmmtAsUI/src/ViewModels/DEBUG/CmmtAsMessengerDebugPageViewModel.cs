/*
 * Derives the messenger debug page view model without adding or overriding any member.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG
{
    public class CmmtAsMessengerDebugPageViewModel : MessengerDebugPageViewModel
    {
    }
}
