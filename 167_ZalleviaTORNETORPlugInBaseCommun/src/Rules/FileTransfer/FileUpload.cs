using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.FileTransfer
{
    /// <summary>
    /// Rule for reading files from a CMAX device.
    /// </summary>
    public class FileUpload : FileTransferRule
    {
        /// <summary>
        /// Send the read file command.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(FileTransferRuleObject fileTransferRuleObject)
        {
            fileTransferRuleObject.PopFileTransferParameters();
            fileTransferRuleObject.CreateDataString(fileTransferRuleObject.FileTransferParameter.CommandType, "FU" + fileTransferRuleObject.FileTransferParameter.FileNumber);
            // The rule asks for a wait before the status command is sent.
            fileTransferRuleObject.WaitBeforeSendStatusCommand = true;
            return RuleResult.OK;
        }

        /// <summary>
        /// Receive the read file command.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Receive(FileTransferRuleObject fileTransferRuleObject)
        {
            fileTransferRuleObject.ValidateAnswer(false);
            string parameterString = fileTransferRuleObject.ExtractUploadData();

            // Upload data under 18 characters is treated as invalid and is not stored.
            if (parameterString.Length < 18)
            {
                return fileTransferRuleObject.GenerateErrorResult("Telegramm has no valid info data.");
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
