using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.FileTransfer
{
    /// <summary>
    /// Rule for reading file transfer data from a CMAX device.
    /// </summary>
    public class BlockUpload : FileTransferRule
    {
        /// <summary>
        /// Send the read file transfer data command.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(FileTransferRuleObject fileTransferRuleObject)
        {
            fileTransferRuleObject.PopFileTransferParameters();
            // "U" requests the next block and is sent even while the device is busy.
            fileTransferRuleObject.CreateDataString("U");
            fileTransferRuleObject.IgnoreBusy = true;
            return RuleResult.OK;
        }

        /// <summary>
        /// Receive the read file transfer command. Update the complex data variable.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Receive(FileTransferRuleObject fileTransferRuleObject)
        {
            // The answer is checked with the false flag, the same way as the other transfer
            // answers.
            fileTransferRuleObject.ValidateAnswer(false);
            string parameterString = fileTransferRuleObject.ExtractUploadData();
            // Block data shorter than 29 characters is treated as invalid and is not stored.
            if (parameterString.Length < 29)
            {
                return fileTransferRuleObject.GenerateErrorResult("Telegramm has no valid info data.");
            }

            try
            {
                fileTransferRuleObject.ValueVariable.SuspendValueChangedEvents();
                // The raw block string is stored unparsed; events are resumed in finally.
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
