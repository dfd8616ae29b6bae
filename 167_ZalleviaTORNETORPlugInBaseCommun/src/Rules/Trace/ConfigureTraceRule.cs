/*
 * Send pops the trace parameters for the subclass's command and builds the data string. Receive
 * validates the answer and stores it as a UInt32 parsed in base 16. Failures while popping or
 * validating become Failed results with the 'Error: ' prefix.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.Parameters;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Trace {
  public abstract class ConfigureTraceRule : TraceRule {
    protected abstract TraceCommands TraceCommand { get; }

    protected override RuleResult Send(TraceRuleObject traceRuleObject) {
      try {
        traceRuleObject.PopTraceParameters(TraceCommand);
      } catch (Exception e) {
        return traceRuleObject.GenerateErrorResult("Error while loading Trace Communication parameters: " + e.Message);
      }

      traceRuleObject.CreateDataString();

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(TraceRuleObject traceRuleObject) {
      try {
        traceRuleObject.ValidateAnswer();
      } catch (Exception e) {
        return traceRuleObject.GenerateErrorResult("Error while validating Trace Communication answer: " + e.Message);
      }

      var answer = traceRuleObject.ExtractAnswerValue();

      // An empty answer counts as 0. "1A" stores 26, and text that is not hex makes
      // Convert.ToUInt32 throw out of Receive.
      if (answer == string.Empty)
        answer = @"0";

      traceRuleObject.ValueVariable.Value = Convert.ToUInt32(answer, 16);

      return (RuleResult)RuleState.Success;
    }
  }
}
