using System.Collections.Generic;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet
{
    /// <summary>
    /// Holds information about one recordset
    /// </summary>
    public interface IRecordSetDefinition : IPropertyDefinition
    {
        /// <summary>
        /// Gets the definition of the enum, whose entries represent the different StateIds for setting it via EnumDataType
        /// </summary>
        IEnumDataTypeDefinition EnumDataTypeDefinition { get; }

        /// <summary>
        /// Gets the enum entry for this RecordSet.
        /// </summary>
        /// <value>
        /// The enum entry.
        /// </value>
        EnumEntry EnumEntry { get; }

        /// <summary>
        /// Gets the <see cref="IMethodDefinition"/> to trigger the transition to this particular RecordSet
        /// </summary>
        IMethodDefinition MethodDefinition { get; }

        /// <summary>
        /// Gets the definitions for all parameters that are associated to this <see cref="IRecordSetDefinition"/>. This parameters represent the values that are associated before transitioning to this one.
        /// </summary>
        IEnumerable<IAssociationParameterDefinition> AssociationParameterDefinitions { get; }

        /// <summary>
        /// Gets the definitions for all parameters addresses that are associated to this <see cref="IAssociationParameterDefinition"/>. These parameters represent the currently selected values.
        /// </summary>
        IEnumerable<IParameterAddressSelectorDefinition> ParameterAddressSelectorDefinitions { get; }
    }
}
