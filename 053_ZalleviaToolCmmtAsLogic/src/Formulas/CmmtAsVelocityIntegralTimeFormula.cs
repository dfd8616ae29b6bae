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
    /// Integral time of the active velocity controller (I61) from its amplification factor (P1.224) and constant integration (P1.225).
    /// </summary>
    [InternalParametersTarget(InternalParameterAddresses.I61_AddressString)]
    [ToolParametersInput("P1.225.0.0")]
    [ToolParametersTarget()]
    [InternalParametersInput()]
    public class CmmtAsVelocityIntegralTimeFormula : IntegralTimeFormula
    {
        public CmmtAsVelocityIntegralTimeFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override ParameterAddress ConstantIntegrationValueParameterAddress => ParameterAddresses.P1_225_0_0;

        protected override ParameterAddress AmplificationFactorValueParameterAddress => ParameterAddresses.P1_224_0_0;

        protected override InternalParameterAddress IntegralTimeValueParameterAddress => InternalParameterAddresses.I61;

        protected override int? IndexOfIntegralTimeParameterAddress => null;
    }
}
