/*
 * Fills in the values a trace-configuration page view model takes from its base class: enum
 * entries for trigger and trace states, fixed parameter addresses, one-element method-address
 * arrays for the start and stop trace commands, and settable wrapper properties for trace and
 * trigger settings. Every computed member is expression-bodied, so each read builds a new object
 * and nothing is cached between reads. The two factory overrides return null and ignore their
 * arguments, so any caller of them receives null.
 */
using Zallevia.Tool.Drives.Interfaces.DataMapping;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.UIBase.Dialogs;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Messaging.BaseMessages;
using Zallevia.Tool.Drives.UIBase.Messaging.Messages;
using Zallevia.Tool.Drives.UIBase.ViewConfiguration;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    internal class DesignerConfigureTracePageViewModel : ConfigureTracePageViewModel
    {
        #region override enum entries
        /// <summary>
        /// Each entry casts an enum member to ushort and hands that number to the inherited
        /// CreateEnumEntry, so the entry follows the enum's underlying value; reading the same
        /// property twice yields two separate EnumEntry objects.
        /// </summary>
        protected override EnumEntry TriggerTypeNoTriggerEnumEntry => CreateEnumEntry((ushort) TriggerType.NoTrigger);
        public override EnumEntry TriggerTypeDataTriggerEnumEntry => CreateEnumEntry((ushort) TriggerType.DataTrigger);
        protected override EnumEntry TraceStateIdleEnumEntry => CreateEnumEntry((ushort) TraceState.Idle);
        protected override EnumEntry TraceStateWaitingForTirggerEnumEntry => CreateEnumEntry((ushort) TraceState.WaitingForTrigger);
        public override EnumEntry UserdefinedEnumEntry => CreateEnumEntry((ushort) TriggerEvent.UserDefined);
        public override EnumEntry BitmaskAndEnumEntry => CreateEnumEntry((ushort) TriggerSelectionMode.BitmaskAnd);
        public override EnumEntry BitmaskOrEnumEntry => CreateEnumEntry((ushort) TriggerSelectionMode.BitmaskOr);
        public override EnumEntry ThresholdEnumEntry => CreateEnumEntry((ushort) TriggerSelectionMode.Threshold);
        #endregion


        #region override addresses
        /// <summary>
        /// The addresses are fixed literals that differ only in their second argument, and a new
        /// ParameterAddress is built on every read.
        /// </summary>
        public override ParameterAddress DiagnosisInstanceSelectionToolParameter => new ParameterAddress(1, 122, 0, 0);
        public override ParameterAddress DiagnosisIdSelectionToolParameter => new ParameterAddress(1, 123, 0, 0);
        public override ParameterAddress AxisIdSelectionToolParameter => new ParameterAddress(1, 2999, 0, 0);
        #endregion


        /// <summary>
        /// Returns null whatever its eleven arguments are; none of them is read.
        /// </summary>
        protected override TraceTriggerWizard CreateEditTriggerWizard(ConfigureTracePageViewModel tracePageViewModel, ILogic logic, IMessenger messenger, IToolParameter triggerEventSelectionToolParameter, IToolValue dataTriggerModeToolValue, IToolParameter triggerSelectionToolParameter, IToolParameter selectedTriggerToolParameter, IToolParameter bitmaskSelectionToolParameter, IToolParameter thresholdSelectionToolParameter, IToolParameter diagnosisTriggerSelectionToolParameter, IDiagnosisDefinition selectedTriggerDiagnosisDefinition)
        {
            return null;
        }


        # region override all ToolValue- and ToolParamWrappers
        /// <summary>
        /// The wrapper overrides are plain auto-properties with no logic of their own, so each
        /// starts as null and returns exactly what was last assigned to it.
        /// </summary>
        public override ToolValueWrapper TraceResolution { get; set; }

        public override ToolValueWrapper MaxDuration { get; set; }

        public override ToolParameterWrapper TraceSelection { get; set; }

        public override ToolParameterWrapper TraceStatus { get; set; }

        public override ToolParameterWrapper DtTriggerId0 { get; set; }

        public override ToolParameterWrapper DtTriggerId1 { get; set; }

        public override ToolParameterWrapper DtTriggerId2 { get; set; }

        public override ToolParameterWrapper DtTriggerId3 { get; set; }

        /// <summary>
        /// Start and stop each resolve to a single method address built from a literal number
        /// through the inherited CreateMethodAddress; the array is rebuilt on every read, so
        /// changing a returned array does not affect later reads.
        /// </summary>
        protected override MethodAddress[] StartTraceCommandMethodAddresses =>
            new MethodAddress[] { CreateMethodAddress(134) };

        protected override MethodAddress[] StopTraceCommandMethodAddresses =>
            new MethodAddress[] { CreateMethodAddress(135) };

        public override ToolParameterWrapper TriggerSelection { get; set; }

        public override ToolParameterWrapper ThresholdSelection { get; set; }

        public override ToolParameterWrapper BitmaskSelection { get; set; }

        public override ToolValueWrapper DataTriggerMode { get; set; }

        public override ToolParameterWrapper TriggerEventSelection { get; set; }
        public override ToolParameterWrapper DiagnosisTriggerSelection { get; set; }

        public override ToolValueWrapper TraceDuration { get; set; }

        public override ToolValueWrapper TriggerDuration { get; set; }

        public override ToolParameterWrapper PreTriggerSamplesSelection { get; set; }
        #endregion

        /// <summary>
        /// Returns null for every combination of axis, parameter id and indexers; none of the four
        /// arguments is read.
        /// </summary>
        protected override IToolParameter CreateTriggerParameter(ushort selectedParameterAxisId, uint selectedParameterId, ushort selectedParameterIndexer, ushort selectedParameterListIndexer)
        {
            return null;
        }
    }
}
