/*
 * Pops the access parameters and builds the 'RD' command with command type 0. The answer is
 * accepted unchecked.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class ResetDeviceData : CMAXAccessRule {
    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();
      cmaxAccessRuleObject.CreateDataString(0, @"RD");

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      return (RuleResult)RuleState.Success;
    }
  }
}
