/*
 * Reads a parameter. The 'PC' payload is the index hex text, the read digit '6' and the PNU hex
 * text, joined together. Receive stores the extracted value. When validation throws, it stores the
 * exception message instead and returns UserCanceled.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.PNU {
  public class GenericReadPNU : PNURule {
    protected override RuleResult Send(PNURuleObject pnuRuleObject) {
      pnuRuleObject.PopPNUParameters();

      pnuRuleObject.CreateDataString(pnuRuleObject.PNUParameter.CommandType, @"PC", pnuRuleObject.PNUParameter.IndexHex + @"6" + pnuRuleObject.PNUParameter.PNUHex);

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(PNURuleObject pnuRuleObject) {
      try {
        pnuRuleObject.ValidateDRAVOLIXAnswer();
      } catch (Exception e) {
        pnuRuleObject.ValueVariable.Value = e.Message;
        return (RuleResult)RuleState.UserCanceled;
      }

      var value = pnuRuleObject.ExtractParameterValue();
      pnuRuleObject.ValueVariable.Value = value;

      return (RuleResult)RuleState.Success;
    }
  }
}
