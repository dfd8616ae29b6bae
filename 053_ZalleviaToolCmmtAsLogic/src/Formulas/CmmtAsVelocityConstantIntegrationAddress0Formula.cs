/*
 * Adapts the inherited ConstantIntegrationFormula to the velocity controller at subindex 0. The
 * amplification factor is P1.2210.0.0, the integral time is internal value I63, and the result is
 * written to P1.2211.0.0. A twin class handles subindex 1 using the same I63 input, and the index
 * override is what separates the two.
 */
using System.Composition;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// The attribute lists match the overridden addresses: I63 and P1.2210.0.0 as inputs and
    /// P1.2211.0.0 as the target.
    /// </summary>
    [InternalParametersInput(InternalParameterAddresses.I63_AddressString)]
    [ToolParametersInput("P1.2210.0.0")]
    [ToolParametersTarget("P1.2211.0.0")]
    [InternalParametersTarget]
    public class CmmtAsVelocityConstantIntegrationAddress0Formula : ConstantIntegrationFormula
    {
        public CmmtAsVelocityConstantIntegrationAddress0Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        #region Parameters

        protected override ParameterAddress ConstantIntegrationValueParameterAddress =>
            ParameterAddresses.P1_2211_0_0;

        protected override ParameterAddress AmplificationFactorValueParameterAddress =>
            ParameterAddresses.P1_2210_0_0;

        protected override InternalParameterAddress IntegralTimeValueParameterAddress =>
            InternalParameterAddresses.I63;

        /// <summary>
        /// Index 0 marks this as the first of the two formulas that share I63. The Address1 variant
        /// returns 1, and changing either value changes which entry of I63 each formula is linked
        /// to.
        /// </summary>
        protected override int? IndexOfIntegralTimeParameterAddress => 0;

        #endregion
    }
}
