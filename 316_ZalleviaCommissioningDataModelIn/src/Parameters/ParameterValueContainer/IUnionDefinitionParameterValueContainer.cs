/*
 * Describes a parameter value container typed as object whose value may follow one of several
 * union data type definitions.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueContainer
{
    public interface IUnionDefinitionParameterValueContainer : IParameterValueContainer<object>
    {
        /// <summary>
        /// These are the candidate types; the base interface's SelectedUnionDataTypeDefinition
        /// holds the active one.
        /// </summary>
        IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions { get; }
        byte[] ValueBytes { get; set; }
    }
}
