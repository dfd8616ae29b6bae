using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <inheritdoc cref="ReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula" />
    [ToolParametersInput("P1.840.0.0")]
    [ToolParametersTarget("P0.3223.0.0")]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula : ReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula
    {
        /// <inheritdoc />
        public CmmtAsReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }
    }
}
