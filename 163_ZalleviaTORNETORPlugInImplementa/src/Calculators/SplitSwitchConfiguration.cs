/*
 * Decodes a packed switch-configuration value from operand 6 into negative and positive switch
 * settings. The low four bits select the negative configuration and the next four bits select the
 * positive one, each looked up by id in the list taken from
 * SwitchConfiguration.SwitchConfigurations. For each side it writes the input type, the special
 * input type and the id into three of operands 0 to 5.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    public class SplitSwitchConfiguration : Zallevia.EditorSDK.Data.FunctionCalc
    {
        private readonly List<SwitchConfiguration> _switchConfigurations;

        public SplitSwitchConfiguration()
        {
            _switchConfigurations = SwitchConfiguration.SwitchConfigurations; 
        }
        
        protected override int RequiredOperands
        {
            get
            {
                return 7;
            }
        }
        protected override int MaxOperands
        {
            get
            {
                return RequiredOperands;
            }
        }
        
        protected override string Operation
        {
            get
            {
                return "SplitSwitchConfiguration";
            }
        }
        
        protected override Zallevia.EditorSDK.Data.Variant Calculate()
        {
            Zallevia.EditorSDK.Data.Variable firstNegativeOptionInputType = Operands[0].Var;
            Zallevia.EditorSDK.Data.Variable firstNegativeOptionInputTypeSpecial = Operands[1].Var;
            Zallevia.EditorSDK.Data.Variable firstNegativeId = Operands[2].Var;
            Zallevia.EditorSDK.Data.Variable firstPositiveOptionInputType = Operands[3].Var;
            Zallevia.EditorSDK.Data.Variable firstPositiveOptionInputTypeSpecial = Operands[4].Var;
            Zallevia.EditorSDK.Data.Variable firstPositiveId = Operands[5].Var;
            // This is the only input; operands 0 to 5 are all outputs.
            var switchConfigurationToRead = Operands[6].Var.Value.IntValue;
            
            // Example: 0x21 selects id 1 for the negative side and id 2 for the positive side.
            // Bits above the lowest eight are ignored.
            var firstNegativeSwitchConfiguration = GetSwitchConfiguration(switchConfigurationToRead & 0xF);
            var firstPositiveSwitchConfiguration = GetSwitchConfiguration((switchConfigurationToRead & 0xF0)>>4);

            // If either nibble names no configuration, the method returns false before writing
            // anything, so one side is never updated without the other.
            if (firstNegativeSwitchConfiguration == null || firstPositiveSwitchConfiguration == null)
            {
                return false;
            }
            
            firstNegativeOptionInputType.Value  =(int)firstNegativeSwitchConfiguration.AxisOptionInputType;
            firstNegativeOptionInputTypeSpecial.Value = (int)firstNegativeSwitchConfiguration.AxisOptionInputTypeSpecial;
            // The id written back is the Id of the configuration found, which equals the nibble
            // that selected it.
            firstNegativeId.Value = firstNegativeSwitchConfiguration.Id;
            
            firstPositiveOptionInputType.Value = (int)firstPositiveSwitchConfiguration.AxisOptionInputType;
            firstPositiveOptionInputTypeSpecial.Value = (int)firstPositiveSwitchConfiguration.AxisOptionInputTypeSpecial;
            firstPositiveId.Value =  firstPositiveSwitchConfiguration.Id;

            return true;
        }

        /// <summary>
        /// Returns the first configuration with a matching Id, or null.
        /// </summary>
        private SwitchConfiguration GetSwitchConfiguration(int id)
        {
            foreach (var hc in _switchConfigurations)
            {
                if (hc.Id == id)
                {
                    return hc;
                }
            }
            return null;
        }
    }
}
