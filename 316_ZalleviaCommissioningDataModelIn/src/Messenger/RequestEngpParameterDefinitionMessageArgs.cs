/*
 * Request arguments that pass the answer callback, logging level and logging message to
 * RequestMessageArgs and add only the target IParameterAddress. The callback takes a read-only
 * dictionary of IParameterDefinition keyed by Guid, and the address cannot change after
 * construction.
 */
using System;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Interfaces.Messenger
{
    public class RequestEngpParameterDefinitionMessageArgs : RequestMessageArgs<IReadOnlyDictionary<Guid, IParameterDefinition>>
    {
        public RequestEngpParameterDefinitionMessageArgs(IParameterAddress parameterAddress, Action<IReadOnlyDictionary<Guid, IParameterDefinition>> answerMethod, LoggingLevel loggingLevel, string loggingMessage) : base(answerMethod, loggingLevel, loggingMessage)
        {
            ParameterAddress = parameterAddress;
        }

        public IParameterAddress ParameterAddress { get; }
    }
}
