/*
 * Gives the control tool context menu this device's fixed values: the entry for an idle trace, two
 * parameter-bound wrappers for trace status and trace end timestamp, and an array of method
 * addresses for each command property it overrides. The wrapper setters store the value and then
 * raise change notification. Each address array is built once per instance by its auto-property
 * initialiser and returned unchanged on every read.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Control
{
    public class CmmtAsControlToolContextMenuViewModel : ControlToolContextMenuViewModel
    {
        /// <summary>
        /// Returns the same idle entry from the device description's trace state enumeration on
        /// every read.
        /// </summary>
        protected override EnumEntry TraceStateIdleEnumEntry
        {
            get { return Enumerations.TraceState.TRACE_STATE_IDLE; }
        }

        private ToolParameterWrapper _traceStatus;
        /// <summary>
        /// The attribute binds this property to parameter P0.3400.0.0 with EssentialType.A.
        /// </summary>
        [RepresentsParameter("P0.3400.0.0", EssentialType.A)]
        public override ToolParameterWrapper OverallTraceStatus
        {
            get { return _traceStatus; }
            set
            {
                _traceStatus = value;
                // The setter does not check for an unchanged value, so assigning the same wrapper
                // again still raises notification.
                OnPropertyChanged(nameof(OverallTraceStatus));
            }
        }

        private ToolParameterWrapper _traceEndTimeStamp;
        [RepresentsParameter("P0.5518.0.0", EssentialType.A)]
        public override ToolParameterWrapper TraceEndTimeStamp
        {
            get { return _traceEndTimeStamp; }
            set
            {
                _traceEndTimeStamp = value;
                OnPropertyChanged(nameof(TraceEndTimeStamp));
            }
        }

        /// <summary>
        /// Commands are arrays so that one command can map to several device methods; start trace
        /// uses only M0.34.0.
        /// </summary>
        protected override MethodAddress[] StartTraceCommandMethodAddresses { get; } = {MethodAddresses.M0_34_0};

        //Device Control: M1.10107.0.0
        protected override MethodAddress[] StopCommandMethodAddresses { get; } = {MethodAddresses.M1_10107_0};

        //Device Control: M1.10101.0.0 ; M1.10102.0.0
        protected override MethodAddress[] MasterControlCommandMethodAddresses { get; } =
        {
            MethodAddresses.M1_10101_0,
            MethodAddresses.M1_10102_0
        };

        //Device Control: M1.10105.0.0 ; M1.10106.0.0
        protected override MethodAddress[] PowerstageCommandMethodAddresses { get; } =
        {
            MethodAddresses.M1_10105_0,
            MethodAddresses.M1_10106_0
        };

        protected override MethodAddress[] ResetDeviceCommandMethodAddresses { get; } = {MethodAddresses.M0_31_0};

        protected override MethodAddress[] ReInitCommandMethodAddresses { get; } = {MethodAddresses.M0_10320_0};

        protected override MethodAddress[] StoreCommandMethodAddresses { get; } = {MethodAddresses.M0_570_0};

        protected override MethodAddress[] AcknowledgeAllCommandMethodAddresses { get; } = {MethodAddresses.M0_1121_0};

    }
}
