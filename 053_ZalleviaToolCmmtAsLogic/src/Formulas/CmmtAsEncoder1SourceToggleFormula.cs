using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// Applies the shared encoder-source toggle behaviour to this device by supplying its two
    /// source-selector addresses. The attribute addresses must match the properties below: P1.123
    /// is the input and P1.122 is the target.
    /// </summary>
    [InternalParametersInput()]
    [InternalParametersTarget()]
    [ToolParametersInput("P1.123.0.0")]
    [ToolParametersTarget("P1.122.0.0")]
    public class CmmtAsEncoder1SourceToggleFormula : Encoder1SourceToggleFormula
    {
        public CmmtAsEncoder1SourceToggleFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {

        }

        /// <summary>
        /// P1.122 selects the source of encoder 1.
        /// </summary>
        protected override ParameterAddress Encoder1SourceParameterAddress => ParameterAddresses.P1_122_0_0;

        /// <summary>
        /// P1.123 selects the source of encoder 2.
        /// </summary>
        protected override ParameterAddress Encoder2SourceParameterAddress => ParameterAddresses.P1_123_0_0;
    }
}
