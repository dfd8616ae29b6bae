using Zallevia.Tool.CmmtAs.CommonLib;
using static Zallevia.Tool.CmmtAs.CommonLib.InternalEnumerations;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.UI.PopUpWizards
{
    /// <inheritdoc />
    public class CmmtAsTraceTriggerWizard : TraceTriggerWizard
    {
        /// <inheritdoc />
        public CmmtAsTraceTriggerWizard(IConfigureTracePageViewModel parent, ILogic logic, IMessenger messenger, IToolParameter dataTriggerEventSelection, IToolValue dataTriggerModeSelection, IToolParameter triggerSelection, IToolParameter oldSelectedTriggerParameter, IToolParameter bitmaskSelection, IToolParameter thresholdSelection, IToolParameter diagnosisTriggerEventSelection, IDiagnosisDefinition oldSelectedDiagnosisDefinition) : base(parent, logic, messenger, dataTriggerEventSelection, dataTriggerModeSelection, triggerSelection, oldSelectedTriggerParameter, bitmaskSelection, thresholdSelection, diagnosisTriggerEventSelection, oldSelectedDiagnosisDefinition)
        {
        }

        /// <inheritdoc />
        public override EnumEntry FallingEdgeEnumEntry => TriggerEvent.TRIGGER_EVENT_FALLING_EDGE;

        /// <inheritdoc />
        public override EnumEntry RisingEdgeEnumEntry => TriggerEvent.TRIGGER_EVENT_RISING_EDGE;

        /// <inheritdoc />
        public override EnumEntry ValueCompareEnumEntry => TriggerEvent.TRIGGER_EVENT_VALUE_EQUAL;

        /// <inheritdoc />
        public override EnumEntry ValueChangedEnumEntry => TriggerEvent.TRIGGER_EVENT_VALUE_CHANGE;

        /// <inheritdoc />
        public override EnumEntry AnyEdgeEnumEntry => TriggerEvent.TRIGGER_EVENT_ANY_EDGE;

        /// <inheritdoc />
        protected override EnumEntry TriggerTypeNoTriggerEnumEntry => TriggerType.TRIGGER_TYPE_NO_TRIGGER;

        /// <inheritdoc />
        protected override EnumEntry TriggerTypeDataTriggerEnumEntry => TriggerType.TRIGGER_TYPE_DATA_TRIGGER;

        /// <inheritdoc />
        protected override EnumEntry TriggerTypeDiagnosisTriggerEnumEntry => TriggerType.TRIGGER_TYPE_DIAGNOSIS_TRIGGER;

        /// <inheritdoc />
        protected override ParameterAddress DiagnosisTriggerAxisIdSelectionParameterAddress =>
            ParameterAddresses.P0_103100_0_0;

        /// <inheritdoc />
        protected override ParameterAddress DiagnosisTriggerIdSelectionParameterAddress =>
            ParameterAddresses.P0_103101_0_0;

        /// <inheritdoc />
        protected override ParameterAddress DiagnosisTriggerInstanceSelectionParameterAddress =>
            ParameterAddresses.P0_103102_0_0;

        /// <inheritdoc />
        protected override ParameterAddress DiagnosisTriggerSelectionParameterAddress =>
            ParameterAddresses.P0_103106_0_0;

        /// <inheritdoc />
        protected override InternalParameterAddress DataTriggerModeInternalParameterAddress =>
            InternalParameterAddresses.I60;

        /// <inheritdoc />
        public override EnumEntry UserdefinedEnumEntry => DataTriggerMode.Userdefined;

        /// <inheritdoc />
        public override EnumEntry BitmaskAndEnumEntry => DataTriggerMode.BitmaskAND;

        /// <inheritdoc />
        public override EnumEntry BitmaskOrEnumEntry => DataTriggerMode.BitmaskOR;

        /// <inheritdoc />
        public override EnumEntry ThresholdEnumEntry => DataTriggerMode.Threshold;
    }
}
