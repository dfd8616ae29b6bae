/*
 * Works like the X1C6 formula, but on internal values: I33 is the input and I32 is the target.
 * Calculate clears this formula's warning possibilities on I32. It then flags a whole pair of
 * HwSwitchConfiguration values on I32 whenever I33 holds either member of that pair:
 * LimitNegativeNC/LimitNegativeNO or LimitPositiveNC/LimitPositiveNO. Each possibility carries an
 * action that resets I33 to NoFunction.
 */
namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    using Zallevia.Tool.CmmtAs.CommonLib;
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.Drives.Localisation;
    using Zallevia.Tool.Drives.LogicBase.Attributes;
    using Zallevia.Tool.Drives.LogicBase.Formulas;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    [InternalParametersInput(InternalParameterAddresses.I33_AddressString)]
    [InternalParametersTarget(InternalParameterAddresses.I32_AddressString)]
    [ToolParametersInput()]
    [ToolParametersTarget()]
    public class CmmtAsX1C6InternalConflictingPossibilitiesFormula : Formula
    {
        public CmmtAsX1C6InternalConflictingPossibilitiesFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override void Calculate(System.Collections.Generic.IEnumerable<IToolParameter> toolParametersInputs, System.Collections.Generic.IEnumerable<IToolValue> internalParametersInputs, System.Collections.Generic.IEnumerable<IToolParameter> toolParametersTargets, System.Collections.Generic.IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // Returns early for any property other than ObjectValue or an empty name.
            if(propertyName != "ObjectValue" && propertyName != string.Empty)
            {
                return;
            }

            var configX1C7 = this.GetInputToolValue(InternalParameterAddresses.I33);
            var configX1C6 = this.GetTargetToolValue(InternalParameterAddresses.I32);
            // If either internal value can't be fetched, the method stops before the clear, so I32
            // keeps its current warnings.
            if (configX1C7 == null || configX1C6 == null)
            {
                return;
            }

            // Clearing first drops the pair flagged for a previous I33 value. For example, after a
            // switch from negative to positive limits, only the positive pair remains.
            configX1C6.RemoveWarningPossibility(this);

            // NoFunction flags nothing. I33 values other than NoFunction and the four limit values
            // also flag nothing, because neither branch below matches them.
            if (!Equals(configX1C7.GetAs<EnumEntry>(), InternalEnumerations.HwSwitchConfiguration.NoFunction))
            {
                // Either negative variant flags both negative variants on I32. For example, I33 =
                // LimitNegativeNO adds entries for LimitNegativeNC and LimitNegativeNO.
                if (Equals(configX1C7.GetAs<EnumEntry>(), InternalEnumerations.HwSwitchConfiguration.LimitNegativeNC) ||
                    Equals(configX1C7.GetAs<EnumEntry>(), InternalEnumerations.HwSwitchConfiguration.LimitNegativeNO))
                {
                    configX1C6.AddWarningPossibility(InternalEnumerations.HwSwitchConfiguration.LimitNegativeNC, this,
                        new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1C7.InternalParameterAddress + ": " + configX1C7.Name, () =>
                        {
                            configX1C7.SetAs<EnumEntry>(InternalEnumerations.HwSwitchConfiguration.NoFunction);
                        }, false));
                    configX1C6.AddWarningPossibility(InternalEnumerations.HwSwitchConfiguration.LimitNegativeNO, this,
                        new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1C7.InternalParameterAddress + ": " + configX1C7.Name, () =>
                        {
                            configX1C7.SetAs<EnumEntry>(InternalEnumerations.HwSwitchConfiguration.NoFunction);
                        }, false));
                }
                // This check is separate from the one above, but both can't match at once, since
                // I33 holds a single value.
                if (Equals(configX1C7.GetAs<EnumEntry>(), InternalEnumerations.HwSwitchConfiguration.LimitPositiveNC) ||
                    Equals(configX1C7.GetAs<EnumEntry>(), InternalEnumerations.HwSwitchConfiguration.LimitPositiveNO))
                {
                    configX1C6.AddWarningPossibility(InternalEnumerations.HwSwitchConfiguration.LimitPositiveNC, this,
                        new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1C7.InternalParameterAddress + ": " + configX1C7.Name, () =>
                        {
                            configX1C7.SetAs<EnumEntry>(InternalEnumerations.HwSwitchConfiguration.NoFunction);
                        }, false));
                    configX1C6.AddWarningPossibility(InternalEnumerations.HwSwitchConfiguration.LimitPositiveNO, this,
                        new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1C7.InternalParameterAddress + ": " + configX1C7.Name, () =>
                        {
                            configX1C7.SetAs<EnumEntry>(InternalEnumerations.HwSwitchConfiguration.NoFunction);
                        }, false));
                }
            }
        }
    }
}
