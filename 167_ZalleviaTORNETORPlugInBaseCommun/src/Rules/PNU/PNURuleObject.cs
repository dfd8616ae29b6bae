using System;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase.Communication.Parameters;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.PNU
{
    /// <summary>
    /// Rule object for PNU rules.
    /// </summary>
    public class PNURuleObject : CMAXRuleObject
    {
        public PNURuleObject(CIRuleSetArgs ruleSetArgs) : base(ruleSetArgs)
        {
        }

        public PNUParameter PNUParameter
        {
            get { return (PNUParameter)m_ruleSetArgs.CIParameter; }
        }

        /// <summary>
        /// Pops the parameters for PNU rules from the stack and stores them in a
        /// PNUParameter instance.
        /// </summary>
        public void PopPNUParameters()
        {
            try
            {
                // Fill PNU parameters from stack with data, which was supplied by architecture DLL
                // Pop in inverse order of DLL-push event!!!
                int PNU = CMAXCIRuleSet.PopStackValue().IntValue;
                // Values come off the stack in reverse of the push order, so PNU is popped first
                // and type last; reordering these pops swaps the fields.
                int index = CMAXCIRuleSet.PopStackValue().IntValue;
                int segment = CMAXCIRuleSet.PopStackValue().IntValue;
                int type = CMAXCIRuleSet.PopStackValue().IntValue;
                try
                {
                    // An editor address of type PNUObject overrides the stack PNU, and the index
                    // too when its Index is zero or more. A negative Index keeps the stack index.
                    if (m_ruleSetArgs.Address != null)
                    {
                        //Address is PNUObject
                        if (!m_ruleSetArgs.Address.Type.Equals("PNUObject"))
                        {
                            // This throw lands in the empty catch below, so a wrong address type
                            // silently falls back to the stack values instead of failing.
                            throw new Exception("Address is not a PNUObject!");
                        }
                        else
                        {
                            PNU = int.Parse(m_ruleSetArgs.Address["PNU"].Value);

                            if (int.Parse(m_ruleSetArgs.Address["Index"].Value) > -1)
                            {
                                index = int.Parse(m_ruleSetArgs.Address["Index"].Value);
                            }
                        }
                    }
                }
                catch
                {
                    // No valid PNU address was supplied by the editor.
                    // So just use the values from the stack.
                }

                // ValidateParameters runs on the values chosen above; a failure there is rethrown
                // wrapped with the "Error while loading PNU parameters" prefix.
                m_ruleSetArgs.CIParameter = new PNUParameter(type, segment, PNU, index);
                PNUParameter.ValidateParameters();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Error while loading PNU parameters: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Validates the DRAVOLIX answer by comparing the PNU and the index.
        /// </summary>
        public void ValidateDRAVOLIXAnswer()
        {
            PNUParameter.ValidateDRAVOLIXAnswer(m_ruleSetArgs.DataString);            
        }

        /// <summary>
        /// Extracts the answer value of the PNU command.
        /// </summary>
        /// <returns>The value of the answer string as a string.</returns>
        public string ExtractParameterValue()
        {
            return PNUParameter.ExtractParameterValue(m_ruleSetArgs.DataString);
        }

        /// <summary>
        /// Generates a Paramter Error Description.
        /// </summary>
        /// <param name="ruleType">The type of the rule.</param>
        /// <param name="message">The message.</param>
        /// <returns>returns a RuleResult.ERROR with a Parameter Error Description.</returns>
        public RuleResult GenerateErrorResult(Type ruleType, string message)
        {
            // Address.Name is read without a null check, so this needs an editor address to be
            // set.
            m_ruleSetArgs.ErrorDescription = new ParameterErrorDescription(
                ruleType.Name,
                message,
                PNUParameter.ExtractErrorCode(m_ruleSetArgs.DataString),
                PNUParameter.PNU,
                PNUParameter.Index,
                m_ruleSetArgs.Address.Name);
            // Result carries the "Error: " prefix so the caller sees the message next to
            // RuleResult.ERROR.
            m_ruleSetArgs.Result = "Error: " + message;
            return RuleResult.ERROR;
        }
    }
}
