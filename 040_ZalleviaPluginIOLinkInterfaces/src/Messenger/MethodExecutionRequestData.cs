/*
 * Pairs a method definition with the parameter value used as its argument, so both travel as one
 * request payload; the constructor's methodArgumentParameterValue is exposed as
 * ArgumentParameterValue.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;

namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    public class MethodExecutionRequestData
    {
        public MethodExecutionRequestData(IMethodDefinition methodDefinition, IParameterValueBase methodArgumentParameterValue)
        {
            MethodDefinition = methodDefinition;
            ArgumentParameterValue = methodArgumentParameterValue;
        }

        public IMethodDefinition MethodDefinition { get; }
        public IParameterValueBase ArgumentParameterValue { get; }
    }
}
