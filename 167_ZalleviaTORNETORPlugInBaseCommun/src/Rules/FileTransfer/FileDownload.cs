namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.FileTransfer
{
    /// <summary>
    /// Rule for writing a file to a CMAX device.
    /// </summary>
    public class FileDownload : FileTransferRule
    {
        /// <summary>
        /// Send the write file command.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(FileTransferRuleObject fileTransferRuleObject)
        {
            fileTransferRuleObject.PopFileTransferParameters();
            // The file number is put in as decimal text straight after "FD", followed by the file
            // content.
            fileTransferRuleObject.CreateDataString(fileTransferRuleObject.FileTransferParameter.CommandType, "FD" + fileTransferRuleObject.FileTransferParameter.FileNumber + fileTransferRuleObject.ValueVariable.Value.StringValue);
            fileTransferRuleObject.IgnoreBusy = true;
            return RuleResult.OK;
        }

        /// <summary>
        /// No data is received with this command.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK  if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Receive(FileTransferRuleObject fileTransferRuleObject)
        {
            // The answer is checked with the false flag before the rule reports success.
            fileTransferRuleObject.ValidateAnswer(false);
            return RuleResult.OK;
        }
    }
}
