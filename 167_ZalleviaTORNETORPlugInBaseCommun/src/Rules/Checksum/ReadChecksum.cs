namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Checksum
{
    /// <summary>
    /// Rule for reading the calculated checksum of a CMAX device.
    /// </summary>
    public class ReadChecksum : ChecksumRule
    {
        /// <summary>
        /// Send the read checksum command.
        /// </summary>
        /// <param name="checksumRuleObject">The checksum rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(ChecksumRuleObject checksumRuleObject)
        {
            checksumRuleObject.PopChecksumParameters();
            // SR reads the checksum calculated before; the answer is stored as a uint by
            // ChecksumRule.
            checksumRuleObject.CreateDataString("SR");            
            return RuleResult.OK;
        }
    }
}
