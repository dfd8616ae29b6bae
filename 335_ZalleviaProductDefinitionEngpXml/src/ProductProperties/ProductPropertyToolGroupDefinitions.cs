using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;

namespace Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties
{
    /// <summary>
    /// The tool groups of a device description, in the shape of the other product properties
    /// (Zallevia.ProductDefinition.ProductProperties); the interpreters of every schema version add it.
    /// </summary>
    public class ProductPropertyToolGroupDefinitions : IProductPropertyToolGroupDefinitions
    {
        private readonly IReadOnlyList<IToolGroupDefinition> _toolGroupDefinitions;

        public ProductPropertyToolGroupDefinitions(IEnumerable<IToolGroupDefinition> toolGroupDefinitions)
        {
            _toolGroupDefinitions = toolGroupDefinitions?.ToList();
        }

        public IReadOnlyList<IToolGroupDefinition> GetToolGroupDefinitions() => _toolGroupDefinitions;
    }
}
