using System.Diagnostics;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.ForceMode
{
    /// <summary>
    /// Rule for writing the force mode to a CMAX device.
    /// </summary>
    public class ModifyForceMode : CMAXAccessRule
    {
        /// <summary>
        /// Sends the force mode to the CMAX device.
        /// </summary>
        /// <param name="cmaxAccessRuleObject">The cmax access rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject)
        {
            cmaxAccessRuleObject.PopCMAXAccessParameters();
            // The value is compared as a decimal string, so only 0 and 1 pass.
            string parameterValue = cmaxAccessRuleObject.ValueVariable.Value.IntValue.ToString();

            

            if ((parameterValue != "0") && (parameterValue != "1"))
            {
                return cmaxAccessRuleObject.GenerateErrorResult("ForceMode out of range. ForceMode must be between 0 and 1");

            }

            // The payload is the single digit "0" or "1".
            cmaxAccessRuleObject.CreateDataString(cmaxAccessRuleObject.CMAXAccessParameter.CommandType, "MF", parameterValue);
            Debug.WriteLine(string.Format("ModifyForceMode = {0}", cmaxAccessRuleObject.DataString));
            return RuleResult.OK;
        }

        /// <summary>
        /// Reveives the answer of the MF command.
        /// </summary>
        /// <param name="cmaxAccessRuleObject">The cmax access rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject)
        {
            // MF returns no data; only the answer is checked.
            cmaxAccessRuleObject.ValidateAnswer();            
            return RuleResult.OK;
        }
    }
}
