/*
 * Derives the internal values I32 and I33 from the input functions P0.11306 (for I32) and P0.11307
 * (for I33), combined with the limit switch configurations P1.101100 and P1.101101. For each
 * internal value, Calculate first picks a reinit group from the groups of the parameters that feed
 * it. It then maps the input function and the matching switch configuration to a
 * HwSwitchConfiguration entry. I32 and I33 are handled by parallel blocks that differ only in
 * which input function parameter they read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;


namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// The four tool parameters are inputs only, and no tool parameter is a target; the internal
    /// targets are I32 and I33.
    /// </summary>
    [ToolParametersInput(
        "P0.11306.0.0",
        "P0.11307.0.0",
        "P1.101100.0.0",
        "P1.101101.0.0")]
    [ToolParametersTarget()]
    [InternalParametersInput()]
    [InternalParametersTarget(InternalParameterAddresses.I32_AddressString, InternalParameterAddresses.I33_AddressString)]
    /// <summary>
    /// This formula sets I32 and I33 according to the input functions and the limit switch configurations
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.LogicBase.Formulas.Formula" />
    public class DigitalIOHWSwitchReverseFormula : Formula
    {
        #region c'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="DigitalIOHWSwitchReverseFormula"/> class.
        /// </summary>
        /// <param name="messenger">The Zallevia.Tool.Sdk.Messenger.Interfaces.Messenger instance this <see cref="DigitalIOHWSwitchReverseFormula"/> shall communicate through.</param>
        /// <param name="logic">The logic.</param>
        /// <param name="formulaIsDisabled">If set to <c>true</c> this <see cref="DigitalIOHWSwitchReverseFormula"/> is disabled.</param>
        public DigitalIOHWSwitchReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }
        #endregion

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs, IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // Only ObjectValue changes or an empty property name trigger a recalculation.
            if (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != String.Empty)
                return;

            //get all use parameters
            var toolValue32 = Logic?.GetToolValue(InternalParameterAddresses.I32);
            // If Logic is null, every lookup here is null. Every later write checks its internal
            // value for null, so the method then changes nothing.
            var toolValue33 = Logic?.GetToolValue(InternalParameterAddresses.I33);
            var p_11306 = Logic?.GetToolParameter(ParameterAddresses.P0_11306_0_0, true);
            var p_11307 = Logic?.GetToolParameter(ParameterAddresses.P0_11307_0_0, true);
            var p_101100 = Logic?.GetToolParameter(ParameterAddresses.P1_101100_0_0, true);
            var p_101101 = Logic?.GetToolParameter(ParameterAddresses.P1_101101_0_0, true);
            // The I32 group is chosen only when its input function, both switch configurations and
            // I32 itself exist; P0.11307 is not needed here.
            if (p_11306 != null && p_101100 != null && p_101101 != null && toolValue32 != null)
            {
                // Collects the non-null reinit groups, between zero and three entries; equal keys
                // are kept as separate entries.
                var parameters = new List<KeyValueFileInfoWrapper<uint, string>>();
                if (p_11306.ReinitGroup != null)
                {
                    parameters.Add(p_11306.ReinitGroup);
                }
                if (p_101100.ReinitGroup != null)
                {
                    parameters.Add(p_101100.ReinitGroup);
                }
                if (p_101101.ReinitGroup != null)
                {
                    parameters.Add(p_101101.ReinitGroup);
                }

                // The ascending sort is deferred, so it is evaluated again by each FirstOrDefault,
                // First and LastOrDefault call below.
                var ordered = parameters.OrderBy(x => x.Key); // order them by them key;
                // if the smalles group is Group 1(INTERFACE_SAFETY) and that is on of the groups
                if (ordered.FirstOrDefault() != null && ordered.First().Key == 1)
                {
                    // Key 1 wins only when it is the smallest key. For example, keys 3, 1 and 2
                    // give group 1, but keys 0, 1 and 4 give 4 through the else branch.
                    toolValue32.ReinitGroup = ordered.FirstOrDefault(); // use this group
                }
                else //if not
                {
                    // Otherwise the largest key wins, e.g. keys 2 and 5 give 5. If no parameter
                    // had a group, LastOrDefault yields null and the reinit group of I32 is set to
                    // null.
                    toolValue32.ReinitGroup = ordered.LastOrDefault(); // use the group with the bigest key
                }
            }

            // Same selection for I33, using P0.11307 in place of P0.11306.
            if (p_11307 != null && p_101100 != null && p_101101 != null && toolValue33 != null)
            {
                var parameters = new List<KeyValueFileInfoWrapper<uint, string>>();
                if (p_11307.ReinitGroup != null)
                {
                    parameters.Add(p_11307.ReinitGroup);
                }
                if (p_101100.ReinitGroup != null)
                {
                    parameters.Add(p_101100.ReinitGroup);
                }
                if (p_101101.ReinitGroup != null)
                {
                    parameters.Add(p_101101.ReinitGroup);
                }

                // As for I32: key 1 is used when it is the smallest key, otherwise the largest
                // key; an empty list sets null.
                var ordered = parameters.OrderBy(x => x.Key); // order them by them key;
                // if the smalles group is Group 1(INTERFACE_SAFETY) and that is on of the groups
                if (ordered.FirstOrDefault() != null && ordered.First().Key == 1)
                {
                    toolValue33.ReinitGroup = ordered.FirstOrDefault(); // use this group
                }
                else //if not
                {
                    toolValue33.ReinitGroup = ordered.LastOrDefault(); // use the group with the bigest key
                }
            }


            // The value mapping does not depend on the reinit block above. It still runs when a
            // switch configuration is missing, because the null-conditional access then makes
            // Equals false. An input function without a function always gives NoFunction, whatever
            // the switch configuration.
            if (Equals(p_11306?.ObjectValue, InputFunctionId.IN_NO_FUNCTION) && toolValue32 != null)
            {
                toolValue32.SetAs(InternalEnumerations.HwSwitchConfiguration.NoFunction);

            }

            // A negative limit function takes its switch type from P1.101100: normally open,
            // normally closed, or disabled (which maps to NoFunction). Any other configuration
            // value leaves I32 unchanged.
            if (Equals(p_11306?.ObjectValue, InputFunctionId.IN_LIMIT_NEGATIVE))
            {
                if (Equals(p_101100?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN) && toolValue32 != null)
                {
                    toolValue32.SetAs(InternalEnumerations.HwSwitchConfiguration.LimitNegativeNO);
                }

                if (Equals(p_101100?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED) && toolValue32 != null)
                {
                    toolValue32.SetAs(InternalEnumerations.HwSwitchConfiguration.LimitNegativeNC);
                }

                if (Equals(p_101100?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_DISABLED) && toolValue32 != null)
                {
                    toolValue32.SetAs(InternalEnumerations.HwSwitchConfiguration.NoFunction);
                }
            }


            // A positive limit function takes its switch type from P1.101101 instead. An input
            // function other than these three leaves I32 at its previous value.
            if (Equals(p_11306?.ObjectValue, InputFunctionId.IN_LIMIT_POSITIVE))
            {
                if (Equals(p_101101?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN) && toolValue32 != null)
                {
                    toolValue32.SetAs(InternalEnumerations.HwSwitchConfiguration.LimitPositiveNO);
                }

                if (Equals(p_101101?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED) && toolValue32 != null)
                {
                    toolValue32.SetAs(InternalEnumerations.HwSwitchConfiguration.LimitPositiveNC);
                }

                if (Equals(p_101101?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_DISABLED) && toolValue32 != null)
                {
                    toolValue32.SetAs(InternalEnumerations.HwSwitchConfiguration.NoFunction);
                }
            }




            // I33 follows the same mapping, driven by P0.11307.
            if (Equals(p_11307?.ObjectValue, InputFunctionId.IN_NO_FUNCTION) && toolValue33 != null)
            {
                toolValue33.SetAs(InternalEnumerations.HwSwitchConfiguration.NoFunction);

            }

            // As for I32, the negative limit uses P1.101100.
            if (Equals(p_11307?.ObjectValue, InputFunctionId.IN_LIMIT_NEGATIVE))
            {
                if (Equals(p_101100?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN) && toolValue33 != null)
                {
                    toolValue33.SetAs(InternalEnumerations.HwSwitchConfiguration.LimitNegativeNO);
                }

                if (Equals(p_101100?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED) && toolValue33 != null)
                {
                    toolValue33.SetAs(InternalEnumerations.HwSwitchConfiguration.LimitNegativeNC);
                }

                if (Equals(p_101100?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_DISABLED) && toolValue33 != null)
                {
                    toolValue33.SetAs(InternalEnumerations.HwSwitchConfiguration.NoFunction);
                }
            }


            // As for I32, the positive limit uses P1.101101; unmatched values leave I33 unchanged.
            if (Equals(p_11307?.ObjectValue, InputFunctionId.IN_LIMIT_POSITIVE))
            {
                if (Equals(p_101101?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN) && toolValue33 != null)
                {
                    toolValue33.SetAs(InternalEnumerations.HwSwitchConfiguration.LimitPositiveNO);
                }

                if (Equals(p_101101?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED) && toolValue33 != null)
                {
                    toolValue33.SetAs(InternalEnumerations.HwSwitchConfiguration.LimitPositiveNC);
                }

                if (Equals(p_101101?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_DISABLED) && toolValue33 != null)
                {
                    toolValue33.SetAs(InternalEnumerations.HwSwitchConfiguration.NoFunction);
                }
            }
        }
    }
}
