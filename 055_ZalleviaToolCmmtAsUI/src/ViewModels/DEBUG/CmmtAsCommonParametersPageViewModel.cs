/*
 * Subclass of the shared common parameters page that adds nothing.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG
{
    public class CmmtAsCommonParametersPageViewModel : CommonParametersPageViewModel
    {
    }
}
