/*
 * Maps the inherited UniversalTraceReverseFormula onto this device, writing trace settings back
 * from internal values. It reads I16 (trace duration), I20 (trigger lead time) and the buffer size
 * P0.5516. It targets the pre-trigger samples P0.557, capture samples P0.558 and resolution
 * multiple P0.559 selections, which are inputs to CmmtAsUniversalTraceFormula. The base class
 * holds the calculation.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// The internal inputs here are the forward formula's internal targets, and the tool targets
    /// are the forward formula's selection inputs. This is how the two classes form a round trip
    /// over shared addresses.
    /// </summary>
    [InternalParametersInput(InternalParameterAddresses.I16_AddressString, InternalParameterAddresses.I20_AddressString)]
    [ToolParametersInput("P0.5516.0.0")]
    [InternalParametersTarget()]
    [ToolParametersTarget("P0.557.0.0", "P0.558.0.0", "P0.559.0.0")]
    public class CmmtAsUniversalTraceReverseFormula : UniversalTraceReverseFormula
    {
        protected override InternalParameterAddress TraceDurationParameterAddress => InternalParameterAddresses.I16;
        protected override InternalParameterAddress TriggerLeadTimeParameterAddress => InternalParameterAddresses.I20;

        /// <summary>
        /// Buffer size P0.5516 is an input only in this reverse direction; the forward formula does
        /// not list it.
        /// </summary>
        protected override ParameterAddress BufferSizeParameterAddress => ParameterAddresses.P0_5516_0_0;

        protected override ParameterAddress CaptureSamplesSelectionParameterAddress => ParameterAddresses.P0_558_0_0;

        protected override ParameterAddress PreTriggerSamplesSelectionParameterAddress => ParameterAddresses.P0_557_0_0;

        protected override ParameterAddress ResolutionMultipleSelectionParameterAddress => ParameterAddresses.P0_559_0_0;

        protected override ParameterAddress BaseCaptureResolutionParameterAddress => ParameterAddresses.P0_5517_0_0;


        public CmmtAsUniversalTraceReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }
    }
}
