using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace  Zallevia.TORNETOR.PlugInBase.Communication.Rules.PNU
{
    /// <summary>
    /// Rule for writing PNU objects to a CMAX device. The main difference to the normal WritePNU is that this
    /// rule ignors the access rights. So it is possible to write a read only object with this rule.
    /// </summary>
    public class SuperWritePNU : WritePNU
    {
        /// <summary>
        /// Write a PNU object.
        /// </summary>
        /// <param name="pnuRuleObject">The PNU rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(PNURuleObject pnuRuleObject)
        {
            // Passing true skips the r/w check, so read-only objects can be written too.
            return Send(pnuRuleObject, true);
        }
    }
}
