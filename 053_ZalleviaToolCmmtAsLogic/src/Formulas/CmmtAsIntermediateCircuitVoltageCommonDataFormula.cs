/*
 * Supplies the fixed voltages 230 and 120 as the common values that the base
 * CommonDataToTargetParametersFormula uses for the internal target I57; the class adds no
 * calculation of its own.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// Calculation of CommonData actual value of <see cref="ParameterAddresses.I57"/> / "IntermediateCircuitVoltage" to determine the supply voltage 
    /// </summary>
    [ToolParametersInput] // readonly
    [ToolParametersTarget] // readonly
    [InternalParametersInput] // readonly
    [InternalParametersTarget(
      "I57")] // actual value

    public class CmmtAsIntermediateCircuitVoltageCommonDataFormula : CommonDataToTargetParametersFormula<float>
    {
        protected override IEnumerable<float> CommonValues
        {
            get
            {
                // A new two-element array is built on every read, listing 230 before 120.
                return new float[] { 230f, 120f };
            }
        }

        public CmmtAsIntermediateCircuitVoltageCommonDataFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

    }
}
