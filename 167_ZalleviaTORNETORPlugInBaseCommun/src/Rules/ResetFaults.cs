/*
 * Pops the access parameters and builds the 'RF' command. It uses the popped command type rather
 * than a fixed 0. Receive accepts any answer without checking it.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class ResetFaults : CMAXAccessRule {
    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();
      cmaxAccessRuleObject.CreateDataString(cmaxAccessRuleObject.CMAXAccessParameter.CommandType, @"RF");

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      return (RuleResult)RuleState.Success;
    }
  }
}
