// The axis zero point (P1.8416) is an offset within the working stroke (P1.1196), so it lies between minus and plus one
// stroke; an unlimited axis (P1.2424) has no such limits.
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [InternalParametersInput()]
    [InternalParametersTarget()]
    [ToolParametersInput("P1.1196.0.0",
                         "P1.2424.0.0")]
    [ToolParametersTarget("P1.8416.0.0")]
    public class CmmtAsAxisZeroPointAdditionalExtremaFormula : Formula
    {
        public CmmtAsAxisZeroPointAdditionalExtremaFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            var zeroPoint = GetTargetToolParameter(ParameterAddresses.P1_8416_0_0);
            var stroke = GetInputToolParameter(ParameterAddresses.P1_1196_0_0);
            if (zeroPoint == null || stroke?.ObjectValue == null || (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != string.Empty))
            {
                return;
            }

            if (GetInputToolParameter(ParameterAddresses.P1_2424_0_0)?.GetAs<bool>() == true)
            {
                zeroPoint.RemoveAdditionalMinimum();
                zeroPoint.RemoveAdditionalMaximum();
                return;
            }

            zeroPoint.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(stroke.SelectedPhysicalUnitDefinition);
            var strokeValue = stroke.GetAs<double>();
            zeroPoint.SetAdditionalMinimumAs(-strokeValue);
            zeroPoint.SetAdditionalMaximumAs(strokeValue);
        }
    }
}
