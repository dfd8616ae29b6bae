/*
 * DataModelLoaded arguments listing the addresses of removed parameters; the constructor keeps the
 * passed sequence reference as is, so subscribers enumerate the caller's own sequence, whether
 * lazy or materialized.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Interfaces.Messenger
{
    public class ParametersRemovedDataModelLoadedMessageArgs : DataModelLoadedMessageArgs
    {
        public ParametersRemovedDataModelLoadedMessageArgs(IEnumerable<IParameterAddress> parameterAddresses, LoggingLevel loggingLevel, string loggingMessage) : base(loggingLevel, loggingMessage)
        {
            ParameterAddresses = parameterAddresses;
        }

        public IEnumerable<IParameterAddress> ParameterAddresses { get; }
    }
}
