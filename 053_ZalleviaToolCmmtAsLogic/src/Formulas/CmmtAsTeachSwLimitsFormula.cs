using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <inheritdoc cref="TeachSwLimitsFormula" />
    [ToolParametersInput("P1.128.0.0")]
    [ToolParametersTarget(
        "P1.4629.0.0",
        "P1.4630.0.0",
        "P1.4628.0.0")]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsTeachSwLimitsFormula : TeachSwLimitsFormula
    {
        /// <inheritdoc />
        public CmmtAsTeachSwLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        public override ParameterAddress ActualPositionParameterAddress => ParameterAddresses.P1_128_0_0;

        /// <inheritdoc />
        public override ParameterAddress NegativeSwLimitParameterAddress => ParameterAddresses.P1_4629_0_0;

        /// <inheritdoc />
        public override ParameterAddress PositiveSwLimitParameterAddress => ParameterAddresses.P1_4630_0_0;

        /// <inheritdoc />
        public override ParameterAddress SwLimitsEnabledParameterAddress => ParameterAddresses.P1_4628_0_0;
    }
}
