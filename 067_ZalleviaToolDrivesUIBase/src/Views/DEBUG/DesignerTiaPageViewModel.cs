/*
 * Subclass of TiaPageViewModel that overrides both wrapper properties as plain settable
 * auto-properties.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    public class DesignerTiaPageViewModel : TiaPageViewModel
    {
        /// <summary>
        /// Auto-property that only stores what is assigned and is null until set.
        /// </summary>
        public override ToolParameterWrapper NocCodeWrapper { get; set; }

        public override ToolParameterWrapper DeviceNameWrapper { get; set; }

    }
}
