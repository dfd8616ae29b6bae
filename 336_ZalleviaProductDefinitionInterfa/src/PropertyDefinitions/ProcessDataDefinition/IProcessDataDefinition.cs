/*
 * Groups the process data found at one address into input and output item definitions, each with
 * its own address, data type and bit offset, plus extra attributes for the whole group.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition
{
    public interface IProcessDataDefinition : IPropertyDefinition
    {
        #region public Properties

        IProcessDataAddress Address { get; }

        IEnumerable<IProcessDataItemDefinition> ProcessDataInDefinitions { get; }

        IEnumerable<IProcessDataItemDefinition> ProcessDataOutDefinitions { get; }

        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        #endregion
    }
}
