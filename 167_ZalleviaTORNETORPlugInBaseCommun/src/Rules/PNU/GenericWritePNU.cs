/*
 * Writes a parameter. The 'PC' payload is the index hex text, the write digit '8', the PNU hex
 * text and the value variable's string, joined unchanged. Receive only validates; on failure it
 * replaces the value with the message and returns UserCanceled.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.PNU {
  public class GenericWritePNU : PNURule {
    protected override RuleResult Send(PNURuleObject pnuRuleObject) {
      pnuRuleObject.PopPNUParameters();
      var value = pnuRuleObject.ValueVariable.Value.StringValue;
      pnuRuleObject.CreateDataString(pnuRuleObject.PNUParameter.CommandType, @"PC", pnuRuleObject.PNUParameter.IndexHex + @"8" + pnuRuleObject.PNUParameter.PNUHex + value);

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(PNURuleObject pnuRuleObject) {
      try {
        pnuRuleObject.ValidateDRAVOLIXAnswer();
      } catch (Exception e) {
        pnuRuleObject.ValueVariable.Value = e.Message;
        return (RuleResult)RuleState.UserCanceled;
      }

      return (RuleResult)RuleState.Success;
    }
  }
}
