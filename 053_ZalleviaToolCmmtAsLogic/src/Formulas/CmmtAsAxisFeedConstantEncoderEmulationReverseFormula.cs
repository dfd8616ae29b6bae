using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using InternalParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>Splits the feed constant of the encoder emulation (I37) into its numerator and denominator.</summary>
    [ToolParametersInput]
    [ToolParametersTarget("P1.11593.0.1",
        "P1.11594.0.1")]
    [InternalParametersInput("I37")]
    [InternalParametersTarget]
    public class CmmtAsAxisFeedConstantEncoderEmulationReverseFormula : AxisFeedConstantEncoderEmulationReverseFormula
    {
        public CmmtAsAxisFeedConstantEncoderEmulationReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override ParameterAddress AxisFeedConstantEncoderEmulationNumeratorValueParameterAddress => ParameterAddresses.P1_11593_0_1;

        protected override ParameterAddress AxisFeedConstantEncoderEmulationDenominatorValueParameterAddress => ParameterAddresses.P1_11594_0_1;

        protected override InternalParameterAddress AxisFeedConstantEncoderEmulationValueParameterAddress => InternalParameterAddresses.I37;
    }
}
