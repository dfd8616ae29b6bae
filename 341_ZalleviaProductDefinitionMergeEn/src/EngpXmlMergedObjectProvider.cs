/*
 * Maps a tool group definition to its merged tool group, which it finds among the product
 * properties handed to the base provider. The lookup is built on the first call and reused after
 * that. It is keyed by the definitions themselves, so a match depends on their equality.
 */
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling
{
    internal class EngpXmlMergedObjectProvider : MergedObjectProvider
    {
        private ILookup<IToolGroupDefinition, IToolGroupDefinition> _toolGroupLookup;

        public EngpXmlMergedObjectProvider([ItemNotNull] [NotNull] System.Collections.Generic.IReadOnlyList<IProductProperty> productPropertyDefinitions) :
            base(productPropertyDefinitions)
        {
        }

        [CanBeNull]
        public IToolGroupDefinition GetMergedObject([NotNull] IToolGroupDefinition o)
        {
            if (_toolGroupLookup == null)
            {
                // Single throws unless exactly one tool-group property is present.
                _toolGroupLookup = ProductPropertyDefinitions.OfType<IProductPropertyToolGroupDefinitions>().Single().GetToolGroupDefinitions()
                    .ToLookup(x => x, x => x);
            }

            // Returns null when nothing matches, and throws if two equal definitions exist.
            return _toolGroupLookup[o].SingleOrDefault();
        }
    }
}
