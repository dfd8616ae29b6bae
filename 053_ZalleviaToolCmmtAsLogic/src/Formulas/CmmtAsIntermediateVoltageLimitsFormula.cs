/*
 * Keeps the additional minimum and maximum of internal value I57 in step with tool parameters
 * P1.28121.0.0 and P1.28130.0.0. The attributes register those two parameters as inputs and I57 as
 * the only target. Calculate reads each input as a float and writes it onto the matching
 * additional limit of the target.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [ToolParametersInput(
        new[]
                    {
                        "P1.28121.0.0",
                        "P1.28130.0.0"
                    })]
    [ToolParametersTarget]
    [InternalParametersInput]
    [InternalParametersTarget(InternalParameterAddresses.I57_AddressString)]
    public class CmmtAsIntermediateVoltageLimitsFormula : Formula
    {
        public CmmtAsIntermediateVoltageLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs,
                                          IEnumerable<IToolValue> internalParametersInputs,
                                          IEnumerable<IToolParameter> toolParametersTargets,
                                          IEnumerable<IToolValue> internalParametersTargets,
                                          string addressString,
                                          string propertyName)
        {
            // Only a change of ObjectValue, or an empty property name, runs the update; changes to
            // any other property of an input leave the target's limits as they are.
            if (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }

            // Each lookup can return null, so each limit is checked on its own below; a missing
            // maximum does not stop the minimum from being set.
            var minimumParameter = GetInputToolParameter(ParameterAddresses.P1_28121_0_0);
            var maximumParameter = GetInputToolParameter(ParameterAddresses.P1_28130_0_0);
            var targetValue = GetTargetToolValue(InternalParameterAddresses.I57);

            if (minimumParameter != null && targetValue != null)
            {
                ((IParameterValueBase)targetValue).SetAdditionalMinimumAs(((ICalculatable)minimumParameter).GetAs<float>());
            }

            // The maximum is written after the minimum, and neither call checks that the minimum
            // stays below the maximum.
            if (maximumParameter != null && targetValue != null)
            {
                ((IParameterValueBase)targetValue).SetAdditionalMaximumAs(((ICalculatable)maximumParameter).GetAs<float>());
            }
        }
    }
}
