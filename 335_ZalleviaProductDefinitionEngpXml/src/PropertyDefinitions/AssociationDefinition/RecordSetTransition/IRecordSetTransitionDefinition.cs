using System.Collections.Generic;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition
{
    /// <summary>
    /// Defines a record set transition.
    /// </summary>
    public interface IRecordSetTransitionDefinition : IPropertyDefinition
    {
        /// <summary>
        /// The definition of the enum, whose entries represent the different StateIds for setting it via EnumDataType
        /// </summary>
        IEnumDataTypeDefinition EnumDataTypeDefinition { get; }

        /// <summary>
        /// The enum entry.
        /// </summary>
        EnumEntry EnumEntry { get; }

        /// <summary>
        /// Gets a value indicating whether to show the time parameter
        /// </summary>
        bool ShowTimeParameter { get; }

        /// <summary>
        /// Gets the definitions for all parameters that are associated to this <see cref="IRecordSetTransitionDefinition"/>. These parameters represent the values that are associated before transitioning to this one.
        /// </summary>
        IEnumerable<IAssociationParameterDefinition> AssociationParameterDefinitions { get; }

        /// <summary>
        /// Gets the definitions for all parameters addresses that are associated to this <see cref="IAssociationParameterDefinition"/>. These parameters represent the currently selected values.
        /// </summary>
        IEnumerable<IParameterAddressSelectorDefinition> ParameterAddressSelectorDefinitions { get; }
    }
}
