namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Checksum
{
    /// <summary>
    /// Rule for calculating the checksum of a CMAX device.
    /// </summary>
    public class CalculateChecksum : ChecksumRule
    {
        /// <summary>
        /// Send the calculate checksum command.
        /// </summary>
        /// <param name="checksumRuleObject">The checksum rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(ChecksumRuleObject checksumRuleObject)
        {
            checksumRuleObject.PopChecksumParameters();
            // SC only asks for the calculation; the checksum value comes back in the shared answer
            // handling.
            checksumRuleObject.CreateDataString("SC");            
            return RuleResult.OK;
        }
    }

}
