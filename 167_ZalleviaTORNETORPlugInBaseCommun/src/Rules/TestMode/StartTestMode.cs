/*
 * Pops the access parameters and builds 'TT1' with command type 0, the counterpart of
 * StopTestMode's 'TT0'. IgnoreBusy is set, and the answer goes unchecked.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.TestMode {
  public class StartTestMode : CMAXAccessRule {
    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();
      cmaxAccessRuleObject.CreateDataString(0, @"TT1");
      cmaxAccessRuleObject.IgnoreBusy = true;

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      return (RuleResult)RuleState.Success;
    }
  }
}
