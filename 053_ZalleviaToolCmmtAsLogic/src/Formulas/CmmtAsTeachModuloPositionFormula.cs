using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <inheritdoc cref="TeachModuloPositionFormula" />
    [ToolParametersInput("P1.112726.0.0")]
    [ToolParametersTarget("P1.112732.0.0")]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsTeachModuloPosition0Formula : TeachModuloPositionFormula
    {
        /// <inheritdoc />
        public CmmtAsTeachModuloPosition0Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        public override ParameterAddress CurrentModuloPositionParameterAddress => ParameterAddresses.P1_112726_0_0;

        /// <inheritdoc />
        public override ParameterAddress OffsetModuloPositionParameterAddress => ParameterAddresses.P1_112732_0_0;
    }

    /// <inheritdoc cref="TeachModuloPositionFormula" />
    [ToolParametersInput("P1.112726.1.0")]
    [ToolParametersTarget("P1.112732.1.0")]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsTeachModuloPosition1Formula : TeachModuloPositionFormula
    {
        /// <inheritdoc />
        public CmmtAsTeachModuloPosition1Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        public override ParameterAddress CurrentModuloPositionParameterAddress => ParameterAddresses.P1_112726_1_0;

        /// <inheritdoc />
        public override ParameterAddress OffsetModuloPositionParameterAddress => ParameterAddresses.P1_112732_1_0;
    }
}
