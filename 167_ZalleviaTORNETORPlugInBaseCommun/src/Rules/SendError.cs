/*
 * Pops the access parameters, builds the bare 'E' command with no command type and sets NoPolling.
 * Receive accepts the answer unchecked.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class SendError : CMAXAccessRule {
    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();
      cmaxAccessRuleObject.CreateDataString(@"E");
      cmaxAccessRuleObject.NoPolling = true;

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      return (RuleResult)RuleState.Success;
    }
  }
}
