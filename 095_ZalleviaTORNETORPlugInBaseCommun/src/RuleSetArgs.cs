using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// What a rule works on for one item: the variable that gives or takes the value, the communication object (address),
    /// the telegram text, the rule's message and the step (1 = build the request, 2 = decode the answer).
    /// </summary>
    public class RuleSetArgs
    {
        public RuleSetArgs(Variable valueVariable, Para address, string dataString)
        {
            ValueVariable = valueVariable;
            Address = address;
            DataString = dataString;
            Result = string.Empty;
            StepId = 1;
        }

        public Variable ValueVariable { get; private set; }

        public Para Address { get; private set; }

        public string DataString { get; set; }

        /// <summary>Message of the rule for the user or the log.</summary>
        public string Result { get; set; }

        public int StepId { get; private set; }

        /// <summary>Free slot a rule set may use between its steps.</summary>
        public object Tag { get; set; }

        public void Step()
        {
            StepId++;
        }
    }
}
