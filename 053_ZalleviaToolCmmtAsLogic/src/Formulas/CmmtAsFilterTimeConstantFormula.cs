/*
 * Adapts the inherited FilterTimeConstantFormula to this drive by naming P0.11618.0.0 as the
 * velocity filter time constant tool parameter. All calculation logic comes from the base class.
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
    /// All four attributes are empty, so the only address this class contributes is the one
    /// returned by the override below.
    /// </summary>
    [InternalParametersInput]
    [ToolParametersTarget]
    [ToolParametersInput]
    [InternalParametersTarget]
    public class CmmtAsFilterTimeConstantFormula : FilterTimeConstantFormula
    {
        protected override ParameterAddress TimeConstantVelocityFilterToolParameterAddress =>
            ParameterAddresses.P0_11618_0_0;

        public CmmtAsFilterTimeConstantFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }
    }
}
