using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.IO
{
    /// <summary>
    /// Rule for reading IO output data from a CMAX device.
    /// </summary>
    public class DisplayOutputData : CMAXAccessRule
    {
        /// <summary>
        /// Sends the read output command to the CMAX device.
        /// </summary>
        /// <param name="cmaxAccessRuleObject">The cmax access rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject)
        {
            // The stack is popped before the command is built; DA takes no payload.
            cmaxAccessRuleObject.PopCMAXAccessParameters();
            cmaxAccessRuleObject.CreateDataString(cmaxAccessRuleObject.CMAXAccessParameter.CommandType, "DA");            
            return RuleResult.OK;
        }

        /// <summary>
        /// Receive the read output command. Update the complex data variable.
        /// </summary>
        /// <param name="cmaxAccessRuleObject">The cmax access rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject)
        {
            cmaxAccessRuleObject.ValidateAnswer();

            string parameterString = cmaxAccessRuleObject.ExtractAnswerValue();
            // Eight bytes as two hex digits each need at least 16 characters; anything after that
            // is ignored.
            if (parameterString.Length < 16)
            {
                return cmaxAccessRuleObject.GenerateErrorResult("Telegramm has no valid SPS output data.");
            }
            try //array member names are starting with 1
            {
                // Events stay held back until all eight bytes are set and are resumed in finally,
                // whatever happens.
                cmaxAccessRuleObject.ValueVariable.SuspendValueChangedEvents();
                string parameterValue;
                for (int i = 0; i < 8; i++)
                {
                    parameterValue = parameterString.Substring(i * 2, 2);
                    // Array variables are indexed from 0; structured variables use members Byte1
                    // to Byte8.
                    if (cmaxAccessRuleObject.ValueVariable.VariableType.StartsWith("Array"))
                    {
                        cmaxAccessRuleObject.ValueVariable[i].Value =
                            (int)Convert.ToInt32(parameterValue, 16);
                    }
                    else
                    {
                        cmaxAccessRuleObject.ValueVariable["Byte" + (i + 1) + ".Value"].Value =
                            (int)Convert.ToInt32(parameterValue, 16);
                    }
                }
            }
            catch (Exception ex)
            {
                return cmaxAccessRuleObject.GenerateErrorResult("Error while parsing SPS output data string: " + ex.Message);
            }
            finally
            {
                cmaxAccessRuleObject.ValueVariable.ResumeValueChangedEvents();
            }
            return RuleResult.OK;
        }
    }
}
