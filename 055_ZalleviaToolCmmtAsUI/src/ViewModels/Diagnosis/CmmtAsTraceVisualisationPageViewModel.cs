/*
 * Adapts the shared trace visualisation page by binding the overall trace status and the trace end
 * time stamp to device addresses. It also supplies the idle state entry and the method address
 * used for reading the trace. Each setter stores the wrapper and raises PropertyChanged under the
 * property name.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EssentialTypes;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis
{
    /// <summary>
    /// ViewModel for TraceVisualisationPage
    /// </summary>
    public class CmmtAsTraceVisualisationPageViewModel : TraceVisualisationPageViewModel
    {
        #region Member

        /// <summary>
        /// These backing fields are assigned only through the two property setters below.
        /// </summary>
        private ToolParameterWrapper _overallTraceStatus;
        private ToolParameterWrapper _traceEndTimeStamp;

        #endregion Member

        #region Property

        #region Trace

        /// <summary>
        /// Trace status e.g. Idle, busy or error
        /// </summary>
        [RepresentsParameter("P0.3400.0.0", EssentialType.NA)]
        protected override ToolParameterWrapper OverallTraceStatus
        {
            // The overall trace status shares P0.3400.0.0 with the configure trace page and the
            // context menu.
            get
            {
                return _overallTraceStatus;
            }
            set
            {
                _overallTraceStatus = value;
                OnPropertyChanged(nameof(OverallTraceStatus));
            }
        }

        /// <summary>
        /// The end time stamp of the trace is bound to P0.5518.0.0.
        /// </summary>
        [RepresentsParameter("P0.5518.0.0", EssentialType.NA)]
        protected override ToolParameterWrapper TraceEndTimeStamp
        {
            get
            {
                return _traceEndTimeStamp;
            }
            set
            {
                _traceEndTimeStamp = value;
                OnPropertyChanged(nameof(TraceEndTimeStamp));
            }
        }

        #endregion Trace

        #endregion Property

        #region Protected & Privates

        /// <summary>
        /// The idle entry comes from the device enumeration, as it does on the other trace pages.
        /// </summary>
        protected override EnumEntry TraceStateIdleEnumEntry => Enumerations.TraceState.TRACE_STATE_IDLE;

        /// <summary>
        /// This single read method address is created once per instance and returned on every read.
        /// </summary>
        protected override MethodAddress[] ReadTraceCommandMethodAddresses { get; } = new[]
        {
            MethodAddresses.M0_55_0
        };

        #endregion Protected & Privates
    }
}
