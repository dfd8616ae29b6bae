using System;
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.FileTransfer
{
    /// <summary>
    /// Rule for checking the cbus control char.
    /// </summary>
    public class TestCBUSControlChar : FileTransferRule
    {
        /// <summary>
        /// Send the test cbus command.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(FileTransferRuleObject fileTransferRuleObject)
        {
            fileTransferRuleObject.PopFileTransferParameters();
            string messageString = fileTransferRuleObject.ValueVariable.Value.StringValue;
            // The value string is sent unchanged as the TC payload with command type 0.
            fileTransferRuleObject.CreateDataString(0, "TC", messageString);            
            return RuleResult.OK;
        }

        /// <summary>
        /// Receive the answer of the test cbus command. Update the complex data variable.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Receive(FileTransferRuleObject fileTransferRuleObject)
        {
            fileTransferRuleObject.ValidateAnswer();

            string parameterString = fileTransferRuleObject.ExtractAnswerValue();
            // An answer shorter than 5 characters counts as a wrong control char and is reported
            // as an empty value with OK, not as an error.
            if (parameterString.Length < 5)
            {
                //Wrong CBUS control char
                fileTransferRuleObject.ValueVariable.SuspendValueChangedEvents();
                fileTransferRuleObject.ValueVariable.Value = "";
                fileTransferRuleObject.ValueVariable.ResumeValueChangedEvents();
                return RuleResult.OK;
            }

            try
            {
                fileTransferRuleObject.ValueVariable.SuspendValueChangedEvents();
                fileTransferRuleObject.ValueVariable.Value = parameterString;
            }
            catch (Exception ex)
            {
                return fileTransferRuleObject.GenerateErrorResult("Error while parsing upload info data to string: " + ex.Message);
            }
            finally
            {
                fileTransferRuleObject.ValueVariable.ResumeValueChangedEvents();
            }
            return RuleResult.OK;
        }
    }

}
