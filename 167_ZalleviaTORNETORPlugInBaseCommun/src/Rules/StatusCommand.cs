/*
 * Pops the access parameters, builds the bare 'S' command and sets IncreaseTimeout on the
 * arguments. Receive returns Success without looking at the answer.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class StatusCommand : CMAXAccessRule {
    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();
      cmaxAccessRuleObject.CreateDataString(@"S");
      cmaxAccessRuleObject.IncreaseTimeout = true;

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      return (RuleResult)RuleState.Success;
    }
  }
}
