/*
 * Adapts the shared configure trace page to this device. It supplies the device's enum entries,
 * selection parameter addresses and start and stop method addresses, and it binds each trace, data
 * trigger and diagnosis trigger setting to an address through RepresentsParameter. Two factory
 * overrides hand back device-specific objects: CreateEditTriggerWizard builds a
 * CmmtAsTraceTriggerWizard, and CreateTriggerParameter builds a temporary tool parameter from four
 * address parts. Every wrapper property follows one pattern: it has a private backing field, a
 * plain getter, and a setter that stores the value and raises PropertyChanged under the property
 * name. No setter checks for equality.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.CmmtAs.UI.PopUpWizards;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EssentialTypes;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;
using MethodAddresses = Zallevia.Tool.CmmtAs.CommonLib.MethodAddresses;
using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis
{
    public class CmmtAsConfigureTracePageViewModel : ConfigureTracePageViewModel
    {
        #region Public properties

        /// <summary>
        /// These map the base page's trigger type entries onto the values of this device's
        /// CommonLib Enumerations, which are reached through the Enumerations alias.
        /// </summary>
        protected override EnumEntry TriggerTypeNoTriggerEnumEntry  => Enumerations.TriggerType.TRIGGER_TYPE_NO_TRIGGER;
        public    override EnumEntry TriggerTypeDataTriggerEnumEntry => Enumerations.TriggerType.TRIGGER_TYPE_DATA_TRIGGER;

        /// <summary>
        /// The trace state entries for idle and waiting for trigger also come from the CommonLib
        /// Enumerations alias.
        /// </summary>
        protected override EnumEntry TraceStateIdleEnumEntry            => Enumerations.TraceState.TRACE_STATE_IDLE;
        protected override EnumEntry TraceStateWaitingForTirggerEnumEntry => Enumerations.TraceState.TRACE_STATE_WAITING_FOR_TRIGGER;
        /// <summary>
        /// The four data trigger mode entries come from InternalEnumerations, not from the aliased
        /// CommonLib Enumerations used above.
        /// </summary>
        public override    EnumEntry UserdefinedEnumEntry                 => InternalEnumerations.DataTriggerMode.Userdefined;
        public override    EnumEntry BitmaskAndEnumEntry                  => InternalEnumerations.DataTriggerMode.BitmaskAND;
        public override    EnumEntry BitmaskOrEnumEntry                   => InternalEnumerations.DataTriggerMode.BitmaskOR;
        public override    EnumEntry ThresholdEnumEntry                   => InternalEnumerations.DataTriggerMode.Threshold;

        /// <summary>
        /// These are the selection parameters for diagnosis instance, diagnosis id and axis id. All
        /// three are constants from the CommonLib ParameterAddresses table, reached through the
        /// alias.
        /// </summary>
        public override ParameterAddress DiagnosisInstanceSelectionToolParameter => ParameterAddresses.P0_103102_0_0;
        public override ParameterAddress DiagnosisIdSelectionToolParameter       => ParameterAddresses.P0_103101_0_0;
        public override ParameterAddress AxisIdSelectionToolParameter            => ParameterAddresses.P0_103100_0_0;

        /// <summary>
        /// This factory passes all eleven arguments unchanged and in the same order to
        /// CmmtAsTraceTriggerWizard. The base page therefore receives the device-specific wizard
        /// typed as TraceTriggerWizard, so any new constructor argument has to be threaded through
        /// both signatures.
        /// </summary>
        protected override TraceTriggerWizard CreateEditTriggerWizard(
            ConfigureTracePageViewModel tracePageViewModel,
            ILogic logic,
            IMessenger
            messenger,
            IToolParameter triggerEventSelectionToolParameter,
            IToolValue dataTriggerModeToolValue,
            IToolParameter triggerSelectionToolParameter,
            IToolParameter selectedTriggerToolParameter,
            IToolParameter bitmaskSelectionToolParameter,
            IToolParameter thresholdSelectionToolParameter,
            IToolParameter diagnosisTriggerSelectionToolParameter,
            IDiagnosisDefinition selectedTriggerDiagnosisDefinition)
        {
            return new CmmtAsTraceTriggerWizard(tracePageViewModel, logic, messenger, triggerEventSelectionToolParameter, dataTriggerModeToolValue, triggerSelectionToolParameter, selectedTriggerToolParameter, bitmaskSelectionToolParameter, thresholdSelectionToolParameter, diagnosisTriggerSelectionToolParameter, selectedTriggerDiagnosisDefinition);
        }

        #endregion Public properties

        #region Create ToolParameters

        /// <summary>
        /// Builds a ParameterAddress tagged "TEMP" from the four selected parts and asks the logic
        /// object for the matching tool parameter, passing true as the second argument. For
        /// example, axis 0, id 6000 and indexers 0 and 0 give ParameterAddress("TEMP", 0, 6000, 0,
        /// 0).
        /// </summary>
        protected override IToolParameter CreateTriggerParameter(ushort selectedParameterAxisId, uint selectedParameterId, ushort selectedParameterIndexer, ushort selectedParameterListIndexer)
        {
            // When LogicRequestDelegate is null, the null-conditional operator short-circuits the
            // whole chain and the method returns null instead of throwing.
            return LogicRequestDelegate?.Invoke().GetToolParameter(
                new ParameterAddress("TEMP", selectedParameterAxisId, selectedParameterId, selectedParameterIndexer, selectedParameterListIndexer), true);
        }

        #endregion Create ToolParameters

        #region Protected & Privates

        /// <summary>
        /// This is a get-only auto-property with an initialiser, so the array is created once per
        /// instance and the same array is returned on every read. It holds a single start method
        /// address.
        /// </summary>
        protected override MethodAddress[] StartTraceCommandMethodAddresses { get; } = new[]
        {
            MethodAddresses.M0_34_0
        };

        /// <summary>
        /// The stop command likewise holds one method address, created once per instance.
        /// </summary>
        protected override MethodAddress[] StopTraceCommandMethodAddresses { get; } = new[]
        {
            MethodAddresses.M0_35_0
        };

        #endregion Protected & Privates

        #region Tool parameter

        #region Member

        /// <summary>
        /// These are the backing fields for the overridden wrapper properties below. In this class
        /// each one is assigned only through its property setter, so assigning a field directly
        /// would skip the PropertyChanged notification.
        /// </summary>
        private ToolParameterWrapper _traceSelection;
        private ToolParameterWrapper _traceStatus;
        private ToolParameterWrapper _tdatState;
        private ToolParameterWrapper _dtTriggerId0;
        private ToolParameterWrapper _dtTriggerId1;
        private ToolParameterWrapper _dtTriggerId2;
        private ToolParameterWrapper _triggerSelection;
        private ToolParameterWrapper _thresholdSelection;
        private ToolParameterWrapper _triggerEventSelection;
        private ToolParameterWrapper _diagnosisTriggerSelection;
        private ToolParameterWrapper _preTriggerSamplesSelection;
        /// <summary>
        /// Wrappers bound to I-prefixed identifiers are ToolValueWrapper, and those bound to dotted
        /// P addresses are ToolParameterWrapper. A new property should keep to this pairing.
        /// </summary>
        private ToolValueWrapper _traceResolution;
        private ToolValueWrapper _maxDuration;
        private ToolValueWrapper _traceDuration;
        private ToolValueWrapper _triggerDuration;
        private ToolParameterWrapper _dtTriggerId3;
        private ToolParameterWrapper _bitmaskSelection;
        private ToolValueWrapper _dataTriggerMode;

        #endregion Member

        #region Trace

        /// <summary>
        /// Bound to identifier I14. The setter replaces the wrapper and notifies under the name
        /// TraceResolution.
        /// </summary>
        [RepresentsParameter("I14", EssentialType.NA)]
        public override ToolValueWrapper TraceResolution
        {
            get
            {
                return _traceResolution;
            }
            set
            {
                _traceResolution = value;
                OnPropertyChanged(nameof(TraceResolution));
            }
        }

        /// <summary>
        /// Bound to identifier I15. It uses the same store-and-notify setter as the other wrappers.
        /// </summary>
        [RepresentsParameter("I15", EssentialType.NA)]
        public override ToolValueWrapper MaxDuration
        {
            get
            {
                return _maxDuration;
            }
            set
            {
                _maxDuration = value;
                OnPropertyChanged(nameof(MaxDuration));
            }
        }

        /// <summary>
        /// Bound to address P0.340.0.0. The neighbouring TriggerSelection uses P0.341.0.0.
        /// </summary>
        [RepresentsParameter("P0.340.0.0", EssentialType.NA)]
        public override ToolParameterWrapper TraceSelection
        {
            get
            {
                return _traceSelection;
            }
            set
            {
                _traceSelection = value;
                OnPropertyChanged(nameof(TraceSelection));
            }
        }

        /// <summary>
        /// Tool parameter for trace status
        /// </summary>
        [RepresentsParameter("P0.3400.0.0", EssentialType.NA)]
        public override ToolParameterWrapper TraceStatus
        {
            // TraceStatus is bound to P0.3400.0.0, the same address that the context menu and
            // trace visualisation pages bind as OverallTraceStatus.
            get
            {
                return _traceStatus;
            }
            set
            {
                _traceStatus = value;
                OnPropertyChanged(nameof(TraceStatus));
            }
        }

        #endregion Trace

        #region DataTrigger

        /// <summary>
        /// DtTriggerId0 to DtTriggerId3 use the consecutive addresses P0.6000 to P0.6003. Because
        /// these properties are overrides, adding another slot also needs a matching virtual or
        /// abstract member in the base class.
        /// </summary>
        [RepresentsParameter("P0.6000.0.0", EssentialType.NA)]
        public override ToolParameterWrapper DtTriggerId0
        {
            get
            {
                return _dtTriggerId0;
            }
            set
            {
                _dtTriggerId0 = value;
                OnPropertyChanged(nameof(DtTriggerId0));
            }
        }

        /// <summary>
        /// This is the second data trigger id slot, bound to P0.6001.0.0.
        /// </summary>
        [RepresentsParameter("P0.6001.0.0", EssentialType.NA)]
        public override ToolParameterWrapper DtTriggerId1
        {
            get
            {
                return _dtTriggerId1;
            }
            set
            {
                _dtTriggerId1 = value;
                OnPropertyChanged(nameof(DtTriggerId1));
            }
        }

        /// <summary>
        /// This is the third data trigger id slot, bound to P0.6002.0.0.
        /// </summary>
        [RepresentsParameter("P0.6002.0.0", EssentialType.NA)]
        public override ToolParameterWrapper DtTriggerId2
        {
            get
            {
                return _dtTriggerId2;
            }
            set
            {
                _dtTriggerId2 = value;
                OnPropertyChanged(nameof(DtTriggerId2));
            }
        }

        /// <summary>
        /// This is the fourth data trigger id slot, bound to P0.6003.0.0. Its backing field is
        /// declared after the value wrappers in the field list.
        /// </summary>
        [RepresentsParameter("P0.6003.0.0", EssentialType.NA)]
        public override ToolParameterWrapper DtTriggerId3
        {
            get
            {
                return _dtTriggerId3;
            }
            set
            {
                _dtTriggerId3 = value;
                OnPropertyChanged(nameof(DtTriggerId3));
            }
        }

        /// <summary>
        /// Selection for trigger type to see if 'DataTrigger' or else is selected.
        /// </summary>
        [RepresentsParameter("P0.341.0.0", EssentialType.NA)]
        public override ToolParameterWrapper TriggerSelection
        {
            get
            {
                return _triggerSelection;
            }
            set
            {
                _triggerSelection = value;
                OnPropertyChanged(nameof(TriggerSelection));
            }
        }

        /// <summary>
        /// The threshold selection is bound to P0.60012.0.0, and the bitmask selection right after
        /// it uses P0.60013.0.0.
        /// </summary>
        [RepresentsParameter("P0.60012.0.0", EssentialType.NA)]
        public override ToolParameterWrapper ThresholdSelection
        {
            get
            {
                return _thresholdSelection;
            }
            set
            {
                _thresholdSelection = value;
                OnPropertyChanged(nameof(ThresholdSelection));
            }
        }

        /// <summary>
        /// The bitmask selection is bound to P0.60013.0.0.
        /// </summary>
        [RepresentsParameter("P0.60013.0.0", EssentialType.NA)]
        public override ToolParameterWrapper BitmaskSelection
        {
            get
            {
                return _bitmaskSelection;
            }
            set
            {
                _bitmaskSelection = value;
                OnPropertyChanged(nameof(BitmaskSelection));
            }
        }

        [RepresentsParameter("I60", EssentialType.NA)]
        public override ToolValueWrapper DataTriggerMode
        {
            get
            {
                return _dataTriggerMode;
            }
            set
            {
                _dataTriggerMode = value;
                OnPropertyChanged(nameof(DataTriggerMode));
            }
        }

        /// <summary>
        /// The trigger event selection is bound to P0.6004.0.0, which directly follows the four
        /// data trigger id addresses.
        /// </summary>
        [RepresentsParameter("P0.6004.0.0", EssentialType.NA)]
        public override ToolParameterWrapper TriggerEventSelection
        {
            get
            {
                return _triggerEventSelection;
            }
            set
            {
                _triggerEventSelection = value;
                OnPropertyChanged(nameof(TriggerEventSelection));
            }
        }

        #endregion DataTrigger

        #region DiagnosisTrigger

        /// <summary>
        /// Selection for the diagnosis trigger to be used.
        /// </summary>
        [RepresentsParameter("P0.103106.0.0", EssentialType.NA)]
        public override ToolParameterWrapper DiagnosisTriggerSelection
        {
            // The diagnosis trigger selection is bound to P0.103106.0.0.
            get
            {
                return _diagnosisTriggerSelection;
            }
            set
            {
                _diagnosisTriggerSelection = value;
                OnPropertyChanged(nameof(DiagnosisTriggerSelection));
            }
        }

        /// <summary>
        /// Duration for the diagnosis trigger to be configured between 'Start trace' and 'Trigger event'
        /// </summary>
        [RepresentsParameter("I16", EssentialType.NA)]
        public override ToolValueWrapper TraceDuration
        {
            get
            {
                return _traceDuration;
            }
            set
            {
                _traceDuration = value;
                OnPropertyChanged(nameof(TraceDuration));
            }
        }

        /// <summary>
        /// Time after 'Trigger event' recording when time 'Trace duration' is reached
        /// </summary>
        [RepresentsParameter("I20", EssentialType.NA)]
        public override ToolValueWrapper TriggerDuration
        {
            // Bound to identifier I20. Together with TraceDuration (I16), it makes up the pair of
            // duration values for the diagnosis trigger.
            get
            {
                return _triggerDuration;
            }
            set
            {
                _triggerDuration = value;
                OnPropertyChanged(nameof(TriggerDuration));
            }
        }

        /// <summary>
        /// Pre-trigger samples saving for the diagnosis trigger to be configured.
        /// </summary>
        [RepresentsParameter("P0.557.0.0", EssentialType.NA)]
        public override ToolParameterWrapper PreTriggerSamplesSelection
        {
            // Bound to P0.557.0.0. It is a parameter wrapper, unlike the two duration values above
            // it.
            get
            {
                return _preTriggerSamplesSelection;
            }
            set
            {
                _preTriggerSamplesSelection = value;
                OnPropertyChanged(nameof(PreTriggerSamplesSelection));
            }
        }

        #endregion DiagnosisTrigger

        #endregion Tool parameter
    }
}
