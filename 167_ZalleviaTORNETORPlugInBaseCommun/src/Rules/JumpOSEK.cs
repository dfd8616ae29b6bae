/*
 * Pops the access parameters, builds the 'JO' command with command type 0 and sets IgnoreBusy on
 * the arguments. Receive accepts any answer unchecked.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class JumpOSEK : CMAXAccessRule {

    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();

      cmaxAccessRuleObject.CreateDataString(0, @"JO");

      cmaxAccessRuleObject.IgnoreBusy = true;

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      return (RuleResult)RuleState.Success;
    }
  }
}
