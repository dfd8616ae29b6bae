/*
 * Derives the control summary page view model without adding or overriding any member.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Control
{
    public class CmmtAsControlSummaryPageViewModel : ControlSummaryPageViewModel
    {
    }
}
