/*
 * Derives the internal limit-switch summary I38 from four device parameters. Two of them are the
 * input-function settings for X1C06 and X1C07; the other two are the negative (P1.101100) and
 * positive (P1.101101) limit-switch types. Calculate fetches all four and tries three predicates
 * in a fixed order: not used, then normally open, then normally closed. It writes the first state
 * that matches, or Invalid if none does. Nothing is written back to the device parameters; only
 * I38 changes.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.CmmtAs.CommonLib;
using static Zallevia.Tool.CmmtAs.CommonLib.InternalEnumerations;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

using System.Collections.Generic;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// All four tool parameters are inputs and the only target is the internal value I38. No
    /// forward counterpart is declared in these files.
    /// </summary>
    [InternalParametersInput()]
    [InternalParametersTarget(InternalParameterAddresses.I38_AddressString)]
    [ToolParametersInput("P0.11306.0.0",
                         "P0.11307.0.0",
                         "P1.101100.0.0",
                         "P1.101101.0.0")]
    [ToolParametersTarget()]
    public class LimitSwitchesReverseFormula : Formula
    {


        public LimitSwitchesReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
                                                                    : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override void Calculate(
            IEnumerable<IToolParameter> toolParametersInputs,
            IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets,
            IEnumerable<IToolValue> internalParametersTargets,
            string addressString = null,
            string propertyName = null)
        {
            // Same guard as the homing formulas. A null propertyName fails both comparisons and
            // returns without recalculating.
            if (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }

            // Unlike the homing formulas, this method fetches its values through Logic directly
            // rather than the Get*ToolParameter helpers. Each fetch passes true as the second
            // argument. If Logic is null, all five results are null and nothing is written.
            var limitSwitchConfiguration = Logic?.GetToolValue(InternalParameterAddresses.I38);
            var configX1C06 = Logic?.GetToolParameter(ParameterAddresses.P0_11306_0_0, true);
            var configX1C07 = Logic?.GetToolParameter(ParameterAddresses.P0_11307_0_0, true);
            var negativeLimit = Logic?.GetToolParameter(ParameterAddresses.P1_101100_0_0, true);
            var positiveLimit = Logic?.GetToolParameter(ParameterAddresses.P1_101101_0_0, true);
            
            // Without the target there is nothing to set, so the predicates are only evaluated
            // when I38 exists.
            if (limitSwitchConfiguration != null)
            {
                // The order matters. IsNotUsed looks only at the two limit types, so both limits
                // DISABLED gives NotUsed whatever X1C06 and X1C07 are set to, and the switch-type
                // checks below never see that case.
                if (IsNotUsed(configX1C06, configX1C07, negativeLimit, positiveLimit))
                {
                    limitSwitchConfiguration?.SetAs(LimitSwitchesConfiguration.NotUsed);
                }
                else if (IsNormallyOpen(configX1C06, configX1C07, negativeLimit, positiveLimit))
                {
                    limitSwitchConfiguration?.SetAs(LimitSwitchesConfiguration.NormallyOpen);
                }
                else if (IsNormallyClosed(configX1C06, configX1C07, negativeLimit, positiveLimit))
                {
                    limitSwitchConfiguration?.SetAs(LimitSwitchesConfiguration.NormallyClosed);
                }
                else
                {
                    // Invalid covers every remaining combination. For example, a normally-open
                    // negative limit with a normally-closed positive limit fails both the open and
                    // closed tests. Correct switch types without X1C06 as IN_LIMIT_NEGATIVE and
                    // X1C07 as IN_LIMIT_POSITIVE also fall here. So does any null parameter, since
                    // a null ObjectValue equals none of the enum entries.
                    limitSwitchConfiguration?.SetAs(LimitSwitchesConfiguration.Invalid);
                }
            }
        }
       
        /// <summary>
        /// The two input-function parameters are accepted but not read. The result depends only on
        /// both limit types being HL_SWITCH_DISABLED. Each ObjectValue must be an EnumEntry or
        /// null, otherwise the cast throws InvalidCastException.
        /// </summary>
        private bool IsNotUsed(IToolParameter configX1C06,
                               IToolParameter configX1C07,
                               IToolParameter negativeLimit,
                               IToolParameter positiveLimit)
        {
            if (Equals((EnumEntry)negativeLimit?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_DISABLED))
            {
                return Equals((EnumEntry)positiveLimit?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_DISABLED);
            }

            return false;
        }

        /// <summary>
        /// The nested ifs amount to one conjunction of four conditions. X1C06 must be
        /// IN_LIMIT_NEGATIVE, X1C07 must be IN_LIMIT_POSITIVE, and both limits must be
        /// HL_SWITCH_NORMALLY_OPEN. Any failed level falls through to false.
        /// </summary>
        private bool IsNormallyOpen(IToolParameter configX1C06,
                                    IToolParameter configX1C07,
                                    IToolParameter negativeLimit,
                                    IToolParameter positiveLimit)
        {
            if (Equals((EnumEntry)configX1C06?.ObjectValue, InputFunctionId.IN_LIMIT_NEGATIVE))
            {
                if (Equals((EnumEntry)configX1C07?.ObjectValue, InputFunctionId.IN_LIMIT_POSITIVE))
                {
                    if (Equals((EnumEntry)negativeLimit?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN))
                    {
                        return Equals((EnumEntry)positiveLimit?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same shape as IsNormallyOpen, differing only in requiring HL_SWITCH_NORMALLY_CLOSED on
        /// both limits. The same input-function assignment of X1C06 to negative and X1C07 to
        /// positive is required.
        /// </summary>
        private bool IsNormallyClosed(IToolParameter configX1C06,
                                      IToolParameter configX1C07,
                                      IToolParameter negativeLimit,
                                      IToolParameter positiveLimit)
        {
            if (Equals((EnumEntry)configX1C06?.ObjectValue, InputFunctionId.IN_LIMIT_NEGATIVE))
            {
                if (Equals((EnumEntry)configX1C07?.ObjectValue, InputFunctionId.IN_LIMIT_POSITIVE))
                {
                    if (Equals((EnumEntry)negativeLimit?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED))
                    {
                        return Equals((EnumEntry)positiveLimit?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED);
                    }
                }
            }
            
            return false;
        }
    }
}
