/*
 * Overrides the seven command method-address properties that AutotuningToolContextMenuViewModel
 * declares, one for each command its context menu offers.
 */
namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels
{
    internal class DesignerAutotuningToolContextMenuViewModel : AutotuningToolContextMenuViewModel
    {
        /// <summary>
        /// Each override is a get-only auto-property with no initializer, and the class declares no
        /// constructor, so every one of them returns null to whatever reads it.
        /// </summary>
        protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.MethodAddress[] StopCommandMethodAddresses { get; }

        protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.MethodAddress[] MasterControlCommandMethodAddresses { get; }

        protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.MethodAddress[] PowerstageCommandMethodAddresses { get; }

        protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.MethodAddress[] ResetDeviceCommandMethodAddresses { get; }

        protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.MethodAddress[] ReInitCommandMethodAddresses { get; }

        protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.MethodAddress[] StoreCommandMethodAddresses { get; }

        protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.MethodAddress[] AcknowledgeAllCommandMethodAddresses { get; }
    }
}
