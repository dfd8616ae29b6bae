/*
 * Wraps the arguments of each Send or Receive call in a new CMAXAccessRuleObject. State reaches
 * Receive only through the shared arguments.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public abstract class CMAXAccessRule : CMAXRule {

    public override RuleResult Receive(CIRuleSetArgs e) {
      return Receive(new CMAXAccessRuleObject(e));
    }

    public override RuleResult Send(CIRuleSetArgs e) {
      return Send(new CMAXAccessRuleObject(e));
    }

    protected abstract RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject);
    protected abstract RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject);
  }
}
