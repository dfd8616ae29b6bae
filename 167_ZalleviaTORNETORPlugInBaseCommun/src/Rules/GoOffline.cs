/*
 * Pops the access parameters, builds the 'GO' command with command type 0 and sets NoPolling.
 * Receive accepts any answer without checking it.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class GoOffline : CMAXAccessRule {
    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();
      cmaxAccessRuleObject.CreateDataString(0, @"GO");
      cmaxAccessRuleObject.NoPolling = true;

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      return (RuleResult)RuleState.Success;
    }
  }
}
