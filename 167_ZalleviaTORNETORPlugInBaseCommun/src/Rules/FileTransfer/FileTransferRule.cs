namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.FileTransfer
{
    /// <summary>
    /// Base class for rules of type file transfer.
    /// </summary>
    public abstract class FileTransferRule : CMAXRule
    {
        #region CMAXRule

        /// <summary>
        /// Calls the receive method.
        /// </summary>
        /// <param name="e">The information needed to run the methods in the rule, the heart of the rule.</param>
        /// <returns>
        /// RuleResult.OK or RuleResult.ERROR
        /// </returns>
        public override RuleResult Receive(CIRuleSetArgs e)
        {
            // Each call wraps the shared args in a new rule object; state lives in the args, not
            // in the object.
            return Receive(new FileTransferRuleObject(e));
        }

        /// <summary>
        /// Calls the send method.
        /// </summary>
        /// <param name="e">The information needed to run the methods in the rule, the heart of the rule.</param>
        /// <returns>
        /// RuleResult.OK or RuleResult.ERROR
        /// </returns>
        public override RuleResult Send(CIRuleSetArgs e)
        {
            return Send(new FileTransferRuleObject(e));
        }      
        #endregion

        #region Pseudo abstract methods

        /// <summary>
        /// Called when Receive method is called.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK or RuleResult.ERROR
        /// </returns>
        protected abstract RuleResult Receive(FileTransferRuleObject fileTransferRuleObject);

        /// <summary>
        /// Called when Send method is called.
        /// </summary>
        /// <param name="fileTransferRuleObject">The file transfer rule object.</param>
        /// <returns>
        /// RuleResult.OK or RuleResult.ERROR
        /// </returns>
        protected abstract RuleResult Send(FileTransferRuleObject fileTransferRuleObject);
        #endregion
    }

    /// <summary>
    /// Rule object for file transfer rules.
    /// </summary>
    public class FileTransferRuleObject : CMAXRuleObject
    {
        public FileTransferRuleObject(CIRuleSetArgs ruleSetArgs) : base(ruleSetArgs) { }

        public Parameters.FileTransferParameter FileTransferParameter
        {
            get { return (Parameters.FileTransferParameter)m_ruleSetArgs.CIParameter; }
        }

        /// <summary>
        /// Pops the file transfer parameters and stores them in a FileTransferParameter instance..
        /// </summary>
        public void PopFileTransferParameters()
        {
            // Fill file transfer parameters from stack with data, which was supplied by architecture DLL
            // Pop in inverse order of DLL-push event!!!
            int fileNumber = CMAXCIRuleSet.PopStackValue().IntValue;
            int index = CMAXCIRuleSet.PopStackValue().IntValue;
            int segment = CMAXCIRuleSet.PopStackValue().IntValue;

            // The parameter is stored in the args, so FileTransferParameter below reads it back
            // from there.
            m_ruleSetArgs.CIParameter = new Parameters.FileTransferParameter(segment, index, fileNumber);
            FileTransferParameter.ValidateParameters();
        }

        /// <summary>
        /// Extracts the data of a upload block telegram.
        /// </summary>
        /// <returns>The block data of the upload block telegram.</returns>
        public string ExtractUploadData()
        {
            return FileTransferParameter.ExtractUploadData(m_ruleSetArgs.DataString);
        }
    }
}
