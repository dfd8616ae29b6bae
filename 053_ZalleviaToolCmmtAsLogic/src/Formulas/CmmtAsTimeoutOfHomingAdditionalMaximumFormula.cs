using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <inheritdoc cref="TimeoutOfHomingAdditionalMaximumFormula" />
    [ToolParametersInput("P1.1196.0.0",
        "P1.843.0.0")]
    [ToolParametersTarget("P1.842.0.0")]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsTimeoutOfHomingAdditionalMaximumFormula : TimeoutOfHomingAdditionalMaximumFormula
    {
        /// <inheritdoc />
        public CmmtAsTimeoutOfHomingAdditionalMaximumFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        protected override ParameterAddress TimeoutOfHomingParameterAddress => ParameterAddresses.P1_842_0_0;

        /// <inheritdoc />
        protected override ParameterAddress WorkingStrokeParameterAddress => ParameterAddresses.P1_1196_0_0;

        /// <inheritdoc />
        protected override ParameterAddress SearchVelocityParameterAddress => ParameterAddresses.P1_843_0_0;

        /// <inheritdoc />
        protected override PhysicalUnitDefinition RevolutionsUnitDefinition => PhysicalQuantities.Position.Revolution;

        /// <inheritdoc />
        protected override PhysicalUnitDefinition RevolutionsPerSecondDefinition => PhysicalQuantities.Speed.RevolutionPerS;
    }
}
