using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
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
    /// The formula
    /// </summary>
    [ToolParametersTarget]
    [ToolParametersInput("P1.7135.0.0")]

    [InternalParametersInput]
    [InternalParametersTarget("I46")]
    class CmmtAsEMKConstantFormula : EMKConstantFormula
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CmmtAsEMKConstantFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic,
            formulaIsDisabled)
        {
        }

        /// <summary>
        /// The tool parameter (param) with the motor torque constant (not mutable)
        /// </summary>
        protected override ParameterAddress TorqueConstantParameterAddress => ParameterAddresses.P1_7135_0_0;
        
        /// <summary>
        /// The internal parameter to store the calculated EMK constant motor torque
        /// </summary>
        protected override InternalParameterAddress EMKConstantInternalParameterAddress =>
            InternalParameterAddresses.I46;
    }
}
