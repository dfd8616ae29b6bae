/*
 * Supplies a diagnosis-tool context menu view model with its idle trace-state entry, a
 * trace-status wrapper and a one-element method-address array for each menu command, each address
 * built from a literal number through CreateMethodAddress.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewConfiguration;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    public class DesignerDiagnosisToolContextMenuViewModel : DiagnosisToolContextMenuViewModel
    {
        #region override enum entries

        protected override EnumEntry TraceStateIdleEnumEntry => CreateEnumEntry((ushort)TraceState.Idle);
        /// <summary>
        /// The start literal here and the stop literal below match the ones the trace configuration
        /// page view model uses for its start and stop commands.
        /// </summary>
        protected override MethodAddress[] StartTraceCommandMethodAddresses => new[]
            { CreateMethodAddress(134)};

        #endregion

        #region override addresses
        /// <summary>
        /// A plain auto-property: it starts as null and holds whatever is assigned to it.
        /// </summary>
        protected override ToolParameterWrapper OverallTraceStatus { get; set; }

        protected override MethodAddress[] StopCommandMethodAddresses =>
        new MethodAddress[] { CreateMethodAddress(135) };

        protected override MethodAddress[] MasterControlCommandMethodAddresses =>
            new MethodAddress[] { CreateMethodAddress(115) };

        protected override MethodAddress[] PowerstageCommandMethodAddresses =>
            new MethodAddress[] { CreateMethodAddress(114) };

        protected override MethodAddress[] ResetDeviceCommandMethodAddresses =>
            new MethodAddress[] { CreateMethodAddress(103) };

        protected override MethodAddress[] ReInitCommandMethodAddresses =>
            new MethodAddress[] { CreateMethodAddress(105) };

        protected override MethodAddress[] StoreCommandMethodAddresses =>
            new MethodAddress[] { CreateMethodAddress(104) };

        /// <summary>
        /// Shares its literal with the acknowledge-all command of the device-state page.
        /// </summary>
        protected override MethodAddress[] AcknowledgeAllCommandMethodAddresses => new MethodAddress[] { CreateMethodAddress(108) };
        #endregion
    }
}
