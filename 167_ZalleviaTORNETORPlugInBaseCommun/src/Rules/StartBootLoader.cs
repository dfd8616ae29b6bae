/*
 * Pops the access parameters, builds the 'EF' command with command type 0 and sets IgnoreBusy on
 * the arguments. Receive returns Success without reading the answer.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class StartBootLoader : CMAXAccessRule {
    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();

      cmaxAccessRuleObject.CreateDataString(0, @"EF");

      cmaxAccessRuleObject.IgnoreBusy = true;

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      return (RuleResult)RuleState.Success;
    }
  }
}
