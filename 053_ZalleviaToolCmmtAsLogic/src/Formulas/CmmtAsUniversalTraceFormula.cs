/*
 * Maps the inherited UniversalTraceFormula onto this device. The forward direction turns four
 * trace selection parameters into two internal values. Inputs are the pre-trigger samples
 * selection P0.557, capture samples selection P0.558, resolution multiple selection P0.559 and
 * base capture resolution P0.5517. Targets are I16, used as trace duration, and I20, used as
 * trigger lead time. The calculation lives in the base class, and
 * CmmtAsUniversalTraceReverseFormula runs the opposite mapping over the same addresses.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;


namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// P0.557 and P0.558 appear here in the reverse order of their overrides. The pairing is by
    /// address, not position: 557 is pre-trigger and 558 is capture samples.
    /// </summary>
    [InternalParametersInput()]
    [ToolParametersInput("P0.557.0.0", "P0.558.0.0", "P0.559.0.0", "P0.5517.0.0")]
    [InternalParametersTarget(InternalParameterAddresses.I16_AddressString, InternalParameterAddresses.I20_AddressString)]
    [ToolParametersTarget()]
    public class CmmtAsUniversalTraceFormula : UniversalTraceFormula
    {

        /// <summary>
        /// I16 and I20 are the same internal addresses the reverse formula reads. A change to
        /// either must be made in both classes to keep the two directions consistent.
        /// </summary>
        protected override InternalParameterAddress TraceDurationParameterAddress => InternalParameterAddresses.I16;
        protected override InternalParameterAddress TriggerLeadTimeParameterAddress => InternalParameterAddresses.I20;

        protected override ParameterAddress CaptureSamplesSelectionParameterAddress => ParameterAddresses.P0_558_0_0;

        protected override ParameterAddress PreTriggerSamplesSelectionParameterAddress => ParameterAddresses.P0_557_0_0;

        protected override ParameterAddress ResolutionMultipleSelectionParameterAddress => ParameterAddresses.P0_559_0_0;

        protected override ParameterAddress BaseCaptureResolutionParameterAddress => ParameterAddresses.P0_5517_0_0;


        public CmmtAsUniversalTraceFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {            
        }

    }
}
