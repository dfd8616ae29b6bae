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
    [InternalParametersTarget(InternalParameterAddresses.I62_AddressString)]
    [ToolParametersInput("P1.83.0.0")]
    [ToolParametersTarget()]
    [InternalParametersInput()]
    public class CmmtAsCurrentIntegralTimeFormula : IntegralTimeFormula
    {
        public CmmtAsCurrentIntegralTimeFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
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
        /// As in the constant-integration counterpart, no index is given because I62 is used by
        /// only one parameter pair.
        /// </summary>
        protected override int? IndexOfIntegralTimeParameterAddress => null;

        #endregion
    }
}
