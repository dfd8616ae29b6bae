/*
 * Loads a command type and timeout from the value stack and replaces the arguments' parameter with
 * a validated CMAXAccessParameter built from them. Every shown access rule calls this before
 * building its data string.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules {
  public class CMAXAccessRuleObject : CMAXRuleObject {

    public CMAXAccessRuleObject(CIRuleSetArgs ruleSetArgs)
      : base(ruleSetArgs) {
    }

    #region Properties
    public Parameters.CMAXAccessParameter CMAXAccessParameter {
      get { return (Parameters.CMAXAccessParameter)m_ruleSetArgs.CIParameter; }
    }
    #endregion

    #region Methods
    public void PopCMAXAccessParameters() {
      try {
        // The timeout is popped first and the command type second; the constructor takes them in
        // the opposite order.
        var timeout =  CMAXCIRuleSet.PopStackValue().IntValue;
        var commandType =  CMAXCIRuleSet.PopStackValue().IntValue;

        m_ruleSetArgs.CIParameter = new Parameters.CMAXAccessParameter(commandType, timeout);
        this.CMAXAccessParameter.ValidateParameters();

      } catch (Exception e) {
        // Any failure, including failed validation, is rethrown with a prefixed message, and the
        // original is kept as the inner exception.
        throw new Exception("Error while loading CMAX Access parameters: " + e.Message, e);
      }
    }
    #endregion
  }
}
