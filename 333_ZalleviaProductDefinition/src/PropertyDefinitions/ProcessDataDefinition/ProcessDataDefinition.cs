/*
 * Describes a process data block: an address plus input and output item definitions and extra
 * attributes, all set once in the constructor. Identity rests on Address alone, so Equals and
 * GetHashCode agree and instances work as set or dictionary keys keyed by address.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition
{
    [DebuggerDisplay("{nameof(ProcessDataDefinition)} {Address}")]
    internal class ProcessDataDefinition : ObservableBase, IProcessDataDefinition
    {
        public ProcessDataDefinition(IProcessDataAddress address,
                                     IEnumerable<IProcessDataItemDefinition> processDataInDefinitions,
                                     IEnumerable<IProcessDataItemDefinition> processDataOutDefinitions,
                                     IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes)
        {
            Address = address;
            // The in and out sequences are stored as given, without copying or null checks.
            ProcessDataInDefinitions = processDataInDefinitions;
            ProcessDataOutDefinitions = processDataOutDefinitions;
            AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes;
        }

        public IProcessDataAddress Address { get; }

        public IEnumerable<IProcessDataItemDefinition> ProcessDataInDefinitions { get; }

        public IEnumerable<IProcessDataItemDefinition> ProcessDataOutDefinitions { get; }

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        /// <summary>
        /// Matches any IProcessDataDefinition with an equal address, whatever its item lists; two
        /// blocks sharing one address but listing different outputs are equal.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
            => Equals(Address, (other as IProcessDataDefinition)?.Address);

        public override bool Equals(object obj)
            => Equals(obj as IPropertyDefinition);

        public override int GetHashCode()
            => HashCode.Combine(Address);
    }
}
