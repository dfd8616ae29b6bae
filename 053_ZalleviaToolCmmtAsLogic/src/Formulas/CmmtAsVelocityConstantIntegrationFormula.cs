using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using InternalParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// Constant integration of the active velocity controller (P1.225) from its amplification factor (P1.224) and integral time (I61).
    /// </summary>
    [InternalParametersInput(InternalParameterAddresses.I61_AddressString)]
    [ToolParametersInput("P1.224.0.0")]
    [ToolParametersTarget("P1.225.0.0")]
    [InternalParametersTarget]
    public class CmmtAsVelocityConstantIntegrationFormula : ConstantIntegrationFormula
    {
        public CmmtAsVelocityConstantIntegrationFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override ParameterAddress ConstantIntegrationValueParameterAddress => ParameterAddresses.P1_225_0_0;

        protected override ParameterAddress AmplificationFactorValueParameterAddress => ParameterAddresses.P1_224_0_0;

        protected override InternalParameterAddress IntegralTimeValueParameterAddress => InternalParameterAddresses.I61;

        protected override int? IndexOfIntegralTimeParameterAddress => null;
    }
}
