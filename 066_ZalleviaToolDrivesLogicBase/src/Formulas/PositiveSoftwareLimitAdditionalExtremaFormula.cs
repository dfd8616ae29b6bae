// The positive twin of the negative software limit formula (NegativeSoftwareLimitAdditionalExtremaFormula), which it
// mirrors: the positive limit lies within one working stroke above the negative one; its default leaves the same distance
// to the end of the stroke as the negative one. The homing-to-block cases of the negative limit are not mirrored (the
// code gives no rule for them on the positive side).
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    public abstract class PositiveSoftwareLimitAdditionalExtremaFormula : Formula
    {
        protected PositiveSoftwareLimitAdditionalExtremaFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress AreSoftwareLimitsActiveParameterAddress { get; }
        protected abstract ParameterAddress HomingMethodParameterAddress { get; }
        protected abstract ParameterAddress WorkingStrokeParameterAddress { get; }
        protected abstract ParameterAddress IsAxisUnlimitedParameterAddress { get; }
        protected abstract ParameterAddress NegativeSoftwareLimitParameterAddress { get; }
        protected abstract ParameterAddress PositiveSoftwareLimitParameterAddress { get; }
        protected abstract PhysicalUnitDefinition Revolution { get; }
        protected abstract PhysicalUnitDefinition Meter { get; }
        protected abstract bool IsHomingDirectionPositive(EnumEntry homingMethod);

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            var target = GetTargetToolParameter(PositiveSoftwareLimitParameterAddress);
            var negative = GetInputToolParameter(NegativeSoftwareLimitParameterAddress);
            var stroke = GetInputToolParameter(WorkingStrokeParameterAddress);
            if (target == null || negative == null || stroke == null || GetInputToolParameter(HomingMethodParameterAddress) is null ||
                (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != string.Empty))
            {
                return;
            }

            var homingMethod = GetInputToolParameter(HomingMethodParameterAddress)?.ObjectValue as EnumEntry;
            var areSoftwareLimitsActive = GetInputToolParameter(AreSoftwareLimitsActiveParameterAddress)?.GetAs<bool>() ?? false;
            var isAxisUnlimited = GetInputToolParameter(IsAxisUnlimitedParameterAddress)?.GetAs<bool>() ?? false;
            var axis = (Logic?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer?.Axis;
            target.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(negative.SelectedPhysicalUnitDefinition);

            var unit = axis is not null && axis.Linear is false ? Revolution : Meter;
            var reverseTrace = unit == Revolution ? 0.03 : 0.003; // 0.03 revolution, 3 mm, as for the negative limit
            var strokeInUnit = stroke.GetAsWithOffset<double>(unit);
            target.SetAdditionalDefaultWithOffsetAs(IsHomingDirectionPositive(homingMethod) ? strokeInUnit - reverseTrace : reverseTrace, unit);

            var negativeValue = negative.GetAs<double>();
            target.SetAdditionalMinimumAs(negativeValue);
            target.SetAdditionalMaximumAs(negativeValue + stroke.GetAs<double>());

            if (axis is not null && isAxisUnlimited)
            {
                target.RemoveAdditionalMaximum();
                return;
            }

            if (areSoftwareLimitsActive)
            {
                return;
            }

            target.RemoveAdditionalMaximum();
            target.RemoveAdditionalMinimum();
        }
    }
}
