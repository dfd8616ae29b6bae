/*
 * Declares an empty subclass of AutomaticParameterFileApplyPageViewModel. It adds and overrides
 * nothing, so every instance behaves exactly like its base view model.
 */
using Zallevia.Tool.Drives.LogicBase;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Drives.UIBase.Core;
using Zallevia.Tool.Drives.UIBase.ExternalThings;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    public class DesignerAutomaticParameterFileApplyPageViewModel : AutomaticParameterFileApplyPageViewModel
    {
    }
}
