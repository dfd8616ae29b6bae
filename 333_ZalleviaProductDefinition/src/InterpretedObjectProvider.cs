/*
 * Resolves data type definitions by name from a lookup given at construction.
 */
using System.Collections.Immutable;
using System.Linq;

using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition
{
    internal class InterpretedObjectProvider
    {
        private readonly ILookup<string, IDataTypeDefinition> _dataTypeDefinitionLookup;

        public InterpretedObjectProvider(ILookup<string, IDataTypeDefinition> dataTypeDefinitionLookup)
        {
            _dataTypeDefinitionLookup = dataTypeDefinitionLookup;
        }

        /// <summary>
        /// An absent key yields an empty group, hence null; two definitions under one name make
        /// SingleOrDefault throw.
        /// </summary>
        public IDataTypeDefinition GetDataTypeDefinition(string dataTypeName) => _dataTypeDefinitionLookup[dataTypeName].SingleOrDefault();
    }
}
