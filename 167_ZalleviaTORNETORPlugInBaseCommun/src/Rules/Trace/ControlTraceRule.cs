/*
 * Handles trace commands that only need an acknowledgement. Send pops the trace parameters for the
 * subclass's command and builds the data string. Receive validates the answer and sets the value
 * variable to true. Unlike ConfigureTraceRule, its error texts carry no 'Error: ' prefix, and a
 * failed validation leaves the value untouched.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Communication.Parameters;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Trace {
  public abstract class ControlTraceRule : TraceRule {
    protected abstract TraceCommands TraceCommand { get; }

    protected override RuleResult Send(TraceRuleObject traceRuleObject) {
      try {
        traceRuleObject.PopTraceParameters(TraceCommand);
      } catch (Exception e) {
        traceRuleObject.Result = "Error while loading Trace Communication parameters: " + e.Message;
        return (RuleResult)RuleState.Failed;
      }

      traceRuleObject.CreateDataString();

      return (RuleResult)RuleState.Success;
    }

    protected override RuleResult Receive(TraceRuleObject traceRuleObject) {
      try {
        traceRuleObject.ValidateAnswer();
      } catch (Exception e) {
        traceRuleObject.Result = "Error while validating Trace Communication answer: " + e.Message;
        return (RuleResult)RuleState.Failed;
      }

      traceRuleObject.ValueVariable.Value = true;

      return (RuleResult)RuleState.Success;
    }
  }
}
