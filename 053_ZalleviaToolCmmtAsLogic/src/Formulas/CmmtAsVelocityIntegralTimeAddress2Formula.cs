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
    /// Velocity integral time of parameter set 2: I63 at index 2 from the amplification factor and constant integration at subindex 2 of the 2210 and 2211 addresses.
    /// </summary>
    [InternalParametersTarget(InternalParameterAddresses.I63_AddressString)]
    [ToolParametersInput("P1.2211.0.2")]
    [ToolParametersTarget()]
    [InternalParametersInput()]
    public class CmmtAsVelocityIntegralTimeAddress2Formula : IntegralTimeFormula
    {
        public CmmtAsVelocityIntegralTimeAddress2Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override ParameterAddress ConstantIntegrationValueParameterAddress => ParameterAddresses.P1_2211_0_2;

        protected override ParameterAddress AmplificationFactorValueParameterAddress => ParameterAddresses.P1_2210_0_2;

        protected override InternalParameterAddress IntegralTimeValueParameterAddress => InternalParameterAddresses.I63;

        protected override int? IndexOfIntegralTimeParameterAddress => 2;
    }
}
