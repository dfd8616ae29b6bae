using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.FileTransfer
{
    /// <summary>
    /// Rule for reading the replacement table state from a CMAX device.
    /// </summary>
    public class ReadReplacementTableStatus : FileTransferRule
    {
        /// <summary>
        /// Send the read state command.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(FileTransferRuleObject fileTransferRuleObject)
        {
            fileTransferRuleObject.PopFileTransferParameters();

            // RT is sent with command type 0, not the type from the popped parameters.
            fileTransferRuleObject.CreateDataString(0, "RT");            
            return RuleResult.OK;
        }

        /// <summary>
        /// Receive the replacement table state. Update the complex data variable.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Receive(FileTransferRuleObject fileTransferRuleObject)
        {
            fileTransferRuleObject.ValidateAnswer();

            string parameterString = fileTransferRuleObject.ExtractAnswerValue();

            try
            {
                // The hex status is stored as uint; for example "FFFFFFFF" becomes 4294967295. Bad
                // or too-long hex becomes an error result.
                fileTransferRuleObject.ValueVariable.Value = Convert.ToUInt32(parameterString, 16);
            }
            catch
            {
                return fileTransferRuleObject.GenerateErrorResult(String.Format("Error while converting the replacement table status to int. Received data: '{0}'", parameterString));
            }

            return RuleResult.OK;
        }
    }

}
