/*
 * Pops the access parameters and sends the bare 'C' command, built without a command type. The
 * answer is accepted without any check.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class Cancel : CMAXAccessRule {
    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();
      cmaxAccessRuleObject.CreateDataString(@"C");

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      return (RuleResult)RuleState.Success;
    }
  }
}
