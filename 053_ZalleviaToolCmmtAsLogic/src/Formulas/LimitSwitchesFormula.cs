using System;
using System.Collections.Generic;

using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [InternalParametersInput(InternalParameterAddresses.I38_AddressString)]
    [ToolParametersInput()]
    [InternalParametersTarget()]

    /// <summary>
    /// This formula:
    /// 1) Sets P0.11306 to "IN_LIMIT_NEGATIVE" and P0.11307 to "IN_LIMIT_POSITIVE" if "I38" is <see cref="InternalEnumerations.LimitSwitchesConfiguration.NormallyClosed"/> or <see cref="InternalEnumerations.LimitSwitchesConfiguration.NormallyOpen"/>
    /// 2) Sets P0.11306 to "IN_NO_FUNCTION" and P0.11307 to "IN_NO_FUNCTION" if "I38" is <see cref="InternalEnumerations.LimitSwitchesConfiguration.NotUsed"/>.
    /// 3) Sets P1.101100 and P1.101101 to <see cref="InternalEnumerations.LimitSwitchesConfiguration.NormallyClosed"/> or <see cref="InternalEnumerations.LimitSwitchesConfiguration.NormallyOpen"/>according to Limit Switches Configuration.
    /// 4) Sets P1.101100 and P1.101101 to "HL_SWITCH_DISABLED" if "I38" is <see cref="InternalEnumerations.LimitSwitchesConfiguration.NotUsed"/>.
    /// </summary>
    [ToolParametersTarget(
        "P0.11306.0.0",
        "P0.11307.0.0",
        "P1.101100.0.0",
        "P1.101101.0.0")]
    public class LimitSwitchesFormula : Formula
    {
        #region c'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="LimitSwitchesFormula"/> class.
        /// </summary>
        /// <param name="messenger">The Zallevia.Tool.Sdk.Messenger.Interfaces.Messenger instance this <see cref="LimitSwitchesFormula"/> shall communicate through.</param>
        /// <param name="logic">The logic.</param>
        /// <param name="formulaIsDisabled">If set to <c>true</c> this <see cref="LimitSwitchesFormula"/> is disabled.</param>
        public LimitSwitchesFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        #endregion

        /// <summary>
        /// Maps the limit switch setting I38 onto two input functions (P0.11306 negative, P0.11307
        /// positive) and two switch polarities (P1.101100, P1.101101). Both switches always get the
        /// same polarity.
        /// </summary>
        protected override void Calculate(
            IEnumerable<IToolParameter> toolParametersInputs, 
            IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, 
            IEnumerable<IToolValue> internalParametersTargets,
            string addressString,
            string propertyName)
        {
            if (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != String.Empty)
                return;
            
            // Values are read through Logic rather than the passed-in collections. With no Logic
            // every variable is null and nothing is written.
            var toolValue = Logic?.GetToolValue(InternalParameterAddresses.I38);
            var p_11306 = Logic?.GetToolParameter(ParameterAddresses.P0_11306_0_0, true);
            var p_11307 = Logic?.GetToolParameter(ParameterAddresses.P0_11307_0_0, true);
            var p_101100 = Logic?.GetToolParameter(ParameterAddresses.P1_101100_0_0, true);
            var p_101101 = Logic?.GetToolParameter(ParameterAddresses.P1_101101_0_0, true);

            if (toolValue != null)
            {
                // The cast throws if I38 holds something other than an EnumEntry. A value matching
                // none of the three settings leaves all four parameters unchanged.
                if (Equals((EnumEntry)toolValue.ObjectValue, InternalEnumerations.LimitSwitchesConfiguration.NotUsed))
                {
                    // The four targets are not null-checked, so a missing parameter throws here.
                    // Disabling the switches clears both the input functions and the polarity
                    // parameters.
                    p_11306.SetAs(InputFunctionId.IN_NO_FUNCTION);
                    p_11307.SetAs(InputFunctionId.IN_NO_FUNCTION);
                    p_101100.SetAs(HLSwitchConfiguration.HL_SWITCH_DISABLED);
                    p_101101.SetAs(HLSwitchConfiguration.HL_SWITCH_DISABLED);
                }

                else if (Equals((EnumEntry)toolValue.ObjectValue, InternalEnumerations.LimitSwitchesConfiguration.NormallyOpen))
                {
                    // Normally open and normally closed share the same input function assignment
                    // and differ only in the polarity written.
                    p_11306.SetAs(InputFunctionId.IN_LIMIT_NEGATIVE);
                    p_11307.SetAs(InputFunctionId.IN_LIMIT_POSITIVE);
                    p_101100.SetAs(HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN);
                    p_101101.SetAs(HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN);
                }

                else if (Equals((EnumEntry)toolValue.ObjectValue, InternalEnumerations.LimitSwitchesConfiguration.NormallyClosed))
                {
                    p_11306.SetAs(InputFunctionId.IN_LIMIT_NEGATIVE);
                    p_11307.SetAs(InputFunctionId.IN_LIMIT_POSITIVE);
                    p_101100.SetAs(HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED);
                    p_101101.SetAs(HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED);
                }
            }
        }
    }
}
