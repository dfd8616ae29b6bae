/*
 * Adapts the inherited TraceResultManager to this drive. It supplies the addresses of the trace
 * status, trigger, diagnosis and capture parameters, the enum entries for the idle trace state and
 * the trigger types, the visualisation navigation key, and the file handler used for trace data.
 * The attribute lists the same nineteen addresses that the overrides return, so any new or changed
 * address override must also be added to or updated in that list. The file handler combines a CSV
 * handler, a JSON handler and the base class's architecture-specific request delegate.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.CmmtAs.Logic.FileHandlers;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.CommonLib;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.DataModel.TraceData;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.CommonLib.DataModel;
using Zallevia.Tool.Drives.LogicBase.DataModel;
using Zallevia.Tool.Drives.LogicBase.DataModel.TraceData;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace;
using Zallevia.Tool.Drives.LogicBase.Helpers;
using Zallevia.Tool.Drives.LogicBase.TraceRecord;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;
using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;

namespace Zallevia.Tool.CmmtAs.Logic.TraceRecord
{
    /// <summary>
    /// Each address in this list is returned by exactly one of the overrides below, and each
    /// override's address appears here. Keep the list and the overrides in step when editing either
    /// one.
    /// </summary>
    [EssentialForLogicModuleAddressStrings(
        "P0.5518.0.0",
        "P0.902.0.0",
        "P0.3400.0.0",
        "P0.5513.0.0",
        "P0.3401.0.0",
        "P0.6010.0.0",
        "P0.6006.0.0",
        "P0.6007.0.0",
        "P0.6008.0.0",
        "P0.6009.0.0",
        "P0.6013.0.0",
        "P0.103103.0.0",
        "P0.103104.0.0",
        "P0.103105.0.0",
        "P0.103107.0.0",
        "P0.5514.0.0",
        "P0.5515.0.0",
        "P0.5516.0.0",
        "P0.5517.0.0")]
    public class CmmtAsTraceResultManager : TraceResultManager
    {
        public CmmtAsTraceResultManager(ILogic logic)
            : base(logic)
        { }

        /// <summary>
        /// The navigation key is returned as a fixed string, TraceRecording.
        /// </summary>
        protected override string TraceVisualisationNavigationKey => "TraceRecording";

        /// <summary>
        /// A new file handler is built on each call, with fresh CSV and JSON handlers and the
        /// delegate inherited from the base class.
        /// </summary>
        protected override TraceDataFileHandler CreateTraceDataFileHandler()
        {
            return new CmmtAsTraceDataFileHandler(new CmmtAsTraceDataCsvFileHandler(), new CmmtAsTraceDataJsonFileHandler(), ArchitectureSpecificRequestDelegate);
        }

        #region Parameters

        /// <summary>
        /// The end time stamp, device name and overall status addresses are protected. Most trigger
        /// and capture addresses below are public overrides, while
        /// DiagnosisInstanceActiveParameterAddress is also protected.
        /// </summary>
        protected override ParameterAddress TraceEndTimeStampParameterAddress =>
            ParameterAddresses.P0_5518_0_0;

        protected override ParameterAddress DeviceNameParameterAddress =>
            ParameterAddresses.P0_902_0_0;

        protected override ParameterAddress OverallTraceStatusParameterAddress =>
            ParameterAddresses.P0_3400_0_0;

        public override ParameterAddress PreTriggerSamplesActiveParameterAddress =>
            ParameterAddresses.P0_5513_0_0;

        public override ParameterAddress TriggerTypeActiveParameterAddress =>
            ParameterAddresses.P0_3401_0_0;

        public override ParameterAddress TriggerEventActiveParameterAddress =>
            ParameterAddresses.P0_6010_0_0;

        /// <summary>
        /// The four data-trigger ID addresses occupy the consecutive parameter numbers 6006 to
        /// 6009, in the same order as their IDs 0 to 3.
        /// </summary>
        public override ParameterAddress DtTriggerId0ActiveParameterAddress =>
            ParameterAddresses.P0_6006_0_0;

        public override ParameterAddress DtTriggerId1ActiveParameterAddress =>
            ParameterAddresses.P0_6007_0_0;

        public override ParameterAddress DtTriggerId2ActiveParameterAddress =>
            ParameterAddresses.P0_6008_0_0;

        public override ParameterAddress DtTriggerId3ActiveParameterAddress =>
            ParameterAddresses.P0_6009_0_0;

        public override ParameterAddress ThresholdActiveParameterAddress =>
            ParameterAddresses.P0_6013_0_0;

        public override ParameterAddress DiagnosisAxisIdActiveParameterAddress =>
            ParameterAddresses.P0_103103_0_0;

        public override ParameterAddress DiagnosisIdActiveParameterAddress =>
            ParameterAddresses.P0_103104_0_0;

        protected override ParameterAddress DiagnosisInstanceActiveParameterAddress =>
            ParameterAddresses.P0_103105_0_0;

        public override ParameterAddress DiagnosisTriggerActiveParameterAddress =>
            ParameterAddresses.P0_103107_0_0;

        /// <summary>
        /// The capture samples, resolution multiple, buffer size and base capture addresses occupy
        /// the consecutive parameters 5514 to 5517, just before the end time stamp at 5518.
        /// </summary>
        public override ParameterAddress CaptureSamplesParameterAddress =>
            ParameterAddresses.P0_5514_0_0;

        public override ParameterAddress ResolutionMultipleParameterAddress =>
            ParameterAddresses.P0_5515_0_0;

        public override ParameterAddress BufferSizeParameterAddress =>
            ParameterAddresses.P0_5516_0_0;

        public override ParameterAddress BaseCaptureParameterAddress =>
            ParameterAddresses.P0_5517_0_0;

        /// <summary>
        /// The idle state entry is protected, while the three trigger type entries below are
        /// public.
        /// </summary>
        protected override EnumEntry TraceStateIdleEnumEntry =>
            Enumerations.TraceState.TRACE_STATE_IDLE;

        /// <summary>
        /// These three trigger type overrides map the entries no trigger, data trigger and
        /// diagnosis trigger to this drive's TriggerType enumeration.
        /// </summary>
        public override EnumEntry NoTriggerEnumEntry =>
            Enumerations.TriggerType.TRIGGER_TYPE_NO_TRIGGER;

        public override EnumEntry DataTriggerEnumEntry =>
            Enumerations.TriggerType.TRIGGER_TYPE_DATA_TRIGGER;

        public override EnumEntry DiagnosisTriggerEnumEntry =>
            Enumerations.TriggerType.TRIGGER_TYPE_DIAGNOSIS_TRIGGER;
        #endregion
    }
}
