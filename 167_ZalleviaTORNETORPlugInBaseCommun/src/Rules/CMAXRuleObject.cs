/*
 * Gives rules property access to a single CIRuleSetArgs instance. Every property and method
 * forwards to it, so changes made by a rule are seen by the executor and by later steps. Building
 * the data string, validating the answer and extracting its value are delegated to the parameter
 * held in the arguments, cast to CMAXParameter. Both error helpers prefix the message with 'Error:
 * ' and return Failed.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class CMAXRuleObject {
    /// <summary>
    /// Set once in the constructor. Subclasses replace its CIParameter when they pop their own
    /// parameters.
    /// </summary>
    protected CIRuleSetArgs m_ruleSetArgs;

    public CMAXRuleObject(CIRuleSetArgs ruleSetArgs) {
      m_ruleSetArgs = ruleSetArgs;
    }

    #region Properties
    public Para Address { get { return m_ruleSetArgs.Address; } }
    public string DataString { get { return m_ruleSetArgs.DataString; } set { m_ruleSetArgs.DataString = value; } }
    public string Result { get { return m_ruleSetArgs.Result; } set { m_ruleSetArgs.Result = value; } }
    public Variable ValueVariable { get { return m_ruleSetArgs.ValueVariable; } }

    public bool NoPolling { get { return m_ruleSetArgs.NoPolling; } set { m_ruleSetArgs.NoPolling = value; } }
    public bool WaitBeforeSendStatusCommand { get { return m_ruleSetArgs.WaitBeforeSendStatusCommand; } set { m_ruleSetArgs.WaitBeforeSendStatusCommand = value; } }
    public bool IgnoreBusy { get { return m_ruleSetArgs.IgnoreBusy; } set { m_ruleSetArgs.IgnoreBusy = value; } }
    public bool IncreaseTimeout { get { return m_ruleSetArgs.IncreaseTimeout; } set { m_ruleSetArgs.IncreaseTimeout = value; } }

    public ErrorDescription ErrorDescription { get { return m_ruleSetArgs.ErrorDescription; } set { m_ruleSetArgs.ErrorDescription = value; } }

    /// <summary>
    /// Gets the cmax specific parameters.
    /// </summary>
    /// <value>
    /// The cmax parameter.
    /// </value>
    private Parameters.CMAXParameter CMAXParameter {
      // The cast is done on every access, so it sees a parameter that was replaced after
      // construction. A null parameter passes the cast and then fails at the first member call.
      get { return (Parameters.CMAXParameter)m_ruleSetArgs.CIParameter; }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Besides the prefixed text, records an ErrorDescription named after the rule type. For
    /// example, the message "timeout" gives the Result "Error: timeout".
    /// </summary>
    public virtual RuleResult GenerateErrorResult(System.Type ruleType, string message, int errorId, DriverErrorClassification classification, DriverErrorSeverity severity) {
      m_ruleSetArgs.ErrorDescription = new ErrorDescription(ruleType.Name, message, errorId, classification, severity);
      m_ruleSetArgs.Result = CMAXCIRuleSet.ID_Error + message;
      return (RuleResult)RuleState.Failed;
    }

    public RuleResult GenerateErrorResult(string message) {
      m_ruleSetArgs.Result = CMAXCIRuleSet.ID_Error + message;
      return (RuleResult)RuleState.Failed;
    }
    public void CreateDataString(string commandName) {
      m_ruleSetArgs.DataString = CMAXParameter.CreateDataString(commandName);
    }

    public void CreateDataString(int commandType, string commandName) {
      m_ruleSetArgs.DataString = CMAXParameter.CreateDataString(commandType, commandName);
    }

    public void CreateDataString(int commandType, string commandName, string commandParameter) {
      m_ruleSetArgs.DataString = CMAXParameter.CreateDataString(commandType, commandName, commandParameter);
    }

    /// <summary>
    /// Checks whatever DataString holds at the time of the call; the shown rules call it during
    /// Receive.
    /// </summary>
    public void ValidateAnswer(bool checkState) {
      CMAXParameter.ValidateAnswer(m_ruleSetArgs.DataString, checkState);
    }

    public void ValidateAnswer() {
      CMAXParameter.ValidateAnswer(m_ruleSetArgs.DataString);
    }

    public string ExtractAnswerValue() {
      return CMAXParameter.ExtractAnswerValue(m_ruleSetArgs.DataString);
    }
    #endregion
  }
}
