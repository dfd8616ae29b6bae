/*
 * Supplies an internal ControlToolContextMenuViewModel subclass that fills in all its abstract
 * members without any device data. Every command-address array and the idle trace enum entry
 * return null. The two trace wrappers, overall status and end time stamp, are settable
 * auto-properties that keep their default until something assigns them, so nothing here resolves a
 * method address or a parameter.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Control
{
    /// <summary>
    /// Internal, so this type is visible only inside this assembly. If a new abstract member is
    /// added to the base class, it needs a matching override here, or this class stops compiling.
    /// </summary>
    internal class DesignerControlToolContextMenuViewModel : ControlToolContextMenuViewModel
    {
        /// <inheritdoc />
        protected override EnumEntry TraceStateIdleEnumEntry => null;

        /// <inheritdoc />
        protected override MethodAddress[] StartTraceCommandMethodAddresses => null;

        /// <inheritdoc />
        public override Helpers.ToolParameterWrapper OverallTraceStatus { get; set; }

        /// <inheritdoc />
        public override Helpers.ToolParameterWrapper TraceEndTimeStamp { get; set; }

        /// <inheritdoc />
        protected override MethodAddress[] StopCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] MasterControlCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] PowerstageCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] ResetDeviceCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] ReInitCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] StoreCommandMethodAddresses => null;

        /// <inheritdoc />
        protected override MethodAddress[] AcknowledgeAllCommandMethodAddresses => null;
    }
}
