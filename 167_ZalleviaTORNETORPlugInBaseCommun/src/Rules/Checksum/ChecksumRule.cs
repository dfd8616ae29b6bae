using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Checksum
{
    /// <summary>
    /// Base class for checksum rules.
    /// </summary>
    public abstract class ChecksumRule : CMAXRule
    {
        #region Pseudo abstract methods

        /// <summary>
        /// Called when Send method is called.
        /// </summary>
        /// <param name="checksumRuleObject">The checksum rule object.</param>
        /// <returns>RuleResult.OK or RuleResult.ERROR</returns>
        protected abstract RuleResult Send(ChecksumRuleObject checksumRuleObject);

        #endregion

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
            // ChecksumRule handles Receive itself, so every checksum rule reads the answer the
            // same way.
            return Receive(new ChecksumRuleObject(e));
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
            return Send(new ChecksumRuleObject(e));
        }

        /// <summary>
        /// Receives the answer of the checksum command. Writes the checksum to the TEST value.
        /// </summary>
        /// <param name="checksumRuleObject">The checksum rule object.</param>
        /// <returns>RuleResult.OK or RuleResult.ERROR</returns>
        private RuleResult Receive(ChecksumRuleObject checksumRuleObject)
        {
            try
            {
                checksumRuleObject.ValidateAnswer();

                string parameterString = checksumRuleObject.ExtractAnswerValue();

                //Convert Hex-string into decimal numbers
                uint value = Convert.ToUInt32(parameterString, 16);

                checksumRuleObject.ValueVariable.Value = value;
            }
            catch (Exception ex)
            {
                // Unlike the other rules, no ErrorDescription is set; only Result carries the
                // message.
                checksumRuleObject.Result = "Error while validating Checksum Communication answer: " + ex.Message;
                return RuleResult.ERROR;
            }
            return RuleResult.OK;
        }
        #endregion

    }

    /// <summary>
    /// RuleObject for checksum rules.
    /// </summary>
    public class ChecksumRuleObject : CMAXRuleObject
    {
        public ChecksumRuleObject(CIRuleSetArgs ruleSetArgs) : base(ruleSetArgs) { }

        public Parameters.ChecksumParameter ChecksumParameter
        {
            get { return (Parameters.ChecksumParameter)m_ruleSetArgs.CIParameter; }
        }

        /// <summary>
        /// Pops the parameters for the checksum rules.
        /// </summary>
        public void PopChecksumParameters()
        {
            // Fill checksum parameters from stack with data, which was supplied by architecture DLL
            // Pop in inverse order of DLL-push event!!!
            int segment = CMAXCIRuleSet.PopStackValue().IntValue;
            int index = CMAXCIRuleSet.PopStackValue().IntValue;
            int type = CMAXCIRuleSet.PopStackValue().IntValue;

            // The segment is cast to ChecksumSegments without a range check here;
            // ValidateParameters is called next.
            m_ruleSetArgs.CIParameter = new Parameters.ChecksumParameter(type, index, (Parameters.ChecksumSegments)segment);

            ChecksumParameter.ValidateParameters();            
        }

        /// <summary>
        /// Creates the data string for a telegram.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        public void CreateDataString(string commandName)
        {
            // The data string comes only from the checksum parameter and the command name.
            m_ruleSetArgs.DataString = ChecksumParameter.CreateDataString(commandName);
        }
    }
}
