/*
 * Pops the access parameters and builds 'TT0' with command type 0, which pairs with
 * StartTestMode's 'TT1'. IgnoreBusy is set, and Receive ignores the answer.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.TestMode {
  public class StopTestMode : CMAXAccessRule {
    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();
      cmaxAccessRuleObject.CreateDataString(0, @"TT0");
      cmaxAccessRuleObject.IgnoreBusy = true;

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      return (RuleResult)RuleState.Success;
    }
  }
}
