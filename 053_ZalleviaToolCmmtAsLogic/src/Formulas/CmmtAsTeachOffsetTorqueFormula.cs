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
    [InternalParametersInput()]
    [ToolParametersTarget("P1.969.0.0")]
    [ToolParametersInput("P1.2220.0.0")]
    [InternalParametersTarget()]
    public class CmmtAsTeachOffsetTorqueFormula : TeachOffsetTorqueFormula
    {
        public CmmtAsTeachOffsetTorqueFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        #region Parameters

        /// <summary>
        /// Unlike the other formulas in this namespace, these address overrides are public.
        /// </summary>
        public override ParameterAddress CurrentTorqueSetpointParameterAddress =>
            ParameterAddresses.P1_2220_0_0;

        public override ParameterAddress OffsetTorqueParameterAddress =>
            ParameterAddresses.P1_969_0_0;

        #endregion
    }
}
