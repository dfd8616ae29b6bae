/*
 * Wraps the arguments of every Send or Receive call in a new TraceRuleObject, which gives
 * subclasses typed access to the trace parameter.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Trace {
  public abstract class TraceRule : CMAXRule {

    public override RuleResult Receive(CIRuleSetArgs e) {
      return Receive(new TraceRuleObject(e));
    }

    public override RuleResult Send(CIRuleSetArgs e) {
      return Send(new TraceRuleObject(e));
    }

    protected abstract RuleResult Receive(TraceRuleObject traceRuleObject);
    protected abstract RuleResult Send(TraceRuleObject traceRuleObject);
  }
}
