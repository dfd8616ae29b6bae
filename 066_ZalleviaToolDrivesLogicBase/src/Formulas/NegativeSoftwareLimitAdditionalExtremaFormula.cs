/*
 * Computes the additional default, minimum and maximum for the negative software limit from the
 * homing method, working stroke, positive software limit, axis zero point and two flags. Calculate
 * first checks that the required inputs exist and reacts only to value changes. It then sets the
 * target's unit from the positive limit and picks a default based on whether the axis is
 * rotational or linear. Next it sets the minimum and maximum according to whether homing runs to a
 * block in the negative or positive direction. Finally the flags decide whether those bounds are
 * kept or removed. Subclasses supply the parameter addresses, the units and the homing-method
 * predicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpretation.DeviceDocument.Virtual;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    public abstract class NegativeSoftwareLimitAdditionalExtremaFormula : Formula
    {
        public NegativeSoftwareLimitAdditionalExtremaFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress AreSoftwareLimitsActiveParameterAddress { get; }
        protected abstract ParameterAddress HomingMethodParameterAddress { get; }
        protected abstract ParameterAddress WorkingStrokeParameterAddress { get; }
        protected abstract ParameterAddress IsAxisUnlimitedParameterAddress { get; }

        protected abstract ParameterAddress NegativeSoftwareLimitParameterAddress { get; }
        protected abstract ParameterAddress PositiveSoftwareLimitParameterAddress { get; }
        protected abstract ParameterAddress AxisZeroPointParameterAddress { get; }

        protected abstract PhysicalUnitDefinition Revolution { get; }
        protected abstract PhysicalUnitDefinition Meter { get; }

        /// <summary>
        /// These three predicates receive the homing method cast as an EnumEntry, which is null
        /// when the value is not an EnumEntry.
        /// </summary>
        protected abstract bool IsHomingDirectionPositive(EnumEntry homingMethod);
        protected abstract bool IsHomingPositiveToBlock(EnumEntry homingMethod);
        protected abstract bool IsHomingNegativeToBlock(EnumEntry homingMethod);

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs, IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // The zero point is not part of this check. When it is missing, zeroPointValue is null
            // and the final branch below sets the bounds without it.
            if (GetInputToolParameter(HomingMethodParameterAddress) is null
             || GetInputToolParameter(WorkingStrokeParameterAddress) is null
             || GetInputToolParameter(AreSoftwareLimitsActiveParameterAddress) is null
             || GetInputToolParameter(IsAxisUnlimitedParameterAddress) is null
             || GetInputToolParameter(PositiveSoftwareLimitParameterAddress) is null)
            {
                return;
            }

            // Only changes to ObjectValue, or a call with an empty property name, trigger a
            // recalculation. Changes to other properties, such as the unit, are ignored.
            if (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }

            var negativeSoftwareLimitTarget = GetTargetToolParameter(NegativeSoftwareLimitParameterAddress); //Target
            var positiveSoftwareLimitInput = GetInputToolParameter(PositiveSoftwareLimitParameterAddress);
            var zeroPointInput = GetInputToolParameter(AxisZeroPointParameterAddress);

            var homingMethodInput = (GetInputToolParameter(HomingMethodParameterAddress)?.ObjectValue as EnumEntry);
            var areSoftwareLimitsActiveInput = GetInputToolParameter(AreSoftwareLimitsActiveParameterAddress)?.GetAs<bool>() ?? false;
            var isAxisUnlimitedInput = GetInputToolParameter(IsAxisUnlimitedParameterAddress)?.GetAs<bool>() ?? false;

            // Axis comes only from IElectricDriveComponents. Any other component type gives null,
            // which selects the linear branch.
            var axis = (Logic?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer?.Axis;

            // The target's additional extrema take the same physical unit as the positive software
            // limit.
            negativeSoftwareLimitTarget?.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(positiveSoftwareLimitInput?.SelectedPhysicalUnitDefinition);

            if (axis is not null &&
                axis.Linear is false) // Operational range for Rotational axes is bigger to compensate for Strichcode measuremet
            {
                var positiveToBlockReverseTrace = 0.03; //0.03 Revolution
                // For the defaults, the stroke is read in Revolution here and in Meter in the
                // linear branch. The minimum and maximum below read it with GetAs<double>() and no
                // unit.
                var workingStrokeInput = GetInputToolParameter(WorkingStrokeParameterAddress)?.GetAsWithOffset<double>(Revolution) ?? 0;

                if (IsHomingDirectionPositive(homingMethodInput))
                {
                    negativeSoftwareLimitTarget?.SetAdditionalDefaultWithOffsetAs(-positiveToBlockReverseTrace, Revolution);
                }
                else
                {
                    // For example, a stroke of 1 revolution with negative homing gives a default
                    // of -1 + 0.03 = -0.97 revolution.
                    negativeSoftwareLimitTarget?.SetAdditionalDefaultWithOffsetAs(-workingStrokeInput + positiveToBlockReverseTrace, Revolution);
                }
            }
            else
            {
                // Default for a linear axis, or when there is no axis, worked in Meter: -0.003 for
                // positive homing, otherwise -stroke + 0.003.
                var positiveToBlockReverseTrace = 0.003; //3mm
                var workingStrokeInput = GetInputToolParameter(WorkingStrokeParameterAddress)?.GetAsWithOffset<double>(Meter) ?? 0;

                if (IsHomingDirectionPositive(homingMethodInput))
                {
                    negativeSoftwareLimitTarget?.SetAdditionalDefaultWithOffsetAs(-positiveToBlockReverseTrace, Meter);
                }
                else
                {
                    negativeSoftwareLimitTarget?.SetAdditionalDefaultWithOffsetAs(-workingStrokeInput + positiveToBlockReverseTrace, Meter);
                }
            }

            // The minimum and maximum below are computed from the zero point, stroke and positive
            // limit, with 0 used for any that cannot be read.
            var zeroPointValue = zeroPointInput?.GetAs<double>();
            if (IsHomingNegativeToBlock(homingMethodInput) && zeroPointValue != null)
            {
                var workingStrokeInputValue = GetInputToolParameter(WorkingStrokeParameterAddress)?.GetAs<double>() ?? 0;
                // NSW Target strukturiert um
                // MIN(-nullpunkt, PSW) ...gesetzt wird MIN
                // MAX(-Verfahrweg-nullpunkt, PSW-Verfahrweg)...gesetzt wird MAX auf Ursprung
                negativeSoftwareLimitTarget?.SetAdditionalMaximumAs(Math.Min(-zeroPointValue.Value, positiveSoftwareLimitInput?.GetAs<double>() ?? 0));
                // For example, with zero point 0.01, stroke 0.5 and positive limit 0.4, the
                // maximum is min(-0.01, 0.4) = -0.01 and the minimum is max(-0.51, -0.1) = -0.1.
                negativeSoftwareLimitTarget?.SetAdditionalMinimumAs(Math.Max(-workingStrokeInputValue - zeroPointValue.Value, (positiveSoftwareLimitInput?.GetAs<double>() ?? 0) - workingStrokeInputValue)); // ... - Verfahrweg ist Motortheo.Position
            }
            else if (IsHomingPositiveToBlock(homingMethodInput) && zeroPointValue != null)
            {
                var workingStrokeInputValue = GetInputToolParameter(WorkingStrokeParameterAddress)?.GetAs<double>() ?? 0;

                // For example, with zero point 0.01, stroke 0.5 and positive limit 0.4, the
                // minimum is max(-0.01, -0.1) = -0.01 and the maximum is min(0.49, 0.4) = 0.4.
                negativeSoftwareLimitTarget?.SetAdditionalMinimumAs(Math.Max(-zeroPointValue.Value, (positiveSoftwareLimitInput?.GetAs<double>() ?? 0) - workingStrokeInputValue));
                negativeSoftwareLimitTarget?.SetAdditionalMaximumAs(Math.Min(workingStrokeInputValue - zeroPointValue.Value, positiveSoftwareLimitInput?.GetAs<double>() ?? 0));
            }
            else
            {
                // Without a to-block homing method or a zero point, the negative limit may range
                // from the positive limit minus the stroke up to the positive limit. For example,
                // 0.4 and 0.5 give a range of -0.1 to 0.4.
                var workingStrokeInputValue = GetInputToolParameter(WorkingStrokeParameterAddress)?.GetAs<double>() ?? 0;

                negativeSoftwareLimitTarget?.SetAdditionalMaximumAs((positiveSoftwareLimitInput?.GetAs<double>() ?? 0));
                negativeSoftwareLimitTarget?.SetAdditionalMinimumAs((positiveSoftwareLimitInput?.GetAs<double>() ?? 0) - workingStrokeInputValue);
            }

            // An unlimited axis keeps only the maximum. The flag is ignored when no axis is known.
            if (axis is not null &
                isAxisUnlimitedInput)
            {
                negativeSoftwareLimitTarget?.RemoveAdditionalMinimum();
                return;
            }

            // With software limits active, both computed bounds stay in place.
            if (areSoftwareLimitsActiveInput == true)
            {
                return;
            }

            // With software limits inactive, and the unlimited case not taken, both bounds are
            // removed, leaving only the default set above.
            negativeSoftwareLimitTarget?.RemoveAdditionalMaximum();
            negativeSoftwareLimitTarget?.RemoveAdditionalMinimum();
        }
    }
}
