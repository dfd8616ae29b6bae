/*
 * Derives the optional translation CSV page view model without adding or overriding any member.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG
{
    public class CmmtAsOptionalTranslationCsvPageViewModel : OptionalTranslationCsvPageViewModel
    {
    }
}
