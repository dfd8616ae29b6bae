/*
 * Keeps the additional limits of 17 target parameters under P0 in step with 20 tool input
 * parameters under P1. Calculate ignores notifications for any property other than the object
 * value. It then either refreshes every target, when inputs are present and no address is given,
 * or passes the changed input address to the updaters whose targets depend on it. Each updater
 * resolves its target and inputs through the base class and hands one input to
 * SetAdditionalMinimumToValueOf or SetAdditionalMaximumToValueOf. An empty address applies every
 * bound of a target, a specific address applies only the bound that input feeds, and a null
 * address does nothing.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    // The addresses declared here have to match the string literals compared in Calculate and in
    // the updaters. An input listed here without a matching branch below is never acted on.
    [InternalParametersInput()]
    [InternalParametersTarget()]
    [ToolParametersInput("P1.28120.0.0",
                            "P1.28121.0.0",
                            "P1.28130.0.0",
                            "P1.28131.0.0",
                            "P1.2818.0.0",
                            "P1.2819.0.0",
                            "P1.28180.0.0",
                            "P1.28181.0.0",
                            "P1.28200.0.0",
                            "P1.28201.0.0",
                            "P1.28280.0.0",
                            "P1.28281.0.0",
                            "P1.2835.0.0",
                            "P1.2836.0.0",
                            "P1.2837.0.0",
                            "P1.2838.0.0",
                            "P1.2850.0.0",
                            "P1.2851.0.0",
                            "P1.2852.0.0",
                            "P1.2853.0.0")]
    [ToolParametersTarget("P0.493.0.0",
                            "P0.494.0.0",
                            "P0.4814.0.0",
                            "P0.4813.0.0",
                            "P0.4811.0.0",
                            "P0.4812.0.0",
                            "P0.6510.0.0",
                            "P0.6511.0.0",
                            "P0.6512.0.0",
                            "P0.9314.0.0",
                            "P0.9315.0.0",
                            "P0.9316.0.0",
                            "P0.9317.0.0",
                            "P0.9310.0.0",
                            "P0.9311.0.0",
                            "P0.9312.0.0",
                            "P0.9313.0.0")]
    public class DeviceSpecificLimitsFormula : Formula
    {
        // Passes everything to the base. The class keeps no state of its own, so each result is
        // rebuilt from the parameters fetched at call time.
        public DeviceSpecificLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {

        }

        // Decides from addressString and propertyName which targets to refresh. It returns no
        // value and acts only through calls on the target parameters.
        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs,
                                         IEnumerable<IToolValue> internalParametersInputs,
                                         IEnumerable<IToolParameter> toolParametersTargets,
                                         IEnumerable<IToolValue> internalParametersTargets,
                                         string addressString, string propertyName)
        {
            // Only the object value property or an empty name gets past this point; a change to
            // any other property leaves every target untouched.
            if (propertyName != "ObjectValue" && propertyName != string.Empty)
            {
                return;
            }

            // A null address with a non-empty input list is treated as a full refresh. An empty
            // but non-null address falls through, and because the next branch also needs a
            // non-empty address, nothing happens for it.
            if (toolParametersInputs != null && toolParametersInputs.Any() && addressString == null)
            {
                InitialiseAllTargetParameters();
                return;
            }

            // Both strings must be non-empty, so an empty property name only ever leads to the
            // full refresh above. For example, address "P1.2837.0.0" with property "" changes
            // nothing.
            if (!string.IsNullOrEmpty(addressString) && !string.IsNullOrEmpty(propertyName))
            {
                // These are separate ifs rather than else-ifs, but each literal appears in only
                // one group, so one address triggers at most one group. The comparison is ordinal
                // and case-sensitive, so the address must match character for character.
                if (addressString.Equals("P1.28121.0.0") ||
                    addressString.Equals("P1.28120.0.0"))
                {
                    // The address is forwarded so the updater applies only the bound that this
                    // input feeds and leaves the other bound as it was.
                    UpdateTargetParameter_P0_493_0_0(addressString);
                }

                if (addressString.Equals("P1.28131.0.0") ||
                    addressString.Equals("P1.28130.0.0"))
                {
                    UpdateTargetParameter_P0_494_0_0(addressString);
                }

                if (addressString.Equals("P1.2818.0.0") ||
                    addressString.Equals("P1.2819.0.0"))
                {
                    UpdateTargetParameter_P0_4814_0_0(addressString);
                }

                if (addressString.Equals("P1.28180.0.0") ||
                    addressString.Equals("P1.28181.0.0"))
                {
                    UpdateTargetParameter_P0_4813_0_0(addressString);
                }

                if (addressString.Equals("P1.28201.0.0") ||
                    addressString.Equals("P1.28200.0.0"))
                {
                    UpdateTargetParameter_P0_4811_0_0(addressString);
                }

                if (addressString.Equals("P1.28281.0.0") ||
                    addressString.Equals("P1.28280.0.0"))
                {
                    UpdateTargetParameter_P0_4812_0_0(addressString);
                }

                if (addressString.Equals("P1.2835.0.0") ||
                    addressString.Equals("P1.2836.0.0"))
                {
                    UpdateTargetParameter_P0_6510_0_0(addressString);
                }

                // P1.2837.0.0 and P1.2838.0.0 each feed a target that only has a maximum, so each
                // is matched on its own.
                if (addressString.Equals("P1.2837.0.0"))
                {
                    UpdateTargetParameter_P0_6511_0_0(addressString);
                }

                if (addressString.Equals("P1.2838.0.0"))
                {
                    UpdateTargetParameter_P0_6512_0_0(addressString);
                }

                // One input change fans out to four targets: P0.9314 to P0.9317 all take their
                // minimum from P1.2851.0.0 and their maximum from P1.2850.0.0. For example,
                // address "P1.2850.0.0" updates the four maxima and leaves their minima unchanged.
                if (addressString.Equals("P1.2851.0.0") ||
                    addressString.Equals("P1.2850.0.0"))
                {
                    UpdateTargetParameter_P0_9314_0_0(addressString);
                    UpdateTargetParameter_P0_9315_0_0(addressString);
                    UpdateTargetParameter_P0_9316_0_0(addressString);
                    UpdateTargetParameter_P0_9317_0_0(addressString);
                }

                // The same fan-out applies to P0.9310 to P0.9313, whose minimum comes from
                // P1.2853.0.0 and whose maximum comes from P1.2852.0.0.
                if (addressString.Equals("P1.2853.0.0") ||
                    addressString.Equals("P1.2852.0.0"))
                {
                    UpdateTargetParameter_P0_9310_0_0(addressString);
                    UpdateTargetParameter_P0_9311_0_0(addressString);
                    UpdateTargetParameter_P0_9312_0_0(addressString);
                    UpdateTargetParameter_P0_9313_0_0(addressString);
                }
            }
        }

        // Refreshes every bound of all 17 targets by passing an empty string, which each updater
        // treats as matching both of its branches. The call order does not matter, because each
        // updater touches only its own target parameter.
        private void InitialiseAllTargetParameters()
        {
            // This has to be string.Empty and not null, because null makes every updater return
            // without doing anything.
            string inputParameterAddressString = string.Empty;

            UpdateTargetParameter_P0_493_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_494_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_4814_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_4813_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_4811_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_4812_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_6510_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_6511_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_6512_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_9314_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_9315_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_9316_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_9317_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_9310_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_9311_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_9312_0_0(inputParameterAddressString);
            UpdateTargetParameter_P0_9313_0_0(inputParameterAddressString);
        }

        private void UpdateTargetParameter_P0_493_0_0(string inputParameterAddressString)
        {
            // Null means there is no source to apply, so the target stays as it is.
            if (inputParameterAddressString == null)
            {
                return;
            }

            // Both inputs are fetched before the branch checks, even when only one of them is used
            // in this call.
            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_493_0_0);
            IToolParameter laGearVelLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_28121_0_0);
            IToolParameter laGearMaxVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_28120_0_0);

            if (inputParameterAddressString.Equals("P1.28121.0.0") || inputParameterAddressString.Equals(string.Empty))
            {
                // The null-conditional call skips the update instead of throwing when the target
                // cannot be resolved. The input is passed on as fetched and is not checked here.
                toolParameter?.SetAdditionalMinimumToValueOf(laGearVelLimExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.28120.0.0") || inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(laGearMaxVelExtUnit);
            }
        }

        private void UpdateTargetParameter_P0_494_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_494_0_0);
            IToolParameter laGearVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_28131_0_0);
            IToolParameter laGearMaxVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_28130_0_0);

            if (inputParameterAddressString.Equals("P1.28131.0.0") || inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(laGearVelExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.28130.0.0") || inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(laGearMaxVelExtUnit);
            }
        }

        // P0.4814.0.0 takes its minimum from P1.2818.0.0 and its maximum from P1.2819.0.0, so
        // address "P1.2819.0.0" updates only the maximum.
        private void UpdateTargetParameter_P0_4814_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_4814_0_0);
            IToolParameter laPosLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2818_0_0);
            IToolParameter laNegLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2819_0_0);

            if (inputParameterAddressString.Equals("P1.2818.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(laPosLimExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.2819.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(laNegLimExtUnit);
            }
        }

        // P0.4813.0.0 takes its minimum from P1.28180.0.0 and its maximum from P1.28181.0.0.
        // Whether the lower or the higher input address feeds the minimum varies between updaters,
        // so read each mapping on its own rather than copying it from a neighbour.
        private void UpdateTargetParameter_P0_4813_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_4813_0_0);
            IToolParameter laSwVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_28180_0_0);
            IToolParameter laSwMaxVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_28181_0_0);

            if (inputParameterAddressString.Equals("P1.28180.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(laSwVelExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.28181.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(laSwMaxVelExtUnit);
            }
        }

        // P0.4811.0.0 takes its minimum from P1.28201.0.0 and its maximum from P1.28200.0.0, and
        // the empty string applies both.
        private void UpdateTargetParameter_P0_4811_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_4811_0_0);
            IToolParameter laManVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_28201_0_0);
            IToolParameter laManMaxVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_28200_0_0);

            if (inputParameterAddressString.Equals("P1.28201.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(laManVelExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.28200.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(laManMaxVelExtUnit);
            }
        }

        // P0.4812.0.0 takes its minimum from P1.28281.0.0 and its maximum from P1.28280.0.0, and
        // each input address sets only its own bound.
        private void UpdateTargetParameter_P0_4812_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_4812_0_0);
            IToolParameter swLimVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_28281_0_0);
            IToolParameter swLimMaxVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_28280_0_0);

            if (inputParameterAddressString.Equals("P1.28281.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(swLimVelExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.28280.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(swLimMaxVelExtUnit);
            }
        }

        // P0.6510.0.0 takes its minimum from P1.2835.0.0 and its maximum from P1.2836.0.0. With
        // address "P1.2835.0.0" only the minimum is set.
        private void UpdateTargetParameter_P0_6510_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_6510_0_0);
            IToolParameter halVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_2835_0_0);
            IToolParameter haMaxVelExtUnit = GetInputToolParameter(ParameterAddresses.P1_2836_0_0);

            if (inputParameterAddressString.Equals("P1.2835.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(halVelExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.2836.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(haMaxVelExtUnit);
            }
        }

        // Sets only an additional maximum on P0.6511.0.0, taken from P1.2837.0.0. No minimum is
        // set here, so even a full refresh leaves the minimum as it was.
        private void UpdateTargetParameter_P0_6511_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_6511_0_0);
            IToolParameter haMaxDecRmpExtUnit = GetInputToolParameter(ParameterAddresses.P1_2837_0_0);

            if (inputParameterAddressString.Equals("P1.2837.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(haMaxDecRmpExtUnit);
            }
        }

        // As with P0.6511.0.0, only the maximum is derived, here for P0.6512.0.0 from P1.2838.0.0.
        private void UpdateTargetParameter_P0_6512_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_6512_0_0);
            IToolParameter haMaxJerkExtUnit = GetInputToolParameter(ParameterAddresses.P1_2838_0_0);

            if (inputParameterAddressString.Equals("P1.2838.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(haMaxJerkExtUnit);
            }
        }

        // This is one of four updaters that share the same two inputs: P1.2851.0.0 sets the
        // minimum and P1.2850.0.0 the maximum of P0.9314.0.0. Calculate calls all four together,
        // so a change to this mapping has to be repeated in the other three to keep the four
        // targets matching as they do now.
        private void UpdateTargetParameter_P0_9314_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_9314_0_0);
            IToolParameter elMonAccPosLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2851_0_0);
            IToolParameter elMonAccNegLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2850_0_0);

            if (inputParameterAddressString.Equals("P1.2851.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(elMonAccPosLimExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.2850.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(elMonAccNegLimExtUnit);
            }
        }

        // Uses the same mapping as P0.9314.0.0, applied to P0.9315.0.0.
        private void UpdateTargetParameter_P0_9315_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_9315_0_0);
            IToolParameter elMonAccPosLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2851_0_0);
            IToolParameter elMonAccNegLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2850_0_0);

            if (inputParameterAddressString.Equals("P1.2851.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(elMonAccPosLimExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.2850.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(elMonAccNegLimExtUnit);
            }
        }

        // Uses the same mapping again, this time for P0.9316.0.0.
        private void UpdateTargetParameter_P0_9316_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_9316_0_0);
            IToolParameter elMonAccPosLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2851_0_0);
            IToolParameter elMonAccNegLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2850_0_0);

            if (inputParameterAddressString.Equals("P1.2851.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(elMonAccPosLimExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.2850.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(elMonAccNegLimExtUnit);
            }
        }

        // The last of the four, for P0.9317.0.0, uses the same minimum and maximum inputs.
        private void UpdateTargetParameter_P0_9317_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_9317_0_0);
            IToolParameter elMonAccPosLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2851_0_0);
            IToolParameter elMonAccNegLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2850_0_0);

            if (inputParameterAddressString.Equals("P1.2851.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(elMonAccPosLimExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.2850.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(elMonAccNegLimExtUnit);
            }
        }

        // This is the first of four updaters that share P1.2853.0.0 for the minimum and
        // P1.2852.0.0 for the maximum, here for P0.9310.0.0. With address "P1.2853.0.0" only the
        // minimum is set.
        private void UpdateTargetParameter_P0_9310_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_9310_0_0);
            IToolParameter elMonVelPosLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2853_0_0);
            IToolParameter elMonVelNegLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2852_0_0);

            if (inputParameterAddressString.Equals("P1.2853.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(elMonVelPosLimExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.2852.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(elMonVelNegLimExtUnit);
            }
        }

        // Uses the same mapping as P0.9310.0.0, for P0.9311.0.0.
        private void UpdateTargetParameter_P0_9311_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_9311_0_0);
            IToolParameter elMonVelPosLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2853_0_0);
            IToolParameter elMonVelNegLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2852_0_0);

            if (inputParameterAddressString.Equals("P1.2853.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(elMonVelPosLimExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.2852.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(elMonVelNegLimExtUnit);
            }
        }

        // Uses the same mapping, for P0.9312.0.0.
        private void UpdateTargetParameter_P0_9312_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_9312_0_0);
            IToolParameter elMonVelPosLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2853_0_0);
            IToolParameter elMonVelNegLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2852_0_0);

            if (inputParameterAddressString.Equals("P1.2853.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(elMonVelPosLimExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.2852.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMaximumToValueOf(elMonVelNegLimExtUnit);
            }
        }

        // Uses the same mapping, for P0.9313.0.0, and is called last both in the per-address
        // dispatch and in the full refresh.
        private void UpdateTargetParameter_P0_9313_0_0(string inputParameterAddressString)
        {
            if (inputParameterAddressString == null)
            {
                return;
            }

            IToolParameter toolParameter = GetTargetToolParameter(ParameterAddresses.P0_9313_0_0);
            IToolParameter elMonVelPosLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2853_0_0);
            IToolParameter elMonVelNegLimExtUnit = GetInputToolParameter(ParameterAddresses.P1_2852_0_0);

            if (inputParameterAddressString.Equals("P1.2853.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                toolParameter?.SetAdditionalMinimumToValueOf(elMonVelPosLimExtUnit);
            }

            if (inputParameterAddressString.Equals("P1.2852.0.0") ||
                inputParameterAddressString.Equals(string.Empty))
            {
                // Runs when the address is "P1.2852.0.0" or empty; if the target cannot be
                // resolved, this call does nothing.
                toolParameter?.SetAdditionalMaximumToValueOf(elMonVelNegLimExtUnit);
            }
        }
    }
}
