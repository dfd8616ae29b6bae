/*
 * Binds the inherited TraceResolutionFormula to this device's addresses. It reads the resolution
 * multiple selection P0.559 and the base capture resolution P0.5517, and its sole target is
 * internal parameter I14. The base class does the arithmetic.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// The two tool inputs listed here are the same addresses returned by the two ParameterAddress
    /// overrides. The internal target I14 is the one returned by TraceResolutionParameterAddress.
    /// </summary>
    [InternalParametersInput()]
    [InternalParametersTarget(InternalParameterAddresses.I14_AddressString)]
    [ToolParametersInput("P0.559.0.0", "P0.5517.0.0")]
    [ToolParametersTarget()]
    public class CmmtAsTraceResolutionFormula : TraceResolutionFormula
    {
        protected override InternalParameterAddress TraceResolutionParameterAddress => InternalParameterAddresses.I14;

        protected override ParameterAddress ResolutionMultipleSelectionParameterAddress => ParameterAddresses.P0_559_0_0;

        protected override ParameterAddress BaseCaptureResolutionParameterAddress => ParameterAddresses.P0_5517_0_0;


        public CmmtAsTraceResolutionFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

    }
}
