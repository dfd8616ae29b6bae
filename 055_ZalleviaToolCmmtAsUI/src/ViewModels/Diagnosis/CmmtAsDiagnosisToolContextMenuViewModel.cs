/*
 * Fills in the shared diagnosis tool context menu with this device's method addresses for starting
 * a trace, stopping, master control, power stage, reset, reinitialisation, store and acknowledge
 * all. It also binds the overall trace status to P0.3400.0.0, the address the configure trace and
 * visualisation pages use for trace status. Each command array is created once per instance by an
 * auto-property initialiser.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EssentialTypes;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis
{
    public class CmmtAsDiagnosisToolContextMenuViewModel : DiagnosisToolContextMenuViewModel
    {
        #region Member

        private ToolParameterWrapper _traceStatus;

        #endregion Member

        #region Property

        /// <summary>
        /// The idle trace state entry comes from the device enumeration, as it does on the
        /// configure trace page.
        /// </summary>
        protected override EnumEntry TraceStateIdleEnumEntry => Enumerations.TraceState.TRACE_STATE_IDLE;

        #region Trace

        /// <summary>
        /// The backing field is named _traceStatus, but the setter raises PropertyChanged under
        /// OverallTraceStatus, which is the name bindings observe.
        /// </summary>
        [RepresentsParameter("P0.3400.0.0", EssentialType.NA)]
        protected override ToolParameterWrapper OverallTraceStatus
        {
            get
            {
                return _traceStatus;
            }
            set
            {
                _traceStatus = value;
                OnPropertyChanged(nameof(OverallTraceStatus));
            }
        }

        #endregion Trace

        #endregion Property

        #region Protected & Privates

        /// <summary>
        /// This is the same start trace method address that the configure trace page uses.
        /// </summary>
        protected override MethodAddress[] StartTraceCommandMethodAddresses { get; } = new[]
        {
            MethodAddresses.M0_34_0
        };

        /// <summary>
        /// Stop uses an M1 address, while start trace, reset, reinit, store and acknowledge all use
        /// M0 addresses.
        /// </summary>
        protected override MethodAddress[] StopCommandMethodAddresses { get; } = new[]
        {
            MethodAddresses.M1_10107_0
        };

        /// <summary>
        /// This array holds two methods, one per master control command, labelled by the trailing
        /// comments. The base class receives them in the listed order, so keep each label with its
        /// entry if the order changes.
        /// </summary>
        protected override MethodAddress[] MasterControlCommandMethodAddresses { get; } = new[]
        {
            MethodAddresses.M1_10101_0, // MC_DS
            MethodAddresses.M1_10102_0  // MC_QS
        };

        /// <summary>
        /// The two power stage commands are enable first and disable second, as labelled.
        /// </summary>
        protected override MethodAddress[] PowerstageCommandMethodAddresses { get; } = new[]
        {
            MethodAddresses.M1_10105_0, // DriveEnable
            MethodAddresses.M1_10106_0  // DriveDisable
        };

        protected override MethodAddress[] ResetDeviceCommandMethodAddresses { get; } = new[]
        {
            MethodAddresses.M0_31_0
        };

        protected override MethodAddress[] ReInitCommandMethodAddresses { get; } = new[]
        {
            MethodAddresses.M0_10320_0
        };

        protected override MethodAddress[] StoreCommandMethodAddresses { get; } = new[]
        {
            MethodAddresses.M0_570_0
        };

        /// <summary>
        /// This is the same acknowledge all method that the device state page uses.
        /// </summary>
        protected override MethodAddress[] AcknowledgeAllCommandMethodAddresses { get; } = new[]
        {
             MethodAddresses.M0_1121_0
        };

        #endregion Protected & Privates
    }
}
