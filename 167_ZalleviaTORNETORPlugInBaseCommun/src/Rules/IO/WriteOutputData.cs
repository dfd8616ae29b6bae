using System;

namespace  Zallevia.TORNETOR.PlugInBase.Communication.Rules.IO
{
    /// <summary>
    /// Rule for writing IO output data from a CMAX device.
    /// </summary>
    public class WriteOutputData : CMAXAccessRule
    {
        /// <summary>
        /// Writes the output commands to the CMAX device.
        /// </summary>
        /// <param name="cmaxAccessRuleObject">The cmax access rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject)
        {
            string parameterValue = "";
            // Values are collected before the stack is popped, so on a range error the parameters
            // stay on the stack.
            try   //array member names are starting with 1
            {
                int value;
                for (int i = 0; i < 8; i++)
                {
                    if (cmaxAccessRuleObject.ValueVariable.VariableType.StartsWith("Array"))
                    {
                        value = cmaxAccessRuleObject.ValueVariable[i].Value.IntValue;
                    }
                    else
                    {
                        value = cmaxAccessRuleObject.ValueVariable["Byte" + (i + 1) + ".Value"].Value.IntValue;
                    }

                    // Each byte must fit in 0 to 255. For example 10 adds "0A", so eight bytes
                    // give 16 uppercase hex characters.
                    if ((value > 255) || (value < 0))
                    {
                        throw new Exception("SPS output data out of range. Values must be between 0 and 255");
                    }
                    parameterValue += string.Format("{0:x2}", value).ToUpper();
                }
            }
            catch (Exception ex)
            {
                return cmaxAccessRuleObject.GenerateErrorResult("Error while loading SPS output data: " + ex.Message);
            }

            cmaxAccessRuleObject.PopCMAXAccessParameters();
            cmaxAccessRuleObject.CreateDataString(cmaxAccessRuleObject.CMAXAccessParameter.CommandType, "MA", parameterValue);            
            return RuleResult.OK;
        }

        /// <summary>
        /// Receive the output command telegram. 
        /// </summary>
        /// <param name="cmaxAccessRuleObject">The cmax access rule object.</param>
        /// <returns>RuleResult.OK if successful else RuleResult.ERROR</returns>
        protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject)
        {
            cmaxAccessRuleObject.ValidateAnswer();
            return RuleResult.OK;
        }
    }
}
