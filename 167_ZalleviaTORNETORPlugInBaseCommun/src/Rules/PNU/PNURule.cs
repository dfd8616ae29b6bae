/*
 * Base for PNU rules. Each Send or Receive call wraps the arguments in a new PNURuleObject before
 * passing control to the subclass.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.PNU {
  public abstract class PNURule : CMAXRule {

    /// <summary>
    /// These are the request digits placed between the index and the PNU in the 'PC' payload: 6
    /// reads and 8 writes.
    /// </summary>
    protected const string c_ReadParameterRequestID = @"6";
    protected const string c_WriteParameterRequestID = @"8";

    public override RuleResult Receive(CIRuleSetArgs e) {
      return Receive(new PNURuleObject(e));
    }

    public override RuleResult Send(CIRuleSetArgs e) {
      return Send(new PNURuleObject(e));
    }

    protected abstract RuleResult Receive(PNURuleObject pnuRuleObject);
    protected abstract RuleResult Send(PNURuleObject pnuRuleObject);

    protected enum PNUObjectAccess {
      ReadOnly = 0,
      WriteOnly = 1,
      ReadWrite = 2
    }

    protected enum PNUObjectType {
      Bitarray = 0,
      Int32 = 1,
      Char = 2
    }
  }
}
