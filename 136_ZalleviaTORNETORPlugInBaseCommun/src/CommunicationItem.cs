using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;

namespace Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol
{
    /// <summary>
    /// Defines a internal communicatio item.
    /// </summary>
    class CommunicationItem
    {
        #region constructor

        /// <summary>
        /// Captures one root sequence entry: address, value variable and optional subindex.
        /// </summary>
        internal CommunicationItem(Para address, Variable variable, Variable argument)
        {
            Address = address;

            // Copy reference for every transmission
            if (variable is CalcIndirect)
            {
                CalcIndirect ci = (CalcIndirect)variable;
                variable = ci.SourceVar;

                // Throws when the indexed element does not exist.
                if (variable == null) throw new OpenCommException("Indirect indexing '" + ci.Operands[0].Var.FullName + "' with index " + ci.Operands[1].Var.FullName + "=" + ci.Operands[1].Var.Value.StringValue + " failed! No subelement " + ci.Operands[2].Var.FullName + " found!", DriverErrorClassification.Fatal);
            }

            // this can be the struct or an assignment of global and not yet evaluated static variables
            Variable = variable;

            if (argument != null)
            {
                // Only the low byte of the argument value is kept, so 257 becomes subindex 1.
                SubIndex = ((byte)argument.Value.IntValue);
            }
            else
            {
                // Without an argument the subindex is 0.
                SubIndex = 0;
            }
        }

        #endregion 


        #region Properties

        /// <summary>
        /// Gets/sets the rule arguments.
        /// </summary>
        public FedpRuleArgs RuleSetArgs { get; set; }


        /// <summary>
        /// Gets the address.
        /// </summary>
        public Para Address { get; private set; }


        /// <summary>
        /// Gets the variable.
        /// </summary>
        public Variable Variable { get; private set; }


        /// <summary>
        /// Gets the subindex.
        /// </summary>
        public byte SubIndex { get; private set; }


        /// <summary>
        /// Gets/sets the calculation executed after decoding.
        /// </summary>
        public FunctionCalc AfterExecute { get; set; }


        /// <summary>
        /// Gets/sets the target variable for the response.
        /// </summary>
        public Variable Target { get; set; }

        #endregion
    }
}
