/*
 * Subclass of the shared automatic parameter file apply page that adds nothing.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG
{
    public class CmmtAsAutomaticParameterFileApplyPageViewModel : AutomaticParameterFileApplyPageViewModel
    {
    }
}
