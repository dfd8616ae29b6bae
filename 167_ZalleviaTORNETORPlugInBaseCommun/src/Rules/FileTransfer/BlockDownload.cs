using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.FileTransfer
{
    /// <summary>
    /// Rule for writing file transfer data to a CMAX device.
    /// </summary>
    public class BlockDownload : FileTransferRule
    {
        /// <summary>
        /// Send the write file transfer data command.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(FileTransferRuleObject fileTransferRuleObject)
        {
            fileTransferRuleObject.PopFileTransferParameters();
            // The block payload follows "D" directly, with no command type or file number in
            // front.
            fileTransferRuleObject.CreateDataString("D" + fileTransferRuleObject.ValueVariable.Value.StringValue);
            // The block is sent even while the device reports busy.
            fileTransferRuleObject.IgnoreBusy = true;
            return RuleResult.OK;
        }

        /// <summary>
        /// No data is received with this command.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK
        /// </returns>
        protected override RuleResult Receive(FileTransferRuleObject fileTransferRuleObject)
        {
            // Any answer is accepted without checking.
            return RuleResult.OK;
        }
    }
}
