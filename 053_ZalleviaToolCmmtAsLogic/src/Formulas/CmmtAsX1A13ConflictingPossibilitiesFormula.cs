/*
 * Detects when input configuration parameters P0.11302.0.0 and P0.11305.0.0 select conflicting
 * functions, and records this as warning possibilities on target P0.11301.0.0. On each relevant
 * recalculation, possibilities registered with this formula are removed first, then rebuilt from
 * the two current enum entries. Inputs set to IN_NO_FUNCTION never produce a possibility. When
 * both inputs hold the same entry, one possibility offers a reset of both inputs; otherwise each
 * active input gets its own possibility that resets only that input.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [ToolParametersInput(
        "P0.11302.0.0",    // X1.A14 configuration parameter
        "P0.11305.0.0")]   // X1.A18 configuration parameter
    [ToolParametersTarget(
        "P0.11301.0.0")]   // Warning possibilities parameter
    [InternalParametersInput]
    [InternalParametersTarget]

    public class CmmtAsX1A13ConflictingPossibilitiesFormula : Formula
    {
        public CmmtAsX1A13ConflictingPossibilitiesFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }
        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs, IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // Only changes to ObjectValue, or calls with an empty property name, trigger a
            // recalculation; other property changes leave the existing warnings as they are.
            if( propertyName != "ObjectValue" && propertyName != string.Empty)
            {
                return;
            }
             IToolParameter warningPossibilitiesParameter = GetTargetToolParameter(ParameterAddresses.P0_11301_0_0);
             IToolParameter configX1A14 = GetInputToolParameter(ParameterAddresses.P0_11302_0_0);
             IToolParameter configX1A18 = GetInputToolParameter(ParameterAddresses.P0_11305_0_0);

            // If any of the three parameters cannot be resolved, the method returns before
            // removing anything, so earlier possibilities remain.
            if (warningPossibilitiesParameter == null || configX1A14 == null ||
                configX1A18 == null)
                return;

            // Clearing before adding keeps warnings from piling up across recalculations, so only
            // the current pair of settings is reflected.
            warningPossibilitiesParameter.RemoveWarningPossibility(this); //remove old possibility

            // Example: if both inputs hold entry E, a single possibility keyed by E is added, and
            // its action resets both inputs.
            if (Equals(configX1A14.GetAs<EnumEntry>(),configX1A18.GetAs<EnumEntry>()))//add warning possibility if the values have the same config
            {
                // If both inputs are IN_NO_FUNCTION, nothing is added, because unused inputs do
                // not conflict.
                if (!Equals(configX1A14.GetAs<EnumEntry>(), InputFunctionId.IN_NO_FUNCTION))
                {
                    warningPossibilitiesParameter.AddWarningPossibility(configX1A14.GetAs<EnumEntry>(),
                            this, new AdditionalAction(Translation.ParameterConflictResetText, additionalInfoString: configX1A14.ParameterIdentifier + ": " + configX1A14.Name + Environment.NewLine + configX1A18.ParameterIdentifier + ": " + configX1A18.Name, action: () =>
                            {
                                // The lambda captures both parameters and runs only when the
                                // additional action is invoked, not during Calculate.
                                configX1A14.SetAs<EnumEntry>(InputFunctionId.IN_NO_FUNCTION);
                                configX1A18.SetAs<EnumEntry>(InputFunctionId.IN_NO_FUNCTION);
                            }));

                }
            }
            else //if the value are different add the enum entry and the parameter address (as the first value) to the warning possibility (it´s possible that the current config of x1.A14 combines with two different config for x1.A18 etc.)
            {   
                 // Example: with X1.A14 set to E1 and X1.A18 set to IN_NO_FUNCTION, only one
                 // possibility, keyed by E1, is added.
                 if (!Equals(configX1A14.GetAs<EnumEntry>(), InputFunctionId.IN_NO_FUNCTION))
                {
                    warningPossibilitiesParameter.AddWarningPossibility(configX1A14.GetAs<EnumEntry>(),
                            this, new AdditionalAction(Translation.ParameterConflictResetText, additionalInfoString: configX1A14.ParameterIdentifier + ": " + configX1A14.Name, action: () => configX1A14.SetAs<EnumEntry>(InputFunctionId.IN_NO_FUNCTION)));
                }
                // This branch mirrors the one above for X1.A18, so two differing active entries
                // yield two separate possibilities.
                if (!Equals(configX1A18.GetAs<EnumEntry>(), InputFunctionId.IN_NO_FUNCTION))
                {
                    warningPossibilitiesParameter.AddWarningPossibility(configX1A18.GetAs<EnumEntry>(),
                            this, new AdditionalAction(Translation.ParameterConflictResetText, additionalInfoString: configX1A18.ParameterIdentifier + ": " + configX1A18.Name, action: () => configX1A18.SetAs<EnumEntry>(InputFunctionId.IN_NO_FUNCTION)));
                }
            }
        }
    }
}
