/*
 * Subclasses DebugToolContextMenuViewModel and overrides nine command method-address properties,
 * from the stop command through transfer to device. Each one is an expression body that returns
 * null rather than an array, even an empty one, so this type supplies no MethodAddress entries for
 * any of those commands.
 */
using Zallevia.Tool.Drives.UIBase.BusinessLogic.ControlConfiguration;
using Zallevia.Tool.Drives.UIBase.BusinessLogic.DriveMode;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    public class DesignerDebugToolContextMenuViewModel : DebugToolContextMenuViewModel
    {
        #region Overrides

        protected override MethodAddress[] StopCommandMethodAddresses => null;
        protected override MethodAddress[] MasterControlCommandMethodAddresses => null;
        protected override MethodAddress[] PowerstageCommandMethodAddresses => null;
        protected override MethodAddress[] ResetDeviceCommandMethodAddresses => null;
        protected override MethodAddress[] ReInitCommandMethodAddresses => null;
        protected override MethodAddress[] StoreCommandMethodAddresses => null;
        protected override MethodAddress[] AcknowledgeAllCommandMethodAddresses => null;
        protected override MethodAddress[] LoadFromDeviceCommandMethodAddresses => null;
        protected override MethodAddress[] TransferToDeviceCommandMethodAddresses => null;

        #endregion Overrides
    }
}
