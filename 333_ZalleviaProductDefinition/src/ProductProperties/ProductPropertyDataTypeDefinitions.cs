/*
 * Supplies a product's data type definitions either as a list fixed at construction or through a
 * callback. Each constructor fills exactly one of the two fields, and GetDataTypeDefinitions picks
 * whichever one is set.
 */
using System;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyDataTypeDefinitions" />
    public class ProductPropertyDataTypeDefinitions : IProductPropertyDataTypeDefinitions
    {
        /// <summary>
        /// Filled only by the list constructor; null when the callback constructor was used.
        /// </summary>
        private readonly IReadOnlyList<IDataTypeDefinition> _dataTypeDefinitions;
        /// <summary>
        /// Filled only by the callback constructor; null when the list constructor was used.
        /// </summary>
        private readonly Func<IReadOnlyList<IDataTypeDefinition>> _getDataTypeDefinitions;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="dataTypeDefinitions">Data type definitions</param>
        public ProductPropertyDataTypeDefinitions(IReadOnlyList<IDataTypeDefinition> dataTypeDefinitions)
        {
            // Passing null here leaves both fields null, so GetDataTypeDefinitions then returns
            // null.
            _dataTypeDefinitions = dataTypeDefinitions;
        }

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="getDataTypeDefinitions">Get data type definitions</param>
        public ProductPropertyDataTypeDefinitions(Func<IReadOnlyList<IDataTypeDefinition>> getDataTypeDefinitions)
        {
            // The callback is only stored here. It is invoked later, at each call of
            // GetDataTypeDefinitions.
            _getDataTypeDefinitions = getDataTypeDefinitions;
        }

        /// <inheritdoc />
        public IReadOnlyList<IDataTypeDefinition> GetDataTypeDefinitions()
        {
            // A non-null stored list wins. Otherwise the callback runs on every call with no
            // caching, so repeated calls can yield different lists. With neither field set, the
            // result is null.
            return _dataTypeDefinitions ?? _getDataTypeDefinitions?.Invoke();
        }
    }
}
