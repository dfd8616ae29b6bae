/*
 * Marks which choices of internal parameter I33 clash with the current value of internal parameter
 * I32. Calculate reads I32 as an enumeration entry and first clears the warnings this formula set
 * earlier. If I32 holds a negative-limit switch setting, it flags both negative-limit entries of
 * I33 with a warning. It does the same for the positive-limit setting and entries. Each warning
 * carries an action that resets I32 to NoFunction.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.CmmtAs.CommonLib;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    #region ToolParameters and InternalParameters
    
    /// <summary>
    /// Class to implement the internal conflicting possibilities for internal root.
    /// </summary>
    [ToolParametersInput]
    [ToolParametersTarget]
    [InternalParametersInput(
        "I32")]
    [InternalParametersTarget(
        "I33")]
    public class CmmtAsX1C7InternalConflictingPossibilitiesFormula : Formula
    {
        #region Constructor

        /// <summary>
        /// Constructor of <see cref="CmmtAsX1C7InternalConflictingPossibilitiesFormula"/>.
        /// </summary>
        public CmmtAsX1C7InternalConflictingPossibilitiesFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) 
            : base(messenger, logic, formulaIsDisabled)
        {
        }
        #endregion
        #region Overwritten methods
        /// <summary>
        /// Formula implementation.
        /// </summary>
        protected override void Calculate(System.Collections.Generic.IEnumerable<IToolParameter> toolParametersInputs, System.Collections.Generic.IEnumerable<IToolValue> internalParametersInputs, System.Collections.Generic.IEnumerable<IToolParameter> toolParametersTargets, System.Collections.Generic.IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // Only an ObjectValue change or an empty property name leads to a recalculation. Any
            // other property change returns early and leaves the existing warnings as they are.
            if (propertyName != "ObjectValue" && propertyName != string.Empty)
                return;
            var targetValue = GetTargetToolValue(InternalParameterAddresses.I33);
            var configX1C6 = GetInputToolValue(InternalParameterAddresses.I32);
            // If either value cannot be found, the method returns before clearing anything. Any
            // warnings already on I33 stay in place.
            if (targetValue == null || configX1C6 == null)
                return;
            // Drops the warnings this formula added on an earlier run, so that they are rebuilt
            // from the current I32 value. Without this, setting I32 back to NoFunction would leave
            // I33 still warning.
            targetValue.RemoveWarningPossibility(this);
            // NoFunction on I32 clashes with nothing, so I33 keeps no warnings from this formula.
            if (!Equals(configX1C6.GetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(), InternalEnumerations.HwSwitchConfiguration.NoFunction))
            {
                // Both NC and NO count as a negative limit. For example, I32 = LimitNegativeNO
                // puts warnings on both LimitNegativeNC and LimitNegativeNO of I33.
                if (Equals(configX1C6.GetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(), InternalEnumerations.HwSwitchConfiguration.LimitNegativeNC) ||
                    Equals(configX1C6.GetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(), InternalEnumerations.HwSwitchConfiguration.LimitNegativeNO))
                {
                    // The action's label is the I32 address and name joined by ": ". Its delegate
                    // sets I32 to NoFunction when invoked, which clears the clash on the next
                    // calculation.
                    targetValue.AddWarningPossibility(InternalEnumerations.HwSwitchConfiguration.LimitNegativeNC, this, new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1C6.InternalParameterAddress.ToString() + ": " + configX1C6.Name, () => { configX1C6.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(InternalEnumerations.HwSwitchConfiguration.NoFunction); }, false));
                    targetValue.AddWarningPossibility(InternalEnumerations.HwSwitchConfiguration.LimitNegativeNO, this, new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1C6.InternalParameterAddress.ToString() + ": " + configX1C6.Name, () => { configX1C6.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(InternalEnumerations.HwSwitchConfiguration.NoFunction); }, false));
                }
                // This is a separate check from the negative one. LimitPositiveNC or
                // LimitPositiveNO on I32 flags both positive-limit entries of I33 with the same
                // reset action.
                if (Equals(configX1C6.GetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(), InternalEnumerations.HwSwitchConfiguration.LimitPositiveNC) ||
                    Equals(configX1C6.GetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(), InternalEnumerations.HwSwitchConfiguration.LimitPositiveNO))
                {
                    targetValue.AddWarningPossibility(InternalEnumerations.HwSwitchConfiguration.LimitPositiveNC, this, new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1C6.InternalParameterAddress.ToString() + ": " + configX1C6.Name, () => { configX1C6.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(InternalEnumerations.HwSwitchConfiguration.NoFunction); }, false));
                    targetValue.AddWarningPossibility(InternalEnumerations.HwSwitchConfiguration.LimitPositiveNO, this, new AdditionalAction(Translation.ParameterConflictResetText, null, null, null, configX1C6.InternalParameterAddress.ToString() + ": " + configX1C6.Name, () => { configX1C6.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(InternalEnumerations.HwSwitchConfiguration.NoFunction); }, false));
                }
            }
        }
        #endregion
    }
    #endregion
}
