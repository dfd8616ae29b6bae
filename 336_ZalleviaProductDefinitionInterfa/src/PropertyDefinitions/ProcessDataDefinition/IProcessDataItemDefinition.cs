/*
 * Defines one item of process data by address, data type, localized name and description, bit
 * offset and extra attributes; ProcessDataItemType marks the item as input, output or both.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition
{
    public interface IProcessDataItemDefinition : IPropertyDefinition
    {
        #region public Properties

        IProcessDataItemAddress Address { get; }

        IDataTypeDefinition DataTypeDefinition { get; }

        LocalizedString Name { get; }

        LocalizedString Description { get; }

        /// <summary>
        /// Unsigned, so the offset can be zero but never negative.
        /// </summary>
        uint BitOffset { get; }

        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        #endregion
    }

    public enum ProcessDataItemType
    {
        Input,
        Output,
        Both
    }
}
