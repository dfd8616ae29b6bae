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
    [InternalParametersInput(InternalParameterAddresses.I62_AddressString)]
    [ToolParametersInput("P1.82.0.0")]
    [ToolParametersTarget("P1.83.0.0")]
    [InternalParametersTarget]
    public class CmmtAsCurrentConstantIntegrationFormula : ConstantIntegrationFormula
    {
        public CmmtAsCurrentConstantIntegrationFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        #region Parameters

        protected override ParameterAddress ConstantIntegrationValueParameterAddress =>
            ParameterAddresses.P1_83_0_0;

        protected override ParameterAddress AmplificationFactorValueParameterAddress =>
            ParameterAddresses.P1_82_0_0;

        protected override InternalParameterAddress IntegralTimeValueParameterAddress =>
            InternalParameterAddresses.I62;

        /// <summary>
        /// Null gives no index for the integral time address. The velocity variants, which share
        /// I63, return 0 and 1 instead.
        /// </summary>
        protected override int? IndexOfIntegralTimeParameterAddress => null;

        #endregion
    }
}
