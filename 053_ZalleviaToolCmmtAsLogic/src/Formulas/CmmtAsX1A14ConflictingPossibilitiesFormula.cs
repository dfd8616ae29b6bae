/*
 * Flags the values of target parameter P0.11302.0.0 that clash with the values chosen in input
 * parameters P0.11301.0.0 and P0.11305.0.0. Calculate reads all three and clears this formula's
 * earlier warning possibilities on the target. It then registers each input value other than
 * IN_NO_FUNCTION as a warning possibility on the target. Each possibility carries an
 * AdditionalAction whose callback resets the conflicting input or inputs to IN_NO_FUNCTION. The
 * attributes list the same three addresses that Calculate fetches as inputs and target.
 */
namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    using System;
    using Zallevia.Tool.CmmtAs.CommonLib;
    using Zallevia.Tool.CmmtAs.DeviceDescription;
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.Drives.Localisation;
    using Zallevia.Tool.Drives.LogicBase.Attributes;
    using Zallevia.Tool.Drives.LogicBase.Formulas;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
    using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

    [InternalParametersInput()]
    [InternalParametersTarget()]
    [ToolParametersInput("P0.11301.0.0", "P0.11305.0.0")]
    [ToolParametersTarget("P0.11302.0.0")]
    public class CmmtAsX1A14ConflictingPossibilitiesFormula : Formula
    {
        public CmmtAsX1A14ConflictingPossibilitiesFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override void Calculate(System.Collections.Generic.IEnumerable<IToolParameter> toolParametersInputs, System.Collections.Generic.IEnumerable<IToolValue> internalParametersInputs, System.Collections.Generic.IEnumerable<IToolParameter> toolParametersTargets, System.Collections.Generic.IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // Only a change of ObjectValue, or an empty property name, leads to a recalculation;
            // any other property change returns at once.
            if(propertyName != "ObjectValue" && propertyName != string.Empty)
            {
                return;
            }

            var configX1A13 = this.GetInputToolParameter(ParameterAddresses.P0_11301_0_0);
            var configX1A14 = this.GetTargetToolParameter(ParameterAddresses.P0_11302_0_0);
            var configX1A18 = this.GetInputToolParameter(ParameterAddresses.P0_11305_0_0);
            // If any of the three parameters can't be fetched, the method returns before touching
            // the target, so its warning possibilities stay as they were.
            if (configX1A13 == null || configX1A14 == null || configX1A18 == null)
            {
                return;
            }

            // Clearing first means the target's set reflects only the current input values, and a
            // value that is no longer selected stops being flagged.
            configX1A14.RemoveWarningPossibility(this);

            // With equal inputs only one entry is added, so the same value is not registered
            // twice; its description names both parameters, one per line.
            if (Equals(configX1A13.GetAs<EnumEntry>(), configX1A18.GetAs<EnumEntry>()))
            {
                // IN_NO_FUNCTION never counts as a conflict, so two inputs that are both at
                // IN_NO_FUNCTION add nothing.
                if (!Equals(configX1A13.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_NO_FUNCTION))
                {
                    configX1A14.AddWarningPossibility(configX1A13.GetAs<EnumEntry>(), this,
                        new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1A13.ParameterIdentifier + ": " + configX1A13.Name + Environment.NewLine + configX1A18.ParameterIdentifier + ": " + configX1A18.Name, () =>
                        {
                            // Both inputs hold the flagged value, so the action resets both of
                            // them.
                            configX1A13.SetAs<EnumEntry>(Enumerations.InputFunctionId.IN_NO_FUNCTION);
                            configX1A18.SetAs<EnumEntry>(Enumerations.InputFunctionId.IN_NO_FUNCTION);
                        }, false));
                }
            }
            else
            {
                // With different values, inputs holding A and B give two entries on the target: A
                // resets only P0.11301.0.0, and B resets only P0.11305.0.0. Any input at
                // IN_NO_FUNCTION is skipped.
                if (!Equals(configX1A13.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_NO_FUNCTION))
                {
                    configX1A14.AddWarningPossibility(configX1A13.GetAs<EnumEntry>(), this,
                        new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1A13.ParameterIdentifier + ": " + configX1A13.Name, () =>
                        {
                            configX1A13.SetAs<EnumEntry>(Enumerations.InputFunctionId.IN_NO_FUNCTION);
                        }, false));
                }
                if (!Equals(configX1A18.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_NO_FUNCTION))
                {
                    configX1A14.AddWarningPossibility(configX1A18.GetAs<EnumEntry>(), this,
                        new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1A18.ParameterIdentifier + ": " + configX1A18.Name, () =>
                        {
                            configX1A18.SetAs<EnumEntry>(Enumerations.InputFunctionId.IN_NO_FUNCTION);
                        }, false));
                }
            }
        }
    }
}
