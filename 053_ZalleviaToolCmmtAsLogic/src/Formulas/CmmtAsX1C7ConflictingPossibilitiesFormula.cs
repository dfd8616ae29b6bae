/*
 * Flags the value chosen in input parameter P0.11306.0.0 as a warning possibility on target
 * parameter P0.11307.0.0, unless that value is IN_NO_FUNCTION. The attached action resets that
 * input to IN_NO_FUNCTION. Calculate clears this formula's earlier warning possibilities on the
 * target before it adds the new one, so the target holds at most one entry from this formula.
 */
namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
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
    [ToolParametersInput("P0.11306.0.0")]
    [ToolParametersTarget("P0.11307.0.0")]
    public class CmmtAsX1C7ConflictingPossibilitiesFormula : Formula
    {
        public CmmtAsX1C7ConflictingPossibilitiesFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override void Calculate(System.Collections.Generic.IEnumerable<IToolParameter> toolParametersInputs, System.Collections.Generic.IEnumerable<IToolValue> internalParametersInputs, System.Collections.Generic.IEnumerable<IToolParameter> toolParametersTargets, System.Collections.Generic.IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // Any property other than ObjectValue or an empty name ends the run.
            if(propertyName != "ObjectValue" && propertyName != string.Empty)
            {
                return;
            }

            // Here the variable configX1C6 holds the target P0.11307.0.0, and configX1C7 holds the
            // input P0.11306.0.0.
            var configX1C6 = this.GetTargetToolParameter(ParameterAddresses.P0_11307_0_0);
            var configX1C7 = this.GetInputToolParameter(ParameterAddresses.P0_11306_0_0);
            // Without both parameters nothing is cleared or added.
            if (configX1C6 == null || configX1C7 == null)
            {
                return;
            }

            configX1C6.RemoveWarningPossibility(this);

            // An input at IN_NO_FUNCTION leaves the target without a warning from this formula.
            if (!Equals(configX1C7.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_NO_FUNCTION))
            {
                configX1C6.AddWarningPossibility(configX1C7.GetAs<EnumEntry>(), this,
                    new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1C7.ParameterIdentifier + ": " + configX1C7.Name, () =>
                    {
                        // The action resets the input parameter P0.11306.0.0, not the target.
                        configX1C7.SetAs<EnumEntry>(Enumerations.InputFunctionId.IN_NO_FUNCTION);
                    }, false));
            }
        }
    }
}
