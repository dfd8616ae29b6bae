/*
 * Reads the device's application name. Send pops the access parameters and builds an 'AN' command
 * with command type 0. Receive validates the answer and rejects values shorter than eight
 * characters.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class ApplicationName : CMAXAccessRule {

    protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.PopCMAXAccessParameters();
      cmaxAccessRuleObject.CreateDataString(0, @"AN");

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject) {
      cmaxAccessRuleObject.ValidateAnswer();
      var answer = cmaxAccessRuleObject.ExtractAnswerValue();

      if (answer.Length < 8) {
        return cmaxAccessRuleObject.GenerateErrorResult("Telegramm has no valid info data.");
      }

      try {
        // Change events stay suspended only for the assignment. The finally block resumes them
        // even when setting the value throws.
        cmaxAccessRuleObject.ValueVariable.SuspendValueChangedEvents();
        cmaxAccessRuleObject.ValueVariable.Value = answer;
      } catch (Exception ex) {
        return cmaxAccessRuleObject.GenerateErrorResult("Error while parsing application name to string: " + ex.Message);
      } finally {
        cmaxAccessRuleObject.ValueVariable.ResumeValueChangedEvents();
      }

      return (RuleResult)RuleState.Success;
    }
  }
}
