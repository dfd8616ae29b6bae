using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using System.Linq;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition
{
    /// <summary>
    /// Contains definition accessors for additional information of the <see cref="IDataTypeDefinition"/>.
    /// </summary>
    public static class DataTypeDefinitionExtensions
    {
        #region FieldbusDataTypeMappingAttribute Accessors

        /// <summary>
        /// Gets the enumerable of <seealso cref="FieldbusDataTypeMappingDefinition"/> as defined in the source file.
        /// </summary>
        /// <returns>The enumerable of <seealso cref="FieldbusDataTypeMappingDefinition"/>.</returns>
        public static IEnumerable<IFieldbusDataTypeMappingDefinition> GetFieldbusDataTypeMappings(this IDataTypeDefinition dataTypeDefinition)
        {
            return dataTypeDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<FieldbusDataTypeMappingDefinitionAttribute>().FirstOrDefault()?.FieldbusDataTypeMappings;
        }

        #endregion

        #region SpecialTypeFormatAttribute Accessors

        /// <summary>
        /// Gets the special type format as defined in the source file.
        /// </summary>
        /// <returns>The special type format of the data type definition.</returns>
        public static SpecialTypeFormat GetSpecialTypeFormat(this IDataTypeDefinition dataTypeDefinition)
        {
            return dataTypeDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<SpecialTypeFormatAttribute>().FirstOrDefault()?.SpecialTypeFormat ?? default(SpecialTypeFormat);
        }

        #endregion
    }
}
