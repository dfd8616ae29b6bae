/*
 * Base for merged association definitions. It takes Id and Name from the leading definition, which
 * the base constructor picks.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition
{
    internal abstract class MergedAssociationDefinition : MergedPropertyDefinition, IAssociationDefinition
    {
        protected MergedAssociationDefinition([ItemNotNull] [NotNull] System.Collections.Generic.IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions) :
            base(mergeablePropertyDefinitions)
        {
            // The cast throws if the leading definition is not an association definition.
            var associationDefinition = (IAssociationDefinition) LeadingDefinition;
            // Only the leading definition's values are kept; the other inputs' Id and Name are not
            // compared or combined.
            Id = associationDefinition.Id;
            Name = associationDefinition.Name;
        }

        public uint Id { get; }
        public string Name { get; }
    }
}
