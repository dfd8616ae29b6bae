/*
 * Adapts the inherited ConstantIntegrationFormula to the velocity controller at subindex 1. The
 * amplification factor is P1.2210.0.1, the integral time is the shared internal value I63, and the
 * result is written to P1.2211.0.1. It mirrors the Address0 class exactly, apart from the subindex
 * in its tool parameter addresses and the index it returns.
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
    /// These attributes use the same I63 input as the Address0 class, but with the .0.1 tool
    /// parameter addresses.
    /// </summary>
    [InternalParametersInput(InternalParameterAddresses.I63_AddressString)]
    [ToolParametersInput("P1.2210.0.1")]
    [ToolParametersTarget("P1.2211.0.1")]
    [InternalParametersTarget]
    public class CmmtAsVelocityConstantIntegrationAddress1Formula : ConstantIntegrationFormula
    {
        public CmmtAsVelocityConstantIntegrationAddress1Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }
        
        #region Parameters

        protected override ParameterAddress ConstantIntegrationValueParameterAddress =>
            ParameterAddresses.P1_2211_0_1;

        protected override ParameterAddress AmplificationFactorValueParameterAddress =>
            ParameterAddresses.P1_2210_0_1;

        protected override InternalParameterAddress IntegralTimeValueParameterAddress =>
            InternalParameterAddresses.I63;

        /// <summary>
        /// Index 1 pairs this formula with the second I63 entry. The Address0 variant uses index 0.
        /// </summary>
        protected override int? IndexOfIntegralTimeParameterAddress => 1;

        #endregion
    }
}
