/*
 * Mirrors the X1A14 formula with the roles swapped: P0.11305.0.0 is the target, and P0.11301.0.0
 * and P0.11302.0.0 are the inputs. After the property-name guard and the null check, Calculate
 * clears this formula's warning possibilities on the target. It then registers the inputs' current
 * values, except IN_NO_FUNCTION, as warning possibilities. Each possibility comes with an action
 * that resets the responsible input or inputs to IN_NO_FUNCTION.
 */
namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    using System;
    using Zallevia.Tool.CmmtAs.DeviceDescription;
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.Drives.Localisation;
    using Zallevia.Tool.Drives.LogicBase.Attributes;
    using Zallevia.Tool.Drives.LogicBase.Formulas;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    [InternalParametersInput()]
    [InternalParametersTarget()]
    [ToolParametersInput("P0.11301.0.0", "P0.11302.0.0")]
    [ToolParametersTarget("P0.11305.0.0")]
    public class CmmtAsX1A18ConflictingPossibilitiesFormula : Formula
    {
        public CmmtAsX1A18ConflictingPossibilitiesFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override void Calculate(System.Collections.Generic.IEnumerable<IToolParameter> toolParametersInputs, System.Collections.Generic.IEnumerable<IToolValue> internalParametersInputs, System.Collections.Generic.IEnumerable<IToolParameter> toolParametersTargets, System.Collections.Generic.IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // Recalculates only for ObjectValue or an empty property name and ignores every other
            // property.
            if(propertyName != "ObjectValue" && propertyName != string.Empty)
            {
                return;
            }

            var configX1A13 = this.GetInputToolParameter(ParameterAddresses.P0_11301_0_0);
            var configX1A14 = this.GetInputToolParameter(ParameterAddresses.P0_11302_0_0);
            var configX1A18 = this.GetTargetToolParameter(ParameterAddresses.P0_11305_0_0);
            // A missing parameter ends the run before the clear, so the target's existing warnings
            // are left untouched.
            if (configX1A13 == null || configX1A14 == null || configX1A18 == null)
            {
                return;
            }

            // The clear runs before any add, so every run rebuilds this formula's entries from the
            // current input values.
            configX1A18.RemoveWarningPossibility(this);

            // Equal inputs yield one shared entry. Its description lists P0.11302.0.0 first and
            // then P0.11301.0.0, and its action resets both.
            if (Equals(configX1A13.GetAs<EnumEntry>(), configX1A14.GetAs<EnumEntry>()))
            {
                // Checking one input is enough here, because both inputs hold the same value.
                if (!Equals(configX1A14.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_NO_FUNCTION))
                {
                    configX1A18.AddWarningPossibility(configX1A14.GetAs<EnumEntry>(), this,
                        new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1A14.ParameterIdentifier + ": " + configX1A14.Name + Environment.NewLine + configX1A13.ParameterIdentifier + ": " + configX1A13.Name, () =>
                        {
                            configX1A14.SetAs<EnumEntry>(Enumerations.InputFunctionId.IN_NO_FUNCTION);
                            configX1A13.SetAs<EnumEntry>(Enumerations.InputFunctionId.IN_NO_FUNCTION);
                        }, false));
                }
            }
            else
            {
                // Different values are handled one by one. Each input not at IN_NO_FUNCTION adds
                // its own entry, whose action resets only that input. For example, values A and B
                // give an entry for A and another for B.
                if (!Equals(configX1A14.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_NO_FUNCTION))
                {
                    configX1A18.AddWarningPossibility(configX1A14.GetAs<EnumEntry>(), this,
                        new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1A14.ParameterIdentifier + ": " + configX1A14.Name, () =>
                        {
                            configX1A14.SetAs<EnumEntry>(Enumerations.InputFunctionId.IN_NO_FUNCTION);
                        }, false));
                }
                if (!Equals(configX1A13.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_NO_FUNCTION))
                {
                    configX1A18.AddWarningPossibility(configX1A13.GetAs<EnumEntry>(), this,
                        new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1A13.ParameterIdentifier + ": " + configX1A13.Name, () =>
                        {
                            configX1A13.SetAs<EnumEntry>(Enumerations.InputFunctionId.IN_NO_FUNCTION);
                        }, false));
                }
            }
        }
    }
}
