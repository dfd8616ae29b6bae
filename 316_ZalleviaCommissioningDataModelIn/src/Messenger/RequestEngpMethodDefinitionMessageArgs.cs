/*
 * Request arguments that pass the answer callback, logging level and logging message to
 * RequestMessageArgs and add only the target IMethodAddress. The callback takes a read-only
 * dictionary of IMethodDefinition keyed by Guid, and the address cannot change after construction.
 */
using System;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Interfaces.Messenger
{
    public class RequestEngpMethodDefinitionMessageArgs : RequestMessageArgs<IReadOnlyDictionary<Guid, IMethodDefinition>>
    {
        public RequestEngpMethodDefinitionMessageArgs(IMethodAddress methodAddress, Action<IReadOnlyDictionary<Guid, IMethodDefinition>> answerMethod, LoggingLevel loggingLevel, string loggingMessage) : base(answerMethod, loggingLevel, loggingMessage)
        {
            MethodAddress = methodAddress;
        }

        public IMethodAddress MethodAddress { get; }
    }
}
