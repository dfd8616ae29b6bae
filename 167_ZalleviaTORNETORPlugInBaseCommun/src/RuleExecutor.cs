/*
 * Runs one phase of a two-phase rule. Step 1 calls the rule's Send and step 2 calls its Receive,
 * both with the arguments cast to CIRuleSetArgs. Any other step fails with a message.
 */
using Zallevia.TORNETOR.PlugInBase.Communication.Rules;

namespace Zallevia.TORNETOR.PlugInBase.Communication {
  public class RuleExecutor {
    ///////////////////////////////////////////////////////
    #region Constants
    private const int c_SendStepIndex = 1;
    private const int c_ReceiveStepIndex = 2;
    #endregion Constants

    ///////////////////////////////////////////////////////
    #region Public Methods
    public RuleResult Execute(CMAXRule rule, RuleSetArgs e) {
      var result = (RuleResult)RuleState.Success;

      switch (e.StepId) {
        case c_SendStepIndex:
        result = rule.Send((CIRuleSetArgs)e);
        break;

        case c_ReceiveStepIndex:
        result = rule.Receive((CIRuleSetArgs)e);
        break;

        default:
        e.Result = @"This rule can not be engaged at step " + e.StepId + @"!";
        return (RuleResult)RuleState.Failed;
      }

      // UserCanceled also counts as not failed here, so it advances the step just as Success does.
      if (result != (RuleResult)RuleState.Failed) {
        e.Step();
      }

      return result;
    }
    #endregion
  }
}
