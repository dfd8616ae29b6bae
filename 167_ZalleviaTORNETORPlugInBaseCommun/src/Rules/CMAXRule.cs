/*
 * Two-phase rule contract: Send prepares the request and Receive handles the answer.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public abstract class CMAXRule {
    public abstract RuleResult Send(CIRuleSetArgs e);
    public abstract RuleResult Receive(CIRuleSetArgs e);
  }

}
