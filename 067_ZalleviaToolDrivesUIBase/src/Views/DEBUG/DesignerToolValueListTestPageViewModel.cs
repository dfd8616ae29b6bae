/*
 * Empty subclass of ToolValueListTestPageViewModel; it inherits everything and overrides nothing.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    public class DesignerToolValueListTestPageViewModel : ToolValueListTestPageViewModel
    {
    }
}
