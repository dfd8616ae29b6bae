/*
 * Derives an internal context menu view model whose overridden address members are getter-only
 * with no initializer, so each always returns null.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    class DesignerParameterisationToolContextMenuViewModel : ParameterisationToolContextMenuViewModel
    {
        /// <summary>
        /// The public slot-count address is also null, the same as the protected arrays below.
        /// </summary>
        public override ParameterAddress NumberOfParameterSetSlotsParameterAddress { get; }

        /// <summary>
        /// Each command address array is null rather than an empty array.
        /// </summary>
        protected override MethodAddress[] LoadDefaultParameterSetCommandMethodAddresses { get; }
        protected override MethodAddress[] StopCommandMethodAddresses { get; }
        protected override MethodAddress[] MasterControlCommandMethodAddresses { get; }
        protected override MethodAddress[] PowerstageCommandMethodAddresses { get; }
        protected override MethodAddress[] ResetDeviceCommandMethodAddresses { get; }
        protected override MethodAddress[] ReInitCommandMethodAddresses { get; }
        protected override MethodAddress[] StoreCommandMethodAddresses { get; }
        protected override MethodAddress[] AcknowledgeAllCommandMethodAddresses { get; }
    }
}
