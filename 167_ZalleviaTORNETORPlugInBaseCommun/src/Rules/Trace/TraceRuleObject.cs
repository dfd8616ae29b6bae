/*
 * Loads trace settings from the value stack into a TraceParameter stored on the arguments and
 * builds the data string from it. PopTraceParameters must run before CreateDataString or
 * TraceParameter; otherwise the cast hits a different parameter type.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Trace {
  public class TraceRuleObject: CMAXRuleObject {
    public TraceRuleObject(CIRuleSetArgs ruleSetArgs)
      : base(ruleSetArgs) {
    }
    #region Properties

    public Parameters.TraceParameter TraceParameter {
      get { return (Parameters.TraceParameter)m_ruleSetArgs.CIParameter; }
    }
    #endregion
    #region Methods

    public void PopTraceParameters(Parameters.TraceCommands traceCommand) {
      // The index count is popped first and the segment number second. Exceptions propagate to the
      // calling rule's catch block.
      var tsegmentNumberOfIndexes = CMAXCIRuleSet.PopStackValue().IntValue;
      var segmentNumber = CMAXCIRuleSet.PopStackValue().IntValue;

      m_ruleSetArgs.CIParameter = new Parameters.TraceParameter(segmentNumber, tsegmentNumberOfIndexes, traceCommand);
      this.TraceParameter.ValidateParameters();
    }

    public void CreateDataString() {
      m_ruleSetArgs.DataString = this.TraceParameter.CreateDataString();
    }
    #endregion
  }
}
