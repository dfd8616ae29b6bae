/*
 * Subclasses BasicSettingsPageViewModel and overrides PasswordWrapper and UserNameWrapper as plain
 * auto-properties, which stay null until something assigns them.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    public class DesignerBasicSettingsPageViewModel : BasicSettingsPageViewModel
    {
        public override ToolValueWrapper PasswordWrapper { get; set; }
        public override ToolValueWrapper UserNameWrapper { get; set; }
    }
}
