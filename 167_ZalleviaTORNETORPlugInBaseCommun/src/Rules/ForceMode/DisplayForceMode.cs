using System;
using System.Diagnostics;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.ForceMode
{
    /// <summary>
    /// Rule for reading the force mode from a CMAX device.
    /// </summary>
    public class DisplayForceMode : CMAXAccessRule
    {
        /// <summary>
        /// Sends the DF command to read the current force mode..
        /// </summary>
        /// <param name="cmaxAccessRuleObject">The cmax access rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>  
        protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject)
        {
            // DF takes no payload.
            cmaxAccessRuleObject.PopCMAXAccessParameters();
            cmaxAccessRuleObject.CreateDataString(cmaxAccessRuleObject.CMAXAccessParameter.CommandType, "DF");            
            return RuleResult.OK;
        }

        /// <summary>
        /// Reicves the answer of the DF command. Write the data to the test value.
        /// </summary>
        /// <param name="cmaxAccessRuleObject">The cmax access rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject)
        {
            cmaxAccessRuleObject.ValidateAnswer();

            string parameterValue = cmaxAccessRuleObject.ExtractAnswerValue();
            // An empty answer is an error, because the force mode must be present.
            if (parameterValue.Length <= 0)
            {
                return cmaxAccessRuleObject.GenerateErrorResult("Telegramm has no force mode.");
            }
            int forceMode;
            try
            {
                // The answer is read as hex; for example "FF" is 255, and "100" (256) is rejected
                // below.
                forceMode = Int32.Parse(parameterValue, NumberStyles.AllowHexSpecifier);
                if (forceMode > 255)
                {
                    return cmaxAccessRuleObject.GenerateErrorResult(String.Format("The device has returned a wrong forcemode: {0}.", parameterValue));
                }
            }
            catch
            {
                return cmaxAccessRuleObject.GenerateErrorResult(String.Format("The device has returned a wrong forcemode: {0}.", parameterValue));
            }
            Debug.WriteLine(string.Format("DisplayForceMode = {0}", forceMode));
            cmaxAccessRuleObject.ValueVariable.Value = Convert.ToInt32(forceMode);
            return RuleResult.OK;
        }
    }
}
