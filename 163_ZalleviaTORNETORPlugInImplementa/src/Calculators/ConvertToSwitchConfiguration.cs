/*
 * Packs two input settings, each given as a type code and a special-type code, into one switch
 * configuration number. Calculate reads four integer operands, casts them to the input-type enums
 * and hands them to GetSwitchConfiguration. GetSwitchConfiguration scans the SwitchConfiguration
 * table captured in the constructor. A match for the first input adds the entry Id to the low four
 * bits, and a match for the second input adds it shifted into the next four bits.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// <para>Convert multiple integer values to switch configuration.</para>
    /// <para>Operand 0: Input1CombField - int</para>
    /// <para>Operand 1: Input1SubField - int</para>
    /// <para>Operand 2: Input2CombField - int</para>
    /// <para>Operand 3: Input2SubField - int</para>
    /// </summary>
    public class ConvertToSwitchConfiguration : FunctionCalc
    {
        /// <summary>
        /// Captured once from SwitchConfiguration.SwitchConfigurations when the calculator is
        /// built, and scanned in order by every GetSwitchConfiguration call.
        /// </summary>
        private readonly List<SwitchConfiguration> _switchConfigurations;

        public ConvertToSwitchConfiguration()
        {
            _switchConfigurations = SwitchConfiguration.SwitchConfigurations;
        }

        protected override int RequiredOperands
        {
            get { return 4; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "ConvertToSwitchConfiguration"; }
        }

        protected override Variant Calculate()
        {
            int input1Type = Operands[0].Var.Value.IntValue;
            int input1TypeSpecial = Operands[1].Var.Value.IntValue;
            int input2Type = Operands[2].Var.Value.IntValue;
            int input2TypeSpecial = Operands[3].Var.Value.IntValue;

            // The casts do no range check, so a code that matches no table entry simply
            // contributes nothing to the result.
            int switchConfiguration = GetSwitchConfiguration((CMMOBaseVarsT.AxisOptionsInputTypesEnum)input1Type,
                                                             (CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum)input1TypeSpecial,
                                                             (CMMOBaseVarsT.AxisOptionsInputTypesEnum)input2Type,
                                                             (CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum)input2TypeSpecial);

            return (Variant)switchConfiguration;
        }

        public int GetSwitchConfiguration(CMMOBaseVarsT.AxisOptionsInputTypesEnum input1Type, CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum input1TypeSpecial,
                                          CMMOBaseVarsT.AxisOptionsInputTypesEnum input2Type, CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum input2TypeSpecial)
        {
            // Starts at zero, so when neither input pair matches any entry the result is 0.
            int switchConfigurationValue = 0;

            foreach (SwitchConfiguration switchConfiguration in _switchConfigurations)
            {
                if (switchConfiguration.AxisOptionInputType == input1Type && switchConfiguration.AxisOptionInputTypeSpecial == input1TypeSpecial)
                {
                    switchConfigurationValue += switchConfiguration.Id;
                }

                if (switchConfiguration.AxisOptionInputType == input2Type && switchConfiguration.AxisOptionInputTypeSpecial == input2TypeSpecial)
                {
                    // Example: if input 1 matches the entry with Id 3 and input 2 matches the
                    // entry with Id 2, the result is 3 + (2 << 4) = 3 + 32 = 35. The two halves
                    // stay apart only while Ids fit in four bits, and several matching entries add
                    // together.
                    switchConfigurationValue += switchConfiguration.Id << 4;
                }
            }

            return switchConfigurationValue;
        }
    }
}
