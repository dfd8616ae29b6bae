using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// Reverse of CmmtAsUniversalTraceFormula: turns duration and lead time back into the selection
    /// parameters. The buffer size is an input here but not in the forward direction.
    /// </summary>
    [InternalParametersInput(InternalParameterAddresses.I16, InternalParameterAddresses.I20)]
    [ToolParametersInput(ParameterAddresses.P0_5516_0_0)]
    [InternalParametersTarget()]
    [ToolParametersTarget(ParameterAddresses.P0_557_0_0, ParameterAddresses.P0_558_0_0, ParameterAddresses.P0_559_0_0)]
    public class CmmtAsUniversalTraceReverseFormula : UniversalTraceReverseFormula
    {
        protected override InternalParameterAddress TraceDurationParameterAddress => InternalParameterAddresses.I16;
        protected override InternalParameterAddress TriggerLeadTimeParameterAddress => InternalParameterAddresses.I20;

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
